namespace RalsaBex.Controls
{
    partial class LightBulb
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
            pictureBoxLightBulb = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pictureBoxLightBulb).BeginInit();
            SuspendLayout();
            // 
            // pictureBoxLightBulb
            // 
            pictureBoxLightBulb.Dock = DockStyle.Fill;
            pictureBoxLightBulb.Location = new Point(0, 0);
            pictureBoxLightBulb.Name = "pictureBoxLightBulb";
            pictureBoxLightBulb.Size = new Size(150, 150);
            pictureBoxLightBulb.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxLightBulb.TabIndex = 0;
            pictureBoxLightBulb.TabStop = false;
            // 
            // LightBulb
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pictureBoxLightBulb);
            Name = "LightBulb";
            ((System.ComponentModel.ISupportInitialize)pictureBoxLightBulb).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private PictureBox pictureBoxLightBulb;
    }
}
