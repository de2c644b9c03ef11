namespace UltraMediaPlayer.Playlist
{
	partial class PlaylistView
	{
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("ViewOptions");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("ViewType");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Thumbnails", "ViewOptions");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Tiles", "ViewOptions");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Icons", "ViewOptions");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("List", "ViewOptions");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Details", "ViewOptions");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("ViewType");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Thumbnails", "ViewOptions");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Details", "ViewOptions");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Tiles", "ViewOptions");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Icons", "ViewOptions");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("List", "ViewOptions");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaylistView));
			this.ultraListView1 = new Infragistics.Win.UltraWinListView.UltraListView();
			this.smartPartInfo1 = new Microsoft.Practices.CompositeUI.SmartParts.SmartPartInfo();
			this.infoProvider = new Microsoft.Practices.CompositeUI.SmartParts.SmartPartInfoProvider();
			this.ultraDockSmartPartInfo1 = new Infragistics.Practices.CompositeUI.WinForms.UltraDockSmartPartInfo();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._PlaylistView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PlaylistView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PlaylistView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PlaylistView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.btnSearch = new Infragistics.Win.Misc.UltraButton();
			this.txtSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSearch)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraListView1
			// 
			this.ultraListView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraToolbarsManager1.SetContextMenuUltra(this.ultraListView1, "View");
			this.ultraListView1.DataBindings.Add(new System.Windows.Forms.Binding("View", PlaylistSettings.Default, "PlaylistViewMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraListView1.Location = new System.Drawing.Point(0, 30);
			this.ultraListView1.Name = "ultraListView1";
			this.ultraListView1.Size = new System.Drawing.Size(299, 235);
			this.ultraListView1.TabIndex = 0;
			this.ultraListView1.Text = "ultraListView1";
			this.ultraListView1.View = PlaylistSettings.Default.PlaylistViewMode;
			this.ultraListView1.ViewChanged += new System.EventHandler(this.ultraListView1_ViewChanged);
			this.ultraListView1.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.ultraListView1_ItemDoubleClick);
			// 
			// smartPartInfo1
			// 
			this.smartPartInfo1.Description = "";
			this.smartPartInfo1.Title = "Playlist";
			this.infoProvider.Items.Add(this.smartPartInfo1);
			// 
			// ultraDockSmartPartInfo1
			// 
			this.ultraDockSmartPartInfo1.DefaultLocation = Infragistics.Win.UltraWinDock.DockedLocation.DockedRight;
			this.ultraDockSmartPartInfo1.Description = "";
			this.ultraDockSmartPartInfo1.PreferredGroup = "Playlist";
			this.ultraDockSmartPartInfo1.PreferredSize = new System.Drawing.Size(0, 0);
			this.ultraDockSmartPartInfo1.Title = "Playlist";
			this.infoProvider.Items.Add(this.ultraDockSmartPartInfo1);
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Slide;
			optionSet1.AllowAllUp = false;
			this.ultraToolbarsManager1.OptionSets.Add(optionSet1);
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			popupMenuTool1.SharedProps.Caption = "View";
			stateButtonTool1.Checked = true;
			stateButtonTool1.InstanceProps.IsFirstInGroup = true;
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5});
			labelTool2.SharedProps.Caption = "View";
			stateButtonTool6.Checked = true;
			stateButtonTool6.OptionSetKey = "ViewOptions";
			stateButtonTool6.SharedProps.Caption = "Thumbnails";
			stateButtonTool7.OptionSetKey = "ViewOptions";
			stateButtonTool7.SharedProps.Caption = "Details";
			stateButtonTool8.OptionSetKey = "ViewOptions";
			stateButtonTool8.SharedProps.Caption = "Tiles";
			stateButtonTool9.OptionSetKey = "ViewOptions";
			stateButtonTool9.SharedProps.Caption = "Icons";
			stateButtonTool10.OptionSetKey = "ViewOptions";
			stateButtonTool10.SharedProps.Caption = "List";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            labelTool2,
            stateButtonTool6,
            stateButtonTool7,
            stateButtonTool8,
            stateButtonTool9,
            stateButtonTool10});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick_1);
			// 
			// _PlaylistView_Toolbars_Dock_Area_Left
			// 
			this._PlaylistView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PlaylistView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._PlaylistView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._PlaylistView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._PlaylistView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._PlaylistView_Toolbars_Dock_Area_Left.Name = "_PlaylistView_Toolbars_Dock_Area_Left";
			this._PlaylistView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 265);
			this._PlaylistView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _PlaylistView_Toolbars_Dock_Area_Right
			// 
			this._PlaylistView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PlaylistView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._PlaylistView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._PlaylistView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._PlaylistView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(299, 0);
			this._PlaylistView_Toolbars_Dock_Area_Right.Name = "_PlaylistView_Toolbars_Dock_Area_Right";
			this._PlaylistView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 265);
			this._PlaylistView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _PlaylistView_Toolbars_Dock_Area_Top
			// 
			this._PlaylistView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PlaylistView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._PlaylistView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._PlaylistView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._PlaylistView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._PlaylistView_Toolbars_Dock_Area_Top.Name = "_PlaylistView_Toolbars_Dock_Area_Top";
			this._PlaylistView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(299, 0);
			this._PlaylistView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _PlaylistView_Toolbars_Dock_Area_Bottom
			// 
			this._PlaylistView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PlaylistView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._PlaylistView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._PlaylistView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._PlaylistView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 265);
			this._PlaylistView_Toolbars_Dock_Area_Bottom.Name = "_PlaylistView_Toolbars_Dock_Area_Bottom";
			this._PlaylistView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(299, 0);
			this._PlaylistView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = resources.GetObject("appearance1.Image");
			this.btnSearch.Appearance = appearance1;
			this.btnSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.btnSearch.Location = new System.Drawing.Point(274, 2);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(23, 23);
			this.btnSearch.TabIndex = 7;
			this.btnSearch.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearch.Location = new System.Drawing.Point(57, 3);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(211, 21);
			this.txtSearch.TabIndex = 6;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(6, 2);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(53, 23);
			this.ultraLabel1.TabIndex = 8;
			this.ultraLabel1.Text = "Search";
			// 
			// PlaylistView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ultraListView1);
			this.Controls.Add(this._PlaylistView_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._PlaylistView_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._PlaylistView_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._PlaylistView_Toolbars_Dock_Area_Bottom);
			this.Name = "PlaylistView";
			this.Size = new System.Drawing.Size(299, 265);
			((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSearch)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Infragistics.Win.UltraWinListView.UltraListView ultraListView1;
		private Microsoft.Practices.CompositeUI.SmartParts.SmartPartInfo smartPartInfo1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PlaylistView_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PlaylistView_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PlaylistView_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PlaylistView_Toolbars_Dock_Area_Bottom;
		private Infragistics.Practices.CompositeUI.WinForms.UltraDockSmartPartInfo ultraDockSmartPartInfo1;
		private Infragistics.Win.Misc.UltraButton btnSearch;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSearch;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Microsoft.Practices.CompositeUI.SmartParts.SmartPartInfoProvider infoProvider;
	}
}
