/*
 * An empty user control that only runs its designer initialization.
 */
namespace RalsaBex.Controls
{
    public partial class ClaimController : UserControl
    {
        public ClaimController()
        {
            InitializeComponent();
        }
    }
}
