/*
 * Builds installer pages by name through one shared binder instance. It remembers the optional
 * page so product layouts can be handed to it later, and it queues a switch to the download error
 * page on the parent form's thread.
 */
using System;
using System.Windows.Forms;
using DotWrapper;

namespace DotSetup
{
    class FormPageBinder : IFormPageBinder
    {
        private FrmOptionalPage optionalPage;
        private Form page;
        /// <summary>
        /// Created on the first GetFormPageBinder call and reused for every later call.
        /// </summary>
        private static FormPageBinder _formPageBinder;

        public static FormPageBinder GetFormPageBinder()
        {
            if (_formPageBinder == null)
            {
                _formPageBinder = new FormPageBinder();
            }
            return _formPageBinder;
        }

        /// <summary>
        /// Every recognised name builds a new form. An unknown name leaves page as it was, so the
        /// last built page is returned, or null if none has been built. frmParent is not read.
        /// </summary>
        public Form GetFormPage(string pageName, FrmParent frmParent)
        {
            switch (pageName)
            {
                case "loadingPage":
                    page = new FrmLoadingPage();
                    break;
                case "splashPage":
                    page = new FrmSplash();
                    break;
                case "welcomePage":
                    page = new FrmWelcomePage();
                    break;
                case "optionalPage":
                    page = new FrmOptionalPage();
                    optionalPage = (FrmOptionalPage)page;
                    break;
                case "progressPage":
                    page = new FrmProgressPage();
                    break;
                case "finishPage":
                    page = new FrmFinishPage();
                    break;
                case "downloadErrorPage":
                    page = new FrmDownloadErrorPage();
                    break;
                case "configurationErrorPage":
                    page = new FrmConfigurationErrorPage();
                    break;
            }

            return page;
        }

        /// <summary>
        /// Does nothing until GetFormPage has built an optional page, then uses the latest one
        /// built.
        /// </summary>
        public void SetProductLayouts(ProductLayoutManager productLayoutManager)
        {
            if (optionalPage != null)
            {
                optionalPage.SetProductLayouts(productLayoutManager);
            }
        }

        /// <summary>
        /// BeginInvoke only queues the load, so true comes back before the error page appears.
        /// </summary>
        public static bool GoToErrorPage(object sender, EventArgs e)
        {
            Program.FrmParent.BeginInvoke(new MethodInvoker(() =>
            {
                FormPageManager.GetManager().LoadFormName("downloadErrorPage");
            }));
            return true; 
        }


    }
}
