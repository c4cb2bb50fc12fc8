/*
 * Shows the result of one past draw, as fetched by the result selector: "NR" and the result in
 * large type, the draw name and the draw date as dd-MM-yyyy. Ok closes it.
 */
using Models;

namespace RalsaBex.Forms
{
    public partial class frmResultViewer : Form
    {
        public frmResultViewer(GetSingleResult_Response data, DateTime date, string drawName)
        {
            InitializeComponent();
            lblResult.Text = "NR" + data.Result;
            lblDrawName.Text = drawName;
            lblDate.Text = date.ToString("dd-MM-yyyy");
        }

        private void btnOk_Click(object? sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
