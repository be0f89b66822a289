using System;
using System.IO;
using System.Windows.Forms;

namespace DotSetup
{
    /// <summary>
    /// The installer's borderless main window. FormPageManager hosts one page at a time in
    /// pnlContent, starting when the window loads.
    /// </summary>
    public class FrmParent : Form
    {
        public Panel pnlContent;

        public FrmParent()
        {
            InitializeComponent();
        }

        private void FrmParent_Load(object sender, EventArgs e)
        {
            // The config path is built from the application's base directory, not the working
            // directory. The first page loads only once the window's Load fires.
            FormPageManager.GetManager().Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml"));
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(600, 420);
            this.pnlContent.TabIndex = 0;
            // 
            // FrmParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.pnlContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmParent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product";
            this.Load += new System.EventHandler(this.FrmParent_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
