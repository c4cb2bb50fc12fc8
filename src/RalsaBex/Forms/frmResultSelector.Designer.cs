namespace RalsaBex.Forms
{
    partial class frmResultSelector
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
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            btnExit = new CustomControls.RJControls.RJButton();
            btnOk = new CustomControls.RJControls.RJButton();
            comboDrawName = new ComboBox();
            label2 = new Label();
            dtSelectedDate = new DateTimePicker();
            label1 = new Label();
            panel2 = new Panel();
            btnBack = new CustomControls.RJControls.RJButton();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Controls.Add(panel2, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel1.Size = new Size(1350, 729);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top;
            panel1.BackColor = Color.LightGoldenrodYellow;
            panel1.Controls.Add(btnExit);
            panel1.Controls.Add(btnOk);
            panel1.Controls.Add(comboDrawName);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(dtSelectedDate);
            panel1.Controls.Add(label1);
            panel1.Location = new Point(55, 20);
            panel1.Margin = new Padding(20, 20, 10, 100);
            panel1.Name = "panel1";
            panel1.Size = new Size(1250, 130);
            panel1.TabIndex = 0;
            // 
            // btnExit
            // 
            btnExit.BackColor = Color.Red;
            btnExit.BackgroundColor = Color.Red;
            btnExit.BorderColor = Color.PaleVioletRed;
            btnExit.BorderRadius = 0;
            btnExit.BorderSize = 0;
            btnExit.FlatAppearance.BorderSize = 0;
            btnExit.FlatStyle = FlatStyle.Flat;
            btnExit.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnExit.ForeColor = Color.White;
            btnExit.Location = new Point(963, 69);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(120, 35);
            btnExit.TabIndex = 5;
            btnExit.Text = "Exit";
            btnExit.TextColor = Color.White;
            btnExit.UseVisualStyleBackColor = false;
            btnExit.Click += btnExit_Click;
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
            btnOk.Location = new Point(813, 69);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(120, 35);
            btnOk.TabIndex = 4;
            btnOk.Text = "OK";
            btnOk.TextColor = Color.White;
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += btnOk_Click;
            // 
            // comboDrawName
            // 
            comboDrawName.DisplayMember = "DrawName";
            comboDrawName.Font = new Font("Calibri", 14F, FontStyle.Regular, GraphicsUnit.Point);
            comboDrawName.FormattingEnabled = true;
            comboDrawName.Location = new Point(596, 72);
            comboDrawName.Name = "comboDrawName";
            comboDrawName.Size = new Size(184, 31);
            comboDrawName.TabIndex = 3;
            comboDrawName.ValueMember = "ID";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label2.ForeColor = Color.Red;
            label2.Location = new Point(426, 76);
            label2.Name = "label2";
            label2.Size = new Size(162, 23);
            label2.TabIndex = 2;
            label2.Text = "Game Event Code  :";
            // 
            // dtSelectedDate
            // 
            dtSelectedDate.Font = new Font("Calibri", 14F, FontStyle.Regular, GraphicsUnit.Point);
            dtSelectedDate.Format = DateTimePickerFormat.Short;
            dtSelectedDate.Location = new Point(170, 72);
            dtSelectedDate.Name = "dtSelectedDate";
            dtSelectedDate.Size = new Size(214, 30);
            dtSelectedDate.TabIndex = 1;
            dtSelectedDate.Value = new DateTime(2024, 7, 14, 17, 13, 32, 0);
            dtSelectedDate.ValueChanged += dtSelectedDate_ValueChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.Red;
            label1.Location = new Point(41, 76);
            label1.Name = "label1";
            label1.Size = new Size(114, 23);
            label1.TabIndex = 0;
            label1.Text = "Select Date  :";
            // 
            // panel2
            // 
            panel2.Controls.Add(btnBack);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(3, 672);
            panel2.Name = "panel2";
            panel2.Size = new Size(1344, 54);
            panel2.TabIndex = 1;
            // 
            // btnBack
            // 
            btnBack.BackColor = Color.LimeGreen;
            btnBack.BackgroundColor = Color.LimeGreen;
            btnBack.BorderColor = Color.PaleVioletRed;
            btnBack.BorderRadius = 0;
            btnBack.BorderSize = 0;
            btnBack.FlatAppearance.BorderSize = 0;
            btnBack.FlatStyle = FlatStyle.Flat;
            btnBack.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnBack.ForeColor = Color.Black;
            btnBack.Location = new Point(7, 8);
            btnBack.Name = "btnBack";
            btnBack.Size = new Size(140, 35);
            btnBack.TabIndex = 0;
            btnBack.Text = "Back";
            btnBack.TextAlign = ContentAlignment.MiddleLeft;
            btnBack.TextColor = Color.Black;
            btnBack.UseVisualStyleBackColor = false;
            btnBack.Click += btnBack_Click;
            // 
            // frmResultSelector
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnExit;
            ClientSize = new Size(1350, 729);
            ControlBox = false;
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmResultSelector";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "resultSelect";
            WindowState = FormWindowState.Maximized;
            Load += frmResultSelector_Load;
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private DateTimePicker dtSelectedDate;
        private Label label2;
        private ComboBox comboDrawName;
        private CustomControls.RJControls.RJButton btnOk;
        private CustomControls.RJControls.RJButton btnExit;
        private CustomControls.RJControls.RJButton btnBack;
    }
}
