/*
 * Gathers tunable limits and timings as static members: bet quantity bounds, the registry path for
 * settings and several display durations.
 */
namespace Static
{
    /// <summary>
    /// Contains all the configurable settings of the application
    /// </summary>
    public static class Static_SettingsVariable
    {
        public static string ZPlayerPrefabPass { get; set; } = "YOUR_PREFAB_PASS";
        public static string ZPlayerPrefabSalt { get; set; } = "YOUR_PREFAB_SALT";

        /// <summary>
        /// Evaluated once when the class initialises; a product name of App yields
        /// SOFTWARE\App\Settings.
        /// </summary>
        public static string RegistrySubKey { get; set; } = @"SOFTWARE\" + System.Windows.Forms.Application.ProductName + @"\Settings";

        /// <summary>
        /// Returns 999 whatever ChanceTypeID is passed, just as MinBetQuantiy always returns 1.
        /// </summary>
        public static int MaxBetQuantiy(int ChanceTypeID)
        {
            return 999;
        }

        public static int MinBetQuantiy(int ChanceTypeID)
        {
            return 1;
        }

        public static int MinTotalBet()
        {
            return 1;
        }

        public static float LastBetBeforeDrawTime { get; set; } = 5;

        public static float PopupShowTime { get; set; } = 2;

        public static float WinMsgShowTime { get; set; } = 4;

        
    }
}
