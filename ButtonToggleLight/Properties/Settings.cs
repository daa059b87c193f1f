/*
 * Provides one shared settings object that is created and marked synchronized when the type
 * initializes, and returns that same object from every Instance call.
 */
namespace ButtonToggleLight.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings :
        global::System.Configuration.ApplicationSettingsBase
    {
        public Settings()
        { }
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        public static Settings Instance()
        {
            return defaultInstance;
        }
    }
}
