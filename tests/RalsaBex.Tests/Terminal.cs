/*
 * Test helper: the terminal as a user runs it. One UI thread with a message loop carries every
 * window; the game service stand-in (stubs/GameServer) runs on 127.0.0.1:5072, where the tests'
 * App.config points the client, with retailers of the tests' own; printed pages land as PDFs of
 * the CUPS-PDF queue (scripts/setup.sh).
 */
using System.Diagnostics;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalsaBex.Forms;
using RalsaBex.Game;

// One UI thread carries every window, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalsaBex.Tests;

[CollectionDefinition("terminal")]
public class TerminalCollection : ICollectionFixture<Terminal> { }

public sealed class Terminal : IDisposable
{
    /// <summary>More than the screen's 101-second countdown, and a whole number of draws a day.</summary>
    public const int DrawSeconds = 108;
    static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
    readonly Process server;
    Form pump = null!;

    public Terminal()
    {
        string data = Path.Combine(Path.GetTempPath(), "ralsabex-test-retailers.json");
        File.WriteAllText(data, @"[
  { ""ID"": 1, ""Code"": ""1001"", ""Password"": ""pass1001"", ""Name"": ""One"", ""Balance"": 5000, ""Active"": true, ""AutoClaim"": false, ""ShowAllDraw"": true },
  { ""ID"": 2, ""Code"": ""1002"", ""Password"": ""pass1002"", ""Name"": ""Two"", ""Balance"": 50000, ""Active"": true, ""AutoClaim"": false, ""ShowAllDraw"": true },
  { ""ID"": 3, ""Code"": ""1003"", ""Password"": ""pass1003"", ""Name"": ""Three"", ""Balance"": 1000, ""Active"": false, ""AutoClaim"": false, ""ShowAllDraw"": true }
]");
        server = Process.Start(new ProcessStartInfo("mono", $"\"{Root}/stubs/GameServer/bin/Debug/net48/GameServer.exe\" 5072 \"{data}\" {DrawSeconds}") { UseShellExecute = false, RedirectStandardOutput = true });
        Until(() => { try { new TcpClient("127.0.0.1", 5072).Close(); return true; } catch (SocketException) { return false; } }, 30);

        var ready = new ManualResetEventSlim();
        var thread = new Thread(() =>
        {
            // The windows' awaits come back to this thread, not to the test runner's context.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            pump = new Form { ShowInTaskbar = false };
            pump.Load += delegate { ready.Set(); };
            Application.Run(pump);
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        if (!ready.Wait(TimeSpan.FromSeconds(30)))
            throw new TimeoutException("The UI thread did not start: is there a display?");
    }

    public void Dispose()
    {
        server.Kill();
    }

    public void OnUi(Action action) => OnUi<object?>(() => { action(); return null; });

    /// <summary>Runs on the UI thread; a UI thread that stays blocked fails the test instead of hanging the run.</summary>
    public T OnUi<T>(Func<T> func)
    {
        if (!pump.InvokeRequired)
            return func();
        IAsyncResult call = pump.BeginInvoke(func);
        if (!call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)))
            throw new TimeoutException("The UI thread did not answer within 60 s.");
        return (T)pump.EndInvoke(call)!;
    }

    /// <summary>Starts a user action that may open a modal window, without waiting for it.</summary>
    public void Post(Action action) => pump.BeginInvoke(action);

    static void Until(Func<bool> done, int seconds)
    {
        var watch = Stopwatch.StartNew();
        while (!done())
        {
            if (watch.Elapsed.TotalSeconds > seconds)
                throw new TimeoutException();
            Thread.Sleep(100);
        }
    }

    public void WaitFor(Func<bool> done, int seconds = 20) => Until(() => OnUi(done), seconds);

    public T WaitForm<T>(int seconds = 20) where T : Form
    {
        T? form = null;
        try { WaitFor(() => (form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible)) != null, seconds); }
        catch (TimeoutException) { throw new TimeoutException("No " + typeof(T).Name + "; open: " + OnUi(() => string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "" : " (hidden)") + " " + f.Text + BoxText(f))))); }
        return form!;
    }

    static string? BoxText(Form box) => (string?)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box);

    /// <summary>Waits for a message box, returns its text and closes it.</summary>
    public string MessageBoxText(int seconds = 20)
    {
        Form? box = null;
        WaitFor(() => (box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null, seconds);
        string text = OnUi(() =>
        {
            string text = BoxText(box!)!;
            box.Close();
            return text;
        });
        // A box that a worker thread shows closes on that thread, a moment later.
        WaitFor(() => !box!.Visible);
        return text;
    }

    public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();
    public static object? Get(object target, string member) => target.GetType().GetField(member, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(target);
    public static void Set(object target, string member, object? value) => target.GetType().GetField(member, BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(target, value);
    public static object? Call(object target, string method, params object?[] args) => target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(target, args);

    /// <summary>Closes every window the last test left open.</summary>
    public void CloseAll()
    {
        OnUi(() =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != pump).Reverse().ToList())
                form.Close();
        });
    }

    /// <summary>Starts the terminal's login window, as Program.Main does.</summary>
    public frmLogin OpenLogin()
    {
        CloseAll();
        return OnUi(() => { var login = new frmLogin(); login.Show(); return login; });
    }

    /// <summary>Types the code and password into the login window and presses Login.</summary>
    public void SubmitLogin(frmLogin login, string code, string password)
    {
        OnUi(() =>
        {
            Find<TextBox>(login, "txtCode").Text = code;
            Find<TextBox>(login, "txtPassword").Text = password;
            Find<Button>(login, "btnLogin").PerformClick();
        });
    }

    /// <summary>Waits until the game screen has gone and the login window is back.</summary>
    public void WaitForLoginWindow() => WaitFor(() => Application.OpenForms.OfType<frmLogin>().Single().Visible && !Application.OpenForms.OfType<GameND>().Any());

    /// <summary>
    /// Logs in through the login window and waits for the game screen to finish loading. Unless
    /// asked to keep it, the screen's draw timer is stopped, so no session check or result
    /// window comes between a test's steps.
    /// </summary>
    public GameND Login(string code, string password, bool keepTimer = false)
    {
        // A test's steps fit in one draw, and none runs while the screen fetches the last draw's
        // result: the login window replaces the last screen, then a draw's first 8 and last 10
        // seconds are waited out.
        frmLogin login = OpenLogin();
        Until(() => DrawSeconds - DateTime.Now.TimeOfDay.TotalSeconds % DrawSeconds is > 10 and < DrawSeconds - 8, DrawSeconds);
        SubmitLogin(login, code, password);
        GameND game = WaitForm<GameND>();
        WaitFor(() => Find<Label>(game, "lblDrawName").Text != "" && Get(game, "loadingForm") == null);
        if (!keepTimer)
            StopTimer(game);
        return game;
    }

    /// <summary>Sets one of Static_ServiceVariable's settings, as another build would hold it, and returns the one before.</summary>
    public static string SetServiceSetting(string name, string value)
    {
        FieldInfo field = typeof(Static.Static_ServiceVariable).GetField($"<{name}>k__BackingField", BindingFlags.Static | BindingFlags.NonPublic)!;
        string before = (string)field.GetValue(null)!;
        field.SetValue(null, value);
        return before;
    }

    /// <summary>Stops the game screen's own timer, so a test steps it one tick at a time.</summary>
    public static void StopTimer(GameND game) => ((System.Timers.Timer)Get(game, "_DrawTimer")!).Stop();

    /// <summary>Calls the stand-in directly, as another terminal would.</summary>
    public static JObject Service(string path, object body)
    {
        using var client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:5072/api/Client/") };
        var reply = client.PostAsync(path, new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")).Result;
        return JObject.Parse(reply.Content.ReadAsStringAsync().Result);
    }

    public static JObject Session(string code, string password)
    {
        JObject login = Service("RetailerLogin", new { AccessCode = "x", Code = code, Password = password });
        return JObject.FromObject(new { AccessCode = "x", AuthToken = (string)login["AuthToken"]!, RetailerID = (int)login["ID"]! });
    }

    /// <summary>
    /// Sells a ticket of the given numbers, one each, on the game screen's current draw, as
    /// another terminal would, and returns the service's reply.
    /// </summary>
    public static JObject Sell(GameND game, string code, params int[] numbers)
    {
        JObject ticket = Session(code, "pass" + code);
        ticket["GameID"] = ((Models.DrawTimeList_Response.DrawTimeList)Get(game, "_CurrentDrawData")!).GameID;
        ticket["TotalAmount"] = numbers.Length * 10;
        ticket["Details"] = JArray.FromObject(numbers.Select(n => new { ChanceID = 3, Item = n.ToString("D2"), Point = 10, Qnty = 10 }));
        return Service("TicketPost", ticket);
    }

    /// <summary>Waits for the next page printed after <paramref name="since"/> and returns its text.</summary>
    public static string Printed(DateTime since, int seconds = 30)
    {
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        FileInfo? pdf = null;
        Until(() => (pdf = Directory.Exists(folder) ? new DirectoryInfo(folder).GetFiles("*.pdf").Where(f => f.LastWriteTimeUtc > since).OrderBy(f => f.LastWriteTimeUtc).FirstOrDefault() : null) != null, seconds);
        Thread.Sleep(500);
        var text = Process.Start(new ProcessStartInfo("pdftotext", $"\"{pdf!.FullName}\" -") { UseShellExecute = false, RedirectStandardOutput = true })!;
        string output = text.StandardOutput.ReadToEnd();
        text.WaitForExit();
        return output;
    }
}
