/*
 * Builds a borderless welcome page with a title, text and a NEXT button over a stretched
 * background. The constructor reads the indicator's checked and unchecked colours from the config
 * and passes them, with count 4 and position 0, to the page indicator. NEXT only asks the page
 * manager to load the next page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DotSetup.UIComponents;
using DotWrapper.Components;

namespace DotSetup
{
    /// <summary>
    /// The page that greets the user, first of the four that the page indicator counts; NEXT moves
    /// on to the optional products.
    /// </summary>
    public class FrmWelcomePage : DotForm
    {
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBoxEx imgBackground;
        private PictureBoxEx btnQuit;
        private PictureBoxEx imgProductLogoSmall;
        private PictureBoxEx imgTitleSmall;
        private SimplePageIndicator simplePageIndicator;
        private RichTextBoxEx txtTitle;
        private RichTextBoxEx txtText;
        private ButtonEx btnNext;

        public FrmWelcomePage()
        {
            InitializeComponent();

            // Draws the quit button's transparent back colour from the background image.
            imgBackground.Controls.Add(btnQuit);

            Color pageIndicatorChecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorChecked");
            Color pageIndicatorUnchecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorUnchecked");
            // InitializeComponent must have run before this line, because that is where the
            // indicator is created.
            simplePageIndicator.SetCount(4, 0, pageIndicatorChecked, pageIndicatorUnchecked);
        }

        private void NextButtonClick(object sender, EventArgs e)
        {
            // The form does not close or hide itself here; switching pages is left to the page
            // manager.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWelcomePage));
            this.imgBackground = new DotWrapper.Components.PictureBoxEx();
            this.btnQuit = new DotWrapper.Components.PictureBoxEx();
            this.imgProductLogoSmall = new DotWrapper.Components.PictureBoxEx();
            this.imgTitleSmall = new DotWrapper.Components.PictureBoxEx();
            this.simplePageIndicator = new DotSetup.UIComponents.SimplePageIndicator();
            this.txtTitle = new DotWrapper.Components.RichTextBoxEx();
            this.txtText = new DotWrapper.Components.RichTextBoxEx();
            this.btnNext = new DotWrapper.Components.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleSmall)).BeginInit();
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
            // simplePageIndicator
            // 
            this.simplePageIndicator.BackColor = System.Drawing.Color.Transparent;
            this.simplePageIndicator.Location = new System.Drawing.Point(239, 0);
            this.simplePageIndicator.Name = "simplePageIndicator";
            this.simplePageIndicator.Size = new System.Drawing.Size(122, 32);
            this.simplePageIndicator.TabIndex = 201;
            // 
            // txtTitle
            // 
            this.txtTitle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTitle.Font = new System.Drawing.Font("Arial", 19.5F, System.Drawing.FontStyle.Bold);
            this.txtTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.txtTitle.LineSpacing = 400;
            this.txtTitle.Location = new System.Drawing.Point(100, 120);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = true;
            this.txtTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtTitle.Size = new System.Drawing.Size(400, 41);
            this.txtTitle.TabIndex = 107;
            this.txtTitle.Text = "Welcome";
            this.txtTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // txtText
            // 
            this.txtText.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtText.Font = new System.Drawing.Font("Arial", 12F);
            this.txtText.ForeColor = System.Drawing.Color.FromArgb(206, 207, 209);
            this.txtText.LineSpacing = 300;
            this.txtText.Location = new System.Drawing.Point(100, 175);
            this.txtText.Name = "txtText";
            this.txtText.ReadOnly = true;
            this.txtText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtText.Size = new System.Drawing.Size(400, 47);
            this.txtText.TabIndex = 110;
            this.txtText.Text = "This will install Product on your computer. Click on “Next” to continue";
            this.txtText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // btnNext
            // 
            this.btnNext.BorderThickness = 0;
            this.btnNext.ColorLeft = System.Drawing.Color.FromArgb(0, 182, 255);
            this.btnNext.ColorRight = System.Drawing.Color.FromArgb(0, 88, 206);
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNext.Location = new System.Drawing.Point(460, 364);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Radius = 10;
            this.btnNext.Size = new System.Drawing.Size(120, 36);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "Next";
            this.btnNext.TextUpperCase = true;
            this.btnNext.Click += new System.EventHandler(this.NextButtonClick);
            // 
            // FrmWelcomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.simplePageIndicator);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.imgTitleSmall);
            this.Controls.Add(this.imgProductLogoSmall);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.imgBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmWelcomePage";
            this.Text = "Product";
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleSmall)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
