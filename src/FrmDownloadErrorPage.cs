/*
 * Shows the download error screen that the "downloadErrorPage" name builds, for example through
 * FormPageBinder.GoToErrorPage. Closing it while it is hosted in the parent's content panel shuts
 * the parent window and finalizes the installer with false, as the configuration error page does.
 */
using System;
using System.Windows.Forms;
using DotWrapper;
using DotWrapper.Components;

namespace DotSetup
{
    public class FrmDownloadErrorPage : DotForm
    {
        private System.ComponentModel.IContainer components = null;
        private RichTextBoxEx txtDescription;
        private RichTextBoxEx txtTitle;
        private DotWrapper.Components.ButtonEx btnClose;
        private PictureBoxEx imgBackground;
        private DotWrapper.Components.PictureBoxEx btnQuit;
        private DotWrapper.Components.PictureBoxEx imgError;
        private DotWrapper.Components.PictureBoxEx imgProductLogoSmall;
        private DotSetup.UIComponents.SimplePageIndicator simplePageIndicator;
        private DotWrapper.Components.PictureBoxEx imgTitleSmall;
        private RichTextBoxEx txtLinks;

        public FrmDownloadErrorPage()
        {
            InitializeComponent();

            // btnQuit moves into the docked background picture so that its transparent back colour
            // shows that picture.
            imgBackground.Controls.Add(btnQuit);
        }

        protected override void BackgroundMouseDown(object sender, MouseEventArgs e)
        {
            base.BackgroundMouseDown(sender, e);
        }

        protected override void OnShown(object sender, EventArgs e)
        {
            base.OnShown(sender, e);

            // Clearing the designed TopMost after showing stops the page from staying above other
            // windows.
            this.TopMost = false;
        }

        protected override void QuitButtonClick(object sender, EventArgs e)
        {
            base.QuitButtonClick(sender, e);
        }

        protected override void CloseForm(object sender, FormClosingEventArgs e)
        {
            if (!Program.FrmParent.pnlContent.Controls.Contains(this))
            {
                return;
            }

            Program.FrmParent.Close();
            DotSetupManager.GetManager().FinalizeInstaller(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnClose and btnQuit both click into QuitButtonClick. The text boxes and pictures,
        /// except imgTitleSmall and txtLinks, pass MouseDown to BackgroundMouseDown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDownloadErrorPage));
            this.txtDescription = new RichTextBoxEx();
            this.txtTitle = new RichTextBoxEx();
            this.simplePageIndicator = new DotSetup.UIComponents.SimplePageIndicator();
            this.btnClose = new DotWrapper.Components.ButtonEx();
            this.imgProductLogoSmall = new DotWrapper.Components.PictureBoxEx();
            this.btnQuit = new DotWrapper.Components.PictureBoxEx();
            this.imgError = new DotWrapper.Components.PictureBoxEx();
            this.imgBackground = new PictureBoxEx();
            this.imgTitleSmall = new DotWrapper.Components.PictureBoxEx();
            this.txtLinks = new RichTextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleSmall)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            this.txtDescription.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtDescription.AutoSize = true;
            this.txtDescription.BackColor = System.Drawing.Color.Black;
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescription.Font = new System.Drawing.Font("Arial", 12F);
            this.txtDescription.ForeColor = System.Drawing.Color.FromArgb(206, 207, 209);
            this.txtDescription.LineSpacing = 300;
            this.txtDescription.Location = new System.Drawing.Point(99, 183);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtDescription.Size = new System.Drawing.Size(308, 22);
            this.txtDescription.TabIndex = 99;
            this.txtDescription.Text = "Contact the software manufacturer";
            this.txtDescription.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // txtTitle
            // 
            this.txtTitle.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTitle.AutoSize = true;
            this.txtTitle.BackColor = System.Drawing.SystemColors.Control;
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTitle.Font = new System.Drawing.Font("Arial", 19.5F, System.Drawing.FontStyle.Bold);
            this.txtTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.txtTitle.LineSpacing = 400;
            this.txtTitle.Location = new System.Drawing.Point(99, 142);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = true;
            this.txtTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtTitle.Size = new System.Drawing.Size(308, 41);
            this.txtTitle.TabIndex = 99;
            this.txtTitle.Text = "Download Error";
            this.txtTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // simplePageIndicator
            // 
            this.simplePageIndicator.BackColor = System.Drawing.Color.Transparent;
            this.simplePageIndicator.Location = new System.Drawing.Point(167, 0);
            this.simplePageIndicator.Name = "simplePageIndicator";
            this.simplePageIndicator.Size = new System.Drawing.Size(269, 57);
            this.simplePageIndicator.TabIndex = 200;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClose.BorderThickness = 0;
            this.btnClose.ColorLeft = System.Drawing.Color.FromArgb(0, 182, 255);
            this.btnClose.ColorRight = System.Drawing.Color.FromArgb(0, 88, 206);
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Location = new System.Drawing.Point(460, 364);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Radius = 10;
            this.btnClose.Size = new System.Drawing.Size(120, 36);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextUpperCase = false;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.QuitButtonClick);
            // 
            // imgProductLogoSmall
            // 
            this.imgProductLogoSmall.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgProductLogoSmall.BackColor = System.Drawing.Color.FromArgb(25, 27, 49);
            this.imgProductLogoSmall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgProductLogoSmall.Image = DotWrapper.Properties.Resources.Logo;
            this.imgProductLogoSmall.Location = new System.Drawing.Point(10, 10);
            this.imgProductLogoSmall.Name = "imgProductLogoSmall";
            this.imgProductLogoSmall.Rounded = true;
            this.imgProductLogoSmall.Size = new System.Drawing.Size(16, 16);
            this.imgProductLogoSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogoSmall.TabIndex = 100;
            this.imgProductLogoSmall.TabStop = false;
            this.imgProductLogoSmall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuit.BackColor = System.Drawing.Color.Transparent;
            this.btnQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuit.Image = ((System.Drawing.Image)(resources.GetObject("btnQuit.Image")));
            this.btnQuit.Location = new System.Drawing.Point(574, 10);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Rounded = false;
            this.btnQuit.Size = new System.Drawing.Size(16, 16);
            this.btnQuit.TabIndex = 22;
            this.btnQuit.TabStop = false;
            this.btnQuit.Click += new System.EventHandler(this.QuitButtonClick);
            // 
            // imgError
            // 
            this.imgError.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgError.BackColor = System.Drawing.Color.FromArgb(25, 27, 49);
            this.imgError.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgError.Image = DotWrapper.Properties.Resources.Error_Alert;
            this.imgError.Location = new System.Drawing.Point(411, 123);
            this.imgError.Name = "imgError";
            this.imgError.Rounded = true;
            this.imgError.Size = new System.Drawing.Size(90, 90);
            this.imgError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgError.TabIndex = 18;
            this.imgError.TabStop = false;
            this.imgError.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // imgBackground
            // 
            this.imgBackground.BackColor = System.Drawing.Color.Transparent;
            this.imgBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgBackground.Image = DotWrapper.Properties.Resources.BG;
            this.imgBackground.Location = new System.Drawing.Point(0, 0);
            this.imgBackground.Margin = new System.Windows.Forms.Padding(0);
            this.imgBackground.Name = "imgBackground";
            this.imgBackground.Size = new System.Drawing.Size(600, 420);
            this.imgBackground.TabIndex = 6;
            this.imgBackground.TabStop = false;
            this.imgBackground.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // imgTitleSmall
            // 
            this.imgTitleSmall.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgTitleSmall.BackColor = System.Drawing.Color.Transparent;
            this.imgTitleSmall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgTitleSmall.Image = DotWrapper.Properties.Resources.Title;
            this.imgTitleSmall.Location = new System.Drawing.Point(32, 13);
            this.imgTitleSmall.Name = "imgTitleSmall";
            this.imgTitleSmall.Rounded = true;
            this.imgTitleSmall.Size = new System.Drawing.Size(100, 10);
            this.imgTitleSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgTitleSmall.TabIndex = 210;
            this.imgTitleSmall.TabStop = false;
            // 
            // txtLinks
            // 
            this.txtLinks.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtLinks.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtLinks.AutoSize = true;
            this.txtLinks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLinks.Font = new System.Drawing.Font("Arial", 7.5F);
            this.txtLinks.ForeColor = System.Drawing.Color.White;
            this.txtLinks.LineSpacing = 200;
            this.txtLinks.Location = new System.Drawing.Point(99, 225);
            this.txtLinks.Name = "txtLinks";
            this.txtLinks.ReadOnly = true;
            this.txtLinks.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtLinks.Size = new System.Drawing.Size(143, 15);
            this.txtLinks.TabIndex = 212;
            this.txtLinks.Text = "Official Site - MEmu Support";
            this.txtLinks.WordWrap = false;
            // 
            // FrmDownloadErrorPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = DotWrapper.Properties.Resources.BG;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.txtLinks);
            this.Controls.Add(this.imgTitleSmall);
            this.Controls.Add(this.imgProductLogoSmall);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.imgError);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.simplePageIndicator);
            this.Controls.Add(this.imgBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmDownloadErrorPage";
            this.Text = "Product";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleSmall)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
