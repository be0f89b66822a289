using System;
using System.Threading;
using System.Windows.Forms;
using DotWrapper;

namespace DotSetup
{
    /// <summary>
    /// Hosts the installer's pages in FrmParent.pnlContent, one at a time, and moves through them in
    /// the order of pageNames. GetManager shares one instance.
    /// </summary>
    public class FormPageManager
    {
        private static readonly string[] pageNames = { "splashPage", "welcomePage", "optionalPage", "progressPage", "finishPage" };
        private static FormPageManager _formPageManager;
        private string pageName;
        private Form page;

        /// <summary>
        /// The optional products' layouts, made when the optional page is loaded.
        /// </summary>
        public ProductLayoutManager ProductLayoutManager;

        public static FormPageManager GetManager()
        {
            if (_formPageManager == null)
            {
                _formPageManager = new FormPageManager();
            }
            return _formPageManager;
        }

        /// <summary>
        /// Shows the loading page while the config is read off the UI thread, then the first page,
        /// or the configuration error page when the config cannot be read.
        /// </summary>
        public void Start(string configPath)
        {
            LoadFormName("loadingPage");
            new Thread(() =>
            {
                bool loaded = ConfigParser.GetConfig().LoadConfig(configPath);
                Program.FrmParent.BeginInvoke(new MethodInvoker(() => LoadFormName(loaded ? pageNames[0] : "configurationErrorPage")));
            }) { IsBackground = true }.Start();
        }

        public void LoadFormName(string formName)
        {
            Form previous = page;
            FormPageBinder formPageBinder = FormPageBinder.GetFormPageBinder();
            page = formPageBinder.GetFormPage(formName, Program.FrmParent);
            pageName = formName;
            if (formName == "optionalPage")
            {
                ProductLayoutManager = new ProductLayoutManager(ConfigParser.GetConfig().GetProducts("//Products/OptionalProduct"));
                formPageBinder.SetProductLayouts(ProductLayoutManager);
            }

            page.TopLevel = false;
            page.Dock = DockStyle.Fill;
            Program.FrmParent.pnlContent.Controls.Add(page);
            page.Show();

            if (previous != null)
            {
                // Taken out of pnlContent first, so that closing it leaves the installer running.
                Program.FrmParent.pnlContent.Controls.Remove(previous);
                previous.Close();
            }
        }

        public void LoadNextPage()
        {
            LoadFormName(pageNames[Array.IndexOf(pageNames, pageName) + 1]);
        }
    }
}
