/*
 * Shows a borderless 600 by 420 splash page with logo and title images over a stretched
 * background, then moves on by timer: OnShown starts the 2000 ms timer, and the tick handler stops
 * it before asking the page manager to load the next page.
 */
using System;
using System.Windows.Forms;
using DotWrapper.Components;

namespace DotSetup
{
    /// <summary>
    /// The first page of the flow: the product's logo and title for about two seconds, after which
    /// its timer moves on to the next page.
    /// </summary>
    public class FrmSplash : DotForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBoxEx imgBackground;
        private PictureBoxEx btnQuit;
        private PictureBoxEx imgProductLogoSmall;
        private PictureBoxEx imgTitleSmall;
        private PictureBoxEx imgProductLogo;
        private PictureBoxEx imgTitleBig;
        private Timer tmrSplash;

        public FrmSplash()
        {
            InitializeComponent();

            // Draws the quit button's transparent back colour from the background image.
            imgBackground.Controls.Add(btnQuit);
        }

        protected override void OnShown(object sender, EventArgs e)
        {
            base.OnShown(sender, e);
            // Starting the timer here rather than in the constructor makes the 2000 ms count from
            // when the page is shown.
            tmrSplash.Start();
        }

        private void SplashTimerTick(object sender, EventArgs e)
        {
            // A forms timer keeps ticking until it is stopped, so stopping it first means the next
            // page is loaded only once.
            tmrSplash.Stop();
            FormPageManager.GetManager().LoadNextPage();
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSplash));
            this.imgBackground = new DotWrapper.Components.PictureBoxEx();
            this.btnQuit = new DotWrapper.Components.PictureBoxEx();
            this.imgProductLogoSmall = new DotWrapper.Components.PictureBoxEx();
            this.imgTitleSmall = new DotWrapper.Components.PictureBoxEx();
            this.imgProductLogo = new DotWrapper.Components.PictureBoxEx();
            this.imgTitleBig = new DotWrapper.Components.PictureBoxEx();
            this.tmrSplash = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleBig)).BeginInit();
            this.SuspendLayout();
            // 
            // imgBackground
            // 
            this.imgBackground.BackColor = System.Drawing.Color.Transparent;
            this.imgBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgBackground.Image = global::DotWrapper.Properties.Resources.BG;
            this.imgBackground.Location = new System.Drawing.Point(0, 0);
            this.imgBackground.Margin = new System.Windows.Forms.Padding(0);
            this.imgBackground.Name = "imgBackground";
            this.imgBackground.Size = new System.Drawing.Size(600, 420);
            this.imgBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgBackground.TabIndex = 6;
            this.imgBackground.TabStop = false;
            this.imgBackground.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuit.BackColor = System.Drawing.Color.Transparent;
            this.btnQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuit.Image = ((System.Drawing.Image)(resources.GetObject("btnQuit.Image")));
            this.btnQuit.Location = new System.Drawing.Point(574, 10);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(16, 16);
            this.btnQuit.TabIndex = 22;
            this.btnQuit.TabStop = false;
            this.btnQuit.Click += new System.EventHandler(this.QuitButtonClick);
            // 
            // imgProductLogoSmall
            // 
            this.imgProductLogoSmall.BackColor = System.Drawing.Color.FromArgb(25, 27, 49);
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
            // imgTitleSmall
            // 
            this.imgTitleSmall.BackColor = System.Drawing.Color.Transparent;
            this.imgTitleSmall.Image = global::DotWrapper.Properties.Resources.Title;
            this.imgTitleSmall.Location = new System.Drawing.Point(32, 13);
            this.imgTitleSmall.Name = "imgTitleSmall";
            this.imgTitleSmall.Rounded = true;
            this.imgTitleSmall.Size = new System.Drawing.Size(100, 10);
            this.imgTitleSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgTitleSmall.TabIndex = 210;
            this.imgTitleSmall.TabStop = false;
            // 
            // imgProductLogo
            // 
            this.imgProductLogo.BackColor = System.Drawing.Color.Transparent;
            this.imgProductLogo.Image = global::DotWrapper.Properties.Resources.Logo;
            this.imgProductLogo.Location = new System.Drawing.Point(255, 120);
            this.imgProductLogo.Name = "imgProductLogo";
            this.imgProductLogo.Rounded = true;
            this.imgProductLogo.Size = new System.Drawing.Size(90, 90);
            this.imgProductLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogo.TabIndex = 105;
            this.imgProductLogo.TabStop = false;
            this.imgProductLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // imgTitleBig
            // 
            this.imgTitleBig.BackColor = System.Drawing.Color.Transparent;
            this.imgTitleBig.Image = global::DotWrapper.Properties.Resources.Title;
            this.imgTitleBig.Location = new System.Drawing.Point(150, 230);
            this.imgTitleBig.Name = "imgTitleBig";
            this.imgTitleBig.Rounded = true;
            this.imgTitleBig.Size = new System.Drawing.Size(300, 30);
            this.imgTitleBig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgTitleBig.TabIndex = 211;
            this.imgTitleBig.TabStop = false;
            // 
            // tmrSplash
            // 
            this.tmrSplash.Interval = 2000;
            this.tmrSplash.Tick += new System.EventHandler(this.SplashTimerTick);
            // 
            // FrmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.imgTitleBig);
            this.Controls.Add(this.imgProductLogo);
            this.Controls.Add(this.imgTitleSmall);
            this.Controls.Add(this.imgProductLogoSmall);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.imgBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSplash";
            this.Text = "Product";
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleBig)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
