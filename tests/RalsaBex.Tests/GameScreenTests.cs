/*
 * The game screen as the login window opens it, against the stand-in.
 * The countdown tests stop the screen's own timer and step it one tick at a time.
 */
using System.Text.RegularExpressions;
using Models;
using RalsaBex.Controls;
using RalsaBex.Forms;
using RalsaBex.Game;
using Static;
using Draw = Models.DrawTimeList_Response.DrawTimeList;

namespace RalsaBex.Tests;

[Collection("terminal")]
public class GameScreenTests(Terminal terminal)
{
    /// <summary>
    /// Finds the number card whose control name is "playCards" followed by the number, searching
    /// nested controls. Terminal.Find throws unless exactly one control matches. Cards 0 to 99
    /// stand for the numbers 00 to 99, and the tests below use cards from 100 up as row, column and
    /// figure cards.
    /// </summary>
    static PlayCards Card(GameND game, int number) => Terminal.Find<PlayCards>(game, "playCards" + number);
    /// <summary>
    /// WinForms controls belong to the thread that made them, so the text is read through the UI
    /// thread.
    /// </summary>
    string Text(GameND game, string name) => terminal.OnUi(() => Terminal.Find<Control>(game, name).Text);
    /// <summary>
    /// Setting the box's text runs the card's own change handling, as typing would, so the card's
    /// quantity and the screen's totals follow.
    /// </summary>
    void Type(GameND game, int number, string text) => terminal.OnUi(() => Card(game, number).txtCount.Text = text);
    /// <summary>
    /// Posted, not invoked, so a click that opens a modal message box leaves the test thread free
    /// to wait for that box and close it.
    /// </summary>
    void Click(GameND game, string button) => terminal.Post(() => Terminal.Find<Button>(game, button).PerformClick());
    /// <summary>
    /// Reads the screen's private current draw through reflection; the cast throws if the field
    /// holds another type.
    /// </summary>
    static Draw CurrentDraw(GameND game) => (Draw)Terminal.Get(game, "_CurrentDrawData")!;

    /// <summary>One tick of the draw timer, from the given server time.</summary>
    static void Tick(GameND game, DateTime from)
    {
        ((GetGameDetails_Response)Terminal.Get(game, "_GameTypeData")!).CurrentTime = from;
        // The handler works out the time left from the server time set just above, so the caller
        // picks exactly where in the draw this tick falls. Null sender and arguments stand in for
        // the timer's own call.
        Terminal.Call(game, "DrawTimer_Elapsed", null, null);
    }

    [Fact]
    public void LoadFillsTheScreenAndStartsTheCountdown()
    {
        // keepTimer leaves the screen's draw timer running, so the countdown label updates without
        // Tick.
        GameND game = terminal.Login("1001", "pass1001", keepTimer: true);
        Assert.Equal("BrightWave", Text(game, "lblBrandName"));
        Assert.Equal("P.No.1001", Text(game, "lblRetailerName"));
        // The chip is a static shared by every test, so later tests put it back to 1.
        Assert.Equal(1, Static_RuntimeVariable.SelectedChip);
        Draw draw = CurrentDraw(game);
        Assert.True(draw.DrawTime > DateTime.Now);
        Assert.Equal(draw.DrawName, Text(game, "lblDrawName"));
        // After loading, the shared request carries the current draw's GameID.
        Assert.Equal(draw.GameID, Static_RuntimeVariable.Common_Request.GameID);
        var rows = terminal.OnUi(() => (List<GetRecentResult_Response.RecentResultList_Double>)Terminal.Find<DataGridView>(game, "dataGridViewOldResult").DataSource);
        Assert.NotEmpty(rows);
        // Each old result is shown as "NR" followed by two digits.
        Assert.Matches("^NR\\d\\d$", rows[0].Result_A);
        // The running timer fills this label a moment after load, so the test waits until it reads
        // minutes:seconds.
        terminal.WaitFor(() => Regex.IsMatch(Terminal.Find<Label>(game, "lblLeftTime").Text, "^\\d\\d:\\d\\d$"));
        Assert.Empty(terminal.OnUi(() => Application.OpenForms.OfType<frmLoading>().ToList()));
    }

    [Fact]
    public void CountdownLocksTheLastSecondsAndMovesToTheNextDraw()
    {
        GameND game = terminal.Login("1001", "pass1001");
        Draw draw = CurrentDraw(game);
        Type(game, 47, "5");

        // The tick is 66 seconds before the draw, and the label shows 01:04.
        Tick(game, draw.DrawTime.AddSeconds(-66));
        Assert.Equal("01:04", Text(game, "lblLeftTime"));
        Assert.False((bool)Terminal.Get(game, "_LockUI")!);

        // Four seconds before the draw the screen is locked.
        Tick(game, draw.DrawTime.AddSeconds(-4));
        Assert.True((bool)Terminal.Get(game, "_LockUI")!);
        Click(game, "btnBuy");
        Assert.Equal("Time over. Wait for next draw.", terminal.MessageBoxText());

        // A tick one second before the draw moves the screen on to the next draw, DrawSeconds
        // (108) later. The tick also clears the quantity typed earlier and unlocks the screen.
        Tick(game, draw.DrawTime.AddSeconds(-1));
        Draw next = CurrentDraw(game);
        Assert.Equal(draw.DrawTime.AddSeconds(Terminal.DrawSeconds), next.DrawTime);
        Assert.Equal(next.DrawName, Text(game, "lblDrawName"));
        Assert.Equal(0, Card(game, 47).Quantity);
        Assert.False((bool)Terminal.Get(game, "_LockUI")!);
    }

    [Fact]
    public void TheClosedDrawsResultIsShownAndTheOldResultsReload()
    {
        GameND game = terminal.Login("1001", "pass1001");
        // The draw before last: closed, even just after midnight when today's list holds none.
        Draw current = CurrentDraw(game);
        var closed = new Draw { GameID = current.GameID - 2, GameTypeID = current.GameTypeID, DrawTime = current.DrawTime.AddSeconds(-2 * Terminal.DrawSeconds), DrawName = current.DrawName };
        Terminal.Set(game, "_CurrentDrawData", closed);
        // Emptying the old results lets the reload further down show itself in the grid.
        Terminal.Set(game, "_OldResultList", new List<GetRecentResult_Response.RecentResultList>());
        // The grid is a control, so it is refreshed on the UI thread.
        terminal.OnUi(() => Terminal.Call(game, "RefreshOldResultGrid"));
        DataGridView grid = Terminal.Find<DataGridView>(game, "dataGridViewOldResult");

        // This tick moves the screen from the closed draw to the draw after it, at closed.DrawTime
        // + 108.
        Tick(game, closed.DrawTime.AddSeconds(-1));
        // 108 - 6 + 1 = 103 seconds before that draw is 5 seconds after the closed draw. A tick
        // there opens the result animation.
        Tick(game, CurrentDraw(game).DrawTime.AddSeconds(-(Terminal.DrawSeconds - 6) - 1));

        var animation = terminal.WaitForm<frmResultAnimation>();
        // The expected result is asked of the service directly, in a fresh session for retailer
        // 1001.
        string result = (string)Terminal.Service("GetSingleResult?DrawID=" + closed.GameID, Terminal.Session("1001", "pass1001"))["Result"]!;
        Assert.Equal("NR" + result, terminal.OnUi(() => Terminal.Find<Label>(animation, "lblResult").Text));
        // The old results reload in the background, so the wait is up to 15 seconds.
        terminal.WaitFor(() => ((List<GetRecentResult_Response.RecentResultList_Double>)grid.DataSource).Count > 0, 15);
        Assert.False(terminal.OnUi(() => animation.Visible));
    }

    [Fact]
    public void SessionCheckShowsABalanceChangedOnTheServer()
    {
        GameND game = terminal.Login("1001", "pass1001");
        // Another sale by retailer 1001 changes its balance on the server and not on this screen.
        decimal balance = (decimal)Terminal.Sell(game, "1001", 11)["Balance"]!;

        // Set to 39 so the single tick below runs the session check, as the message that follows
        // shows.
        Terminal.Set(game, "elapsedSecondsforAuth", 39);
        // 50 seconds before the draw is outside the last seconds' lock and causes no move to the
        // next draw.
        Tick(game, CurrentDraw(game).DrawTime.AddSeconds(-50));
        Assert.Equal("Retailer balance changed.", terminal.MessageBoxText());
        // The label is redrawn once the message box's loop has returned.
        terminal.WaitFor(() => decimal.Parse(Terminal.Find<Control>(game, "lblRetailerBalance").Text) == balance);
    }

    [Fact]
    public void SessionCheckSendsAnInactiveRetailerBackToLogin()
    {
        GameND game = terminal.Login("1003", "pass1003");
        Terminal.Set(game, "elapsedSecondsforAuth", 39);
        Tick(game, CurrentDraw(game).DrawTime.AddSeconds(-50));
        var error = terminal.WaitForm<ErrorMsgBox>();
        Assert.Equal("Login error.", terminal.OnUi(() => Terminal.Find<Label>(error, "lblMessage").Text));
        // Closing the error box sends the terminal back to the login window.
        terminal.OnUi(() => error.Close());
        terminal.WaitForLoginWindow();
    }

    [Fact]
    public void RowColumnAndCrossCardsHandTheirQuantityOnAndTotalsFollow()
    {
        GameND game = terminal.Login("1001", "pass1001");
        Type(game, 47, "7");
        // With chip 1, a quantity of 7 gives 7 in both totals.
        Assert.Equal(("7", "7"), (Text(game, "txtTotalQnty"), Text(game, "txtTotalPoint")));

        // Card 103 puts its quantity on the numbers 30 to 39.
        Type(game, 103, "2");
        Assert.All(Enumerable.Range(30, 10), n => Assert.Equal(2, Card(game, n).Quantity));
        // Card 115 puts its quantity on the numbers 05, 15, up to 95.
        Type(game, 115, "3");
        Assert.All(Enumerable.Range(0, 10), row => Assert.Equal(3, Card(game, row * 10 + 5).Quantity));
        // Card 125 puts its quantity on every number whose digit sum ends in 4. For example, 13
        // gives 4 and 59 gives 14.
        Type(game, 125, "4");
        var figureFour = Enumerable.Range(0, 100).Where(n => Static_Function.GetFigureFromPatti(n.ToString("D2")) == "4").ToList();
        Assert.Equal(10, figureFour.Count);
        Assert.All(figureFour, n => Assert.Equal(4, Card(game, n).Quantity));
        // Card 47 is in none of the three groups (its digit sum is 11), so the total is a plain
        // sum over the number cards.
        int total = Enumerable.Range(0, 100).Sum(n => Card(game, n).Quantity);
        Assert.Equal(total.ToString(), Text(game, "txtTotalQnty"));

        Click(game, "btnChip5");
        terminal.WaitFor(() => Static_RuntimeVariable.SelectedChip == 5);
        // Points are the total quantity times the chip, here total × 5.
        Assert.Equal((total * 5).ToString(), Text(game, "txtTotalPoint"));
        // A border of 4 marks the chip that is selected.
        Assert.Equal(4, terminal.OnUi(() => Terminal.Find<RalsaBex.CustomControls.RJControls.RJButton>(game, "btnChip5").BorderSize));

        Click(game, "btnClear");
        terminal.WaitFor(() => Terminal.Find<TextBox>(game, "txtTotalQnty").Text == "0");
        // Card 120 is left out of this check.
        Assert.All(Enumerable.Range(0, 131).Where(n => n != 120), n => Assert.Equal(0, Card(game, n).Quantity));
        // This puts the shared static chip back to 1 for the tests that follow.
        Click(game, "btnChip1");
    }

    [Fact]
    public void ArrowKeysMoveBetweenCardsAndRepeatWhileHeld()
    {
        GameND game = terminal.Login("1001", "pass1001");
        PlayCards start = Card(game, 47);
        // Calls the card's private key handlers directly, with its text box as the sender.
        void Key(PlayCards card, string handler, Keys key) => terminal.OnUi(() => Terminal.Call(card, handler, card.txtCount, new KeyEventArgs(key)));
        // The form is activated first so that focus can move into its cards.
        terminal.OnUi(() => { game.Activate(); start.FocusQuantity(); });
        terminal.WaitFor(() => start.ContainsFocus);

        Key(start, "txtCount_KeyDown", Keys.Right);
        Key(start, "txtCount_KeyUp", Keys.Right);
        Assert.True(terminal.OnUi(() => Card(game, 48).ContainsFocus));
        Key(Card(game, 48), "txtCount_KeyDown", Keys.Right);
        Key(Card(game, 48), "txtCount_KeyUp", Keys.Right);
        Key(Card(game, 49), "txtCount_KeyDown", Keys.Right);
        Key(Card(game, 49), "txtCount_KeyUp", Keys.Right);
        // Right from card 49, the end of row 4, goes to card 104.
        Assert.True(terminal.OnUi(() => Card(game, 104).ContainsFocus));

        Key(Card(game, 104), "txtCount_KeyDown", Keys.Left);
        // Left is held with no key-up, so the screen keeps moving and reaches card 40, the start
        // of row 4.
        terminal.WaitFor(() => Card(game, 40).ContainsFocus, 10);
        Key(Card(game, 40), "txtCount_KeyUp", Keys.Left);
        // The key-up clears the flag that keeps the move repeating.
        Assert.False((bool)Terminal.Get(game, "keyPressed")!);
    }

    [Fact]
    public void BuyRefusesWhatCannotBeSold()
    {
        GameND game = terminal.Login("1001", "pass1001");
        Click(game, "btnBuy");
        Assert.Equal("Place your bets please.", terminal.MessageBoxText());

        for (int row = 100; row < 110; row++)
            Type(game, row, "999");
        Click(game, "btnBuy");
        Assert.Equal("Retailer limit point low.", terminal.MessageBoxText());
        Click(game, "btnClear");

        var draws = (List<Draw>)Terminal.Get(game, "_AllDrawData")!;
        // A draw whose time has passed makes the service refuse the bet.
        Terminal.Set(game, "_CurrentDrawData", draws.First(d => d.DrawTime < DateTime.Now));
        Type(game, 12, "1");
        Click(game, "btnBuy");
        // StartsWith, because more text follows this message.
        Assert.StartsWith("Failed to post bet details.", terminal.MessageBoxText());
        // Waits until the failed call is finished, so no call is still running when the next test
        // starts.
        terminal.WaitFor(() => !(bool)Terminal.Get(game, "isApiCallInProgress")!);
    }

    [Fact]
    public void BuyPrintsTheTicketAndLastReceiptReprintsItAsDuplicate()
    {
        GameND game = terminal.Login("1002", "pass1002");
        decimal before = Static_RuntimeVariable.Retailer_Data.Balance;
        // With chip 2, quantities 3 + 2 = 5 cost 10 points, the drop the test waits for.
        Click(game, "btnChip2");
        Type(game, 47, "3");
        Type(game, 12, "2");
        DateTime printStart = DateTime.UtcNow;
        Click(game, "btnBuy");
        // Waits for both the lower balance and the cleared cards, which follow the sale.
        terminal.WaitFor(() => Static_RuntimeVariable.Retailer_Data.Balance == before - 10 && Text(game, "txtTotalQnty") == "0");
        int ticket = Static_RuntimeVariable.LastTicketID;
        Assert.Equal(before - 10, decimal.Parse(Text(game, "lblRetailerBalance")));
        string printed = Terminal.Printed(printStart);
        Assert.Contains("Ack . " + ticket, printed);
        Assert.Contains("NR12", printed);
        Assert.Contains("NR47", printed);
        // The first print has no duplicate mark.
        Assert.DoesNotContain("**Duplicate**", printed);

        printStart = DateTime.UtcNow;
        Click(game, "btnLastReceipt");
        printed = Terminal.Printed(printStart);
        Assert.Contains("Ack . " + ticket, printed);
        Assert.Contains("**Duplicate**", printed);

        // A lookup the service refuses: its message, and no reprint after it.
        string token = Static_RuntimeVariable.Common_Request.AuthToken;
        Static_RuntimeVariable.Common_Request.AuthToken = "expired";
        try
        {
            Click(game, "btnLastReceipt");
            Assert.Equal("Invalid or expired AuthToken.", terminal.MessageBoxText());
            // MessageBoxText throws TimeoutException when no box appears within 3 seconds.
            Assert.Throws<TimeoutException>(() => terminal.MessageBoxText(3));
        }
        finally
        {
            // Puts the live token back for the steps and tests that follow.
            Static_RuntimeVariable.Common_Request.AuthToken = token;
        }

        Type(game, 5, "1");
        Click(game, "btnBuy");
        // A new ticket means a sale has gone through with the restored token.
        terminal.WaitFor(() => Static_RuntimeVariable.LastTicketID != ticket);
        // The chip goes back to 1, as the later tests expect.
        Click(game, "btnChip1");
        terminal.WaitFor(() => !(bool)Terminal.Get(game, "isApiCallInProgress")!);

        // A reply other than 200: the network error, then the screen closes to the login window.
        string url = Terminal.SetServiceSetting("ServiceBaseURL", "http://127.0.0.1:5072/none/");
        try
        {
            Click(game, "btnLastReceipt");
            var error = terminal.WaitForm<ErrorMsgBox>();
            // Pressing OK on the network error starts the return to the login window.
            terminal.OnUi(() => Terminal.Find<Button>(error, "btnOk").PerformClick());
            terminal.WaitForLoginWindow();
        }
        finally
        {
            // Puts the real service address back even if a step above failed.
            Terminal.SetServiceSetting("ServiceBaseURL", url);
        }
    }

    [Fact]
    public void ExitLogsOutAndShowsTheLoginWindow()
    {
        GameND game = terminal.Login("1001", "pass1001");
        string token = Static_RuntimeVariable.Common_Request.AuthToken;
        Click(game, "btnExit");
        terminal.WaitForLoginWindow();
        // Exit clears the token and the retailer data held in statics.
        Assert.Equal(string.Empty, Static_RuntimeVariable.Common_Request.AuthToken);
        Assert.Null(Static_RuntimeVariable.Retailer_Data.Code);
        // The service no longer accepts the old token.
        Assert.False((bool)Terminal.Service("AuthTokenHit", new { AccessCode = "x", AuthToken = token, RetailerID = 1 })["Status"]!);
    }

    [Fact]
    public void TheLightFollowsTheNetworkAndTheClockMoves()
    {
        GameND game = terminal.Login("1001", "pass1001");
        // The flag is set to the opposite of the real network state, so the screen must correct
        // it.
        Static_RuntimeVariable.IsInternetConnected = !System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        terminal.WaitFor(() => Static_RuntimeVariable.IsInternetConnected == System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable());
        // The indicator light follows the corrected flag.
        Assert.Equal(Static_RuntimeVariable.IsInternetConnected, terminal.OnUi(() => Terminal.Find<LightBulb>(game, "lightBulb1").OnOff));

        Bitmap Shot() => terminal.OnUi(() =>
        {
            Control clock = Terminal.Find<AnalogClock>(game, "analogClock1");
            var bitmap = new Bitmap(clock.Width, clock.Height);
            clock.DrawToBitmap(bitmap, new Rectangle(Point.Empty, clock.Size));
            return bitmap;
        });
        Bitmap first = Shot();
        // More than a second between the two shots, so the clock's hands will have moved.
        Thread.Sleep(1200);
        Bitmap second = Shot();
        bool moved = false;
        // Compares pixel by pixel and stops at the first difference.
        for (int x = 0; x < first.Width && !moved; x++)
            for (int y = 0; y < first.Height && !moved; y++)
                moved = first.GetPixel(x, y) != second.GetPixel(x, y);
        Assert.True(moved);
    }
}
