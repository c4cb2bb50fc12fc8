/*
 * Collects the app's fixed values: version numbers, screen names, user messages, storage key names
 * and network texts, mostly as get-only static properties. Two lookups turn a server game type ID
 * into the screen to open and into a GameType value. The version and update properties have
 * setters, so other code can record the server version and whether an update must run.
 */
using System;
using System.Linq;

namespace Static
{
    public static class Static_FixedVariable
    {
        #region App Version Vars

        /// <summary>
        /// This is the local version number. AppVersionIDServer has no initializer, so it reads 0
        /// until something sets it.
        /// </summary>
        public static int AppVersionID { get; set; } = 13 ;
        public static int AppVersionIDServer { get; set; } 
        public static bool AppVersionForceRequired { get; set; } = false;
     
        #endregion

        #region SCENE NAMES

        /// <summary>
        /// These screen names are get-only and cannot be reassigned at run time. The updater screen
        /// name further down is different because it has a setter.
        /// </summary>
        public static string SceneName_Home { get; } = "sceneHome";
        public static string SceneName_Login { get; } = "sceneLogin";
        public static string SceneName_GameSelection { get; } = "sceneGameSelection";
        public static string SceneName_GM_9 { get; } = "sceneGame1D";
        /// <summary>
        /// The 1D and 2D screen names back the GM_9 and GM_DC properties, which the lookup below
        /// returns for IDs 1 and 2.
        /// </summary>
        public static string SceneName_GM_DC { get; } = "sceneGame2D";
        public static string SceneName_GM_220 { get; } = "sceneGame220";
        public static string SceneName_GM_100D { get; } = "sceneGame100D";
        public static string SceneName_ErrorDialog { get; } = "sceneErrorDialog";
        public static string SceneName_TicketDetails { get; } = "sceneTicketDetailsNew";
        public static string SceneName_Settings { get; } = "sceneSettings";
        public static string SceneName_LogReport { get; } = "sceneLogData";

        /// <summary>
        /// Returns a screen name for four server IDs: 1 gives SceneName_GM_9, 2 gives
        /// SceneName_GM_DC, 34 gives SceneName_GM_220 and 40 gives SceneName_GM_100D. Any other ID,
        /// such as 3, gives an empty string, so the caller has to check for it before opening a
        /// screen.
        /// </summary>
        public static string SceneNameByGameTypeID(int GameTypeID)//Spin_to_Win,Andar_Bahar, G220, G100D
        {
            if (GameTypeID == 1)// Gm9
                return SceneName_GM_9;
            if (GameTypeID == 2)// Andar Bahar
                return SceneName_GM_DC;
            if (GameTypeID == 34)// 220
                return SceneName_GM_220;
            if (GameTypeID == 40)// 100D
                return SceneName_GM_100D;
            else return "";
        }

        /// <summary>
        /// Uses the same four IDs as SceneNameByGameTypeID, but an unknown ID falls back to
        /// GameType.G100D. So for ID 3 this returns G100D while the screen lookup returns an empty
        /// string.
        /// </summary>
        public static GameType GameTypeByGameTypeID(int GameTypeID)
        {
            if (GameTypeID == 1)
                return GameType.Spin_to_Win;
            if (GameTypeID == 2)
                return GameType.Andar_Bahar;
            if (GameTypeID == 34)
                return GameType.G220;
            if (GameTypeID == 40)
                return GameType.G100D;
            else return GameType.G100D;
        }

        public static string scene_Password { get; } = "scenePassword";
        public static string scene_Reports { get; } = "sceneReport";
        public static string scene_Results { get; } = "sceneResult";
        public static string scene_History { get; } = "sceneGameHistory";
        #endregion
     
        #region SECURED STORAGE SETTINGS

        public static bool encrypted_registry { get; } = true; //encryption on/off

        #endregion

        #region UPDATE REQUIREMENT

        /// <summary>
        /// Unlike the screen names above, this flag and SceneName_Updater have setters, so other
        /// code can raise the update flag and change the updater screen name at run time.
        /// </summary>
        public static bool UpdateRequired { get; set; } = false;
        public static string SceneName_Updater { get; set; } = "sceneUpdater";

        #endregion

        #region ERROR MESSAGES
        /// <summary>
        /// Every screen that reads one of these properties gets the same string, so editing a text
        /// here changes it everywhere that property is used.
        /// </summary>
        public static string Error_Code_NetworkIssue { get; } = "Network issue.";
        public static string Error_Code_LoginProblem { get; } = "Login error.";
        public static string Error_Code_InvalidCredential { get; } = "Invalid credential.";
        public static string Error_Code_ServerDisconnected { get; } = "Failed to connect to server.";
        public static string Error_Code_ServerError { get; } = "Server not responding.";
        public static string Error_Code_UnableToGetDrawDetails { get; } = "Failed to collect draw details.";
        public static string Error_Code_InternalSystemError { get; } = "Internal system error.";
        public static string Error_Code_System_Bug { get; } = "An unknown error has occurred. Please contact Administrator.";
        public static string Error_Code_RequiredInput { get; } = "Required field.";
        public static string Error_Code_UpdaterMissing { get; } = "Update system missing.";
        public static string Message_NewVersion { get; } = "New version available.";
        public static string Message_BetTimeOver { get; } = "Time over. Wait for next draw.";
        public static string Message_TicketPostSucceded { get; } = "Bet accepted.#";
        public static string Message_TicketPostError { get; } = "Failed to post bet details.";
        public static string Message_PlaceYourBetPlz { get; } = "Place your bets please.";
        public static string Message_NoMoreBet { get; } = "Draw closed.";
        public static string Message_LastChance { get; } = "Last chance.";
        public static string Message_BoardCleared { get; } = "Cleared.";
        public static string Message_BoardMultiplied { get; } = "Multiplied.";
        public static string Message_BoardRepeated { get; } = "Repeated.";

        public static string Message_PleaseWait { get; } = "Please wait...";
        public static string Message_Saved { get; } = "Successfully saved.";
        public static string Message_LimitExceeded { get; } = "Max Limit exceeded.";
        public static string Message_ClaimSuccedded { get; } = "Claim Succedded.";
        public static string Message_ClaimNotFound { get; } = "No claim found.";
        public static string Message_TicketClaimError { get; } = "Claim not succedded.";
        public static string Message_CancelSuccedded { get; } = "Successfuly cancelled."; 
        public static string Message_CancelNotAllowed { get; } = "Draw over.";
        public static string Message_TicketCancelError { get; } = "Error on ticket cancellation.";
        public static string Message_TicketDetailsError { get; } = "Failed to collect ticket details.";
        public static string Message_TicketDataLoad { get; } = "Failed to fetch ticket list.";
        public static string Message_PasswordBlank { get; } = "Password cannot be blank.";
        public static string Message_PasswordNotMatch { get; } = "Password not matched.";
        public static string Message_PasswordMinRequire { get; } = "Minimum 5 character required.";
        public static string Message_UnableToCollectReport { get; } = "Failed to show retailer report.";
        public static string Message_UpdateToContinue { get; } = " Update the game to continue.";
        public static string Message_DownloadCompleted { get; } = "Download completed. Installing application.";
        #endregion

        #region DEFAULT VALUFES FOR SAVING USING KEYS

        /// <summary>
        /// These are the names under which values are saved. Renaming one leaves any value saved
        /// under the old name unread, so the stored user name, password or printer would seem to be
        /// missing.
        /// </summary>
        public static string Key_UserName { get; } = "UsernameSecured";
        public static string Key_Password { get; } = "PasswordSecured";
        public static string key_PrinterAddress { get; } = "PrinterAddress";
        public static string key_PrinterName { get; } = "PrinterName";
        public static string key_FavList { get; } = "favGameList";
        public static string key_TicketViewPrefab { get; } = "TicketViewPrefab";
        public static string Key_SystemID { get; } = "Key_SystemID";


        #endregion
        // AUTO MESSAGE UPDATE
        public static string Message_PointLogLoad { get; } = "Failed to fetch point log data.";
        public static string Message_PrinterNotSelected { get; } = "Printer not selected.";
        public static string Message_BluetoothNotReady { get; } = "Bluetooth not read.";
        /// <summary>
        /// This message and Message_Miniumum10Pnt both state 10 as the minimum, one per quantity
        /// and one per bet. If the minimum changes, both texts need the new number.
        /// </summary>
        public static string Message_LimitLow { get; } = "Min 10 Qnty required each.";
        public static string Message_LowBalance { get; } = "Retailer limit point low.";
        public static string Message_InputBarcode { get; } = "Enter barcode.";
        public static string Message_Removed { get; } = "Successfully removed.";
        public static string Message_BetInProgress { get; } = "Previous bet not completed yet.";
        public static string Message_BalanceUpdated { get; } = "Retailer balance changed.";
        public static string Message_SingleItemAllowed { get; } = "Only 1 item allowed for bet.";
        public static string Message_Miniumum10Pnt { get; } = "Cannot bet below 10 points.";

        //NETWORK STATUS
        public static string Status_Offline { get; } = "OFFLINE";
        public static string Status_Online { get; } = "ONLINE";

        /// <summary>
        /// Result texts for network actions. network_WrongCred reads "Not Connected." while
        /// network_Disconnected reads "Disconnected.", so these two cases show different texts.
        /// </summary>
        public static string network_Deleted { get; } = "Network profile deleted.";
        public static string network_Connected { get; } = "Connected.";
        public static string network_Disconnected { get; } = "Disconnected.";
        public static string network_WrongCred { get; } = "Not Connected.";
        public static string network_WifiOn { get; } = "Wifi Turned on.";

        public static string WrongCode { get; } = "Wrong code.";
        public static string WrongTicket { get; } = "Ticket not found or ticket not from this counter.";



    }
}
