namespace synoRix.Properties
{
    /// <summary>
    /// The communications window's images (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("synoRix.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap BT_Dongle { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BT_Dongle"); } }

        internal static global::System.Drawing.Bitmap RF_Dongle { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("RF_Dongle"); } }

        internal static global::System.Drawing.Bitmap QM_RASP { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("QM_RASP"); } }

        internal static global::System.Drawing.Bitmap QM_GREY { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("QM_GREY"); } }

        internal static global::System.Drawing.Bitmap QM_ORANGE { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("QM_ORANGE"); } }
    }
}
