namespace dbAnalyst.Properties
{
    using System.Drawing;
    using System.Resources;

    // Strongly typed access to the images in Resources.resx
    internal class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("dbAnalyst.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }

        internal static Bitmap Run
        {
            get { return (Bitmap)ResourceManager.GetObject("Run"); }
        }

        internal static Bitmap CompareData
        {
            get { return (Bitmap)ResourceManager.GetObject("CompareData"); }
        }
    }
}
