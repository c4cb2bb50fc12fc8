namespace RalsaBex.Forms
{
    partial class frmResultViewer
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
            label1 = new Label();
            lblDate = new Label();
            label2 = new Label();
            lblDrawName = new Label();
            lblResult = new Label();
            btnOk = new CustomControls.RJControls.RJButton();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.Red;
            label1.Location = new Point(30, 25);
            label1.Name = "label1";
            label1.Size = new Size(60, 23);
            label1.TabIndex = 0;
            label1.Text = "Date  :";
            // 
            // lblDate
            // 
            lblDate.AutoSize = true;
            lblDate.Font = new Font("Calibri", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblDate.Location = new Point(230, 25);
            lblDate.Name = "lblDate";
            lblDate.Size = new Size(100, 23);
            lblDate.TabIndex = 1;
            lblDate.Text = "01-01-2024";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label2.ForeColor = Color.Red;
            label2.Location = new Point(30, 60);
            label2.Name = "label2";
            label2.Size = new Size(162, 23);
            label2.TabIndex = 2;
            label2.Text = "Game Event Code  :";
            // 
            // lblDrawName
            // 
            lblDrawName.AutoSize = true;
            lblDrawName.Font = new Font("Calibri", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblDrawName.Location = new Point(230, 60);
            lblDrawName.Name = "lblDrawName";
            lblDrawName.Size = new Size(60, 23);
            lblDrawName.TabIndex = 3;
            lblDrawName.Text = "Draw";
            // 
            // lblResult
            // 
            lblResult.Font = new Font("Calibri", 48F, FontStyle.Bold, GraphicsUnit.Point);
            lblResult.ForeColor = Color.Blue;
            lblResult.Location = new Point(30, 100);
            lblResult.Name = "lblResult";
            lblResult.Size = new Size(390, 100);
            lblResult.TabIndex = 4;
            lblResult.Text = "NR00";
            lblResult.TextAlign = ContentAlignment.MiddleCenter;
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
            btnOk.Location = new Point(165, 215);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(120, 35);
            btnOk.TabIndex = 5;
            btnOk.Text = "Ok";
            btnOk.TextColor = Color.White;
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += btnOk_Click;
            // 
            // frmResultViewer
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.LightGoldenrodYellow;
            CancelButton = btnOk;
            ClientSize = new Size(450, 270);
            ControlBox = false;
            Controls.Add(btnOk);
            Controls.Add(lblResult);
            Controls.Add(lblDrawName);
            Controls.Add(label2);
            Controls.Add(lblDate);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmResultViewer";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Result";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private Label lblDate;
        private Label label2;
        private Label lblDrawName;
        private Label lblResult;
        private CustomControls.RJControls.RJButton btnOk;
    }
}
