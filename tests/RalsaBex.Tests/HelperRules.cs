/*
 * The rules of the public helpers the screens rest on and of a number card's clamping.
 */
using System.Data;
using Models;
using RalsaBex.Common;
using RalsaBex.Controls;
using Static;

namespace RalsaBex.Tests;

[Collection("terminal")]
public class HelperRules(Terminal terminal)
{
    [Fact]
    public void HexAndHashEncodeTheText()
    {
        // Each character becomes two hex digits of its code: 'A' is 41 and 'B' is 42.
        Assert.Equal("4142", Static_Function.StringToHex("AB"));
        // The SHA-256 digest of "abc" is compared as lowercase hex.
        Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", Static_Function.ComputeSha256Hash("abc"));
    }

    [Fact]
    public void RegistryKeepsAValueUnderItsKeyName()
    {
        // The write reports success, and a read under the same key returns the value.
        Assert.True(Static_Function.WriteToRegistry(Static_Function.RegistryKeyList.UserCode, "1001"));
        Assert.Equal("1001", Static_Function.ReadFromRegistry(Static_Function.RegistryKeyList.UserCode));
    }

    [Fact]
    public void TruncateKeepsTheStartAndPassesEmptyThrough()
    {
        // Keeps the first 3 characters, leaves a shorter string as it is, and returns null for
        // null.
        Assert.Equal("ABC", Static_Function.TruncateLongString("ABCDEF", 3));
        Assert.Equal("AB", Static_Function.TruncateLongString("AB", 5));
        Assert.Null(Static_Function.TruncateLongString(null!, 3));
    }

    [Fact]
    public void ResultColoursFollowTheirTables()
    {
        // "00" is dark green, "12" red and "01" black in the default table.
        Assert.Equal(Color.DarkGreen, Static_Function.RouletteColorByResult("00"));
        Assert.Equal(Color.Red, Static_Function.RouletteColorByResult("12"));
        Assert.Equal(Color.Black, Static_Function.RouletteColorByResult("01"));
        // ReverseBlack shows a black result as white.
        Assert.Equal(Color.White, Static_Function.RouletteColorByResult("2", ReverseBlack: true));
        // IsMini uses another table, in which "11" is red.
        Assert.Equal(Color.Red, Static_Function.RouletteColorByResult("11", IsMini: true));
        Assert.Equal(Color.White, Static_Function.RouletteColorByResult("12", true, true));
        Assert.Equal(Color.Red, Static_Function.LC12ColorByResult("10"));
        Assert.Equal(Color.Black, Static_Function.LC12ColorByResult("3"));
        Assert.Equal(Color.Red, Static_Function.LCHorseColorByResult("11"));
        Assert.Equal(Color.Black, Static_Function.LCHorseColorByResult("13"));
    }

    [Fact]
    public void HorseNamesMatchOneToTwelveOnly()
    {
        Assert.Equal("CHETAK", Static_Function.GetHorseNameByResult("1"));
        Assert.Equal("STAR", Static_Function.GetHorseNameByResult("12"));
        // Names are looked up by the exact string, so "01" with its leading zero gives an empty
        // name.
        Assert.Equal(string.Empty, Static_Function.GetHorseNameByResult("01"));
    }

    [Fact]
    public void FamiliesPairTheDigits()
    {
        // Each digit is paired with the digit 5 away from it: 6 with 1 and 7 with 2. That gives
        // the 8 numbers built from {1,6} and {2,7}, in sorted order.
        Assert.Equal(new[] { "12", "17", "21", "26", "62", "67", "71", "76" }, Static_Function.FindFamilyItem("67"));
        // For "50", 0 and 5 pair with each other, so only 4 numbers result.
        Assert.Equal(new[] { "00", "05", "50", "55" }, Static_Function.FindFamilyItem("50"));
        // A one-character input returns null.
        Assert.Null(Static_Function.FindFamilyItem("5"));
    }

    [Fact]
    public void FigureIsTheLastDigitOfTheDigitSum()
    {
        // 7 + 8 + 9 = 24, whose last digit is 4. An empty input gives "0".
        Assert.Equal("4", Static_Function.GetFigureFromPatti("789"));
        Assert.Equal("0", Static_Function.GetFigureFromPatti(""));
        // With false, the number, a line break and the figure are returned together.
        Assert.Equal("789" + Environment.NewLine + "4", Static_Function.GetFigureFromPatti("789", false));
    }

    [Fact]
    public void DoubleListPairsResultsAndLeavesTheLastBEmpty()
    {
        var single = new[] { "7", "", "42" }.Select((r, i) => new GetRecentResult_Response.RecentResultList { Result = r, DrawName = "D" + i }).ToList();
        var rows = Static_Function.ConvertToDoubleList(single);
        Assert.Equal(2, rows.Count);
        // Results are paired two to a row, with "NR" added. The empty result stays "" with no
        // prefix.
        Assert.Equal(("D0", "NR7", "D1", ""), (rows[0].DrawName_A, rows[0].Result_A, rows[0].DrawName_B, rows[0].Result_B));
        // With an odd count, the last row's B side is null.
        Assert.Equal(("D2", "NR42", null), (rows[1].DrawName_A, rows[1].Result_A, rows[1].DrawName_B));
    }

    [Fact]
    public void GameTypeLookupsFallBackDifferently()
    {
        Assert.Equal("sceneGame2D", Static_FixedVariable.SceneNameByGameTypeID(2));
        Assert.Equal("sceneGame100D", Static_FixedVariable.SceneNameByGameTypeID(40));
        // An unknown id gives an empty scene name, while GameTypeByGameTypeID(3) falls back to
        // G100D.
        Assert.Equal("", Static_FixedVariable.SceneNameByGameTypeID(3));
        Assert.Equal(GameType.Spin_to_Win, Static_FixedVariable.GameTypeByGameTypeID(1));
        Assert.Equal(GameType.G220, Static_FixedVariable.GameTypeByGameTypeID(34));
        Assert.Equal(GameType.G100D, Static_FixedVariable.GameTypeByGameTypeID(3));
    }

    [Fact]
    public void PrinterCodesMapToSeverityAndText()
    {
        Assert.Equal(ErrorSeverity.Danger, Static_PrinterVariable.SeverityByCode(Static_PrinterVariable.WIFI_STATE_DISCONNECTED));
        // This code maps to Success, as asserted.
        Assert.Equal(ErrorSeverity.Success, Static_PrinterVariable.SeverityByCode(Static_PrinterVariable.BT_UNABLE_CONNECT_TO_DEVICE));
        Assert.Equal("usb connected", Static_PrinterVariable.StatusByCode(6));
        // Code 1005 has no status text but does have error text.
        Assert.Equal("", Static_PrinterVariable.StatusByCode(1005));
        Assert.Equal("WIFI connection failed", Static_PrinterVariable.ErrorByCode(1005));
        Assert.Equal("null pointer exception", Static_PrinterVariable.ErrorByCode(9999));
        Assert.Equal("", Static_PrinterVariable.ErrorByCode(3));
    }

    /// <summary>
    /// Nullable properties show how ToDataTable deals with Nullable&lt;int&gt; and with null
    /// values.
    /// </summary>
    class Row
    {
        public string? Name { get; set; }
        public int? Count { get; set; }
    }

    [Fact]
    public void ToDataTableMakesAColumnPerPropertyAndARowPerItem()
    {
        DataTable table = new List<Row> { new Row { Name = "a", Count = 2 }, new Row { Name = "b" } }.ToDataTable();
        // The table is named after the item type.
        Assert.Equal("Row", table.TableName);
        // The column uses int, not int?.
        Assert.Equal(typeof(int), table.Columns["Count"].DataType);
        Assert.Equal(2, table.Rows.Count);
        Assert.Equal("b", table.Rows[1]["Name"]);
        // A null property becomes DBNull.
        Assert.Equal(DBNull.Value, table.Rows[1]["Count"]);
    }

    [Fact]
    public void CardQuantityIsClampedAndZeroShowsEmpty()
    {
        // A control is built here, so the whole check runs on the UI thread.
        terminal.OnUi(() =>
        {
            var card = new PlayCards();
            int changes = 0;
            card.Quantity_Changed += delegate { changes++; };
            card.txtCount.Text = "1500";
            // 1500 is clamped to 999, and the box is rewritten to match.
            Assert.Equal(999, card.Quantity);
            Assert.Equal("999", card.txtCount.Text);
            card.Quantity = -4;
            Assert.Equal(0, card.Quantity);
            // A negative quantity is clamped to 0, and 0 shows as an empty box.
            Assert.Equal("", card.txtCount.Text);
            Assert.True(changes >= 2);
        });
    }
}
