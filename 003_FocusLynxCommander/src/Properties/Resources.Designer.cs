namespace FocusLynx_Commander.Properties
{
    /// <summary>
    /// The Commander's images: the program icon, the logo in its normal and red (night mode) forms
    /// and the connection lights.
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
                    resourceMan = new global::System.Resources.ResourceManager("FocusLynx_Commander.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Icon FocusLynx
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("FocusLynx", Culture))); }
        }

        internal static global::System.Drawing.Bitmap Jalrobex_Logo_medium_png
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Jalrobex_Logo_medium_png", Culture))); }
        }

        internal static global::System.Drawing.Bitmap Jalrobex_Logo_medium_png___Red
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Jalrobex_Logo_medium_png___Red", Culture))); }
        }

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
