namespace idSUpdater.Properties
{
    /// <summary>
    /// Strongly typed access to the pictures in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new System.Resources.ResourceManager("idSUpdater.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap Green => (Bitmap)ResourceManager.GetObject("Green");
        internal static Bitmap Red => (Bitmap)ResourceManager.GetObject("Red");
        internal static Bitmap Yellow => (Bitmap)ResourceManager.GetObject("Yellow");
        internal static Bitmap Grey => (Bitmap)ResourceManager.GetObject("Grey");
        internal static Bitmap midetor_ids_vector => (Bitmap)ResourceManager.GetObject("midetor_ids_vector");
    }
}
