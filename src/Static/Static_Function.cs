/*
 * Gathers stateless static helpers. Some encode text as hex or as a SHA-256 hash, read and write
 * string settings under the current user's registry, or trim strings. The rest turn draw results
 * into display values: a colour for roulette, 12-number and horse results, a horse name, the
 * family of a two-digit number, a digit-sum figure, and a two-column list of recent results. The
 * registry pair shares the sub-key path Static_SettingsVariable.RegistrySubKey and uses the
 * RegistryKeyList member name as the value name.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using static Models.GetRecentResult_Response;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Static
{
    public static class Static_Function
    {
        /// <summary>
        /// Gets the bytes with Encoding.Default, which is UTF-8 on .NET 6, and writes each byte as
        /// two upper-case hex digits with BitConverter's dashes removed. For example, "AB" gives
        /// "41-42" and then "4142".
        /// </summary>
        public static string StringToHex(string str)
        {
            byte[] ba = Encoding.Default.GetBytes(str);
            var hexString = BitConverter.ToString(ba);
            hexString = hexString.Replace("-", "");
            return hexString;
        }

        public enum OddEvenAll {All, Odd, Even}

        /// <summary>
        /// Hashes the UTF-8 bytes and writes the 32-byte digest as 64 lower-case hex characters
        /// using "x2". The output therefore differs in case from StringToHex output, and the same
        /// input always gives the same text.
        /// </summary>
        public static string ComputeSha256Hash(string rawData)
        {
            // Create a SHA256   
            using (SHA256 sha256Hash = SHA256.Create())
            {
                byte[] bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(rawData));
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    builder.Append(bytes[i].ToString("x2"));
                }
                return builder.ToString();
            }
        }


        /// <summary>
        /// The member names, not their numbers, become the registry value names. Renaming LockPass,
        /// UserCode or UserPass leaves values stored under the old name unread.
        /// </summary>
        public enum RegistryKeyList { LockPass = 1, UserCode = 2, UserPass = 3 }


        /// <summary>
        /// Opens the sub-key under HKEY_CURRENT_USER, creating it if it is absent, and stores the
        /// value as a string under the enum member's name. Any exception makes it return false.
        /// Otherwise it returns true, even when CreateSubKey gave no key.
        /// </summary>
        public static bool WriteToRegistry(RegistryKeyList key, string value)
        {
            string RootPath = Static_SettingsVariable.RegistrySubKey;// Global Variable
            try
            {
                RegistryKey regSubKey = Registry.CurrentUser.CreateSubKey(RootPath);
                if (regSubKey != null)
                {
                    regSubKey.SetValue(key.ToString(), value);
                    regSubKey.Close();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Opens the sub-key read-only and returns the stored value as text. A missing sub-key or
        /// any exception gives an empty string, but an existing sub-key without that value gives
        /// null, so callers must handle both.
        /// </summary>
        public static string ReadFromRegistry(RegistryKeyList key)
        {
            string RootPath = Static_SettingsVariable.RegistrySubKey;// Global Variable
            try
            {
                RegistryKey regSubKey = Registry.CurrentUser.OpenSubKey(RootPath);
                if (regSubKey != null)
                {
                    object regValue = regSubKey.GetValue(key.ToString());
                    regSubKey.Close();
                    return regValue != null ? regValue.ToString() : null;
                }
                else
                    return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
             

        /// <summary>
        /// Keeps the first maxLength characters, or the whole string if it is shorter, and returns
        /// null or empty input unchanged. For example, ("ABCDEF", 3) gives "ABC" and ("AB", 5)
        /// gives "AB". A negative maxLength makes Substring throw.
        /// </summary>
        public static string TruncateLongString(string str, int maxLength)
        {
            if (string.IsNullOrEmpty(str)) return str;
            return str.Substring(0, Math.Min(str.Length, maxLength));
        }

        /// <summary>
        /// Matches the result as an exact string, so "01" is neither green nor red. "0" and "00"
        /// are dark green and the listed numbers are red. Anything else, including text that is not
        /// a number, is black, or white when ReverseBlack is set.
        /// </summary>
        public static Color RouletteColorByResult(string result, bool IsMini = false, bool ReverseBlack = false)
        {
            string[] redArray = { "1", "3", "5", "7", "9", "12", "14", "16", "18", "19", "21", "23", "25", "27", "30", "32", "34", "36" };
            string[] greenArray = { "0", "00" };
            Color FinalColor;
            if (greenArray.Contains(result))
            {
                FinalColor = Color.DarkGreen;
            }
            else if (redArray.Contains(result))
            {
                FinalColor = Color.Red;
            }
            else
            {
                if (ReverseBlack)
                {
                    FinalColor = Color.White;
                }
                else
                {
                    FinalColor = Color.Black;
                }
            }//If Number is Black

            // These checks run after the main choice. With IsMini set, "11" becomes red even
            // though it is not in redArray. "12", which is red on the full table, becomes black,
            // or white when ReverseBlack is also set.
            if (IsMini && result == "11")
            {
                FinalColor = Color.Red;
            }
            if (IsMini && result == "12")
            {
                FinalColor = Color.Black;
            }
            if (IsMini && result == "12" && ReverseBlack)
            {
                FinalColor = Color.White;
            }

            return FinalColor;
        }

        /// <summary>
        /// Only "1", "2", "5", "6", "9" and "10" are red, so an empty or unknown result shows as
        /// black.
        /// </summary>
        public static Color LC12ColorByResult(string result)
        {
            string[] redArray = { "1", "2", "5", "6", "9", "10" };
            Color FinalColor;
            if (redArray.Contains(result))
            {
                FinalColor = Color.Red;
            }
            else
            {
                FinalColor = Color.Black;
            }//If Number is Black


            return FinalColor;
        }

        /// <summary>
        /// Odd results from "1" to "11" are red. Even results and any other string, such as "13",
        /// are black.
        /// </summary>
        public static Color LCHorseColorByResult(string result)
        {
            string[] redArray = { "1", "3", "5", "7", "9", "11" };
            Color FinalColor;
            if (redArray.Contains(result))
            {
                FinalColor = Color.Red;
            }
            else
            {
                FinalColor = Color.Black;
            }//If Number is Black


            return FinalColor;
        }


        /// <summary>
        /// Matches "1" to "12" by exact string. Anything else, such as "01" or "13", gives an empty
        /// string.
        /// </summary>
        public static string GetHorseNameByResult(string result)
        {
            //CHETAK, LUCKY, BAAZIGAR, JEET, TIGER, ROCKY, TOOFAN, RANGEELA, ARJUN, ROYAL, TARZAN, STAR
            //1          2           3   4       5       6      7      8      9      10       11    12
            switch (result)
            {
                case "1":
                    return "CHETAK";
                case "2":
                    return "LUCKY";
                case "3":
                    return "BAAZIGAR";
                case "4":
                    return "JEET";
                case "5":
                    return "TIGER";
                case "6":
                    return "ROCKY";
                case "7":
                    return "TOOFAN";
                case "8":
                    return "RANGEELA";
                case "9":
                    return "ARJUN";
                case "10":
                    return "ROYAL";
                case "11":
                    return "TARZAN";
                case "12":
                    return "STAR";
                default:
                    return string.Empty;
            }
        }

        //For Board A
        public static string[] FindFamilyItem(string item)
        {
            // Each digit falls in one of five pairs: 0/5, 1/6, 2/7, 3/8 and 4/9. An item's family
            // is every two-digit item built from its digits' pairs in either order, so "12" gives
            // 12, 17, 62 and 67 plus 21, 26, 71 and 76. When both digits share a pair, as in "05",
            // the family has only four items. Input that is not exactly two digits, such as "5",
            // matches no case and returns null.
            string[] ItemSeries = null;

            switch (item)
            {
                case "00":
                case "05":
                case "50":
                case "55":
                    {
                        ItemSeries = new[] { "00", "05", "50", "55" };
                        break;
                    }
                case "01":
                case "06":
                case "10":
                case "15":
                case "51":
                case "56":
                case "60":
                case "65":
                    {
                        ItemSeries = new[] { "01", "06", "10", "15", "51", "56", "60", "65" };
                        break;
                    }
                case "02":
                case "07":
                case "20":
                case "25":
                case "52":
                case "57":
                case "70":
                case "75":
                    {
                        ItemSeries = new[] { "02", "07", "20", "25", "52", "57", "70", "75" };
                        break;
                    }
                case "03":
                case "08":
                case "30":
                case "35":
                case "53":
                case "58":
                case "80":
                case "85":
                    {
                        ItemSeries = new[] { "03", "08", "30", "35", "53", "58", "80", "85" };
                        break;
                    }
                case "04":
                case "09":
                case "40":
                case "45":
                case "54":
                case "59":
                case "90":
                case "95":
                    {
                        ItemSeries = new[] { "04", "09", "40", "45", "54", "59", "90", "95" };
                        break;
                    }
                case "11":
                case "16":
                case "61":
                case "66":
                    {
                        ItemSeries = new[] { "11", "16", "61", "66" };
                        break;
                    }
                case "12":
                case "17":
                case "21":
                case "26":
                case "62":
                case "67":
                case "71":
                case "76":
                    {
                        ItemSeries = new[] { "12", "17", "21", "26", "62", "67", "71", "76" };
                        break;
                    }
                case "13":
                case "18":
                case "31":
                case "36":
                case "63":
                case "68":
                case "81":
                case "86":
                    {
                        ItemSeries = new[] { "13", "18", "31", "36", "63", "68", "81", "86" };
                        break;
                    }
                case "14":
                case "19":
                case "41":
                case "46":
                case "64":
                case "69":
                case "91":
                case "96":
                    {
                        ItemSeries = new[] { "14", "19", "41", "46", "64", "69", "91", "96" };
                        break;
                    }
                case "22":
                case "27":
                case "72":
                case "77":
                    {
                        ItemSeries = new[] { "22", "27", "72", "77" };
                        break;
                    }
                case "23":
                case "28":
                case "32":
                case "37":
                case "73":
                case "78":
                case "82":
                case "87":
                    {
                        ItemSeries = new[] { "23", "28", "32", "37", "73", "78", "82", "87" };
                        break;
                    }
                case "24":
                case "29":
                case "42":
                case "47":
                case "74":
                case "79":
                case "92":
                case "97":
                    {
                        ItemSeries = new[] { "24", "29", "42", "47", "74", "79", "92", "97" };
                        break;
                    }
                case "33":
                case "38":
                case "83":
                case "88":
                    {
                        ItemSeries = new[] { "33", "38", "83", "88" };
                        break;
                    }
                case "34":
                case "39":
                case "43":
                case "48":
                case "84":
                case "89":
                case "93":
                case "98":
                    {
                        ItemSeries = new[] { "34", "39", "43", "48", "84", "89", "93", "98" };
                        break;
                    }
                case "44":
                case "49":
                case "94":
                case "99":
                    {
                        ItemSeries = new[] { "44", "49", "94", "99" };
                        break;
                    }
            }

            return ItemSeries;
        }
        /// <summary>
        /// Adds the digits of the result, counting any non-digit as 0, and keeps the last digit of
        /// the sum. For "789" the sum is 24, so the figure is "4", and an empty string gives "0".
        /// With onlyFigure false, it returns "789", a new line, then "4". The result must not be
        /// null.
        /// </summary>
        public static string GetFigureFromPatti(string result, bool onlyFigure = true)
        {
            int[] ints = Array.ConvertAll(result.ToCharArray(), s => int.TryParse(s.ToString(), out int x) ? x : 0);
            string figure = ints.Sum().ToString();
            char Last = figure[figure.Length - 1];
            if (onlyFigure)
                return Last.ToString();
            else
                return result + System.Environment.NewLine +  Last.ToString();
        }

        /// <summary>
        /// Pairs consecutive entries into rows, with even indexes filling the A fields and the next
        /// entry filling the B fields. Five entries give three rows, and the last row leaves its B
        /// fields at their defaults.
        /// </summary>
        public static List<RecentResultList_Double> ConvertToDoubleList(List<RecentResultList> singleList)
        {
            var combinedList = new List<RecentResultList_Double>();
            for (int index = 0; index < singleList.Count; index += 2)
            {
                // A non-empty result gets the prefix "NR", so "7" shows as "NR7", while a null or
                // empty result stays empty.
                RecentResultList_Double item = new()
                {
                    DrawName_A = singleList[index].DrawName,
                    Result_A = string.IsNullOrEmpty(singleList[index].Result) ? string.Empty : "NR" + singleList[index].Result,
                    DrawTime_A = singleList[index].DrawTime,
                };
                // Stops the last pass of an odd-length list from reading past its end.
                if (index + 1 < singleList.Count)
                {
                    item.DrawName_B = singleList[index + 1].DrawName;
                    item.Result_B = string.IsNullOrEmpty(singleList[index + 1].Result) ? string.Empty : "NR" + singleList[index + 1].Result;
                    item.DrawTime_B = singleList[index + 1].DrawTime;
                }
                combinedList.Add(item);
            }
            return combinedList;
        }


        public enum MathAction { Add, Substract, Fixed };
    }
}
