/*
 * Holds the brand texts the app shows and prints, along with the file names of its package,
 * installer and updater. All of them can be set at run time, and the print logo path starts empty.
 */
namespace Static
{
    public static class Static_BrandVariable              // Can change later on
    {       
        //Global Brand Name
        public static string BrandName { get; set; } = "BrightWave";
        public static string ApkName { get; set; } = "brightwave.apk";
        public static string InstallerName { get; set; } = "brightwave.msi";
        public static string UpdaterName { get; set; } = "UpdaterX.exe";
        public static string PrintedBrand { get; set; } = "SAMPLE HOLDINGS";
        public static string PrintLogoLocation { get; set; } = "";
    }
}
