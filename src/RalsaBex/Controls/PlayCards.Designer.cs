namespace RalsaBex.Controls
{
    partial class PlayCards
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            lblItem = new Label();
            txtCount = new TextBox();
            SuspendLayout();
            // 
            // lblItem
            // 
            lblItem.Dock = DockStyle.Top;
            lblItem.Font = new Font("Calibri", 10F, FontStyle.Bold, GraphicsUnit.Point);
            lblItem.Location = new Point(0, 0);
            lblItem.Name = "lblItem";
            lblItem.Size = new Size(119, 15);
            lblItem.TabIndex = 0;
            lblItem.Text = "NR00";
            lblItem.TextAlign = ContentAlignment.TopCenter;
            // 
            // txtCount
            // 
            txtCount.Dock = DockStyle.Bottom;
            txtCount.Location = new Point(0, 16);
            txtCount.Name = "txtCount";
            txtCount.Size = new Size(119, 23);
            txtCount.TabIndex = 1;
            txtCount.TabStop = false;
            txtCount.TextChanged += txtCount_TextChanged;
            txtCount.Enter += txtCount_Enter;
            txtCount.KeyDown += txtCount_KeyDown;
            txtCount.KeyPress += txtCount_KeyPress;
            txtCount.KeyUp += txtCount_KeyUp;
            txtCount.Leave += txtCount_Leave;
            // 
            // PlayCards
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtCount);
            Controls.Add(lblItem);
            Name = "PlayCards";
            Size = new Size(119, 39);
            Load += PlayCards_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label lblItem;
        public TextBox txtCount;
    }
}
