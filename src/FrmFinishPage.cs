/*
 * Shows the installer's last page, with a page indicator, a finish button and a checkbox for
 * launching the installed program when the installer exits. The constructor colors the indicator
 * from the config and hides the checkbox when the config has no TARGET_PATH. Clicking finish first
 * finalizes the installer through the setup manager. If the checkbox is visible and checked, it
 * then starts a thread that looks for the target and runs it. Last, it closes the parent window.
 * Closing the form by any other route also closes the parent and finalizes, but only while this
 * page sits in the parent's content panel.
 */
#pragma warning disable 0108

using System;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DotSetup.UIComponents;
using DotWrapper.Components;

// ReSharper disable once CheckNamespace
namespace DotSetup
{
    // Simple Inherits from EXE wrapper Form
    public class FrmFinishPage : DotForm
    {
        // Non Visual Items
        private System.ComponentModel.IContainer components;
        private DotWrapper.Components.CheckBoxEx txtExecuteOnClose;
        private System.Windows.Forms.PictureBox imgBackground;
        private RichTextBoxEx txtText;
        private DotWrapper.Components.PictureBoxEx imgProductLogoSmall;
        private DotWrapper.Components.PictureBoxEx btnQuit;
        private DotWrapper.Components.PictureBoxEx imgProductLogo;
        private DotWrapper.Components.ButtonEx btnFinish;
        private RichTextBoxEx txtTitle;
        private SimplePageIndicator simplePageIndicator;
        private DotWrapper.Components.PictureBoxEx imgTitleSmall;
        private DotWrapper.Components.PictureBoxEx imgTitleBig;

        // Code
        public FrmFinishPage()
        {
            InitializeComponent();

            // Adding the quit button to the docked background picture moves it out of the form's
            // own controls, so its transparent back color shows the background image.
            imgBackground.Controls.Add(btnQuit);

            Color pageIndicatorChecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorChecked");
            Color pageIndicatorUnchecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorUnchecked");
            simplePageIndicator.SetCount(4, 3, pageIndicatorChecked, pageIndicatorUnchecked);

            // With an empty target path the checkbox is hidden, and FinishButtonClick checks
            // Visible, so nothing is launched.
            if (ConfigParser.GetConfig().GetStringValue("//Config/TARGET_PATH", "") == "")
            {
                txtExecuteOnClose.Visible = false;
            }
        }

        /// <summary>
        /// Execute application on installer finish
        /// </summary>

        private void RunAppPostInstall()
        {
            string folderPF = KnownFolders.GetPath(KnownFolder.ProgramFiles);
            string folderPF86 = Environment.ExpandEnvironmentVariables("%ProgramFiles(x86)%");

            // The relative TARGET_PATH is joined to Program Files first, then Program Files (x86),
            // then the configured installation folder, and the first existing file wins. A
            // TARGET_PATH that is already rooted makes Path.Combine return it unchanged for every
            // base.
            string target = Path.Combine(folderPF, ConfigParser.GetConfig().GetStringValue("//Config/TARGET_PATH", ""));
            if (!File.Exists(target))
            {
                // try in Program Files (x86) 
                target = Path.Combine(folderPF86, ConfigParser.GetConfig().GetStringValue("//Config/TARGET_PATH", ""));
                if (!File.Exists(target))
                {
                    // try in selected installation folder
                    target = Path.Combine(ConfigParser.GetConfig().GetStringValue("//Config/INSTALLATION_FOLDER", ""), ConfigParser.GetConfig().GetStringValue("//Config/TARGET_PATH", ""));

                    // failed to find file path, quit function
                    if (!File.Exists(target))
                    {
                        return;
                    }
                }
            }

            // A failed launch is swallowed, so finishing the installer never shows an error from
            // it.
            try
            {
                Process.Start(target);
            }
            catch
            {
                return;
            }
        }

        #region Form Events

        /// <summary>
        /// This guard skips all work unless this page is the one currently hosted in the parent's
        /// content panel.
        /// </summary>
        protected override void CloseForm(object sender, FormClosingEventArgs e)
        {
            if (!DotWrapper.Program.FrmParent.pnlContent.Controls.Contains(this))
            {
                return;
            }

            DotWrapper.Program.FrmParent.Close();
            DotSetupManager.GetManager().FinalizeInstaller(false);
        }

        protected override void OnShown(object sender, EventArgs e)
        {
            base.OnShown(sender, e);
            // The designer sets TopMost to true. Clearing it once the page is shown lets other
            // windows come in front.
            TopMost = false;
        }

        /// <summary>
        /// Finalizing runs before the launch and the close. The launch thread is a foreground
        /// thread by default, so the process stays alive until Process.Start returns.
        /// </summary>
        private void FinishButtonClick(object sender, EventArgs e)
        {
            DotSetupManager.GetManager().FinalizeInstaller(false);

            // Run application on exit
            if (txtExecuteOnClose.Visible && txtExecuteOnClose.Checked)
            {
                new Thread(RunAppPostInstall).Start();
            }

            DotWrapper.Program.FrmParent.Close();
        }

        protected override void BackgroundMouseDown(object sender, MouseEventArgs e)
        {
            base.BackgroundMouseDown(sender, e);
        }

        protected override void QuitButtonClick(object sender, EventArgs e)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFinishPage));
            this.imgTitleSmall = new DotWrapper.Components.PictureBoxEx();
            this.simplePageIndicator = new SimplePageIndicator();
            this.txtText = new RichTextBoxEx();
            this.imgProductLogoSmall = new DotWrapper.Components.PictureBoxEx();
            this.btnQuit = new DotWrapper.Components.PictureBoxEx();
            this.imgProductLogo = new DotWrapper.Components.PictureBoxEx();
            this.btnFinish = new DotWrapper.Components.ButtonEx();
            this.txtTitle = new RichTextBoxEx();
            this.txtExecuteOnClose = new DotWrapper.Components.CheckBoxEx();
            this.imgBackground = new System.Windows.Forms.PictureBox();
            this.imgTitleBig = new DotWrapper.Components.PictureBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleBig)).BeginInit();
            this.SuspendLayout();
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
            // simplePageIndicator
            // 
            this.simplePageIndicator.BackColor = System.Drawing.Color.Transparent;
            this.simplePageIndicator.Location = new System.Drawing.Point(239, 0);
            this.simplePageIndicator.Name = "simplePageIndicator";
            this.simplePageIndicator.Size = new System.Drawing.Size(122, 32);
            this.simplePageIndicator.TabIndex = 201;
            // 
            // txtText
            // 
            this.txtText.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtText.AutoSize = true;
            this.txtText.BackColor = System.Drawing.SystemColors.Control;
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtText.Font = new System.Drawing.Font("Arial", 12F);
            this.txtText.ForeColor = System.Drawing.SystemColors.Window;
            this.txtText.LineSpacing = 300;
            this.txtText.Location = new System.Drawing.Point(150, 211);
            this.txtText.Name = "txtText";
            this.txtText.ReadOnly = true;
            this.txtText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtText.Size = new System.Drawing.Size(300, 47);
            this.txtText.TabIndex = 110;
            this.txtText.Text = "You have successfully installed Product. Click on “Finish” to proceed";
            this.txtText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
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
            this.imgProductLogoSmall.TabIndex = 108;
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
            this.btnQuit.TabIndex = 106;
            this.btnQuit.TabStop = false;
            this.btnQuit.Click += new System.EventHandler(this.QuitButtonClick);
            // 
            // imgProductLogo
            // 
            this.imgProductLogo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgProductLogo.BackColor = System.Drawing.Color.Transparent;
            this.imgProductLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgProductLogo.Image = global::DotWrapper.Properties.Resources.Logo;
            this.imgProductLogo.Location = new System.Drawing.Point(255, 66);
            this.imgProductLogo.Name = "imgProductLogo";
            this.imgProductLogo.Rounded = true;
            this.imgProductLogo.Size = new System.Drawing.Size(90, 90);
            this.imgProductLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogo.TabIndex = 105;
            this.imgProductLogo.TabStop = false;
            this.imgProductLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFinish.BorderThickness = 0;
            this.btnFinish.ColorLeft = System.Drawing.Color.FromArgb(0, 182, 255);
            this.btnFinish.ColorRight = System.Drawing.Color.FromArgb(0, 88, 206);
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinish.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnFinish.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFinish.Location = new System.Drawing.Point(241, 272);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(0);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Radius = 10;
            this.btnFinish.Size = new System.Drawing.Size(120, 36);
            this.btnFinish.TabIndex = 104;
            this.btnFinish.Text = "FINISH";
            this.btnFinish.TextUpperCase = false;
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler(this.FinishButtonClick);
            // 
            // txtTitle
            // 
            this.txtTitle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTitle.AutoSize = true;
            this.txtTitle.BackColor = System.Drawing.Color.FromArgb(206, 207, 209);
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTitle.Font = new System.Drawing.Font("Arial", 12F);
            this.txtTitle.ForeColor = System.Drawing.Color.FromArgb(206, 207, 209);
            this.txtTitle.LineSpacing = 300;
            this.txtTitle.Location = new System.Drawing.Point(150, 38);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = true;
            this.txtTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtTitle.Size = new System.Drawing.Size(300, 22);
            this.txtTitle.TabIndex = 107;
            this.txtTitle.Text = "Thank you for installing";
            this.txtTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // txtExecuteOnClose
            // 
            this.txtExecuteOnClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtExecuteOnClose.AutoSize = true;
            this.txtExecuteOnClose.BackColor = System.Drawing.Color.Transparent;
            this.txtExecuteOnClose.Checked = true;
            this.txtExecuteOnClose.CheckState = System.Windows.Forms.CheckState.Checked;
            this.txtExecuteOnClose.FlatAppearance.BorderSize = 0;
            this.txtExecuteOnClose.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.txtExecuteOnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.txtExecuteOnClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExecuteOnClose.ForeColor = System.Drawing.Color.White;
            this.txtExecuteOnClose.Location = new System.Drawing.Point(204, 350);
            this.txtExecuteOnClose.Name = "txtExecuteOnClose";
            this.txtExecuteOnClose.Size = new System.Drawing.Size(200, 20);
            this.txtExecuteOnClose.TabIndex = 10;
            this.txtExecuteOnClose.Text = "Launch the application on exit";
            this.txtExecuteOnClose.UseVisualStyleBackColor = false;
            // 
            // imgBackground
            // 
            this.imgBackground.BackColor = System.Drawing.Color.Transparent;
            this.imgBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgBackground.Image = global::DotWrapper.Properties.Resources.BG;
            this.imgBackground.Location = new System.Drawing.Point(0, 0);
            this.imgBackground.Name = "imgBackground";
            this.imgBackground.Size = new System.Drawing.Size(600, 420);
            this.imgBackground.TabIndex = 11;
            this.imgBackground.TabStop = false;
            this.imgBackground.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // imgTitleBig
            // 
            this.imgTitleBig.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgTitleBig.BackColor = System.Drawing.Color.Transparent;
            this.imgTitleBig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgTitleBig.Image = global::DotWrapper.Properties.Resources.Title;
            this.imgTitleBig.Location = new System.Drawing.Point(150, 166);
            this.imgTitleBig.Name = "imgTitleBig";
            this.imgTitleBig.Rounded = true;
            this.imgTitleBig.Size = new System.Drawing.Size(300, 30);
            this.imgTitleBig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgTitleBig.TabIndex = 211;
            this.imgTitleBig.TabStop = false;
            // 
            // FrmFinishPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::DotWrapper.Properties.Resources.BG;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.imgTitleBig);
            this.Controls.Add(this.imgTitleSmall);
            this.Controls.Add(this.simplePageIndicator);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.imgProductLogoSmall);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.imgProductLogo);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtExecuteOnClose);
            this.Controls.Add(this.imgBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmFinishPage";
            this.Text = "Product";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitleBig)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
