/*
 * Builds the main window of a Composite UI application from Infragistics controls: a docking
 * workspace, a tabbed MDI workspace, a toolbars-manager workspace holding a main menu bar and a
 * commands toolbar, and a one-panel status bar. InitializeComponent creates and wires all of
 * these, and the constructor then overwrites the workspace names. Internal properties hand other
 * code the status bar, the two toolbars and the View and Options popup menus, each looked up by a
 * key set in InitializeComponent. A click on the Exit tool closes the form. Closing events from
 * all workspaces end in one handler that may dispose the closing part's work item. A
 * CurrentMediaChanged broker event, delivered on the UI thread, puts the media file name in the
 * status bar.
 */
namespace UltraMediaPlayer.Infrastructure.Shell
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinStatusBar;
    using Infragistics.Win.UltraWinTabbedMdi;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UIElementViewer;
    using Infragistics.Practices.CompositeUI.WinForms;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.Services;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.CompositeUI.WinForms;
    using Infrastructure.Interface;

    /// <summary>
    /// Shell form hosting the workspaces, menus, toolbars and status bar of the application.
    /// </summary>
    public class ShellForm : System.Windows.Forms.Form
    {
        #region " Windows Form Designer generated code "

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer sets the workspace names inside InitializeComponent, but the values
        /// assigned here run afterwards and are the ones in effect.
        /// </summary>
        public ShellForm()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            this.TabbedMDIWorkspace.WorkspaceName = "TabbedMDIWorkspace";
            // These two names equal the values the designer already assigned, so only the toolbar
            // workspace name below actually changes.
            this.DockWorkspace.WorkspaceName = "DockWorkspace";
            // This overrides the designer's "ToolbarWorkspace" spelling, so anything looking up
            // the toolbar workspace by name must use "ToolBarWorkspace".
            this.ToolBarWorkspace.WorkspaceName = "ToolBarWorkspace";
        }

        #region Private Support Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The workspaces were created with the components container, so disposing it releases
            // them; this only happens when disposing is true.
            if (disposing)
            {
                // InitializeComponent creates components as its first step, so it is null only if
                // construction stopped before that point.
                if (components != null)
                {
                    components.Dispose();
                }
                // The viewer dialog was created without the components container, so it has to be
                // disposed separately here; this line assumes InitializeComponent assigned it.
                uiElementViewerDialog1.Dispose();
            }
            // The base form's own cleanup runs for both disposing and finalizing calls.
            base.Dispose(disposing);
        }
        #endregion
        #endregion

        #region Private Fields

        /// <summary>
        /// Hosted by this form and wired to DockWorkspace_SmartPartClosing; its layout settings are
        /// stored under the key "ShellForm.DockWorkspace".
        /// </summary>
        private Infragistics.Practices.CompositeUI.WinForms.UltraDockWorkspace DockWorkspace;
        /// <summary>
        /// The unpinned tab areas and the auto-hide control take DockWorkspace as their owner.
        /// </summary>
        private AutoHideControl _ShellFormAutoHideControl;
        private UnpinnedTabArea _ShellFormUnpinnedTabAreaTop;
        private UnpinnedTabArea _ShellFormUnpinnedTabAreaBottom;
        private UnpinnedTabArea _ShellFormUnpinnedTabAreaLeft;
        private UnpinnedTabArea _ShellFormUnpinnedTabAreaRight;
        /// <summary>
        /// Its MdiParent is this form, which is why IsMdiContainer is set to true; users cannot
        /// close its tabs, and the close action is set to Hide.
        /// </summary>
        private Infragistics.Practices.CompositeUI.WinForms.UltraMdiTabWorkspace TabbedMDIWorkspace;

        /// <summary>
        /// It holds a single panel keyed "Main", which onCurrentMediaChanged writes to, so that key
        /// must stay as it is.
        /// </summary>
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBarMain;
        /// <summary>
        /// Holds the "Main" toolbar (the main menu bar, docked row 0) and the "Commands" toolbar
        /// (row 1); all four toolbar dock areas point to it as their manager.
        /// </summary>
        private Infragistics.Practices.CompositeUI.WinForms.UltraToolbarsManagerWorkspace ToolBarWorkspace;
        /// <summary>
        /// Required by the Infragistics WinForms Designer support.
        /// </summary>
        private UltraToolbarsDockArea _ShellForm_Toolbars_Dock_Area_Left;
        /// <summary>
        /// Required by the Infragistics WinForms Designer support.
        /// </summary>
        private UltraToolbarsDockArea _ShellForm_Toolbars_Dock_Area_Right;
        /// <summary>
        /// Required by the Infragistics WinForms Designer support.
        /// </summary>
        private UltraToolbarsDockArea _ShellForm_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Required by the Infragistics WinForms Designer support.
        /// </summary>
        private UltraToolbarsDockArea _ShellForm_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Shown only from ShellForm_Load, and only when a debugger is attached.
        /// </summary>
        private UIElementViewerDialog uiElementViewerDialog1;
        #endregion

        #region Private Support Methods

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel MainStatusPanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinToolbars.UltraToolbar Toolbar_Main = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenu_File = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenu_View = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenu_Options = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Options");
            Infragistics.Win.UltraWinToolbars.UltraToolbar Toolbar_Commands = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Commands");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenu_File1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool_Exit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool_Exit1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenu_View1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenu_Options1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Options");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShellForm));
            this.DockWorkspace = new Infragistics.Practices.CompositeUI.WinForms.UltraDockWorkspace(components);
            this._ShellFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.TabbedMDIWorkspace = new Infragistics.Practices.CompositeUI.WinForms.UltraMdiTabWorkspace(components);
            this.StatusBarMain = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.ToolBarWorkspace = new Infragistics.Practices.CompositeUI.WinForms.UltraToolbarsManagerWorkspace(this.components);
            this._ShellForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ShellForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ShellForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ShellForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            uiElementViewerDialog1 = new Infragistics.Win.UIElementViewer.UIElementViewerDialog();
            ((System.ComponentModel.ISupportInitialize)(this.DockWorkspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabbedMDIWorkspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarWorkspace)).BeginInit();
            this.SuspendLayout();
            // 
            // DockWorkspace
            // 
            this.DockWorkspace.AnimationSpeed = Infragistics.Win.UltraWinDock.AnimationSpeed.StandardSpeedPlus5;
            this.DockWorkspace.DragWindowColor = System.Drawing.Color.LimeGreen;
            this.DockWorkspace.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindowWithIndicators;
            this.DockWorkspace.HostControl = this;
            this.DockWorkspace.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.Classic;
            this.DockWorkspace.SettingsKey = "ShellForm.DockWorkspace";
            this.DockWorkspace.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.DockWorkspace.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.DockWorkspace.WorkspaceName = "DockWorkspace";
            this.DockWorkspace.SmartPartClosing += new System.EventHandler<Microsoft.Practices.CompositeUI.SmartParts.WorkspaceCancelEventArgs>(this.DockWorkspace_SmartPartClosing);
            // 
            // _ShellFormUnpinnedTabAreaLeft
            // 
            this._ShellFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._ShellFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 44);
            this._ShellFormUnpinnedTabAreaLeft.Name = "_ShellFormUnpinnedTabAreaLeft";
            this._ShellFormUnpinnedTabAreaLeft.Owner = this.DockWorkspace;
            this._ShellFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 449);
            this._ShellFormUnpinnedTabAreaLeft.TabIndex = 2;
            // 
            // _ShellFormUnpinnedTabAreaRight
            // 
            this._ShellFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._ShellFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(698, 44);
            this._ShellFormUnpinnedTabAreaRight.Name = "_ShellFormUnpinnedTabAreaRight";
            this._ShellFormUnpinnedTabAreaRight.Owner = this.DockWorkspace;
            this._ShellFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 449);
            this._ShellFormUnpinnedTabAreaRight.TabIndex = 3;
            // 
            // _ShellFormUnpinnedTabAreaTop
            // 
            this._ShellFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._ShellFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 44);
            this._ShellFormUnpinnedTabAreaTop.Name = "_ShellFormUnpinnedTabAreaTop";
            this._ShellFormUnpinnedTabAreaTop.Owner = this.DockWorkspace;
            this._ShellFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(698, 0);
            this._ShellFormUnpinnedTabAreaTop.TabIndex = 4;
            // 
            // _ShellFormUnpinnedTabAreaBottom
            // 
            this._ShellFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ShellFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 493);
            this._ShellFormUnpinnedTabAreaBottom.Name = "_ShellFormUnpinnedTabAreaBottom";
            this._ShellFormUnpinnedTabAreaBottom.Owner = this.DockWorkspace;
            this._ShellFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(698, 0);
            this._ShellFormUnpinnedTabAreaBottom.TabIndex = 5;
            // 
            // _ShellFormAutoHideControl
            // 
            this._ShellFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._ShellFormAutoHideControl.Name = "_ShellFormAutoHideControl";
            this._ShellFormAutoHideControl.Owner = this.DockWorkspace;
            this._ShellFormAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._ShellFormAutoHideControl.TabIndex = 6;
            // 
            // TabbedMDIWorkspace
            // 
            this.TabbedMDIWorkspace.AllowNestedTabGroups = Infragistics.Win.DefaultableBoolean.True;
            this.TabbedMDIWorkspace.MdiParent = this;
            this.TabbedMDIWorkspace.TabSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            this.TabbedMDIWorkspace.TabSettings.TabCloseAction = Infragistics.Win.UltraWinTabbedMdi.MdiTabCloseAction.Hide;
            this.TabbedMDIWorkspace.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.TabbedMDIWorkspace.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TabbedMDIWorkspace.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.Standard;
            this.TabbedMDIWorkspace.WorkspaceName = "TabbedMDIWorkspace";
            this.TabbedMDIWorkspace.SmartPartClosing += new System.EventHandler<Microsoft.Practices.CompositeUI.SmartParts.WorkspaceCancelEventArgs>(this.TabbedMDIWorkspace_SmartPartClosing);
            // 
            // StatusBarMain
            // 
            this.StatusBarMain.Location = new System.Drawing.Point(0, 493);
            this.StatusBarMain.Name = "StatusBarMain";
            MainStatusPanel.Key = "Main";
            MainStatusPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            MainStatusPanel.Width = 200;
            this.StatusBarMain.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            MainStatusPanel});
            this.StatusBarMain.Size = new System.Drawing.Size(698, 23);
            this.StatusBarMain.TabIndex = 7;
            this.StatusBarMain.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.StatusBarMain.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.StatusBarMain.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Standard;
            // 
            // ToolBarWorkspace
            // 
            this.ToolBarWorkspace.DesignerFlags = 1;
            this.ToolBarWorkspace.DockWithinContainer = this;
            this.ToolBarWorkspace.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ToolBarWorkspace.ShowFullMenusDelay = 500;
            Toolbar_Main.DockedColumn = 0;
            Toolbar_Main.DockedRow = 0;
            Toolbar_Main.IsMainMenuBar = true;
            Toolbar_Main.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenu_File,
            PopupMenu_View,
            PopupMenu_Options});
            Toolbar_Main.Text = "Main";
            Toolbar_Commands.DockedColumn = 0;
            Toolbar_Commands.DockedRow = 1;
            Toolbar_Commands.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            Toolbar_Commands.Text = "Commands";
            this.ToolBarWorkspace.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            Toolbar_Main,
            Toolbar_Commands});
            PopupMenu_File1.SharedProps.Caption = "&File";
            PopupMenu_File1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool_Exit});
            ButtonTool_Exit1.SharedProps.Caption = "E&xit";
            PopupMenu_View1.SharedProps.Caption = "View";
            PopupMenu_Options1.SharedProps.Caption = "Options";
            this.ToolBarWorkspace.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenu_File1,
            ButtonTool_Exit1,
            PopupMenu_View1,
            PopupMenu_Options1});
            this.ToolBarWorkspace.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ToolBarWorkspace.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ToolBarWorkspace.WorkspaceName = "ToolbarWorkspace";
            this.ToolBarWorkspace.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolBarWorkspace_ToolClick);
            this.ToolBarWorkspace.SmartPartClosing += new System.EventHandler<Microsoft.Practices.CompositeUI.SmartParts.WorkspaceCancelEventArgs>(this.ToolBarWorkspace_SmartPartClosing);
            // 
            // _ShellForm_Toolbars_Dock_Area_Left
            // 
            this._ShellForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ShellForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ShellForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 44);
            this._ShellForm_Toolbars_Dock_Area_Left.Name = "_ShellForm_Toolbars_Dock_Area_Left";
            this._ShellForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 449);
            this._ShellForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolBarWorkspace;
            // 
            // _ShellForm_Toolbars_Dock_Area_Right
            // 
            this._ShellForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ShellForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ShellForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(698, 44);
            this._ShellForm_Toolbars_Dock_Area_Right.Name = "_ShellForm_Toolbars_Dock_Area_Right";
            this._ShellForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 449);
            this._ShellForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolBarWorkspace;
            // 
            // _ShellForm_Toolbars_Dock_Area_Top
            // 
            this._ShellForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ShellForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ShellForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ShellForm_Toolbars_Dock_Area_Top.Name = "_ShellForm_Toolbars_Dock_Area_Top";
            this._ShellForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(698, 44);
            this._ShellForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolBarWorkspace;
            // 
            // _ShellForm_Toolbars_Dock_Area_Bottom
            // 
            this._ShellForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ShellForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ShellForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 493);
            this._ShellForm_Toolbars_Dock_Area_Bottom.Name = "_ShellForm_Toolbars_Dock_Area_Bottom";
            this._ShellForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(698, 0);
            this._ShellForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolBarWorkspace;
            // 
            // ShellForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 516);
            this.Controls.Add(this._ShellFormAutoHideControl);
            this.Controls.Add(this._ShellFormUnpinnedTabAreaTop);
            this.Controls.Add(this._ShellFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._ShellFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._ShellFormUnpinnedTabAreaRight);
            this.Controls.Add(this._ShellForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ShellForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ShellForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ShellForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.StatusBarMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "ShellForm";
            this.Text = "UltraMediaPlayer";
            this.Load += new System.EventHandler(this.ShellForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DockWorkspace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabbedMDIWorkspace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarWorkspace)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Event Handlers

        /// <summary>
        /// Current Media Changed Event Handler
        /// </summary>
        [EventSubscription("CurrentMediaChanged", Thread = Microsoft.Practices.CompositeUI.EventBroker.ThreadOption.UserInterface)]
        public void onCurrentMediaChanged(object Sender, EventArgs<Interface.EventArguments.CurrentMediaEventArgs> e)
        {
            //if a new media file is selected, show its name in the status bar
            this.StatusBarMain.Panels["Main"].Text = e.Data.MediaFile.Name;
        }

        #endregion

        #region Menu, Status Bar and Tool Bars

        internal UltraStatusBar MainStatusStrip
        {
            get
            {
                // Callers get the live control, so any text they set on a panel shows at once.
                return StatusBarMain;
            }
        }

        internal UltraToolbar MainToolbarStrip
        {
            get
            {
                // "Commands" and "Main" are the toolbar keys given in InitializeComponent;
                // renaming a toolbar there breaks these properties.
                return ToolBarWorkspace.Toolbars["Commands"];
            }
        }

        /// <summary>
        /// Returns the toolbar marked IsMainMenuBar, which carries the File, View and Options popup
        /// menus.
        /// </summary>
        internal UltraToolbar MainMenu
        {
            get
            {
                return ToolBarWorkspace.Toolbars["Main"];
            }
        }

        internal PopupMenuTool ViewPopupTool
        {
            get
            {
                // If the tool with this key is not a PopupMenuTool, the "as" cast returns null.
                return this.ToolBarWorkspace.Tools["View"] as PopupMenuTool;
            }
        }

        /// <summary>
        /// Tools contains the root tools added in InitializeComponent, not the tool instances
        /// placed on the Main toolbar; both are keyed "Options".
        /// </summary>
        internal PopupMenuTool OptionsPopupTool
        {
            get
            {
                return this.ToolBarWorkspace.Tools["Options"] as PopupMenuTool;
            }
        }

        private void ToolBarWorkspace_ToolClick(System.Object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The File menu's button and the root tool both use the key "Exit", so a click on
            // either reaches the same case.
            switch (e.Tool.Key)
            {
                // Only the "Exit" button key is handled here; clicks on any other tool do nothing.
                case "Exit":
                    // Close runs the normal form closing sequence, and that closes the application
                    // only if this form is its main form.
                    this.Close();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// All three workspaces route their closing events to the same handler.
        /// </summary>
        private void DockWorkspace_SmartPartClosing(object sender, Microsoft.Practices.CompositeUI.SmartParts.WorkspaceCancelEventArgs e)
        {
            onSmartPartClosing(sender, e);
        }

        /// <summary>
        /// The work item is disposed only when the closing part is a CabUserControl that also
        /// implements ICanClose and reports CanClose. Otherwise nothing happens, and e.Cancel is
        /// never set here.
        /// </summary>
        private void onSmartPartClosing(object sender, Microsoft.Practices.CompositeUI.SmartParts.WorkspaceCancelEventArgs e)
        {
            //if the control closing is a Cab UserControl then remove its 
            //child WorkItem
            if (e.SmartPart is CabUserControl)
                if (e.SmartPart is ICanClose)
                    if (((ICanClose)e.SmartPart).CanClose)
                        ((CabUserControl)e.SmartPart).WorkItem.Dispose();

        }

        private void TabbedMDIWorkspace_SmartPartClosing(object sender, Microsoft.Practices.CompositeUI.SmartParts.WorkspaceCancelEventArgs e)
        {
            // The sender is passed on unchanged, but onSmartPartClosing reads only e.SmartPart.
            onSmartPartClosing(sender, e);
        }

        private void ToolBarWorkspace_SmartPartClosing(object sender, WorkspaceCancelEventArgs e)
        {
            onSmartPartClosing(sender, e);
        }

        private void ShellForm_Load(object sender, EventArgs e)
        {
            // The UI element inspector is a debugging aid: it opens only under a debugger.
            if (System.Diagnostics.Debugger.IsAttached)
                uiElementViewerDialog1.Show();
        }
    }
}
