/*
 * A small borderless "Please wait..." window, shown without blocking while the game screen loads
 * and closed by that screen when loading ends. The text comes from Static_FixedVariable.
 */
using Static;

namespace RalsaBex.Forms
{
    public partial class frmLoading : Form
    {
        public frmLoading()
        {
            InitializeComponent();
            lblMessage.Text = Static_FixedVariable.Message_PleaseWait;
        }
    }
}
