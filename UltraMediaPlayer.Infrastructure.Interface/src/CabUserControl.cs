using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;

namespace UltraMediaPlayer.Infrastructure.Interface
{
    /// <summary>
    /// A user control that knows the work item it was built in.
    /// </summary>
    public class CabUserControl : UserControl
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
