/*
 * Carries server settings as a list of string key and value pairs, on top of the status and common
 * fields every response inherits.
 */
using System.Collections.Generic;

namespace Models
{
    public class Sett_CommonKeyVal_Response : ResponseBase
    {
        public List<Sett_CommonKeyVal> datalist { get; set; }

        public class Sett_CommonKeyVal
        {
            public string SettKey { get; set; }
            public string SettValue { get; set; }
        }
    }
}
