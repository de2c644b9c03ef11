/*
 * Shows an editor for one settings object in the workspace named by
 * AppConfig.Default.ConfigViewWS. SetConfigProps must come before Run, which builds the view as a
 * smart part and passes the settings and title on. Activating the work item later brings that same
 * view forward.
 */
using System.Configuration;
using Microsoft.Practices.CompositeUI;

namespace UltraMediaPlayer.Infrastructure.Interface.Configuration
{
    /// <summary>
    /// Shows a settings editor in the workspace that AppConfig names.
    /// </summary>
    public class ConfigurationWorkItem : WorkItem
    {
        private ApplicationSettingsBase _settings;
        private string _title;
        private ConfigurationView _view;

        public void SetConfigProps(ApplicationSettingsBase settings, string title)
        {
            _settings = settings;
            _title = title;
        }

        public void Run()
        {
            _view = SmartParts.AddNew<ConfigurationView>();
            _view.SetSettings(_settings, _title);
            Workspaces[AppConfig.Default.ConfigViewWS].Show(_view);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            Workspaces[AppConfig.Default.ConfigViewWS].Activate(_view);
        }
    }
}
