using System.Windows.Forms;

namespace DotSetup
{
    /// <summary>
    /// Builds the installer's pages by name and hands the optional products' layouts to the
    /// optional page.
    /// </summary>
    public interface IFormPageBinder
    {
        Form GetFormPage(string pageName, FrmParent frmParent);

        void SetProductLayouts(ProductLayoutManager productLayoutManager);
    }
}
