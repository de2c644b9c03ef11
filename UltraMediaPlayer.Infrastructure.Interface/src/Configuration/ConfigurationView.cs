/*
 * Shows one settings object in a property grid and saves it after each edit. Until SetSettings
 * selects that object the grid shows nothing, so the change handler only runs once _settings is
 * set. The title passed in is what the view reports as its smart part info, and CanClose always
 * allows closing.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace UltraMediaPlayer.Infrastructure.Interface.Configuration
{
    /// <summary>
    /// Edits one settings object and saves it on each change.
    /// </summary>
    [SmartPart]
    public class ConfigurationView : CabUserControl, ICanClose, ISmartPartInfoProvider
    {
        private PropertyGrid _grid = new PropertyGrid();
        private SmartPartInfo _info = new SmartPartInfo();
        private SmartPartInfoProvider _infoProvider = new SmartPartInfoProvider();
        private ApplicationSettingsBase _settings;

        public ConfigurationView()
        {
            _infoProvider.Items.Add(_info);
            _grid.Dock = DockStyle.Fill;
            _grid.PropertyValueChanged += delegate { _settings.Save(); };
            this.Controls.Add(_grid);
        }

        public void SetSettings(ApplicationSettingsBase settings, string title)
        {
            _settings = settings;
            // _info is already in the provider's list, so this changes the title GetSmartPartInfo
            // returns.
            _info.Title = title;
            _grid.SelectedObject = settings;
        }

        public bool CanClose
        {
            get { return true; }
        }

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return _infoProvider.GetSmartPartInfo(smartPartInfoType);
        }
    }
}
