/*
 * Module entry point: the root WorkItem is injected through the constructor, and Load creates a
 * child ControlledWorkItem and runs its ModuleController, so the playlist UI and commands are
 * registered on that child rather than on the root.
 */
using System.Windows.Forms; 
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using UltraMediaPlayer.Infrastructure.Interface;
using UltraMediaPlayer.Infrastructure.Interface.Constants;

namespace UltraMediaPlayer.Playlist
{
    /// <summary>
    /// Playlist Module implementaion using CAB framework
    /// </summary>
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;

        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();

            // AddNew both builds the child and adds it to the root's WorkItems, so its controller
            // is ready before Run is called.
            ControlledWorkItem<ModuleController> mc = this._rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();

            //Start the workitem execution
            mc.Controller.Run();
        }
    }
}
