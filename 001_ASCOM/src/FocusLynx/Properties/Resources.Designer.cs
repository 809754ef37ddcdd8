namespace ASCOM.FocusLynx.Properties
{
    /// <summary>
    /// The driver's images: the connection lights of the setup dialog.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("ASCOM.FocusLynx.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap RedLight
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RedLight", Culture))); }
        }

        internal static global::System.Drawing.Bitmap GreyLight
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GreyLight", Culture))); }
        }
    }
}
