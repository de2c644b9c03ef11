using Microsoft.Practices.CompositeUI;

namespace UltraMediaPlayer.Infrastructure.Interface
{
    /// <summary>
    /// A work item whose controller is built in it as soon as the work item is built.
    /// </summary>
    public class ControlledWorkItem<TController> : WorkItem
    {
        private TController _controller;

        public TController Controller
        {
            get { return _controller; }
        }

        protected override void OnBuiltUp()
        {
            base.OnBuiltUp();
            _controller = Items.AddNew<TController>();
        }
    }
}
