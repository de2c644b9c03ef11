using System;
using Microsoft.Practices.CompositeUI;

namespace UltraMediaPlayer.Infrastructure.Interface
{
    /// <summary>
    /// Base class of presenters: the view sets itself as View.
    /// </summary>
    public abstract class Presenter<TView> : IDisposable
    {
        private TView _view;
        private WorkItem _workItem;

        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return _workItem; }
            set { _workItem = value; }
        }

        public TView View
        {
            get { return _view; }
            set { _view = value; }
        }

        /// <summary>
        /// Takes the presenter out of its work item, so it receives no more events.
        /// </summary>
        public void Dispose()
        {
            if (_workItem != null)
                _workItem.Items.Remove(this);
        }
    }
}
