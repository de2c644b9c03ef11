/*
 * When loaded, this module creates a child work item controlled by ModuleController under the root
 * WorkItem injected at construction, and then starts that controller.
 */
using UltraMediaPlayer.Core.Presenters;
using UltraMediaPlayer.Infrastructure;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using UltraMediaPlayer.Infrastructure.Interface;
using UltraMediaPlayer.Core.Views;

namespace UltraMediaPlayer.Core
{
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;
        [InjectionConstructor]
        public Module( [ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();
            // Adding the controlled work item under the root WorkItem first lets its controller
            // reach the root's services before Run is called.
            ControlledWorkItem<ModuleController> moduleController = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
            moduleController.Controller.Run();
        }
    }
}
