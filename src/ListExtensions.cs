/*
 * Copies a list into a DataTable named after T. It makes one column for each public instance
 * property, named after it, and one row for each item. The row values follow the same property
 * order as the columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

public static class ListExtensions //Type extension class

{
    //usage Sample: var dt = asyncList.ToDataTable();

    public static DataTable ToDataTable<T>(this List<T> items)
    {
        var tb = new DataTable(typeof(T).Name);

        PropertyInfo[] props = typeof(T).GetProperties(
                                BindingFlags.Public | BindingFlags.Instance);

        foreach (var prop in props)
        {
            var propType = prop.PropertyType;

            // A DataTable column cannot have a Nullable type, so a property such as int? becomes
            // an int column.
            if (propType.IsGenericType &&
                propType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                propType = Nullable.GetUnderlyingType(propType);
            }

            tb.Columns.Add(prop.Name, propType);
        }

        foreach (var item in items.ToList())
        {
            var values = new object[props.Length];
            for (var i = 0; i < props.Length; i++)
            {
                values[i] = props[i].GetValue(item, null);
            }

            tb.Rows.Add(values);
        }

        return tb;
    }
}
