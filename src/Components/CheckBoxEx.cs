using System.Windows.Forms;

namespace DotWrapper.Components
{
    /// <summary>
    /// The installer's check box; the pages and ProductLayoutManager set its look.
    /// </summary>
    public class CheckBoxEx : CheckBox
    {
    }
}
