/*
 * Shows an item label above a digits-only stake box and keeps the stake between zero and a limit
 * looked up by ChanceType. Each edit is parsed and passed through the Quantity setter, which
 * clamps it, rewrites the box and raises Quantity_Changed. Focus switches the box between normal
 * and highlight colours, with a separate palette when isRowCol is set. Key events are passed on to
 * listeners.
 */
namespace RalsaBex.Controls
{
    public partial class PlayCards : UserControl
    {
        #region Properties
        private int _quantity;
        public int Quantity
        {
            get
            { return _quantity; }
            set
            {
                int val = value;
                if (val < 0) val = 0;
                // If the limit were 50, setting 120 stores 50, and a zero stake is shown as an
                // empty box.
                if (val > Static.Static_SettingsVariable.MaxBetQuantiy(ChanceType)) val = Static.Static_SettingsVariable.MaxBetQuantiy(ChanceType);
                _quantity = val;
                txtCount.Text = (_quantity == 0) ? string.Empty : _quantity.ToString();
                Quantity_Changed?.Invoke(this, EventArgs.Empty);
            }
        }
        private string _item;
        public string Item
        {
            get { return _item; }
            set
            {
                _item = value;
                // The NR prefix is chosen only here, so isRowCol must be set before Item.
                lblItem.Text = isRowCol ? _item : "NR" + _item;
            }
        }


        public int ChanceType { get; set; } = 3;
        public int RowPosition { get; set; } = 0;
        public int ColPosition { get; set; } = 0;
        public bool isRowCol { get; set; } = false;

        private Color Color_NomalItem { get; set; } = Color.FromArgb(235, 248, 232);
        private Color Color_FocusItem { get; set; } = Color.FromArgb(228, 193, 200);

        private Color Color_NormalRow { get; set; } = Color.FromArgb(153, 248, 117);
        private Color Color_FocusRow { get; set; } = Color.FromArgb(228, 193, 200);
        #endregion

        #region custome event
        public event EventHandler? RowColText_Changed;
        public event EventHandler<KeyEventArgs>? ItemtxtCount_KeyDown;
        public event EventHandler<KeyEventArgs>? ItemtxtCount_KeyUp;

        public EventHandler? Quantity_Changed;
        #endregion

        public PlayCards()
        {
            InitializeComponent();
        }

        private void txtCount_KeyPress(object? sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as backspace reach the box.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        public void FocusQuantity()
        {
            txtCount.Focus();
        }

        private void txtCount_Leave(object? sender, EventArgs e)
        {
            if (!isRowCol)
            {
                txtCount.BackColor = Color_NomalItem;
            }
            else
            {
                txtCount.BackColor = Color_NormalRow;
            }
        }

        private void txtCount_Enter(object? sender, EventArgs e)
        {
            if (!isRowCol)
            {
                txtCount.BackColor = Color_FocusItem;
            }
            else
            {
                txtCount.BackColor = Color_FocusRow;
            }
            // Selecting all lets typing replace the previous stake.
            txtCount.SelectAll();
        }

        private void txtCount_TextChanged(object? sender, EventArgs e)
        {
            int val = 0;
            // A failed parse, such as an empty box or a number past int range, leaves val at 0, so
            // clearing the box sets Quantity to zero.
            int.TryParse(txtCount.Text, out val);
            if (val < 0) val = 0;
            if (val > Static.Static_SettingsVariable.MaxBetQuantiy(ChanceType)) val = Static.Static_SettingsVariable.MaxBetQuantiy(ChanceType);
            // The setter rewrites the box, so a clamped value runs this handler once more and then
            // stops, since the text no longer changes.
            Quantity = val;
            if (isRowCol)
            { RowColText_Changed?.Invoke(sender, e); }

        }

        private void txtCount_KeyDown(object? sender, KeyEventArgs e)
        {
            ItemtxtCount_KeyDown?.Invoke(sender, e);
        }
        private void txtCount_KeyUp(object? sender, KeyEventArgs e)
        {
            ItemtxtCount_KeyUp?.Invoke(sender, e);
        }

        private void PlayCards_Load(object? sender, EventArgs e)
        {
            // Load runs after construction, so the starting colour follows the isRowCol value the
            // owner has set.
            if (!isRowCol)
            {
                txtCount.BackColor = Color_NomalItem;
            }
            else
            {
                txtCount.BackColor = Color_NormalRow;
            }
        }
    }
}
