/*
 * Looks up three bitmaps by name in the assembly's embedded resources, each fetched through one
 * shared ResourceManager whenever its property is read.
 */
namespace bradeRel.Properties {
    /// <summary>
    /// Reads the images of Properties/Resources.resx, which InitializeComponent loads into the nets
    /// and the title.
    /// </summary>
    internal static class Resources {
        /// <summary>
        /// Reads the bradeRel.Properties.Resources set from this assembly; GetObject returns null
        /// for an unknown name, so a property would then yield null.
        /// </summary>
        private static readonly System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("bradeRel.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Bitmap Net_Done {
            get { return (System.Drawing.Bitmap)resourceManager.GetObject("Net_Done"); }
        }

        internal static System.Drawing.Bitmap Net_Done_2 {
            get { return (System.Drawing.Bitmap)resourceManager.GetObject("Net_Done_2"); }
        }

        internal static System.Drawing.Bitmap Untitled_1 {
            get { return (System.Drawing.Bitmap)resourceManager.GetObject("Untitled_1"); }
        }
    }
}
