/*
 * Shows a borderless waiting page with a loading image, a small logo and title, a page indicator
 * and a quit button. Beyond building these controls, the only code moves the quit button onto the
 * background picture and passes mouse-down and quit clicks to the base form. Unlike the finish
 * page, it does not set the indicator's count or colors.
 */
#pragma warning disable 0108

using System.Windows.Forms;
using DotSetup.UIComponents;
using DotWrapper.Components;

// ReSharper disable once CheckNamespace
namespace DotSetup
{
    // Simple Inherits from EXE wrapper Form
    public class FrmLoadingPage : DotForm
    {
        // Non Visual Items
        private System.ComponentModel.IContainer components;
        private PictureBoxEx imgBackground;
        private DotWrapper.Components.PictureBoxEx btnQuit;
        private DotWrapper.Components.PictureBoxEx imgLoading;
        private DotWrapper.Components.PictureBoxEx imgProductLogoSmall;
        private SimplePageIndicator simplePageIndicator;
        private DotWrapper.Components.PictureBoxEx imgTitleSmall;


        // Code
        public FrmLoadingPage()
        {
            InitializeComponent();

            // Putting the quit button inside the docked background picture lets its transparent
            // back color show the background image.
            imgBackground.Controls.Add(btnQuit);
        }

        #region Form Events

        /// <summary>
        /// The designer wires the background, logo and loading image MouseDown events to this
        /// handler.
        /// </summary>
        protected override void BackgroundMouseDown(object sender, MouseEventArgs e)
        {
            base.BackgroundMouseDown(sender, e);
        }

        protected override void QuitButtonClick(object sender, System.EventArgs e)
        {
            base.QuitButtonClick(sender, e);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoadingPage));
            this.simplePageIndicator = new DotSetup.UIComponents.SimplePageIndicator();
            this.imgProductLogoSmall = new DotWrapper.Components.PictureBoxEx();
            this.btnQuit = new DotWrapper.Components.PictureBoxEx();
            this.imgLoading = new DotWrapper.Components.PictureBoxEx();
            this.imgBackground = new PictureBoxEx();
            this.imgTitleSmall = new DotWrapper.Components.PictureBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleSmall)).BeginInit();
            this.SuspendLayout();
            // 
            // simplePageIndicator
            // 
            this.simplePageIndicator.BackColor = System.Drawing.Color.Transparent;
            this.simplePageIndicator.Location = new System.Drawing.Point(167, 0);
            this.simplePageIndicator.Name = "simplePageIndicator";
            this.simplePageIndicator.Size = new System.Drawing.Size(269, 57);
            this.simplePageIndicator.TabIndex = 200;
            // 
            // imgProductLogoSmall
            // 
            this.imgProductLogoSmall.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgProductLogoSmall.BackColor = System.Drawing.Color.FromArgb(25, 27, 49);
            this.imgProductLogoSmall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgProductLogoSmall.Image = global::DotWrapper.Properties.Resources.Logo;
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
            // imgLoading
            // 
            this.imgLoading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgLoading.BackColor = System.Drawing.Color.FromArgb(25, 27, 49);
            this.imgLoading.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgLoading.Image = global::DotWrapper.Properties.Resources.Loading;
            this.imgLoading.Location = new System.Drawing.Point(189, 99);
            this.imgLoading.Name = "imgLoading";
            this.imgLoading.Rounded = true;
            this.imgLoading.Size = new System.Drawing.Size(222, 222);
            this.imgLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgLoading.TabIndex = 18;
            this.imgLoading.TabStop = false;
            this.imgLoading.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // imgBackground
            // 
            this.imgBackground.BackColor = System.Drawing.Color.Transparent;
            this.imgBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgBackground.Image = global::DotWrapper.Properties.Resources.BG;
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
            this.imgTitleSmall.Image = global::DotWrapper.Properties.Resources.Title;
            this.imgTitleSmall.Location = new System.Drawing.Point(32, 13);
            this.imgTitleSmall.Name = "imgTitleSmall";
            this.imgTitleSmall.Rounded = true;
            this.imgTitleSmall.Size = new System.Drawing.Size(100, 10);
            this.imgTitleSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgTitleSmall.TabIndex = 210;
            this.imgTitleSmall.TabStop = false;
            // 
            // FrmLoadingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::DotWrapper.Properties.Resources.BG;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.imgTitleSmall);
            this.Controls.Add(this.imgProductLogoSmall);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.imgLoading);
            this.Controls.Add(this.imgBackground);
            this.Controls.Add(this.simplePageIndicator);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmLoadingPage";
            this.Text = "Product";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleSmall)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
