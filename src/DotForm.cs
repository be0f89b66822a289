using System;
using System.Drawing;
using System.Windows.Forms;
using DotWrapper;

namespace DotSetup
{
    /// <summary>
    /// Base of the installer pages. Each page is hosted in FrmParent.pnlContent, so closing a page
    /// ends the installer only while it is the hosted one.
    /// </summary>
    public class DotForm : Form
    {
        private Point dragStart;

        public DotForm()
        {
            Shown += OnShown;
            FormClosing += CloseForm;
        }

        /// <summary>
        /// Starts moving the installer window with the mouse. It follows the pressed control's
        /// MouseMove in managed code, since the user32 drag calls do not exist under Mono.
        /// </summary>
        protected virtual void BackgroundMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            dragStart = e.Location;
            Control control = (Control)sender;
            control.MouseMove -= BackgroundMouseMove;
            control.MouseMove += BackgroundMouseMove;
        }

        private void BackgroundMouseMove(object sender, MouseEventArgs e)
        {
            // The control moves with the window, so the mouse's offset from where it was pressed
            // is how far the window still has to go.
            if (e.Button == MouseButtons.Left)
            {
                Program.FrmParent.Location += new Size(e.X - dragStart.X, e.Y - dragStart.Y);
            }
        }

        protected virtual void OnShown(object sender, EventArgs e)
        {
        }

        protected virtual void QuitButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        protected virtual void CloseForm(object sender, FormClosingEventArgs e)
        {
            // A page that another has replaced is out of pnlContent by now and leaves the
            // installer running.
            if (!Program.FrmParent.pnlContent.Controls.Contains(this))
            {
                return;
            }

            Program.FrmParent.Close();
            DotSetupManager.GetManager().FinalizeInstaller(false);
        }
    }
}
