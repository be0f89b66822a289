using System.Collections.Generic;
using System.Drawing;
using DotWrapper.Components;

namespace DotSetup
{
    /// <summary>
    /// One layout per optional product, a check box with its name, checked at first; the optional
    /// page shows them, and the checked ones are installed.
    /// </summary>
    public class ProductLayoutManager
    {
        public readonly List<CheckBoxEx> ProductLayouts = new List<CheckBoxEx>();

        public ProductLayoutManager(List<ProductSettings> optionalProducts)
        {
            foreach (ProductSettings product in optionalProducts)
            {
                ProductLayouts.Add(new CheckBoxEx
                {
                    AutoSize = true,
                    Checked = true,
                    Font = new Font("Arial", 9.75F),
                    ForeColor = Color.White,
                    Tag = product,
                    Text = product.Name
                });
            }
        }

        public List<ProductSettings> GetChosenProducts()
        {
            return ProductLayouts.FindAll(layout => layout.Checked).ConvertAll(layout => (ProductSettings)layout.Tag);
        }
    }
}
