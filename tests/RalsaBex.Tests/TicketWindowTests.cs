/*
 * Claim, cancel, old results and history, through the windows the game screen opens, against
 * the stand-in.
 */
using RalsaBex.Forms;
using RalsaBex.Game;
using Static;
using Draw = Models.DrawTimeList_Response.DrawTimeList;

namespace RalsaBex.Tests;

/// <summary>
/// The tests in the "terminal" collection share one Terminal and run one after another. That
/// matters here because they change shared state: the service URL, the UI thread's culture and the
/// static auth token. Each test puts that state back in a finally block.
/// </summary>
[Collection("terminal")]
public class TicketWindowTests(Terminal terminal)
{
    /// <summary>
    /// Gets the ticket ID from the Sell response. The cast throws if the response has no TicketID
    /// entry.
    /// </summary>
    static int Sell(GameND game, string code, params int[] numbers) => (int)Terminal.Sell(game, code, numbers)["TicketID"]!;

    /// <summary>Waits for the screen to show the retailer's balance as the service holds it.</summary>
    void ShowsTheServersBalance(GameND game, string code)
    {
        // Asks the service directly for the balance, using a fresh session with the code's
        // password ("pass" + code). It then waits, because the label is refreshed after the
        // operation rather than at once.
        decimal balance = (decimal)Terminal.Service("AuthTokenHit", Terminal.Session(code, "pass" + code))["Common_Balance"]!;
        terminal.WaitFor(() => decimal.Parse(Terminal.Find<Label>(game, "lblRetailerBalance").Text) == balance);
    }

    /// <summary>Types the ticket ID into the barcode box and claims it with Enter, or cancels it.</summary>
    frmClaimPopup Open(GameND game, string ticketID, bool cancel = false)
    {
        // Waiting for the box to empty means the previous popup is gone, so the ID typed next
        // cannot be wiped by the screen's own clearing.
        TextBox barcode = Terminal.Find<TextBox>(game, "txtBarcode");
        // The screen empties the box once the last popup has gone.
        terminal.WaitFor(() => barcode.Text == "");
        terminal.OnUi(() => barcode.Text = ticketID);
        // This is posted rather than run with OnUi, so the test moves on to WaitForm while the
        // click or key handler runs.
        terminal.Post(() =>
        {
            if (cancel)
                Terminal.Find<Button>(game, "btnCancelTicket").PerformClick();
            else
                Terminal.Call(game, "txtBarcode_KeyDown", null, new KeyEventArgs(Keys.Enter));
        });
        return terminal.WaitForm<frmClaimPopup>();
    }

    /// <summary>
    /// Waits until the popup's message contains the expected text and returns the whole message. On
    /// timeout it throws with the text actually shown, so a failure reports what the popup said.
    /// </summary>
    string Message(frmClaimPopup popup, string expected)
    {
        Label message = Terminal.Find<Label>(popup, "lblMessage");
        try { terminal.WaitFor(() => message.Text.Contains(expected)); }
        catch (TimeoutException) { throw new Exception("popup shows: " + terminal.OnUi(() => message.Text)); }
        return terminal.OnUi(() => message.Text);
    }

    /// <summary>
    /// The IsDisposed check is there because some popups close themselves, for example after a
    /// successful claim with Yes.
    /// </summary>
    void Close(frmClaimPopup popup) => terminal.OnUi(() => { if (!popup.IsDisposed) popup.Close(); });

    [Fact]
    public void AnEmptyBoxAWrongIDOrNoServiceFindsNoTicket()
    {
        GameND game = terminal.Login("1001", "pass1001");
        // With the box still empty, Enter gives only the "Enter barcode." message box and opens no
        // popup.
        terminal.Post(() => Terminal.Call(game, "txtBarcode_KeyDown", null, new KeyEventArgs(Keys.Enter)));
        Assert.Equal("Enter barcode.", terminal.MessageBoxText());
        frmClaimPopup popup = Open(game, "987654");
        Message(popup, Static_FixedVariable.WrongTicket);
        Close(popup);

        // The service out of reach: the lookup's error is shown and the popup stays open to close.
        string url = Terminal.SetServiceSetting("ServiceBaseURL", "http://127.0.0.1:1/");
        try
        {
            popup = Open(game, "987654");
            Assert.NotEmpty(terminal.MessageBoxText());
        }
        finally
        {
            Terminal.SetServiceSetting("ServiceBaseURL", url);
        }
        Assert.True(terminal.OnUi(() => Terminal.Find<Button>(popup, "btnOk").Visible));
        Close(popup);
    }

    [Fact]
    public void CancelWhileTheDrawIsOpenRefundsTheTicket()
    {
        GameND game = terminal.Login("1001", "pass1001");
        int ticket = Sell(game, "1001", 12, 34);
        // Ok pressed while the popup still looks the ticket up cancels nothing.
        terminal.OnUi(() =>
        {
            // This popup is built and shown by hand, and Ok is clicked before its lookup can
            // finish. The later cancel succeeding shows that this early click refunded nothing.
            var early = new frmClaimPopup(RalsaBex.Services.UtilityHelper.PopupMode.CancelPopup, ticket);
            early.Show(game);
            Terminal.Find<Button>(early, "btnOk").PerformClick();
        });
        // Gives the early popup's lookup time to finish before the real cancel.
        Thread.Sleep(2000);
        frmClaimPopup popup = Open(game, ticket.ToString(), cancel: true);
        string text = Message(popup, "Following transaction cancelled & credited");
        Assert.Contains(ticket + ":", text);
        Assert.Contains("Amount : 20", text);
        Close(popup);
        ShowsTheServersBalance(game, "1001");
    }

    [Fact]
    public void AfterTheDrawClosesTheWinnerIsClaimedOnceAndNothingIsCancelled()
    {
        GameND game = terminal.Login("1002", "pass1002");
        // Reads the game's private current-draw data, then sleeps until two seconds after that
        // draw's time so the result exists.
        DateTime drawTime = ((Draw)Terminal.Get(game, "_CurrentDrawData")!).DrawTime;
        // The low ticket covers 0–49, high covers 50–99, and all covers every number. So exactly
        // one of low and high wins, and all wins whatever the result is.
        int low = Sell(game, "1002", Enumerable.Range(0, 50).ToArray());
        int high = Sell(game, "1002", Enumerable.Range(50, 50).ToArray());
        int all = Sell(game, "1002", Enumerable.Range(0, 100).ToArray());
        Thread.Sleep(drawTime - DateTime.Now + TimeSpan.FromSeconds(2));

        string result = (string)Terminal.Service("RetailerTicketInfoByID?TicketID=" + low, Terminal.Session("1002", "pass1002"))["datalist"]![0]!["Result"]!;
        // For example, a result of "37" is below 50, so low is the winner and high the loser.
        int winner = int.Parse(result) < 50 ? low : high, loser = winner == low ? high : low;

        frmClaimPopup popup = Open(game, winner.ToString());
        Message(popup, "You Got 10 Silver Coin Points 900");
        // The time is taken before Yes is pressed, so Printed returns only what this claim
        // printed.
        DateTime printStart = DateTime.UtcNow;
        terminal.OnUi(() => Terminal.Find<Button>(popup, "btnYes").PerformClick());
        string printed = Terminal.Printed(printStart);
        Assert.Contains("Silver Coin 10", printed);
        Assert.Contains("Ack. " + winner, printed);
        terminal.WaitFor(() => popup.IsDisposed);
        ShowsTheServersBalance(game, "1002");

        // A claim time the terminal's culture cannot read: the claim stands and the popup says so.
        popup = Open(game, all.ToString());
        Message(popup, "You Got 10 Silver Coin Points 900");
        var culture = Thread.CurrentThread.CurrentCulture;
        terminal.OnUi(() =>
        {
            // The culture is set on the UI thread because that is where the claim handler runs.
            // The finally block below puts the saved culture back.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ar-SA");
            Terminal.Find<Button>(popup, "btnYes").PerformClick();
        });
        try
        {
            Message(popup, Static_FixedVariable.Message_ClaimSuccedded);
        }
        finally
        {
            terminal.OnUi(() => Thread.CurrentThread.CurrentCulture = culture);
        }
        Close(popup);
        ShowsTheServersBalance(game, "1002");

        // A ticket that has already been claimed, and one that lost, both report no claim.
        popup = Open(game, winner.ToString());
        Message(popup, "No claim found.");
        Close(popup);
        popup = Open(game, loser.ToString());
        Message(popup, "No claim found.");
        Close(popup);
        // Cancelling after the draw time is refused.
        popup = Open(game, loser.ToString(), cancel: true);
        Message(popup, "Draw over.");
        Close(popup);
    }

    [Fact]
    public void OldResultsShowTheChosenDrawsResult()
    {
        GameND game = terminal.Login("1001", "pass1001");
        terminal.Post(() => Terminal.Find<Button>(game, "btnOldResult").PerformClick());
        var selector = terminal.WaitForm<frmResultSelector>();
        ComboBox draws = Terminal.Find<ComboBox>(selector, "comboDrawName");
        // The draw list fills after the selector opens, so the test waits for items before reading
        // the selected draw.
        terminal.WaitFor(() => draws.Items.Count > 0);
        // The combo's SelectedValue is the DrawID passed to GetSingleResult.
        int drawID = terminal.OnUi(() => (int)draws.SelectedValue);
        string drawName = terminal.OnUi(() => draws.Text);
        terminal.OnUi(() => Terminal.Find<Button>(selector, "btnOk").PerformClick());

        var viewer = terminal.WaitForm<frmResultViewer>();
        string result = (string)Terminal.Service("GetSingleResult?DrawID=" + drawID, Terminal.Session("1001", "pass1001"))["Result"]!;
        // The viewer shows the service's result with "NR" in front of it.
        Assert.Equal("NR" + result, terminal.OnUi(() => Terminal.Find<Label>(viewer, "lblResult").Text));
        Assert.Contains(drawName, terminal.OnUi(() => Terminal.Find<Label>(viewer, "lblDrawName").Text));

        // A date without draws empties the list of the date before.
        terminal.OnUi(() => viewer.Close());
        // Waits for the selector's private flag to clear, so the date is not changed while a load
        // is still running.
        terminal.WaitFor(() => !(bool)Terminal.Get(selector, "isApiCallInProgress")!);
        // Tomorrow has no draws, so the list must end up empty instead of keeping today's draws.
        terminal.OnUi(() => Terminal.Find<DateTimePicker>(selector, "dtSelectedDate").Value = DateTime.Today.AddDays(1));
        terminal.WaitFor(() => draws.Items.Count == 0);
    }

    [Fact]
    public void HistoryShowsEachReportAndItsFailureText()
    {
        GameND game = terminal.Login("1001", "pass1001");
        // Selling one ticket gives the first report at least one row.
        Sell(game, "1001", 7);
        terminal.Post(() => Terminal.Find<Button>(game, "btnHistory").PerformClick());
        var reports = terminal.WaitForm<frmReportSelector>();
        DataGridView grid = Terminal.Find<DataGridView>(reports, "gridReport");
        void Show(int report)
        {
            terminal.OnUi(() =>
            {
                // Clearing the grid first makes the row-count wait see the new report's rows, not
                // rows left over from the previous report.
                grid.DataSource = null;
                Terminal.Find<ComboBox>(reports, "comboReport").SelectedIndex = report;
                Terminal.Find<Button>(reports, "btnOk").PerformClick();
            });
        }
        // Each report index is paired with a column that only that report's data should have.
        foreach (var (report, column) in new[] { (0, "TicketID"), (1, "SalePoint"), (2, "TicketAdjType") })
        {
            Show(report);
            terminal.WaitFor(() => grid.Rows.Count > 0);
            Assert.True(terminal.OnUi(() => grid.Columns.Contains(column)));
        }

        // The auth token is shared static state. Replacing it makes the point-log request fail,
        // and the finally block restores it so later requests succeed.
        string token = Static_RuntimeVariable.Common_Request.AuthToken;
        Static_RuntimeVariable.Common_Request.AuthToken = "expired";
        try
        {
            Show(2);
            Assert.StartsWith("Failed to fetch point log data.", terminal.MessageBoxText());
        }
        finally
        {
            Static_RuntimeVariable.Common_Request.AuthToken = token;
        }
    }
}
