/*
 * Draw filter that replaces the list's item images with file thumbnails whenever the list is in
 * Thumbnails view. In the BeforeDrawImage phase the standard image is suppressed. In
 * AfterDrawImage the item's thumbnail is fetched through the presenter, cached by full path, and
 * drawn inset within the image area. Each item's Tag must hold a FileInfo.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using System.Collections;
using System.Drawing;

namespace UltraMediaPlayer.Playlist
{
    /// <summary>
    /// Thumbnails DrawFilter
    /// </summary>
    public class ThumbNailsDrawFilter : IUIElementDrawFilter
    {
        private PlaylistViewPresenter _presenter = null;
        private UltraListView _list = null;
        /// <summary>
        /// Maps a full path to its image; entries are added lazily, so each file's thumbnail is
        /// requested from the presenter once per filter.
        /// </summary>
        private Hashtable _thumbs = new Hashtable();

        public ThumbNailsDrawFilter(PlaylistViewPresenter presenter, UltraListView list)
        {
            _presenter = presenter;
            _list = list;
        }

        #region IUIElementDrawFilter Members

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            bool handled = false;

            if (_list.View == UltraListViewStyle.Thumbnails && drawPhase == DrawPhase.BeforeDrawImage && drawParams.Element is UltraListViewImageUIElement)
            {
                // Reporting this phase as handled stops the standard item image from being drawn.
                handled = true; 
            }
            else if (_list.View == UltraListViewStyle.Thumbnails && drawPhase == DrawPhase.AfterDrawImage && drawParams.Element is UltraListViewIconicImageAreaUIElement)
            {
                UltraListViewItem theItem = drawParams.Element.GetContext(typeof(UltraListViewItem)) as UltraListViewItem;
                Image theImage = null;

                if (theItem != null && _presenter != null)
                {
                    // The Tag is cast directly, so an item whose Tag is not a FileInfo throws
                    // here.
                    if (!_thumbs.Contains(((System.IO.FileInfo)theItem.Tag).FullName))
                        _thumbs.Add(((System.IO.FileInfo)theItem.Tag).FullName, _presenter.GetThumbnail(theItem.Tag as System.IO.FileInfo));

                    theImage = _thumbs[((System.IO.FileInfo)theItem.Tag).FullName] as Image;

                    if (theImage != null)
                    {
                        // Leaves a 3-pixel margin on each side; for example, a 100×80 area at
                        // (10,20) gives a 94×74 rectangle at (13,23).
                        Rectangle r = new Rectangle(new Point(drawParams.Element.RectInsideBorders.X + 3, drawParams.Element.RectInsideBorders.Y + 3), new Size(drawParams.Element.RectInsideBorders.Width - 6, drawParams.Element.RectInsideBorders.Height - 6));
                        drawParams.Graphics.DrawImage(theImage, r);
                    }

                    handled = true;
                }

            }

            return handled;
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // Only the two image phases are requested, so DrawElement is not called for any other
            // phase.
            return DrawPhase.BeforeDrawImage | DrawPhase.AfterDrawImage;
        }

        #endregion
    }
}
