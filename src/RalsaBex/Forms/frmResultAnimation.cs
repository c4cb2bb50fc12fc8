/*
 * Announces a draw's result: "NR" and the result in large type, with the draw name and time. A
 * System.Windows.Forms.Timer started on Load closes the window with DialogResult.OK after
 * Static_SettingsVariable.WinMsgShowTime seconds.
 */
using Static;

namespace RalsaBex.Forms
{
    public partial class frmResultAnimation : Form
    {
        public frmResultAnimation(string result, DateTime drawTime, string drawName)
        {
            InitializeComponent();
            lblResult.Text = "NR" + result;
            lblDrawName.Text = drawName;
            lblDrawTime.Text = drawTime.ToString("dd-MM-yyyy hh:mm tt");
        }

        private void frmResultAnimation_Load(object? sender, EventArgs e)
        {
            timerClose.Interval = Math.Max(1, (int)(Static_SettingsVariable.WinMsgShowTime * 1000));
            timerClose.Start();
        }

        private void timerClose_Tick(object? sender, EventArgs e)
        {
            timerClose.Stop();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
