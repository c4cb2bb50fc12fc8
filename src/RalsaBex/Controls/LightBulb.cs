/*
 * Shows one of two resource images, picked by a boolean flag. Setting OnOff swaps the image at
 * once.
 */
using System.ComponentModel;
using RalsaBex.Properties;

namespace RalsaBex.Controls
{
    public partial class LightBulb : UserControl
    {
        private bool _onOff;
        [Category("Appearance")]
        [Description("Indicates whether the light bulb is on or off.")]
        public bool OnOff
        {
            get { return _onOff; }
            set
            {
                _onOff = value;
                UpdateImage();
            }
        }

        public LightBulb()
        {
            InitializeComponent();
            // The flag starts false, so this call shows the off image before OnOff is ever set.
            UpdateImage();
        }

        private void UpdateImage()
        {
            if (_onOff)
            {
                pictureBoxLightBulb.Image = Resources.LightBulbOn;
            }
            else
            {
                pictureBoxLightBulb.Image = Resources.LightBulbOff;
            }
        }
    }
}
