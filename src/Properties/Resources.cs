/*
 * Loads the pages' bitmaps from the assembly's embedded resources. One ResourceManager is created
 * on first use and kept, and each property asks it for the object by name and casts it to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace DotWrapper.Properties
{
    /// <summary>
    /// The pages' images, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    // The base name must match the namespace-qualified name of the embedded
                    // resources; if it does not, GetObject throws
                    // MissingManifestResourceException.
                    resourceManager = new ResourceManager("DotWrapper.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        /// <summary>
        /// A name missing from the resources gives null, and the cast passes null through.
        /// </summary>
        internal static Bitmap BG => (Bitmap)ResourceManager.GetObject("BG");
        internal static Bitmap Error_Alert => (Bitmap)ResourceManager.GetObject("Error_Alert");
        internal static Bitmap Error_Gears => (Bitmap)ResourceManager.GetObject("Error_Gears");
        internal static Bitmap Loading => (Bitmap)ResourceManager.GetObject("Loading");
        internal static Bitmap Logo => (Bitmap)ResourceManager.GetObject("Logo");
        internal static Bitmap Title => (Bitmap)ResourceManager.GetObject("Title");
    }
}
