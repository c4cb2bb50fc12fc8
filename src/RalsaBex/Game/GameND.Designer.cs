#nullable enable
using RalsaBex.Controls;
using RalsaBex.CustomControls.RJControls;

namespace RalsaBex.Game
{
    partial class GameND
    {
        /// <summary>
        /// Clean up any resources being used. The draw timer is a System.Timers.Timer that the
        /// designer container does not own, so it is disposed here to stop it with the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                _DrawTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates one play card, docked into its cell of the card board (tableLayoutPanel3).
        /// Row, column and cross cards get isRowCol before Item, because the Item setter reads
        /// it to decide on the "NR" prefix. Number cards get their Item from
        /// InitializeItemComponent. The card font is larger than the card's design font, so the
        /// card scales its item label and stake box up to stay legible (under Mono with the
        /// default font the label would otherwise be too short to draw its text).
        /// </summary>
        private PlayCards NewCard(string name, int row, int column, string? rowColItem)
        {
            PlayCards card = new PlayCards();
            card.Name = name;
            card.Dock = DockStyle.Fill;
            card.Font = new Font("Calibri", 11F, FontStyle.Regular, GraphicsUnit.Point);
            card.Margin = new Padding(1);
            card.TabIndex = row * 11 + column;
            if (rowColItem != null)
            {
                card.isRowCol = true;
                card.Item = rowColItem;
            }
            tableLayoutPanel3.Controls.Add(card, column, row);
            return card;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            pictureBox1 = new PictureBox();
            lblBrandName = new Label();
            lblGameSeries = new Label();
            panel4 = new Panel();
            label2 = new Label();
            lblDrawName = new Label();
            label3 = new Label();
            lblLeftTime = new Label();
            panel5 = new Panel();
            lblRetailerName = new Label();
            btnStone = new RJButton();
            lblRetailerBalance = new Label();
            lightBulb1 = new LightBulb();
            analogClock1 = new AnalogClock();
            tableLayoutPanel2 = new TableLayoutPanel();
            panel2 = new Panel();
            dataGridViewOldResult = new DataGridView();
            colDrawName_A = new DataGridViewTextBoxColumn();
            colResult_A = new DataGridViewTextBoxColumn();
            colDrawName_B = new DataGridViewTextBoxColumn();
            colResult_B = new DataGridViewTextBoxColumn();
            panel3 = new Panel();
            tableLayoutPanel3 = new TableLayoutPanel();
            tableLayoutPanel4 = new TableLayoutPanel();
            panel6 = new Panel();
            btnChip1 = new RJButton();
            btnChip2 = new RJButton();
            btnChip5 = new RJButton();
            panel7 = new Panel();
            label4 = new Label();
            txtTotalQnty = new TextBox();
            txtTotalPoint = new TextBox();
            panel8 = new Panel();
            label5 = new Label();
            txtBarcode = new TextBox();
            panel10 = new Panel();
            btnBuy = new RJButton();
            btnClear = new RJButton();
            btnCancelTicket = new RJButton();
            btnLastReceipt = new RJButton();
            btnHistory = new RJButton();
            btnOldResult = new RJButton();
            btnExit = new RJButton();
            timerInternetLight = new System.Windows.Forms.Timer(components);
            timerMovementKeyPress = new System.Windows.Forms.Timer(components);
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            panel4.SuspendLayout();
            panel5.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewOldResult).BeginInit();
            panel3.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            panel6.SuspendLayout();
            panel7.SuspendLayout();
            panel8.SuspendLayout();
            panel10.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.FromArgb(24, 30, 54);
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 96F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 72F));
            tableLayoutPanel1.Size = new Size(1366, 740);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(24, 30, 54);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(lblBrandName);
            panel1.Controls.Add(lblGameSeries);
            panel1.Controls.Add(panel4);
            panel1.Controls.Add(panel5);
            panel1.Controls.Add(lightBulb1);
            panel1.Controls.Add(analogClock1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1366, 96);
            panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(6, 6);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(84, 84);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // lblBrandName
            // 
            lblBrandName.Font = new Font("Calibri", 22F, FontStyle.Bold, GraphicsUnit.Point);
            lblBrandName.ForeColor = Color.Gold;
            lblBrandName.Location = new Point(96, 6);
            lblBrandName.Name = "lblBrandName";
            lblBrandName.Size = new Size(330, 44);
            lblBrandName.TabIndex = 1;
            lblBrandName.Text = "Brand Name";
            lblBrandName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblGameSeries
            // 
            lblGameSeries.Font = new Font("Calibri", 14F, FontStyle.Bold, GraphicsUnit.Point);
            lblGameSeries.ForeColor = Color.White;
            lblGameSeries.Location = new Point(98, 54);
            lblGameSeries.Name = "lblGameSeries";
            lblGameSeries.Size = new Size(328, 30);
            lblGameSeries.TabIndex = 2;
            lblGameSeries.Text = "NR00 - NR99";
            lblGameSeries.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            panel4.BackColor = Color.FromArgb(37, 46, 80);
            panel4.Controls.Add(label2);
            panel4.Controls.Add(lblDrawName);
            panel4.Controls.Add(label3);
            panel4.Controls.Add(lblLeftTime);
            panel4.Location = new Point(440, 8);
            panel4.Name = "panel4";
            panel4.Size = new Size(420, 80);
            panel4.TabIndex = 3;
            // 
            // label2
            // 
            label2.Font = new Font("Calibri", 11F, FontStyle.Bold, GraphicsUnit.Point);
            label2.ForeColor = Color.Silver;
            label2.Location = new Point(10, 4);
            label2.Name = "label2";
            label2.Size = new Size(200, 22);
            label2.TabIndex = 0;
            label2.Text = "DRAW";
            // 
            // lblDrawName
            // 
            lblDrawName.Font = new Font("Calibri", 20F, FontStyle.Bold, GraphicsUnit.Point);
            lblDrawName.ForeColor = Color.Yellow;
            lblDrawName.Location = new Point(10, 28);
            lblDrawName.Name = "lblDrawName";
            lblDrawName.Size = new Size(200, 44);
            lblDrawName.TabIndex = 1;
            lblDrawName.Text = "--:--";
            lblDrawName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.Font = new Font("Calibri", 11F, FontStyle.Bold, GraphicsUnit.Point);
            label3.ForeColor = Color.Silver;
            label3.Location = new Point(220, 4);
            label3.Name = "label3";
            label3.Size = new Size(190, 22);
            label3.TabIndex = 2;
            label3.Text = "TIME LEFT";
            // 
            // lblLeftTime
            // 
            lblLeftTime.Font = new Font("Calibri", 20F, FontStyle.Bold, GraphicsUnit.Point);
            lblLeftTime.ForeColor = Color.OrangeRed;
            lblLeftTime.Location = new Point(220, 28);
            lblLeftTime.Name = "lblLeftTime";
            lblLeftTime.Size = new Size(190, 44);
            lblLeftTime.TabIndex = 3;
            lblLeftTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            panel5.BackColor = Color.FromArgb(37, 46, 80);
            panel5.Controls.Add(lblRetailerName);
            panel5.Controls.Add(btnStone);
            panel5.Controls.Add(lblRetailerBalance);
            panel5.Location = new Point(870, 8);
            panel5.Name = "panel5";
            panel5.Size = new Size(300, 80);
            panel5.TabIndex = 4;
            // 
            // lblRetailerName
            // 
            lblRetailerName.Font = new Font("Calibri", 14F, FontStyle.Bold, GraphicsUnit.Point);
            lblRetailerName.ForeColor = Color.White;
            lblRetailerName.Location = new Point(10, 4);
            lblRetailerName.Name = "lblRetailerName";
            lblRetailerName.Size = new Size(280, 32);
            lblRetailerName.TabIndex = 0;
            lblRetailerName.Text = "P.No.";
            lblRetailerName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnStone
            // 
            btnStone.BackColor = Color.Goldenrod;
            btnStone.BackgroundColor = Color.Goldenrod;
            btnStone.BorderColor = Color.PaleVioletRed;
            btnStone.BorderRadius = 16;
            btnStone.BorderSize = 0;
            btnStone.FlatAppearance.BorderSize = 0;
            btnStone.FlatStyle = FlatStyle.Flat;
            btnStone.Font = new Font("Calibri", 10F, FontStyle.Bold, GraphicsUnit.Point);
            btnStone.ForeColor = Color.Black;
            btnStone.Location = new Point(10, 40);
            btnStone.Name = "btnStone";
            btnStone.Size = new Size(34, 34);
            btnStone.TabIndex = 1;
            btnStone.TabStop = false;
            btnStone.Text = "B";
            btnStone.TextColor = Color.Black;
            btnStone.UseVisualStyleBackColor = false;
            // 
            // lblRetailerBalance
            // 
            lblRetailerBalance.Font = new Font("Calibri", 18F, FontStyle.Bold, GraphicsUnit.Point);
            lblRetailerBalance.ForeColor = Color.LimeGreen;
            lblRetailerBalance.Location = new Point(50, 38);
            lblRetailerBalance.Name = "lblRetailerBalance";
            lblRetailerBalance.Size = new Size(240, 38);
            lblRetailerBalance.TabIndex = 2;
            lblRetailerBalance.Text = "0";
            lblRetailerBalance.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lightBulb1
            // 
            lightBulb1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lightBulb1.BackColor = Color.Transparent;
            lightBulb1.Location = new Point(1200, 24);
            lightBulb1.Name = "lightBulb1";
            lightBulb1.OnOff = false;
            lightBulb1.Size = new Size(48, 48);
            lightBulb1.TabIndex = 5;
            lightBulb1.TabStop = false;
            // 
            // analogClock1
            // 
            analogClock1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            analogClock1.Location = new Point(1266, 3);
            analogClock1.Name = "analogClock1";
            analogClock1.Size = new Size(90, 90);
            analogClock1.TabIndex = 6;
            analogClock1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(panel2, 0, 0);
            tableLayoutPanel2.Controls.Add(panel3, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 96);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(1366, 572);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // panel2
            // 
            panel2.Controls.Add(dataGridViewOldResult);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(3, 3);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(3, 0, 0, 0);
            panel2.Size = new Size(314, 566);
            panel2.TabIndex = 0;
            // 
            // dataGridViewOldResult
            // 
            dataGridViewOldResult.AllowUserToAddRows = false;
            dataGridViewOldResult.AllowUserToDeleteRows = false;
            dataGridViewOldResult.AllowUserToResizeColumns = false;
            dataGridViewOldResult.AllowUserToResizeRows = false;
            dataGridViewOldResult.AutoGenerateColumns = false;
            dataGridViewOldResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewOldResult.BackgroundColor = Color.FromArgb(235, 248, 232);
            dataGridViewOldResult.BorderStyle = BorderStyle.None;
            dataGridViewOldResult.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewOldResult.ColumnHeadersHeight = 30;
            dataGridViewOldResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(37, 46, 80);
            dataGridViewCellStyle1.Font = new Font("Calibri", 10F, FontStyle.Bold, GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(37, 46, 80);
            dataGridViewCellStyle1.SelectionForeColor = Color.White;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dataGridViewOldResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewOldResult.Columns.AddRange(new DataGridViewColumn[] { colDrawName_A, colResult_A, colDrawName_B, colResult_B });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(235, 248, 232);
            dataGridViewCellStyle2.Font = new Font("Calibri", 11F, FontStyle.Bold, GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(235, 248, 232);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridViewOldResult.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewOldResult.Dock = DockStyle.Fill;
            dataGridViewOldResult.EnableHeadersVisualStyles = false;
            dataGridViewOldResult.GridColor = Color.Silver;
            dataGridViewOldResult.Location = new Point(3, 0);
            dataGridViewOldResult.MultiSelect = false;
            dataGridViewOldResult.Name = "dataGridViewOldResult";
            dataGridViewOldResult.ReadOnly = true;
            dataGridViewOldResult.RowHeadersVisible = false;
            dataGridViewOldResult.RowTemplate.Height = 26;
            dataGridViewOldResult.ScrollBars = ScrollBars.Vertical;
            dataGridViewOldResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewOldResult.Size = new Size(311, 566);
            dataGridViewOldResult.TabIndex = 0;
            dataGridViewOldResult.TabStop = false;
            // 
            // colDrawName_A
            // 
            colDrawName_A.DataPropertyName = "DrawName_A";
            colDrawName_A.FillWeight = 25F;
            colDrawName_A.HeaderText = "Draw";
            colDrawName_A.Name = "colDrawName_A";
            colDrawName_A.ReadOnly = true;
            colDrawName_A.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colResult_A
            // 
            colResult_A.DataPropertyName = "Result_A";
            colResult_A.FillWeight = 25F;
            colResult_A.HeaderText = "Result";
            colResult_A.Name = "colResult_A";
            colResult_A.ReadOnly = true;
            colResult_A.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colDrawName_B
            // 
            colDrawName_B.DataPropertyName = "DrawName_B";
            colDrawName_B.FillWeight = 25F;
            colDrawName_B.HeaderText = "Draw";
            colDrawName_B.Name = "colDrawName_B";
            colDrawName_B.ReadOnly = true;
            colDrawName_B.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colResult_B
            // 
            colResult_B.DataPropertyName = "Result_B";
            colResult_B.FillWeight = 25F;
            colResult_B.HeaderText = "Result";
            colResult_B.Name = "colResult_B";
            colResult_B.ReadOnly = true;
            colResult_B.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(24, 30, 54);
            panel3.Controls.Add(tableLayoutPanel3);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(323, 3);
            panel3.Name = "panel3";
            panel3.Padding = new Padding(0, 0, 3, 0);
            panel3.Size = new Size(1040, 566);
            panel3.TabIndex = 1;
            // 
            // tableLayoutPanel3 (card board: number cards in rows/columns 0-9, row cards
            // R0-R9 in column 10, column cards C0-C9 in row 10, cross cards X0-X9 in row 11)
            // 
            tableLayoutPanel3.BackColor = Color.FromArgb(205, 220, 200);
            tableLayoutPanel3.ColumnCount = 11;
            for (int i = 0; i < 11; i++)
            {
                tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / 11));
            }
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(0, 0);
            tableLayoutPanel3.Margin = new Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 12;
            for (int i = 0; i < 12; i++)
            {
                tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 12));
            }
            tableLayoutPanel3.Size = new Size(1037, 566);
            tableLayoutPanel3.TabIndex = 0;
            playCards0 = NewCard("playCards0", 0, 0, null);
            playCards1 = NewCard("playCards1", 0, 1, null);
            playCards2 = NewCard("playCards2", 0, 2, null);
            playCards3 = NewCard("playCards3", 0, 3, null);
            playCards4 = NewCard("playCards4", 0, 4, null);
            playCards5 = NewCard("playCards5", 0, 5, null);
            playCards6 = NewCard("playCards6", 0, 6, null);
            playCards7 = NewCard("playCards7", 0, 7, null);
            playCards8 = NewCard("playCards8", 0, 8, null);
            playCards9 = NewCard("playCards9", 0, 9, null);
            playCards10 = NewCard("playCards10", 1, 0, null);
            playCards11 = NewCard("playCards11", 1, 1, null);
            playCards12 = NewCard("playCards12", 1, 2, null);
            playCards13 = NewCard("playCards13", 1, 3, null);
            playCards14 = NewCard("playCards14", 1, 4, null);
            playCards15 = NewCard("playCards15", 1, 5, null);
            playCards16 = NewCard("playCards16", 1, 6, null);
            playCards17 = NewCard("playCards17", 1, 7, null);
            playCards18 = NewCard("playCards18", 1, 8, null);
            playCards19 = NewCard("playCards19", 1, 9, null);
            playCards20 = NewCard("playCards20", 2, 0, null);
            playCards21 = NewCard("playCards21", 2, 1, null);
            playCards22 = NewCard("playCards22", 2, 2, null);
            playCards23 = NewCard("playCards23", 2, 3, null);
            playCards24 = NewCard("playCards24", 2, 4, null);
            playCards25 = NewCard("playCards25", 2, 5, null);
            playCards26 = NewCard("playCards26", 2, 6, null);
            playCards27 = NewCard("playCards27", 2, 7, null);
            playCards28 = NewCard("playCards28", 2, 8, null);
            playCards29 = NewCard("playCards29", 2, 9, null);
            playCards30 = NewCard("playCards30", 3, 0, null);
            playCards31 = NewCard("playCards31", 3, 1, null);
            playCards32 = NewCard("playCards32", 3, 2, null);
            playCards33 = NewCard("playCards33", 3, 3, null);
            playCards34 = NewCard("playCards34", 3, 4, null);
            playCards35 = NewCard("playCards35", 3, 5, null);
            playCards36 = NewCard("playCards36", 3, 6, null);
            playCards37 = NewCard("playCards37", 3, 7, null);
            playCards38 = NewCard("playCards38", 3, 8, null);
            playCards39 = NewCard("playCards39", 3, 9, null);
            playCards40 = NewCard("playCards40", 4, 0, null);
            playCards41 = NewCard("playCards41", 4, 1, null);
            playCards42 = NewCard("playCards42", 4, 2, null);
            playCards43 = NewCard("playCards43", 4, 3, null);
            playCards44 = NewCard("playCards44", 4, 4, null);
            playCards45 = NewCard("playCards45", 4, 5, null);
            playCards46 = NewCard("playCards46", 4, 6, null);
            playCards47 = NewCard("playCards47", 4, 7, null);
            playCards48 = NewCard("playCards48", 4, 8, null);
            playCards49 = NewCard("playCards49", 4, 9, null);
            playCards50 = NewCard("playCards50", 5, 0, null);
            playCards51 = NewCard("playCards51", 5, 1, null);
            playCards52 = NewCard("playCards52", 5, 2, null);
            playCards53 = NewCard("playCards53", 5, 3, null);
            playCards54 = NewCard("playCards54", 5, 4, null);
            playCards55 = NewCard("playCards55", 5, 5, null);
            playCards56 = NewCard("playCards56", 5, 6, null);
            playCards57 = NewCard("playCards57", 5, 7, null);
            playCards58 = NewCard("playCards58", 5, 8, null);
            playCards59 = NewCard("playCards59", 5, 9, null);
            playCards60 = NewCard("playCards60", 6, 0, null);
            playCards61 = NewCard("playCards61", 6, 1, null);
            playCards62 = NewCard("playCards62", 6, 2, null);
            playCards63 = NewCard("playCards63", 6, 3, null);
            playCards64 = NewCard("playCards64", 6, 4, null);
            playCards65 = NewCard("playCards65", 6, 5, null);
            playCards66 = NewCard("playCards66", 6, 6, null);
            playCards67 = NewCard("playCards67", 6, 7, null);
            playCards68 = NewCard("playCards68", 6, 8, null);
            playCards69 = NewCard("playCards69", 6, 9, null);
            playCards70 = NewCard("playCards70", 7, 0, null);
            playCards71 = NewCard("playCards71", 7, 1, null);
            playCards72 = NewCard("playCards72", 7, 2, null);
            playCards73 = NewCard("playCards73", 7, 3, null);
            playCards74 = NewCard("playCards74", 7, 4, null);
            playCards75 = NewCard("playCards75", 7, 5, null);
            playCards76 = NewCard("playCards76", 7, 6, null);
            playCards77 = NewCard("playCards77", 7, 7, null);
            playCards78 = NewCard("playCards78", 7, 8, null);
            playCards79 = NewCard("playCards79", 7, 9, null);
            playCards80 = NewCard("playCards80", 8, 0, null);
            playCards81 = NewCard("playCards81", 8, 1, null);
            playCards82 = NewCard("playCards82", 8, 2, null);
            playCards83 = NewCard("playCards83", 8, 3, null);
            playCards84 = NewCard("playCards84", 8, 4, null);
            playCards85 = NewCard("playCards85", 8, 5, null);
            playCards86 = NewCard("playCards86", 8, 6, null);
            playCards87 = NewCard("playCards87", 8, 7, null);
            playCards88 = NewCard("playCards88", 8, 8, null);
            playCards89 = NewCard("playCards89", 8, 9, null);
            playCards90 = NewCard("playCards90", 9, 0, null);
            playCards91 = NewCard("playCards91", 9, 1, null);
            playCards92 = NewCard("playCards92", 9, 2, null);
            playCards93 = NewCard("playCards93", 9, 3, null);
            playCards94 = NewCard("playCards94", 9, 4, null);
            playCards95 = NewCard("playCards95", 9, 5, null);
            playCards96 = NewCard("playCards96", 9, 6, null);
            playCards97 = NewCard("playCards97", 9, 7, null);
            playCards98 = NewCard("playCards98", 9, 8, null);
            playCards99 = NewCard("playCards99", 9, 9, null);
            playCards100 = NewCard("playCards100", 0, 10, "R0");
            playCards101 = NewCard("playCards101", 1, 10, "R1");
            playCards102 = NewCard("playCards102", 2, 10, "R2");
            playCards103 = NewCard("playCards103", 3, 10, "R3");
            playCards104 = NewCard("playCards104", 4, 10, "R4");
            playCards105 = NewCard("playCards105", 5, 10, "R5");
            playCards106 = NewCard("playCards106", 6, 10, "R6");
            playCards107 = NewCard("playCards107", 7, 10, "R7");
            playCards108 = NewCard("playCards108", 8, 10, "R8");
            playCards109 = NewCard("playCards109", 9, 10, "R9");
            playCards110 = NewCard("playCards110", 10, 0, "C0");
            playCards111 = NewCard("playCards111", 10, 1, "C1");
            playCards112 = NewCard("playCards112", 10, 2, "C2");
            playCards113 = NewCard("playCards113", 10, 3, "C3");
            playCards114 = NewCard("playCards114", 10, 4, "C4");
            playCards115 = NewCard("playCards115", 10, 5, "C5");
            playCards116 = NewCard("playCards116", 10, 6, "C6");
            playCards117 = NewCard("playCards117", 10, 7, "C7");
            playCards118 = NewCard("playCards118", 10, 8, "C8");
            playCards119 = NewCard("playCards119", 10, 9, "C9");
            playCards121 = NewCard("playCards121", 11, 0, "X0");
            playCards122 = NewCard("playCards122", 11, 1, "X1");
            playCards123 = NewCard("playCards123", 11, 2, "X2");
            playCards124 = NewCard("playCards124", 11, 3, "X3");
            playCards125 = NewCard("playCards125", 11, 4, "X4");
            playCards126 = NewCard("playCards126", 11, 5, "X5");
            playCards127 = NewCard("playCards127", 11, 6, "X6");
            playCards128 = NewCard("playCards128", 11, 7, "X7");
            playCards129 = NewCard("playCards129", 11, 8, "X8");
            playCards130 = NewCard("playCards130", 11, 9, "X9");
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 4;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 210F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 176F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(panel6, 0, 0);
            tableLayoutPanel4.Controls.Add(panel7, 1, 0);
            tableLayoutPanel4.Controls.Add(panel8, 2, 0);
            tableLayoutPanel4.Controls.Add(panel10, 3, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(0, 668);
            tableLayoutPanel4.Margin = new Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new Size(1366, 72);
            tableLayoutPanel4.TabIndex = 2;
            // 
            // panel6
            // 
            panel6.Controls.Add(btnChip1);
            panel6.Controls.Add(btnChip2);
            panel6.Controls.Add(btnChip5);
            panel6.Dock = DockStyle.Fill;
            panel6.Location = new Point(3, 3);
            panel6.Name = "panel6";
            panel6.Size = new Size(174, 66);
            panel6.TabIndex = 0;
            // 
            // btnChip1
            // 
            btnChip1.BackColor = Color.DodgerBlue;
            btnChip1.BackgroundColor = Color.DodgerBlue;
            btnChip1.BorderColor = Color.White;
            btnChip1.BorderRadius = 27;
            btnChip1.BorderSize = 2;
            btnChip1.FlatAppearance.BorderSize = 0;
            btnChip1.FlatStyle = FlatStyle.Flat;
            btnChip1.Font = new Font("Calibri", 16F, FontStyle.Bold, GraphicsUnit.Point);
            btnChip1.ForeColor = Color.White;
            btnChip1.Location = new Point(4, 6);
            btnChip1.Name = "btnChip1";
            btnChip1.Size = new Size(54, 54);
            btnChip1.TabIndex = 0;
            btnChip1.TabStop = false;
            btnChip1.Text = "1";
            btnChip1.TextColor = Color.White;
            btnChip1.UseVisualStyleBackColor = false;
            btnChip1.Click += btnChip1_Click;
            // 
            // btnChip2
            // 
            btnChip2.BackColor = Color.DarkOrange;
            btnChip2.BackgroundColor = Color.DarkOrange;
            btnChip2.BorderColor = Color.White;
            btnChip2.BorderRadius = 27;
            btnChip2.BorderSize = 2;
            btnChip2.FlatAppearance.BorderSize = 0;
            btnChip2.FlatStyle = FlatStyle.Flat;
            btnChip2.Font = new Font("Calibri", 16F, FontStyle.Bold, GraphicsUnit.Point);
            btnChip2.ForeColor = Color.White;
            btnChip2.Location = new Point(61, 6);
            btnChip2.Name = "btnChip2";
            btnChip2.Size = new Size(54, 54);
            btnChip2.TabIndex = 1;
            btnChip2.TabStop = false;
            btnChip2.Text = "2";
            btnChip2.TextColor = Color.White;
            btnChip2.UseVisualStyleBackColor = false;
            btnChip2.Click += btnChip2_Click;
            // 
            // btnChip5
            // 
            btnChip5.BackColor = Color.Crimson;
            btnChip5.BackgroundColor = Color.Crimson;
            btnChip5.BorderColor = Color.White;
            btnChip5.BorderRadius = 27;
            btnChip5.BorderSize = 2;
            btnChip5.FlatAppearance.BorderSize = 0;
            btnChip5.FlatStyle = FlatStyle.Flat;
            btnChip5.Font = new Font("Calibri", 16F, FontStyle.Bold, GraphicsUnit.Point);
            btnChip5.ForeColor = Color.White;
            btnChip5.Location = new Point(118, 6);
            btnChip5.Name = "btnChip5";
            btnChip5.Size = new Size(54, 54);
            btnChip5.TabIndex = 2;
            btnChip5.TabStop = false;
            btnChip5.Text = "5";
            btnChip5.TextColor = Color.White;
            btnChip5.UseVisualStyleBackColor = false;
            btnChip5.Click += btnChip5_Click;
            // 
            // panel7
            // 
            panel7.Controls.Add(label4);
            panel7.Controls.Add(txtTotalQnty);
            panel7.Controls.Add(txtTotalPoint);
            panel7.Dock = DockStyle.Fill;
            panel7.Location = new Point(183, 3);
            panel7.Name = "panel7";
            panel7.Size = new Size(204, 66);
            panel7.TabIndex = 1;
            // 
            // label4
            // 
            label4.Font = new Font("Calibri", 11F, FontStyle.Bold, GraphicsUnit.Point);
            label4.ForeColor = Color.Silver;
            label4.Location = new Point(4, 2);
            label4.Name = "label4";
            label4.Size = new Size(196, 22);
            label4.TabIndex = 0;
            label4.Text = "QTY  /  POINTS";
            // 
            // txtTotalQnty
            // 
            txtTotalQnty.BackColor = Color.White;
            txtTotalQnty.Font = new Font("Calibri", 15F, FontStyle.Bold, GraphicsUnit.Point);
            txtTotalQnty.Location = new Point(4, 28);
            txtTotalQnty.Name = "txtTotalQnty";
            txtTotalQnty.ReadOnly = true;
            txtTotalQnty.Size = new Size(94, 32);
            txtTotalQnty.TabIndex = 1;
            txtTotalQnty.TabStop = false;
            txtTotalQnty.Text = "0";
            txtTotalQnty.TextAlign = HorizontalAlignment.Center;
            // 
            // txtTotalPoint
            // 
            txtTotalPoint.BackColor = Color.White;
            txtTotalPoint.Font = new Font("Calibri", 15F, FontStyle.Bold, GraphicsUnit.Point);
            txtTotalPoint.Location = new Point(104, 28);
            txtTotalPoint.Name = "txtTotalPoint";
            txtTotalPoint.ReadOnly = true;
            txtTotalPoint.Size = new Size(96, 32);
            txtTotalPoint.TabIndex = 2;
            txtTotalPoint.TabStop = false;
            txtTotalPoint.Text = "0";
            txtTotalPoint.TextAlign = HorizontalAlignment.Center;
            // 
            // panel8
            // 
            panel8.Controls.Add(label5);
            panel8.Controls.Add(txtBarcode);
            panel8.Dock = DockStyle.Fill;
            panel8.Location = new Point(393, 3);
            panel8.Name = "panel8";
            panel8.Size = new Size(170, 66);
            panel8.TabIndex = 2;
            // 
            // label5
            // 
            label5.Font = new Font("Calibri", 11F, FontStyle.Bold, GraphicsUnit.Point);
            label5.ForeColor = Color.Silver;
            label5.Location = new Point(4, 2);
            label5.Name = "label5";
            label5.Size = new Size(162, 22);
            label5.TabIndex = 0;
            label5.Text = "BARCODE";
            // 
            // txtBarcode
            // 
            txtBarcode.Font = new Font("Calibri", 14F, FontStyle.Regular, GraphicsUnit.Point);
            txtBarcode.Location = new Point(4, 28);
            txtBarcode.MaxLength = 64;
            txtBarcode.Name = "txtBarcode";
            txtBarcode.Size = new Size(162, 30);
            txtBarcode.TabIndex = 1;
            txtBarcode.KeyDown += txtBarcode_KeyDown;
            // 
            // panel10
            // 
            panel10.Controls.Add(btnBuy);
            panel10.Controls.Add(btnClear);
            panel10.Controls.Add(btnCancelTicket);
            panel10.Controls.Add(btnLastReceipt);
            panel10.Controls.Add(btnHistory);
            panel10.Controls.Add(btnOldResult);
            panel10.Controls.Add(btnExit);
            panel10.Dock = DockStyle.Fill;
            panel10.Location = new Point(569, 3);
            panel10.Name = "panel10";
            panel10.Size = new Size(794, 66);
            panel10.TabIndex = 3;
            // 
            // btnBuy
            // 
            btnBuy.BackColor = Color.LimeGreen;
            btnBuy.BackgroundColor = Color.LimeGreen;
            btnBuy.BorderColor = Color.PaleVioletRed;
            btnBuy.BorderRadius = 0;
            btnBuy.BorderSize = 0;
            btnBuy.FlatAppearance.BorderSize = 0;
            btnBuy.FlatStyle = FlatStyle.Flat;
            btnBuy.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnBuy.ForeColor = Color.Black;
            btnBuy.Location = new Point(2, 6);
            btnBuy.Name = "btnBuy";
            btnBuy.Size = new Size(90, 54);
            btnBuy.TabIndex = 0;
            btnBuy.TabStop = false;
            btnBuy.Text = "Buy";
            btnBuy.TextColor = Color.Black;
            btnBuy.UseVisualStyleBackColor = false;
            btnBuy.Click += btnBuy_Click;
            // 
            // btnClear
            // 
            btnClear.BackColor = Color.Orange;
            btnClear.BackgroundColor = Color.Orange;
            btnClear.BorderColor = Color.PaleVioletRed;
            btnClear.BorderRadius = 0;
            btnClear.BorderSize = 0;
            btnClear.FlatAppearance.BorderSize = 0;
            btnClear.FlatStyle = FlatStyle.Flat;
            btnClear.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnClear.ForeColor = Color.Black;
            btnClear.Location = new Point(98, 6);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(90, 54);
            btnClear.TabIndex = 1;
            btnClear.TabStop = false;
            btnClear.Text = "Clear";
            btnClear.TextColor = Color.Black;
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += btnClear_Click;
            // 
            // btnCancelTicket
            // 
            btnCancelTicket.BackColor = Color.DarkOrchid;
            btnCancelTicket.BackgroundColor = Color.DarkOrchid;
            btnCancelTicket.BorderColor = Color.PaleVioletRed;
            btnCancelTicket.BorderRadius = 0;
            btnCancelTicket.BorderSize = 0;
            btnCancelTicket.FlatAppearance.BorderSize = 0;
            btnCancelTicket.FlatStyle = FlatStyle.Flat;
            btnCancelTicket.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnCancelTicket.ForeColor = Color.White;
            btnCancelTicket.Location = new Point(194, 6);
            btnCancelTicket.Name = "btnCancelTicket";
            btnCancelTicket.Size = new Size(136, 54);
            btnCancelTicket.TabIndex = 2;
            btnCancelTicket.TabStop = false;
            btnCancelTicket.Text = "Cancel Ticket";
            btnCancelTicket.TextColor = Color.White;
            btnCancelTicket.UseVisualStyleBackColor = false;
            btnCancelTicket.Click += btnCancelTicket_Click;
            // 
            // btnLastReceipt
            // 
            btnLastReceipt.BackColor = Color.Blue;
            btnLastReceipt.BackgroundColor = Color.Blue;
            btnLastReceipt.BorderColor = Color.PaleVioletRed;
            btnLastReceipt.BorderRadius = 0;
            btnLastReceipt.BorderSize = 0;
            btnLastReceipt.FlatAppearance.BorderSize = 0;
            btnLastReceipt.FlatStyle = FlatStyle.Flat;
            btnLastReceipt.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnLastReceipt.ForeColor = Color.White;
            btnLastReceipt.Location = new Point(336, 6);
            btnLastReceipt.Name = "btnLastReceipt";
            btnLastReceipt.Size = new Size(130, 54);
            btnLastReceipt.TabIndex = 3;
            btnLastReceipt.TabStop = false;
            btnLastReceipt.Text = "Last Receipt";
            btnLastReceipt.TextColor = Color.White;
            btnLastReceipt.UseVisualStyleBackColor = false;
            btnLastReceipt.Click += btnLastReceipt_Click;
            // 
            // btnHistory
            // 
            btnHistory.BackColor = Color.Teal;
            btnHistory.BackgroundColor = Color.Teal;
            btnHistory.BorderColor = Color.PaleVioletRed;
            btnHistory.BorderRadius = 0;
            btnHistory.BorderSize = 0;
            btnHistory.FlatAppearance.BorderSize = 0;
            btnHistory.FlatStyle = FlatStyle.Flat;
            btnHistory.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnHistory.ForeColor = Color.White;
            btnHistory.Location = new Point(472, 6);
            btnHistory.Name = "btnHistory";
            btnHistory.Size = new Size(100, 54);
            btnHistory.TabIndex = 4;
            btnHistory.TabStop = false;
            btnHistory.Text = "History";
            btnHistory.TextColor = Color.White;
            btnHistory.UseVisualStyleBackColor = false;
            btnHistory.Click += btnHistory_Click;
            // 
            // btnOldResult
            // 
            btnOldResult.BackColor = Color.SteelBlue;
            btnOldResult.BackgroundColor = Color.SteelBlue;
            btnOldResult.BorderColor = Color.PaleVioletRed;
            btnOldResult.BorderRadius = 0;
            btnOldResult.BorderSize = 0;
            btnOldResult.FlatAppearance.BorderSize = 0;
            btnOldResult.FlatStyle = FlatStyle.Flat;
            btnOldResult.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnOldResult.ForeColor = Color.White;
            btnOldResult.Location = new Point(578, 6);
            btnOldResult.Name = "btnOldResult";
            btnOldResult.Size = new Size(112, 54);
            btnOldResult.TabIndex = 5;
            btnOldResult.TabStop = false;
            btnOldResult.Text = "Old Result";
            btnOldResult.TextColor = Color.White;
            btnOldResult.UseVisualStyleBackColor = false;
            btnOldResult.Click += btnOldResult_Click;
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
            btnExit.Location = new Point(696, 6);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(92, 54);
            btnExit.TabIndex = 6;
            btnExit.TabStop = false;
            btnExit.Text = "Exit";
            btnExit.TextColor = Color.White;
            btnExit.UseVisualStyleBackColor = false;
            btnExit.Click += btnExit_Click;
            // 
            // timerInternetLight
            // 
            timerInternetLight.Interval = 1000;
            timerInternetLight.Tick += timerInternetLight_Tick;
            // 
            // timerMovementKeyPress
            // 
            timerMovementKeyPress.Interval = 150;
            timerMovementKeyPress.Tick += timerMovementKeyPress_Tick;
            // 
            // GameND
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(24, 30, 54);
            ClientSize = new Size(1366, 740);
            Controls.Add(tableLayoutPanel1);
            KeyPreview = false;
            MinimumSize = new Size(1024, 600);
            Name = "GameND";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GameND";
            Load += GameND_Load;
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            panel4.ResumeLayout(false);
            panel5.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewOldResult).EndInit();
            panel3.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            panel10.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
