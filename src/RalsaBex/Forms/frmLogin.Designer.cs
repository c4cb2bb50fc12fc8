namespace RalsaBex.Forms
{
    partial class frmLogin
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            lblBrandName = new Label();
            label1 = new Label();
            txtCode = new TextBox();
            label2 = new Label();
            txtPassword = new TextBox();
            btnLogin = new CustomControls.RJControls.RJButton();
            lblMessage = new Label();
            SuspendLayout();
            // 
            // lblBrandName
            // 
            lblBrandName.Font = new Font("Calibri", 20F, FontStyle.Bold, GraphicsUnit.Point);
            lblBrandName.ForeColor = Color.White;
            lblBrandName.Location = new Point(20, 20);
            lblBrandName.Name = "lblBrandName";
            lblBrandName.Size = new Size(360, 40);
            lblBrandName.Text = Static.Static_BrandVariable.BrandName;
            lblBrandName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            label1.Font = new Font("Calibri", 14F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.White;
            label1.Location = new Point(20, 80);
            label1.Name = "label1";
            label1.Size = new Size(110, 30);
            label1.Text = "Code :";
            // 
            // txtCode
            // 
            txtCode.Font = new Font("Calibri", 14F, FontStyle.Regular, GraphicsUnit.Point);
            txtCode.Location = new Point(140, 78);
            txtCode.Name = "txtCode";
            txtCode.Size = new Size(240, 30);
            txtCode.TabIndex = 0;
            // 
            // label2
            // 
            label2.Font = new Font("Calibri", 14F, FontStyle.Bold, GraphicsUnit.Point);
            label2.ForeColor = Color.White;
            label2.Location = new Point(20, 125);
            label2.Name = "label2";
            label2.Size = new Size(110, 30);
            label2.Text = "Password :";
            // 
            // txtPassword
            // 
            txtPassword.Font = new Font("Calibri", 14F, FontStyle.Regular, GraphicsUnit.Point);
            txtPassword.Location = new Point(140, 123);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new Size(240, 30);
            txtPassword.TabIndex = 1;
            // 
            // btnLogin
            // 
            btnLogin.BackColor = Color.Blue;
            btnLogin.BackgroundColor = Color.Blue;
            btnLogin.BorderColor = Color.PaleVioletRed;
            btnLogin.BorderRadius = 0;
            btnLogin.BorderSize = 0;
            btnLogin.FlatAppearance.BorderSize = 0;
            btnLogin.FlatStyle = FlatStyle.Flat;
            btnLogin.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnLogin.ForeColor = Color.White;
            btnLogin.Location = new Point(140, 170);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new Size(240, 40);
            btnLogin.TabIndex = 2;
            btnLogin.Text = "Login";
            btnLogin.TextColor = Color.White;
            btnLogin.UseVisualStyleBackColor = false;
            btnLogin.Click += btnLogin_Click;
            // 
            // lblMessage
            // 
            lblMessage.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point);
            lblMessage.ForeColor = Color.Yellow;
            lblMessage.Location = new Point(20, 225);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(360, 30);
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmLogin
            // 
            AcceptButton = btnLogin;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(40, 40, 90);
            ClientSize = new Size(400, 270);
            Controls.Add(lblBrandName);
            Controls.Add(label1);
            Controls.Add(txtCode);
            Controls.Add(label2);
            Controls.Add(txtPassword);
            Controls.Add(btnLogin);
            Controls.Add(lblMessage);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmLogin";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Login";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label lblBrandName;
        private Label label1;
        private TextBox txtCode;
        private Label label2;
        private TextBox txtPassword;
        private CustomControls.RJControls.RJButton btnLogin;
        private Label lblMessage;
    }
}
