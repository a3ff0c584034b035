using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using Timer = System.Timers.Timer;
using System.Threading;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Tracing;


namespace jalrovio
{
    public partial class FormLad : Form, FormLadEdit.IEditListener
    {
        private readonly List<UInt16> ProgramWords = new List<UInt16>();

        private readonly List<String> CodeLines = new List<String>();
        private readonly List<String> clipboardLines = new List<string>();
        private readonly List<String> commentTexts = new List<string>();

        private readonly List<String> ContactNames = new List<String>();
        private readonly List<String> CoilNames = new List<String>();

        private readonly List<DataTable> historyTables = new List<DataTable>();

        private readonly Dictionary<string, string> AddressNotes = new Dictionary<string, string>();

        private FormCode codeForm;
        private FormBreak breakForm;
        private FormUsed tableViewer;

        /// <summary>
        /// isDirty marks unsaved edits to the ladder table.
        /// </summary>
        private bool isDirty;                //表格是否有改动
        private Dictionary<string, string> copiedCell;
        private DataRow clipboardRow;
        private DataTable ladderTable;
        private DataTable coilTable;
        private DataTable WatchTable;
        private int historyIndex;
        private Dictionary<int, int> Breakpoints;
        /// <summary>
        /// A value of -1 means no step is current.
        /// </summary>
        private int CurrentStep = -1;
        private int CurrentMode;
        private bool closeApproved;
        private Thread pollThread;
        private Thread monitorThread;                        //监视线程
        private bool ShowLiveState;
        private DebugInfo debugInfo;
        private int SelectedRowIndex;
        private ToolStripMenuItem[] historyItems;
        private int errorCount;

        /// <summary>
        /// These are static caches shared by every FormLad instance and never cleared here. The
        /// images handed out are clones, so the cached originals are not changed.
        /// </summary>
        static private Dictionary<string, Bitmap> NormalBitmaps = new Dictionary<string, Bitmap>();   //用来缓存指令图片
        static private Dictionary<string, Bitmap> HighlightBitmaps = new Dictionary<string, Bitmap>(); //红色缓存图片
        static private string MenuFilePath;
        static private string CurrentFilePath;


        static int initialRowCount;
        static int HistoryLimit;
        static int LadderColumnCount;
        static int ContactIndex;
        static int CoilIndex;
        static int BranchLevel;
        static int EditMode;
        static private int MonitorMode;
        static int StepMode;
        static int LockedMode;

        

        /// <summary>
        /// Returns the toolbar or grid image for one ladder cell, given that cell's field map. The
        /// map must hold the code field, and for the special case the instruction field as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Bitmap GetButtonBitmap(Dictionary<string, string> map, bool isRed)
        {
            // Red and normal images are cached separately under the same keys, and isRed only
            // picks which cache to read. A new instruction needs an entry in both caches, or
            // highlighting it will throw.
            Dictionary<string, Bitmap> bitmaps = isRed ? HighlightBitmaps : NormalBitmaps;
            // 没想到更好的方法了，放在这里
            if (StringResources.StringTable.GetString(1168).Equals(map[StringResources.StringTable.GetString(1468)]) && Array.IndexOf(ItemCatalog.LadderTables.SubroutineTypes, ItemCatalog.LadderTables.SplitKey(map[StringResources.StringTable.GetString(1444)])[0]) != -1)
            {
                // Subroutine-type instructions whose code marks them as the special case share one
                // image, looked up under a fixed cache key rather than under their own code. The
                // type is the first piece of the split instruction text, and it must appear in the
                // subroutine type list.
                return (Bitmap)bitmaps[StringResources.StringTable.GetString(2170)].Clone();
            }

            // The result is a clone, so the caller may draw on it or dispose it without touching
            // the shared cache. The instruction code in the cell must already be a cache key; an
            // unknown code throws KeyNotFoundException.
            return (Bitmap)bitmaps[map[StringResources.StringTable.GetString(1468)]].Clone();
        }

        /**********************************   主界面   ************************************/


        public FormLad()
        {
            // The breakpoint map is created before InitializeComponent, so designer-wired handlers
            // that run during initialization never see it as null.
            Breakpoints = new Dictionary<int, int>();

            InitializeComponent();

            // Controls must exist before the polling and refresh threads start, because those
            // threads update them.
            InitializeControls();
            StartPolling();
            StartRefreshThread();
            // Starting in edit mode right after the threads start means the first poll finds a
            // defined mode.
            ResetToEditMode();

            ResetInputLabels();
            ResetOutputLabels();
            // The data table must be created before rows are inserted and before the grid is
            // rebuilt from it. Keep these calls in this order.
            CreateDataTable();
            InsertInitialRows();
            BuildCoilTable();
            FillCoilRows();
            BuildWatchTable();
            ResetForcedMap();


            /**********其他界面初始化*********/
            RebuildLadderGrid(0, 0);   //调用默认梯形图导线转换器(0,0)

            FillWatchGrid();

            /**********给各控件添加悬浮提示*********/
            SetToolTips();

            MoveUpdateFile();

            // The startup check passes false, so an unreachable server stays silent and startup
            // goes on. Only a call with true shows the message box.
            ApplyNetworkState(false);
        }

        private IContainer components;
        private Button FillBlankButton;
        private Button SaveButton;
        private Button HelpButton;
        private Button PrintButton;
        private Button ZoomInButton;
        private Button ZoomOutButton;
        private Button FitButton;
        private DataGridView ladderGrid;
        private Button CompileButton;
        private Button DownloadButton;
        private Button UploadButton;
        private MenuStrip MainMenu;
        private ToolStripMenuItem FileMenu;
        private ToolStripMenuItem NewItem;
        private ToolStripMenuItem OpenFileItem;
        private ToolStripMenuItem SaveFileItem;
        private ToolStripMenuItem SaveAsItem;
        private ToolStripMenuItem MainEditMenu;
        private ToolStripMenuItem ExitItem;
        private ToolStripMenuItem EditMenu;
        private ToolStripMenuItem UndoItem;
        private ToolStripMenuItem RedoItem;
        private ToolStripMenuItem CutItem;
        private ToolStripMenuItem CopyItem;
        private ToolStripMenuItem PasteItem;
        private ToolStripMenuItem DeleteItem;
        private ToolStripMenuItem SelectAllItem;
        private ToolStripMenuItem InsertMenu;
        private ToolStripMenuItem InsertContactItem;
        private ToolStripMenuItem InsertCoilItem;
        private ToolStripMenuItem InsertTimerItem;
        private ToolStripMenuItem InsertCounterItem;
        private ToolStripMenuItem PasteSymbolsItem;
        private ToolStripMenuItem InsertBranchItem;
        private ToolStripMenuItem RunMenu;
        private ToolStripMenuItem StartRunItem;
        private ToolStripMenuItem StopRunItem;
        private ToolStripMenuItem StepItem;
        private ToolStripMenuItem BreakpointItem;
        private ToolStripMenuItem ClearBreakpointsItem;
        private ToolStripMenuItem DebugMenu;
        private ToolStripMenuItem ShowDebugInfoItem;
        private ToolStripMenuItem WatchItem;
        private ToolStripMenuItem ForceValueItem;
        private ToolStripMenuItem ToolsMenu;
        private ToolStripMenuItem OptionsItem;
        private ToolStripMenuItem LanguageItem;
        private ToolStripMenuItem HelpMenu;
        private ToolStripSeparator FileMenuSeparatorA;
        private ToolStripSeparator FileMenuSeparatorB;
        private ToolStripSeparator EditMenuSeparatorA;
        private ToolStripMenuItem InsertMenuItem;
        private ToolStripSeparator InsertMenuSeparatorA;
        private ToolStripSeparator InsertMenuSeparatorB;
        private ToolStripMenuItem ViewMenu;
        private ToolStripMenuItem ZoomMenuItem;
        private ToolStripMenuItem ShowGridItem;
        private ToolStripSeparator ViewMenuSeparator;
        private ToolStripMenuItem CommentItem;
        private ToolStripMenuItem RedoEditItem;
        private ToolStripSeparator ToolsMenuSeparator;
        private StatusStrip StatusStrip;
        private ToolStripStatusLabel StatusLabel;
        private ToolStripSeparator StatusSeparator;
        private ContextMenuStrip CellContextMenu;
        private ToolStripMenuItem ContextCutItem;
        private ToolStripMenuItem ContextCopyItem;
        private ToolStripMenuItem ContextPasteItem;
        private ToolStripSeparator ContextMenuSeparatorA;
        private ToolStripMenuItem ContextInsertItem;
        private ToolStripMenuItem ContextDeleteItem;
        private ToolStripMenuItem ContextCommentItem;
        private ToolStripSeparator ContextMenuSeparatorB;
        private ToolStripMenuItem ContextBreakpointItem;
        private ToolStripSeparator ContextMenuSeparatorC;
        private ToolStripMenuItem ContextSelectAllItem;
        private ToolStripMenuItem ContextWatchItem;
        private ToolStripMenuItem ContextForceItem;
        private ToolStripMenuItem ContextRunItem;
        private ToolStripMenuItem ContextStepItem;
        private ToolStripMenuItem ContextStopItem;
        private ToolStripSeparator ContextMenuSeparatorD;
        private ToolStripMenuItem ContextOptionsItem;
        private ToolStripMenuItem ContextLanguageItem;
        private ToolStripSeparator ContextMenuSeparatorE;
        private ToolStripMenuItem ContextHelpItem;
        private RichTextBox CodeTextBox;
        private Panel EditPanel;

        private ToolStripStatusLabel PositionLabel;
        private Panel ToolbarPanel;
        private Panel OnlinePanel;
        private Button SetButton;
        private Button ForceButton;
        private Button AddWatchButton;
        private DataGridView LadderGrid;
        private Panel CodePanel;

        private Button SearchButton;
        private ComboBox portComboBox;
        private Button NewRungButton;
        private Button AddButton;
        private Button MoveUpButton;
        private Button MoveDownButton;
        private Button CopyRungButton;
        private ComboBox TypeComboBox;
        private Button ApplyButton;
        private TextBox SearchTextBox;

        //这里是监控、通信等的按钮
        private Button ConnectButton;
        private Button DisconnectButton;
        private Button StartButtonOnline;
        private Button PauseButton;
        private Button ResetButton;
        private Button OpenButton;
        private Button MonitorButton;
        private Button ResetButton2;
        private Button ClearButton;
        private System.Windows.Forms.Label CommentMarkLabel;
        private Button ForceOnlineButton;

        private Panel DebugPanel;
        private Button CloseDebugButton;

        //下面是菜单栏
        private ToolStripMenuItem ExportMenuItem;
        private ToolStripMenuItem ImportMenuItem;
        private ToolStripMenuItem PrintPreviewItem;
        private ToolStripMenuItem PageSetupItem;

        private ToolStripMenuItem OpenMenuItem;
        private ToolStripMenuItem SaveMenuItem;

        private ToolStripSeparator ExtraMenuSeparator;
        private ToolStripMenuItem RecentFilesItem;
        private Button ForceAllButton;
        private Button ReleaseAllButton;
        private ToolStripSeparator ToolbarSeparator;
        private Button ExportButton;
        private Label TimeLabel;
        private Panel ScrollPanel;
        private Panel StatusPanel;

        private Button AboutButton;
        private Button SettingsButton;
        private Button PrepareButton;
        private ToolTip ToolTipHelper;
        private Label NameLabel;
        private Label TypeLabel;
        private Label ValueLabel;
        private ToolStripMenuItem LogMenuItem;



        private Label CommentLabel;
        private ContextMenuStrip RowContextMenu;
        private ToolStripMenuItem RowActionItem;
        private ToolStripSeparator TreeMenuSeparatorA;
        private ToolStripMenuItem TreeCollapseItem;
        private ToolStripMenuItem TreeRenameItem;
        private ToolStripMenuItem TreeDeleteItem;
        private ToolStripMenuItem TreeAddItem;
        private ToolStripSeparator TreeMenuSeparatorB;
        private ToolStripMenuItem TreeSortItem;
        private ToolStripMenuItem TreeFilterItem;
        private ToolStripSeparator TreeMenuSeparatorC;
        private ToolStripMenuItem ClearHistoryItem;
        public ToolStripMenuItem history0Item;
        public ToolStripMenuItem history1Item;
        public ToolStripMenuItem history2Item;
        public ToolStripMenuItem history3Item;
        public ToolStripMenuItem history4Item;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolTips()
        {
            // Tooltip texts come from the string table by index. A wrong index shows the wrong
            // text but does not throw here.
            ToolTipHelper.SetToolTip(this.AboutButton, StringResources.StringTable.GetString(2196));
            ToolTipHelper.SetToolTip(this.PrepareButton, StringResources.StringTable.GetString(2204));
            ToolTipHelper.SetToolTip(this.SettingsButton, StringResources.StringTable.GetString(2216));
            ToolTipHelper.SetToolTip(this.SearchButton, StringResources.StringTable.GetString(2228));
            ToolTipHelper.SetToolTip(this.NewRungButton, StringResources.StringTable.GetString(2240));
            ToolTipHelper.SetToolTip(this.ReleaseAllButton, StringResources.StringTable.GetString(2254));
            ToolTipHelper.SetToolTip(this.ForceAllButton, StringResources.StringTable.GetString(2264));
            ToolTipHelper.SetToolTip(this.MoveDownButton, StringResources.StringTable.GetString(2274));
            ToolTipHelper.SetToolTip(this.CopyRungButton, StringResources.StringTable.GetString(2282));
            ToolTipHelper.SetToolTip(this.MoveUpButton, StringResources.StringTable.GetString(2290));
            ToolTipHelper.SetToolTip(this.DisconnectButton, StringResources.StringTable.GetString(2298));
            ToolTipHelper.SetToolTip(this.ForceOnlineButton, StringResources.StringTable.GetString(2312));
            ToolTipHelper.SetToolTip(this.StartButtonOnline, StringResources.StringTable.GetString(2324));
            ToolTipHelper.SetToolTip(this.PauseButton, StringResources.StringTable.GetString(2336));
            ToolTipHelper.SetToolTip(this.ResetButton2, StringResources.StringTable.GetString(2344));
            ToolTipHelper.SetToolTip(this.ResetButton, StringResources.StringTable.GetString(2356));
            ToolTipHelper.SetToolTip(this.ExportButton, StringResources.StringTable.GetString(2364));
            ToolTipHelper.SetToolTip(this.OpenButton, StringResources.StringTable.GetString(2376));
            ToolTipHelper.SetToolTip(this.MonitorButton, StringResources.StringTable.GetString(2388));
            ToolTipHelper.SetToolTip(this.AddWatchButton, StringResources.StringTable.GetString(2400));
            ToolTipHelper.SetToolTip(this.ForceButton, StringResources.StringTable.GetString(2414));
            ToolTipHelper.SetToolTip(this.SetButton, StringResources.StringTable.GetString(2428));
            ToolTipHelper.SetToolTip(this.ClearButton, StringResources.StringTable.GetString(2442));
            ToolTipHelper.SetToolTip(this.ConnectButton, StringResources.StringTable.GetString(2460));
            ToolTipHelper.SetToolTip(this.ApplyButton, StringResources.StringTable.GetString(2472));
            ToolTipHelper.SetToolTip(this.FitButton, StringResources.StringTable.GetString(2484));
            ToolTipHelper.SetToolTip(this.ZoomInButton, StringResources.StringTable.GetString(2496));
            ToolTipHelper.SetToolTip(this.SaveButton, StringResources.StringTable.GetString(2508));
            ToolTipHelper.SetToolTip(this.DownloadButton, StringResources.StringTable.GetString(2518));
            ToolTipHelper.SetToolTip(this.CompileButton, StringResources.StringTable.GetString(2528));
            ToolTipHelper.SetToolTip(this.ZoomOutButton, StringResources.StringTable.GetString(2536));
            ToolTipHelper.SetToolTip(this.PrintButton, StringResources.StringTable.GetString(2550));
            ToolTipHelper.SetToolTip(this.UploadButton, StringResources.StringTable.GetString(2566));
            ToolTipHelper.SetToolTip(this.FillBlankButton, StringResources.StringTable.GetString(2582));
            ToolTipHelper.SetToolTip(this.HelpButton, StringResources.StringTable.GetString(2596));
        }

        /**********通信中不能干的事情放这里，方便统一控制*********/
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetEditModeState(bool online)
        {
            // online is true while communicating. Editing controls and their panel take !online,
            // so they are locked during communication.
            this.SearchButton.Enabled = !online;
            this.NewRungButton.Enabled = !online;
            this.ReleaseAllButton.Enabled = !online;
            this.ForceAllButton.Enabled = !online;
            this.MoveDownButton.Enabled = !online;
            this.CopyRungButton.Enabled = !online;
            this.MoveUpButton.Enabled = !online;
            // The disconnect button is enabled only while offline, exactly like the editing
            // buttons.
            this.DisconnectButton.Enabled = !online;
            this.EditPanel.Enabled = !online;
            // The monitoring group and the online run, pause, reset and force buttons take online,
            // so they work only while communicating.
            this.OnlinePanel.Enabled = online;  //监控按钮组
            this.ForceOnlineButton.Enabled = online;
            this.StartButtonOnline.Enabled = online;
            this.PauseButton.Enabled = online;
            this.ResetButton2.Enabled = online;
            this.ResetButton.Enabled = online;
            // Open, monitor and the open and save menu items stay enabled in both states, whatever
            // online is.
            this.OpenButton.Enabled = true;
            this.MonitorButton.Enabled = true;
            this.OpenMenuItem.Enabled = true;
            this.SaveMenuItem.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyNetworkState(bool showError)
        {
            // A failed ping skips LaunchTool completely. The showError flag only decides whether
            // the user is told about it.
            if (IsServerReachable())
            {
                LaunchTool(showError);
            }
            else if (showError)
            {
                MessageBox.Show(StringResources.StringTable.GetString(2610));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean IsServerReachable()
        {
            string host = StringResources.StringTable.GetString(2626);
            Ping ping = new Ping();

            try
            {
                // Ping.Send blocks the calling thread until the reply arrives or the default
                // timeout runs out. It runs from the constructor, so startup waits for it.
                if (ping.Send(host).Status == IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Every exception is taken as unreachable, so a bad host name or a missing network
                // never reaches the caller.
                return false;
            }
            finally
            {
                ping.Dispose();
            }
        }
    }
}
