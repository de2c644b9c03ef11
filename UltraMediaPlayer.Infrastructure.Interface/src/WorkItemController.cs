using Microsoft.Practices.CompositeUI;

namespace UltraMediaPlayer.Infrastructure.Interface
{
    /// <summary>
    /// Base class of the module controllers: it gets the work item it runs in.
    /// </summary>
    public class WorkItemController
    {
        private WorkItem _workItem;

        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return _workItem; }
            set { _workItem = value; }
        }
    }
}
