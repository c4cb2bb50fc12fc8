namespace RalsaBex.Forms
{
    partial class ErrorMsgBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblCategory = new Label();
            lblMessage = new Label();
            lblDetail = new Label();
            btnOk = new CustomControls.RJControls.RJButton();
            SuspendLayout();
            // 
            // lblCategory
            // 
            lblCategory.BackColor = Color.Red;
            lblCategory.Dock = DockStyle.Top;
            lblCategory.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            lblCategory.ForeColor = Color.White;
            lblCategory.Location = new Point(0, 0);
            lblCategory.Name = "lblCategory";
            lblCategory.Padding = new Padding(12, 0, 0, 0);
            lblCategory.Size = new Size(480, 40);
            lblCategory.TabIndex = 0;
            lblCategory.Text = "Error";
            lblCategory.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMessage
            // 
            lblMessage.Font = new Font("Calibri", 16F, FontStyle.Bold, GraphicsUnit.Point);
            lblMessage.ForeColor = Color.Black;
            lblMessage.Location = new Point(12, 52);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(456, 80);
            lblMessage.TabIndex = 1;
            lblMessage.Text = "Message";
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDetail
            // 
            lblDetail.Font = new Font("Calibri", 11F, FontStyle.Regular, GraphicsUnit.Point);
            lblDetail.ForeColor = Color.DimGray;
            lblDetail.Location = new Point(12, 136);
            lblDetail.Name = "lblDetail";
            lblDetail.Size = new Size(456, 40);
            lblDetail.TabIndex = 2;
            lblDetail.Text = "Detail";
            lblDetail.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnOk
            // 
            btnOk.BackColor = Color.Blue;
            btnOk.BackgroundColor = Color.Blue;
            btnOk.BorderColor = Color.PaleVioletRed;
            btnOk.BorderRadius = 0;
            btnOk.BorderSize = 0;
            btnOk.FlatAppearance.BorderSize = 0;
            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnOk.ForeColor = Color.White;
            btnOk.Location = new Point(180, 190);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(120, 35);
            btnOk.TabIndex = 3;
            btnOk.Text = "OK";
            btnOk.TextColor = Color.White;
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += btnOk_Click;
            // 
            // ErrorMsgBox
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.LightGoldenrodYellow;
            ClientSize = new Size(480, 240);
            Controls.Add(btnOk);
            Controls.Add(lblDetail);
            Controls.Add(lblMessage);
            Controls.Add(lblCategory);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ErrorMsgBox";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Error";
            TopMost = true;
            ResumeLayout(false);
        }

        #endregion

        private Label lblCategory;
        private Label lblMessage;
        private Label lblDetail;
        private CustomControls.RJControls.RJButton btnOk;
    }
}
