namespace MobileAdminComponentTest.Properties
{
    /// <summary>
    /// Strongly-typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("MobileAdminComponentTest.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap download_ => (global::System.Drawing.Bitmap)ResourceManager.GetObject("download_");

        internal static global::System.Drawing.Bitmap refresh => (global::System.Drawing.Bitmap)ResourceManager.GetObject("refresh");

        internal static global::System.Drawing.Bitmap Logo => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Logo");
    }
}
