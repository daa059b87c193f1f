using System.Windows.Forms;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class Strings
{
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings()
        {
        }
        
        internal static global::System.Resources.ResourceManager GetResourceManager()
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("US.Navy.M_Atmosphere.Properties.Resources", typeof(Strings).Assembly);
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

        internal static string Section1
        {
            get
            {
                return GetResourceManager().GetString("Section1", resourceCulture);
            }
        }

        internal static string Section2
        {
            get
            {
                return GetResourceManager().GetString("Section2", resourceCulture);
            }
        }

        internal static string Key1
        {
            get
            {
                return GetResourceManager().GetString("Key1", resourceCulture);
            }
        }

        internal static string Key2
        {
            get
            {
                return GetResourceManager().GetString("Key2", resourceCulture);
            }
        }

        internal static string Key3
        {
            get
            {
                return GetResourceManager().GetString("Key3", resourceCulture);
            }
        }

        internal static string Key4
        {
            get
            {
                return GetResourceManager().GetString("Key4", resourceCulture);
            }
        }

        internal static string Key5
        {
            get
            {
                return GetResourceManager().GetString("Key5", resourceCulture);
            }
        }

        internal static string Key6
        {
            get
            {
                return GetResourceManager().GetString("Key6", resourceCulture);
            }
        }

        internal static string Key7
        {
            get
            {
                return GetResourceManager().GetString("Key7", resourceCulture);
            }
        }

        internal static string Key27
        {
            get
            {
                return GetResourceManager().GetString("Key27", resourceCulture);
            }
        }

        internal static string Value3
        {
            get
            {
                return GetResourceManager().GetString("Value3", resourceCulture);
            }
        }

        internal static string Value4
        {
            get
            {
                return GetResourceManager().GetString("Value4", resourceCulture);
            }
        }
}
