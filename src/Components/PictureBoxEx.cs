using System;
using System.Drawing;
using System.Windows.Forms;

namespace DotWrapper.Components
{
    /// <summary>
    /// A PictureBox whose corners are cut round when Rounded is set.
    /// </summary>
    public class PictureBoxEx : PictureBox
    {
        private bool rounded;

        public bool Rounded
        {
            get { return rounded; }
            set
            {
                rounded = value;
                UpdateRegion();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateRegion();
        }

        private void UpdateRegion()
        {
            // A quarter of the shorter side rounds small icons and large images alike.
            Region = rounded ? new Region(ButtonEx.RoundedRectangle(ClientRectangle, Math.Min(Width, Height) / 4)) : null;
        }
    }
}
