using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DotSetup.UIComponents
{
    /// <summary>
    /// A row of dots that shows which page of the flow is open. It draws nothing until SetCount
    /// gives it the dots and their colours.
    /// </summary>
    public class SimplePageIndicator : Control
    {
        private const int DotSize = 8;
        private const int DotGap = 8;
        private int count;
        private int selected;
        private Color checkedColor;
        private Color uncheckedColor;

        public SimplePageIndicator()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Draws count dots, the one at the zero-based selected index in checkedColor.
        /// </summary>
        public void SetCount(int count, int selected, Color checkedColor, Color uncheckedColor)
        {
            this.count = count;
            this.selected = selected;
            this.checkedColor = checkedColor;
            this.uncheckedColor = uncheckedColor;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int left = (Width - count * (DotSize + DotGap) + DotGap) / 2;
            for (int i = 0; i < count; i++)
            {
                using (SolidBrush brush = new SolidBrush(i == selected ? checkedColor : uncheckedColor))
                {
                    e.Graphics.FillEllipse(brush, left + i * (DotSize + DotGap), (Height - DotSize) / 2, DotSize, DotSize);
                }
            }
        }
    }
}
