/*
 * Holds the fixed service settings as read-only static properties: the access code and key,
 * request timeouts, the JSON content header, both host addresses and the relative path of every
 * server endpoint. Entries with numbered placeholders are format strings, and each is filled by
 * string.Format with one argument per placeholder, in the order the placeholders appear.
 * ServiceBaseURL ends with a slash and every path starts without one, so joining them by plain
 * concatenation gives exactly one separator.
 */
using System;
using Models;

namespace Static
{
    /// <summary>
    /// Contains all the implementation related to service layer
    /// </summary>
    public static class Static_ServiceVariable
    {
        //InGame apicode 

        public static string AccessCode { get; } = "YOUR_ACCESS_CODE";

        //Encryption key for service response
        public static string CetfiticatePublicKey { get; } = "3082010A0282010100D9C2A964D2ED24DAC3CF3AFDFCAC24EC680AB3D0EC96FC8D9CA01B11577D31348C908F09C95E5F02DC1A7BC43AEC9A0E173651A4AAA8A3CF41B90CE7AA83D03C893B03882CB4F84C354FDE67B927F38AC38C5F995B12DC6F3ECC9D4A30F825CDE07D70B669923B32314595E08BB357653070B8404790C377120A0A97F13559479B95FEE3FEA03664D539593118C66C3D831E0569065A32549F26FE2301D48E969E448893D3B01EDA3EBE0127BF3FEB1A8C1EE8AE082986F0B8BB805DAC9CC5522F447A65D985D7DFEE437D3CD58C86B025BD25FB2BF35656CFFC12D3ED274C48EF8A2697759EA3EC464234E2338C4842BDF013A63AC1304E67A347169D622A810203010001";

        /// <summary>
        /// Draw data requests get 60, three times the 20 allowed for other service requests; the
        /// unit depends on how the caller applies these values.
        /// </summary>
        public static int ServiceRequestTimeout { get; } = 20;
        public static int DrawDataRequestTimeout { get; } = 60;

        //Service Constant
        public static string ServiceRequestContentHeader { get; } = "Content-Type";
        /// <summary>
        /// Pairs with ServiceRequestContentHeader as a header name and value, marking request
        /// bodies as JSON.
        /// </summary>
        public static string ServiceRequestContentType { get; } = "application/json";

        //Host URI Format
        // The appSettings key ServiceBaseURL in the program's config, when present, points it elsewhere.
        public static string ServiceBaseURL { get; } = System.Configuration.ConfigurationManager.AppSettings["ServiceBaseURL"] ?? "https://api.gameservice.example/";
        /// <summary>
        /// Unlike ServiceBaseURL this host has no trailing slash, which is why DownloadURL_APK
        /// appends a path that starts with one.
        /// </summary>
        public static string DomainBaseURL { get; } = "https://www.gameservice.example";

        //Service URI Format
        public static string ServiceURL_RetailerLogin { get; } = "api/Client/RetailerLogin";
        /// <summary>
        /// Paths without braces are used as they stand; for the others, string.Format throws a
        /// FormatException if it is given fewer arguments than the highest placeholder needs.
        /// </summary>
        public static string ServiceURL_AuthTokenHit { get; } = "api/Client/AuthTokenHit";
        public static string ServiceURL_TicketPost { get; } = "api/Client/TicketPost";
        public static string ServiceURL_GetResult { get; } = "api/Client/GetResult";
        /// <summary>
        /// One placeholder, filled with the LeaveFootprint value as argument 0.
        /// </summary>
        public static string ServiceURL_GetGameDetails { get; } = "api/Client/GetGameDetailsNew?LeaveFootprint={0}";
        public static string ServiceURL_GetRecentResult { get; } = "api/Client/GetRecentResult";
        
        public static string ServiceURL_RetailerLogout { get; } = "api/Client/RetailerLogout";
        /// <summary>
        /// The old password goes in as argument 0 and the new one as argument 1; swapping the
        /// arguments swaps the values sent.
        /// </summary>
        public static string ServiceURL_RetailerPasswordChange { get; } = "api/Client/RetailerPasswordChange?OldPass={0}&NewPass={1}";
        /// <summary>
        /// The date is argument 0 and the unclaimed-only flag argument 1; a bool formats as True or
        /// False.
        /// </summary>
        public static string ServiceURL_RetailerTicketList { get; } = "api/Client/RetailerTicketList?Date={0}&UnclaimOnly={1}";
        public static string ServiceURL_RetailerTicketDetails { get; } = "api/Client/RetailerTicketDetails?TicketID={0}";
        /// <summary>
        /// The start date is argument 0 and the end date argument 1.
        /// </summary>
        public static string ServiceURL_RetailerSaleReport { get; } = "api/Client/RetailerSaleReport?FromDate={0}&ToDate={1}";
        /// <summary>
        /// Takes the access code as its only argument.
        /// </summary>
        public static string ServiceURL_PingTest { get; } = "api/Client/PingTest?AccessCode={0}";
        public static string ServiceURL_GameVersionID { get; } = "api/Client/GameVersionID";
        /// <summary>
        /// Five ordered placeholders, so the flags for ticket printing, cancel printing, claim
        /// printing, auto claim and auto bet must be passed in exactly that order; they line up
        /// with the flags in RetailerLogin_Response.
        /// </summary>
        public static string ServiceURL_RetailerSettUpdate { get; } = "api/Client/RetailerSettUpdate?IsPrintTicket={0}&PrintCancel={1}&PrintClaim={2}&AutoClaim={3}&AutoBet={4}";
        /// <summary>
        /// The ticket ID is argument 0 and the auto-claim flag argument 1.
        /// </summary>
        public static string ServiceURL_TicketClaim { get; } = "api/Client/TicketClaim?TicketID={0}&AutoClaim={1}";
        public static string ServiceURL_TicketClaimAll { get; } = "api/Client/TicketClaimAll";
        public static string ServiceURL_TicketCancel { get; } = "api/Client/TicketCancel?TicketID={0}";
        public static string ServiceURL_ResultList { get; } = "api/Client/ResultList?ResultDate={0}";
        public static string ServiceURL_RetailerVersionIDUpdate { get; } = "api/Client/RetailerVersionIDUpdate?VersionID={0}";
        public static string ServiceURL_RetailerMessageList { get; } = "api/Client/RetailerMessageList";
        public static string ServiceURL_RetailerMessageCount { get; } = "api/Client/RetailerMessageCount";
        public static string ServiceURL_RetailerGameList { get; } = "api/Client/RetailerGameList";
        public static string ServiceURL_DrawTimeList { get; } = "api/Client/DrawTimeList";
        public static string ServiceURL_TicketPostAdvance { get; } = "api/Client/TicketPostAdvance";
        public static string ServiceURL_UpdateCheck { get; } = "api/Client/UpdateCheck?VersionID={0}";
        /// <summary>
        /// Built from DomainBaseURL during static initialisation. Auto-property initialisers run in
        /// textual order, so DomainBaseURL must stay declared above this line; otherwise it would
        /// still be null here and only the trailing path would remain.
        /// </summary>
        public static string DownloadURL_APK { get; } = DomainBaseURL + "/download/";
        public static string ServiceURL_PointLogList { get; } = "api/Client/PointLogList?Date={0}";
        public static string ServiceURL_SettKeyValList { get; } = "api/Client/SettKeyValList";
        public static string ServiceURL_TestPrintStatusUpdate { get; } = "api/Client/TestPrintStatusUpdate";
        public static string ServiceURL_ManualSpin { get; } = "api/Client/ManualSpin";
        public static string ServiceURL_RetailerTicketInfoByID { get; } = "api/Client/RetailerTicketInfoByID?TicketID={0}";
        public static string ServiceURL_RetailerLockCodeUpdate { get; } = "api/Client/RetailerLockCodeUpdate?RetailerCode={0}&LockCode={1}";
        public static string ServiceURL_DrawNameList { get; } = "api/Client/DrawNameList?GameTypeID={0}&DrawDate={1}";
        public static string ServiceURL_GetSingleResult { get; } = "api/Client/GetSingleResult?DrawID={0}";
        
    }
}
