namespace UltraMediaPlayer.Infrastructure.Shell
{
    using System;
    using Infragistics.Practices.CompositeUI.WinForms;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.UIElements;
    using Microsoft.Practices.CompositeUI.WinForms;

    /// <summary>
    /// Starts the program: builds the shell, registers its menus, toolbar and status bar as UI
    /// extension sites and loads the modules of ProfileCatalog.xml.
    /// </summary>
    public class ShellApplication : FormShellApplication<WorkItem, ShellForm>
    {
        [STAThread]
        public static void Main()
        {
            new ShellApplication().Run();
        }

        protected override void AfterShellCreated()
        {
            base.AfterShellCreated();

            RootWorkItem.Services.Get<IUIElementAdapterFactoryCatalog>().RegisterFactory(new UltraUIElementAdapterFactory());

            RootWorkItem.UIExtensionSites.RegisterSite("MainMenu", Shell.MainMenu);
            RootWorkItem.UIExtensionSites.RegisterSite("MainToolbar", Shell.MainToolbarStrip);
            RootWorkItem.UIExtensionSites.RegisterSite("MainStatus", Shell.MainStatusStrip);
            RootWorkItem.UIExtensionSites.RegisterSite("ViewPopup", Shell.ViewPopupTool);
            RootWorkItem.UIExtensionSites.RegisterSite("OptionsPopup", Shell.OptionsPopupTool);
        }
    }
}
