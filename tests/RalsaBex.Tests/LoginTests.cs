/*
 * The login window against the stand-in.
 */
using RalsaBex.Forms;
using RalsaBex.Game;
using Static;

namespace RalsaBex.Tests;

[Collection("terminal")]
public class LoginTests(Terminal terminal)
{
    /// <summary>
    /// Submits the form and waits until the message is neither empty nor the please-wait text, then
    /// returns that final message.
    /// </summary>
    string LoginMessage(frmLogin login, string code, string password)
    {
        terminal.SubmitLogin(login, code, password);
        Label message = Terminal.Find<Label>(login, "lblMessage");
        terminal.WaitFor(() => message.Text != "" && message.Text != Static_FixedVariable.Message_PleaseWait);
        return terminal.OnUi(() => message.Text);
    }

    [Fact]
    public void AnEmptyFieldIsRequired()
    {
        frmLogin login = terminal.OpenLogin();
        // Leaving either field empty gives the same message.
        Assert.Equal("Required field.", LoginMessage(login, "1001", ""));
        Assert.Equal("Required field.", LoginMessage(login, "", "pass1001"));
    }

    [Fact]
    public void AWrongPasswordStaysOnTheLoginWindow()
    {
        frmLogin login = terminal.OpenLogin();
        Assert.Equal("Invalid credential.", LoginMessage(login, "1001", "wrong"));
        // After a wrong password the login window stays shown and no game screen opens.
        Assert.True(terminal.OnUi(() => login.Visible && !Application.OpenForms.OfType<GameND>().Any()));
    }

    [Fact]
    public void TheRightPasswordOpensTheGameScreenWithTheBalance()
    {
        GameND game = terminal.Login("1001", "pass1001");
        Assert.Equal("1001", Static_RuntimeVariable.Retailer_Data.Code);
        Assert.False(string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken));
        Assert.Equal(1, Static_RuntimeVariable.Common_Request.RetailerID);
        // The label shows the balance as the balance's own ToString.
        Assert.Equal(Static_RuntimeVariable.Retailer_Data.Balance.ToString(), terminal.OnUi(() => Terminal.Find<Label>(game, "lblRetailerBalance").Text));
        // After a successful login the login window is hidden, not closed.
        Assert.False(terminal.OnUi(() => Application.OpenForms.OfType<frmLogin>().Single().Visible));
    }
}
