namespace RalsaBex.Forms
{
    partial class frmClaimPopup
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
            btnYes = new System.Windows.Forms.Button();
            btnNo = new System.Windows.Forms.Button();
            lblMessage = new System.Windows.Forms.Label();
            btnOk = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // btnYes
            // 
            btnYes.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnYes.Location = new System.Drawing.Point(27, 335);
            btnYes.Name = "btnYes";
            btnYes.Size = new System.Drawing.Size(133, 53);
            btnYes.TabIndex = 0;
            btnYes.Text = "Yes";
            btnYes.UseVisualStyleBackColor = true;
            btnYes.Click += btnYes_Click;
            // 
            // btnNo
            // 
            btnNo.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnNo.Location = new System.Drawing.Point(201, 335);
            btnNo.Name = "btnNo";
            btnNo.Size = new System.Drawing.Size(133, 53);
            btnNo.TabIndex = 1;
            btnNo.Text = "No";
            btnNo.UseVisualStyleBackColor = true;
            btnNo.Click += btnNo_Click;
            // 
            // lblMessage
            // 
            lblMessage.Font = new System.Drawing.Font("Bahnschrift", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblMessage.ForeColor = System.Drawing.Color.White;
            lblMessage.Location = new System.Drawing.Point(27, 61);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(522, 242);
            lblMessage.TabIndex = 2;
            // 
            // btnOk
            // 
            btnOk.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnOk.Location = new System.Drawing.Point(27, 335);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(543, 53);
            btnOk.TabIndex = 3;
            btnOk.Text = "Ok";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // frmClaimPopup
            // 
            AcceptButton = btnYes;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            ClientSize = new System.Drawing.Size(600, 400);
            Controls.Add(btnOk);
            Controls.Add(lblMessage);
            Controls.Add(btnNo);
            Controls.Add(btnYes);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmClaimPopup";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Load += frmClaimPopup_Load;
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnOk;
    }
}
