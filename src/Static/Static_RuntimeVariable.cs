/*
 * Keeps the mutable state shared across the client for the session: the logged-in retailer, the
 * chip selection, one shared request object, the connection flag, cards kept for repeating and the
 * last ticket number.
 */
using System;
using System.Collections.Generic;

namespace Static
{
    public static class Static_RuntimeVariable
    {

        public static Models.RetailerLogin_Response Retailer_Data { get; set; }
        public static void Retailer_Data_clear()
        {
            // Replaces the retailer with an empty instance rather than null, so later reads get
            // default values instead of a null reference.
            Retailer_Data = new Models.RetailerLogin_Response();
        }
        public static int DefaultChip { get; set; } = 1;
        /// <summary>
        /// Copies DefaultChip's value of 1 once, when the class initialises; later changes to
        /// DefaultChip do not move SelectedChip.
        /// </summary>
        public static int SelectedChip { get; set; } = DefaultChip;

        /// <summary>
        /// A single shared instance whose AccessCode comes from Static_ServiceVariable; changes
        /// made through it are seen by every caller.
        /// </summary>
        public static Models.Common_Request Common_Request { get; set; } = new Models.Common_Request() { AccessCode = Static_ServiceVariable.AccessCode };

        public static bool IsInternetConnected { get; set; } = false;

        //for temporary repeat card data
        public static List<Models.TicketPost_Request.TicketDetails> RepeatCardData = new List<Models.TicketPost_Request.TicketDetails>();
        
        //for development purpose only
        public static string DevelopmentSkipFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "lnxignore.txt");

        public static int LastTicketID { get; set; } = 0;

    }

}
