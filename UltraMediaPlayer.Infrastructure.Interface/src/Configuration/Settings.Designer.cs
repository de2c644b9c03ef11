namespace UltraMediaPlayer.Infrastructure.Interface.Configuration
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using System.Configuration;

    [CompilerGeneratedAttribute(), GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed class AppConfig : ApplicationSettingsBase
    {
        private static AppConfig defaultInstance = ((AppConfig)(SettingsBase.Synchronized(new AppConfig())));
        public static AppConfig Default
        {
            get
            {
                return defaultInstance;
            }
        }
        [DebuggerNonUserCodeAttribute(), ApplicationScopedSettingAttribute(), DefaultSettingValueAttribute("TabbedMDIWorkspace")]
        public string ConfigViewWS
        {
            get
            {
                return ((string)(this["ConfigViewWS"]));
            }
        }
    }
}

namespace UltraMediaPlayer.Infrastructure.Interface.Configuration
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using System.Configuration;


    [CompilerGenerated(), GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class UserConfig : ApplicationSettingsBase
    {

        private static UserConfig defaultInstance = ((UserConfig)(SettingsBase.Synchronized(new UserConfig())));

        public static UserConfig Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [DebuggerNonUserCode(), UserScopedSetting(), DefaultSettingValue("")]
        public string MainFolders
        {
            get
            {
                return ((string)(this["MainFolders"]));
            }
            set
            {
                this["MainFolders"] = value;
            }
        }

        [DebuggerNonUserCode(), DefaultSettingValue("*.mpg;*.mp3;*.avi;*.mpeg;*.jpg;*.bmp;*.gif;*.png;*.ogm;*.mkv;*.mov;*.wmv;*.wma"), UserScopedSetting()]
        public string FileExtensions
        {
            get
            {
                return ((string)(this["FileExtensions"]));
            }
            set
            {
                this["FileExtensions"] = value;
            }
        }

        [UserScopedSetting(), DebuggerNonUserCode(), DefaultSettingValue("")]
        public string LastActiveFolder
        {
            get
            {
                return ((string)(this["LastActiveFolder"]));
            }
            set
            {
                this["LastActiveFolder"] = value;
            }
        }
    }
}
