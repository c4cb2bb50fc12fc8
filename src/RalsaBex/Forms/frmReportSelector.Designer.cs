namespace RalsaBex.Forms
{
    partial class frmReportSelector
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
            chkUnclaimOnly = new CheckBox();
            dtToDate = new DateTimePicker();
            label3 = new Label();
            dtFromDate = new DateTimePicker();
            label2 = new Label();
            comboReport = new ComboBox();
            label1 = new Label();
            gridReport = new DataGridView();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridReport).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Controls.Add(gridReport, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 150F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(1350, 729);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top;
            panel1.BackColor = Color.LightGoldenrodYellow;
            panel1.Controls.Add(btnExit);
            panel1.Controls.Add(btnOk);
            panel1.Controls.Add(chkUnclaimOnly);
            panel1.Controls.Add(dtToDate);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(dtFromDate);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(comboReport);
            panel1.Controls.Add(label1);
            panel1.Location = new Point(55, 20);
            panel1.Margin = new Padding(20, 20, 20, 0);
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
            btnExit.Location = new Point(1070, 72);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(120, 35);
            btnExit.TabIndex = 8;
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
            btnOk.Location = new Point(920, 72);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(120, 35);
            btnOk.TabIndex = 7;
            btnOk.Text = "Show";
            btnOk.TextColor = Color.White;
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += btnOk_Click;
            // 
            // chkUnclaimOnly
            // 
            chkUnclaimOnly.AutoSize = true;
            chkUnclaimOnly.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            chkUnclaimOnly.ForeColor = Color.Red;
            chkUnclaimOnly.Location = new Point(160, 76);
            chkUnclaimOnly.Name = "chkUnclaimOnly";
            chkUnclaimOnly.Size = new Size(160, 27);
            chkUnclaimOnly.TabIndex = 6;
            chkUnclaimOnly.Text = "Unclaimed Only";
            chkUnclaimOnly.UseVisualStyleBackColor = true;
            // 
            // dtToDate
            // 
            dtToDate.Font = new Font("Calibri", 14F, FontStyle.Regular, GraphicsUnit.Point);
            dtToDate.Format = DateTimePickerFormat.Short;
            dtToDate.Location = new Point(976, 22);
            dtToDate.Name = "dtToDate";
            dtToDate.Size = new Size(214, 30);
            dtToDate.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label3.ForeColor = Color.Red;
            label3.Location = new Point(870, 26);
            label3.Name = "label3";
            label3.Size = new Size(92, 23);
            label3.TabIndex = 4;
            label3.Text = "To Date  :";
            // 
            // dtFromDate
            // 
            dtFromDate.Font = new Font("Calibri", 14F, FontStyle.Regular, GraphicsUnit.Point);
            dtFromDate.Format = DateTimePickerFormat.Short;
            dtFromDate.Location = new Point(596, 22);
            dtFromDate.Name = "dtFromDate";
            dtFromDate.Size = new Size(214, 30);
            dtFromDate.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label2.ForeColor = Color.Red;
            label2.Location = new Point(460, 26);
            label2.Name = "label2";
            label2.Size = new Size(118, 23);
            label2.TabIndex = 2;
            label2.Text = "From Date  :";
            // 
            // comboReport
            // 
            comboReport.DropDownStyle = ComboBoxStyle.DropDownList;
            comboReport.Font = new Font("Calibri", 14F, FontStyle.Regular, GraphicsUnit.Point);
            comboReport.FormattingEnabled = true;
            comboReport.Items.AddRange(new object[] { "Ticket List", "Sale Report", "Point Log" });
            comboReport.Location = new Point(160, 22);
            comboReport.Name = "comboReport";
            comboReport.Size = new Size(240, 31);
            comboReport.TabIndex = 1;
            comboReport.SelectedIndexChanged += comboReport_SelectedIndexChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.Red;
            label1.Location = new Point(41, 26);
            label1.Name = "label1";
            label1.Size = new Size(88, 23);
            label1.TabIndex = 0;
            label1.Text = "Report  :";
            // 
            // gridReport
            // 
            gridReport.AllowUserToAddRows = false;
            gridReport.AllowUserToDeleteRows = false;
            gridReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridReport.BackgroundColor = Color.White;
            gridReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridReport.Dock = DockStyle.Fill;
            gridReport.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point);
            gridReport.Location = new Point(50, 160);
            gridReport.Margin = new Padding(50, 10, 50, 20);
            gridReport.Name = "gridReport";
            gridReport.ReadOnly = true;
            gridReport.RowHeadersVisible = false;
            gridReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridReport.Size = new Size(1250, 549);
            gridReport.TabIndex = 1;
            // 
            // frmReportSelector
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
            Name = "frmReportSelector";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "reportSelect";
            WindowState = FormWindowState.Maximized;
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridReport).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Label label1;
        private ComboBox comboReport;
        private Label label2;
        private DateTimePicker dtFromDate;
        private Label label3;
        private DateTimePicker dtToDate;
        private CheckBox chkUnclaimOnly;
        private DataGridView gridReport;
        private CustomControls.RJControls.RJButton btnOk;
        private CustomControls.RJControls.RJButton btnExit;
    }
}
