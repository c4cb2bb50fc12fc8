/*
 * A modal error dialog: the caption is the window title, a heading names the kind of fault, the
 * message is shown large and the detail (such as an HTTP status) smaller below it. OK, also the
 * Enter key, closes it with DialogResult.OK and releases it, as its callers drop it after showing.
 */
using RalsaBex.Common;

namespace RalsaBex.Forms
{
    public partial class ErrorMsgBox : Form
    {
        public ErrorMsgBox(string message, string detail, string caption, ErrorCategory category)
        {
            InitializeComponent();
            Text = caption;
            lblCategory.Text = category == ErrorCategory.Ethernet ? "Network Error" : "Error";
            lblMessage.Text = message;
            lblDetail.Text = detail;
        }

        private void btnOk_Click(object? sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
            Dispose();
        }
    }
}
