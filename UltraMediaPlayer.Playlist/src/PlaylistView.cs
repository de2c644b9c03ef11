/*
 * A docked playlist panel that lists media files, lets the user switch and persist the list style,
 * and finds items by title. The presenter is created for this view and handed a back reference,
 * and the view defers icon loading and playback requests to it. LoadPlaylist fills the list with
 * one item per file, each carrying its FileInfo, and later calls reach a file by item position or
 * by that FileInfo. The search button keeps the last term and match between clicks, so repeated
 * clicks step forward through matches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Drawing;

using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using UltraMediaPlayer.Infrastructure.Interface;
using UltraMediaPlayer.Infrastructure.Interface.Constants;
using UltraMediaPlayer.Infrastructure.Interface.DataModel;

namespace UltraMediaPlayer.Playlist
{
	[SmartPart]
	public partial class PlaylistView : CabUserControl, IPlaylistView, ISmartPartInfoProvider, ICanClose
	{
		/// <summary>
		/// The previous search term, used to tell a new search from a repeat click on the same
		/// term.
		/// </summary>
		private string _searchText = String.Empty;
		/// <summary>
		/// The current match, which is the starting point for the next repeat search.
		/// </summary>
		private UltraListViewItem _item = null;
		PlaylistViewPresenter _presenter = null;

		#region Ctors

		[InjectionConstructor]
		public PlaylistView([CreateNew] PlaylistViewPresenter p)
		{
			InitializeComponent();

			_presenter = p;
			// The back reference must be set before the draw filter below receives the presenter.
			_presenter.View = this;

			ultraToolbarsManager1.SetContextMenuUltra(ultraListView1, "View");

			ultraListView1.MainColumn.Text = "Title";

            ultraListView1.SubItemColumns.Add("Size");
            // Sizes are stored as whole kilobytes by LoadPlaylist, so this format only adds
            // grouping and the unit.
            ultraListView1.SubItemColumns["Size"].Format = "###,###,### KB";

			ultraListView1.SubItemColumns.Add("Type");
			ultraListView1.SubItemColumns.Add("Date Modified");
			ultraListView1.SubItemColumns.Add("Path");

			ultraListView1.ViewSettingsThumbnails.ImageSize = new Size(75, 75);

			ultraListView1.View = PlaylistSettings.Default.PlaylistViewMode;
			ultraListView1.DrawFilter = new ThumbNailsDrawFilter(_presenter, ultraListView1);
		}

		#endregion

		#region IPlaylistView Members

		/// <summary>
		/// Each item's key is the file's full path and its text is the file name, which is what the
		/// search matches. Its Tag holds the FileInfo for icon lookup.
		/// </summary>
		public void LoadPlaylist(MediaCollection theMedia)
		{
			this.ultraListView1.Items.Clear();

			foreach (FileInfo file in theMedia)
			{
				UltraListViewItem item = this.ultraListView1.Items.Add(file.FullName, file.Name);
				item.Tag = file;

                // Zero-length files leave Size blank. Otherwise integer division truncates, so
                // 2,560,500 bytes gives 2500 KB.
                if (file.Length > 0)
                {
                    item.SubItems["Size"].Value = file.Length / 1024;
                }

				item.SubItems["Type"].Value = file.Extension;
				item.SubItems["Date Modified"].Value = file.LastWriteTime;

				item.SubItems["Path"].Value = file.DirectoryName;
			}

			// Update and initialize the list view icons
			InitializeListImages();
		}

		public void ActivateListItem(int Index)
		{
			UltraListViewItem item = this.ultraListView1.Items[Index];
			item.BringIntoView();
			item.Activate();

			this.ultraListView1.SelectedItems.Clear();
			this.ultraListView1.SelectedItems.Add(item);
		}

		#endregion

		#region ISmartPartInfoProvider Members

		public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
		{
			return infoProvider.GetSmartPartInfo(smartPartInfoType);
		}

		#endregion

		#region ICanClose Members

		public bool CanClose
		{
			get { return true;  }
		}

		#endregion

		/// <summary>
		/// Every branch mirrors the new style into the settings. Save runs for any tool key,
		/// including ones matched by no case.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick_1(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "Details":
					this.ultraListView1.View = UltraListViewStyle.Details;
					PlaylistSettings.Default.PlaylistViewMode = this.ultraListView1.View;
					break;

				case "Thumbnails":
					this.ultraListView1.View = UltraListViewStyle.Thumbnails;
					PlaylistSettings.Default.PlaylistViewMode = this.ultraListView1.View;
					break;

				case "List":
					this.ultraListView1.View = UltraListViewStyle.List;
					PlaylistSettings.Default.PlaylistViewMode = this.ultraListView1.View;
					break;

				case "Icons":
					this.ultraListView1.View = UltraListViewStyle.Icons;
					PlaylistSettings.Default.PlaylistViewMode = this.ultraListView1.View;
					break;

				case "Tiles":
					this.ultraListView1.View = UltraListViewStyle.Tiles;
					PlaylistSettings.Default.PlaylistViewMode = this.ultraListView1.View;
					break;
			}

			// Save setting
			PlaylistSettings.Default.Save();
		}

		/// <summary>
		/// The item position is passed on, and it matches the order of the MediaCollection that
		/// LoadPlaylist walked.
		/// </summary>
		private void ultraListView1_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
		{
			_presenter.RequestMedia(e.Item.Index);
		}

		private void ultraListView1_ViewChanged(object sender, EventArgs e)
		{
			InitializeListImages();
		}

		/// <summary>
		/// Images are only assigned in Thumbnails style. Switching to another style keeps the
		/// images already set.
		/// </summary>
		private void InitializeListImages()
		{
			foreach (UltraListViewItem item in this.ultraListView1.Items)
			{
				if (this.ultraListView1.View == UltraListViewStyle.Thumbnails)
				{
					item.Appearance.Image = _presenter.GetIcon(item.Tag as FileInfo);
				}
			}
		}

		#region Searching

		/// <summary>
		/// An empty box is ignored. A new term searches from the top, and the same term searches
		/// after the current match without wrapping.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			if (this.txtSearch.Text == String.Empty)
			{
				return;
			}
			
			if (_searchText != this.txtSearch.Text)
			{
				_searchText = this.txtSearch.Text;

				// If nothing matches, no item stays selected.
				_item = null;
				this.ultraListView1.SelectedItems.Clear();

				foreach (UltraListViewItem item in this.ultraListView1.Items)
				{
					// Both sides are upper-cased, so the match ignores case.
					if (item.Text.ToUpper().Contains(_searchText.ToUpper()))
					{
						_item = item;
						break;
					}
				}
			}
			else if (_searchText != String.Empty && _item != null)
			{
				int index = _item.Index;

				if (index < this.ultraListView1.Items.Count)
				{
					// With matches at 2 and 5 and the current match at 2, the next match is 5.
					// Another click finds nothing after 5, so 5 stays selected.
					for (int i = index + 1; i < this.ultraListView1.Items.Count; i++)
					{
						if (this.ultraListView1.Items[i].Text.ToUpper().Contains(_searchText.ToUpper()))
						{
							_item = this.ultraListView1.Items[i];
							break;
						}
					}
				}
			}

			if (_item != null)
			{
				_item.BringIntoView();
				_item.Activate();

				this.ultraListView1.SelectedItems.Clear();
				this.ultraListView1.SelectedItems.Add(_item);

				// Focus moves to the list so the selection is visible and keyboard navigation
				// starts there.
				this.ultraListView1.Focus();
			}
		}
		#endregion

		#region Dispose

		/// <summary>
		/// The presenter was created for this view, so it is disposed together with the view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_presenter != null)
					_presenter.Dispose();

				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
