namespace RalsaBex.Forms
{
    partial class frmResultAnimation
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
            components = new System.ComponentModel.Container();
            lblDrawName = new Label();
            lblResult = new Label();
            lblDrawTime = new Label();
            timerClose = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // lblDrawName
            // 
            lblDrawName.Dock = DockStyle.Top;
            lblDrawName.Font = new Font("Calibri", 20F, FontStyle.Bold, GraphicsUnit.Point);
            lblDrawName.ForeColor = Color.Yellow;
            lblDrawName.Location = new Point(0, 0);
            lblDrawName.Name = "lblDrawName";
            lblDrawName.Size = new Size(500, 60);
            lblDrawName.TabIndex = 0;
            lblDrawName.Text = "Draw";
            lblDrawName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblResult
            // 
            lblResult.Dock = DockStyle.Fill;
            lblResult.Font = new Font("Calibri", 72F, FontStyle.Bold, GraphicsUnit.Point);
            lblResult.ForeColor = Color.White;
            lblResult.Location = new Point(0, 60);
            lblResult.Name = "lblResult";
            lblResult.Size = new Size(500, 190);
            lblResult.TabIndex = 1;
            lblResult.Text = "NR00";
            lblResult.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDrawTime
            // 
            lblDrawTime.Dock = DockStyle.Bottom;
            lblDrawTime.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            lblDrawTime.ForeColor = Color.White;
            lblDrawTime.Location = new Point(0, 250);
            lblDrawTime.Name = "lblDrawTime";
            lblDrawTime.Size = new Size(500, 50);
            lblDrawTime.TabIndex = 2;
            lblDrawTime.Text = "Time";
            lblDrawTime.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timerClose
            // 
            timerClose.Interval = 4000;
            timerClose.Tick += timerClose_Tick;
            // 
            // frmResultAnimation
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.DarkGreen;
            ClientSize = new Size(500, 300);
            ControlBox = false;
            Controls.Add(lblResult);
            Controls.Add(lblDrawTime);
            Controls.Add(lblDrawName);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmResultAnimation";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Result";
            TopMost = true;
            Load += frmResultAnimation_Load;
            ResumeLayout(false);
        }

        #endregion

        private Label lblDrawName;
        private Label lblResult;
        private Label lblDrawTime;
        private System.Windows.Forms.Timer timerClose;
    }
}
