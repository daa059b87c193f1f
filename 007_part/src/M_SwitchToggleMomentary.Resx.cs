using System.Windows.Forms;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class Resources2
{
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources2()
        {
        }
        
        internal static global::System.Resources.ResourceManager GetResourceManager()
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("US.Navy.M_Atmosphere.Properties.Resources", typeof(Resources2).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
        
        internal static global::System.Globalization.CultureInfo GetCulture()
        {
            return resourceCulture;
        }

        internal static void SetCulture(global::System.Globalization.CultureInfo value)
        {
            resourceCulture = value;
        }
}
