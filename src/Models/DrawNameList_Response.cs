/*
 * Response holding a list of draws, each with its ID, draw time and name, besides the inherited
 * status fields.
 */
using System;
using System.Collections.Generic;

namespace Models
{
    public class DrawNameList_Response : ResponseBase
    {
        public List<DrawNameList> Datalist { get; set; }
        public class DrawNameList
        {
            public int ID { get; set; }
            public DateTime DrawTime { get; set; }
            public string DrawName { get; set; }
        }
    }
}
