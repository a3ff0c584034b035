/*
 * Holds the state of the main ladder-diagram form and part of its startup and control logic. That
 * state covers lists of 16-bit program words, code lines, clipboard lines and comment texts; the
 * ladder, coil and watch DataTables; a list of history tables with an index; breakpoints; debug
 * state; and two static bitmap caches. The constructor builds the controls, starts the polling and
 * refresh threads, enters edit mode, then creates and fills the tables and grids before setting
 * tooltips and checking the network. GetButtonBitmap hands out copies of cached images.
 * SetEditModeState flips controls between editing and communicating. ApplyNetworkState pings a
 * host taken from the string table and calls LaunchTool only when the ping succeeds.
 */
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
        /// <summary>
        /// readonly fixes only the list reference; the list's contents are still changed in place,
        /// so every holder of this reference sees the same words.
        /// </summary>
        private readonly List<UInt16> ProgramWords = new List<UInt16>();

        private readonly List<String> CodeLines = new List<String>();
        private readonly List<String> clipboardLines = new List<string>();
        private readonly List<String> commentTexts = new List<string>();

        private readonly List<String> ContactNames = new List<String>();
        private readonly List<String> CoilNames = new List<String>();

        /// <summary>
        /// Paired with historyIndex below, which holds a position into this list; the list itself
        /// is never replaced, only its entries.
        /// </summary>
        private readonly List<DataTable> historyTables = new List<DataTable>();

        private readonly Dictionary<string, string> AddressNotes = new Dictionary<string, string>();

        private FormCode codeForm;
        private FormBreak breakForm;
        private FormUsed tableViewer;

        private bool isDirty;                //表格是否有改动
        private Dictionary<string, string> copiedCell;
        private DataRow clipboardRow;
        private DataTable ladderTable;
        private DataTable coilTable;
        private DataTable WatchTable;
        private int historyIndex;
        /// <summary>
        /// Assigned here in the field list but filled in the constructor, before
        /// InitializeComponent and before StartPolling and StartRefreshThread run, so it already
        /// exists when those are called.
        /// </summary>
        private Dictionary<int, int> Breakpoints;
        /// <summary>
        /// Starts at -1 rather than 0, so the first real step value of 0 can be told apart from the
        /// initial state.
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
        /// Static, so both caches are shared by every FormLad instance; GetButtonBitmap reads from
        /// them by string key and returns a clone, so callers can alter or dispose the result
        /// without touching the cached image.
        /// </summary>
        static private Dictionary<string, Bitmap> NormalBitmaps = new Dictionary<string, Bitmap>();   //用来缓存指令图片
        static private Dictionary<string, Bitmap> HighlightBitmaps = new Dictionary<string, Bitmap>(); //红色缓存图片
        static private string MenuFilePath;
        static private string CurrentFilePath;


        /// <summary>
        /// These statics have no initializer, so each starts at 0 and is shared across all
        /// instances until some code assigns it.
        /// </summary>
        static int initialRowCount;
        static int HistoryLimit;
        static int LadderColumnCount;
        static int ContactIndex;
        static int CoilIndex;
        static int BranchIndex;
        static int EditMode;
        static private int MonitorMode;
        static int StepMode;
        static int LockedMode;

        

        /// <summary>
        /// Chooses HighlightBitmaps when isRed is true and NormalBitmaps otherwise, then returns a
        /// clone of one entry. The key is the map's value under the string-table key 1468, except
        /// for one override case that uses the fixed key 2170. Because Clone makes a new Bitmap
        /// each call, the caller owns the result and the cache stays untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Bitmap GetButtonBitmap(Dictionary<string, string> map, bool isRed)
        {
            Dictionary<string, Bitmap> bitmaps = isRed ? HighlightBitmaps : NormalBitmaps;
            // 没想到更好的方法了，放在这里
            if (StringResources.StringTable.GetString(1168).Equals(map[StringResources.StringTable.GetString(1468)]) && Array.IndexOf(ItemCatalog.LadderTables.SubroutineTypes, ItemCatalog.LadderTables.SplitKey(map[StringResources.StringTable.GetString(1444)])[0]) != -1)
            {
                // Reached only when both tests above pass: the map's entry under key 1468 equals
                // string 1168, and the first piece SplitKey returns for the entry under key 1444
                // is found in SubroutineTypes. Array.IndexOf returns -1 when it is absent, which
                // sends control to the general case below.
                return (Bitmap)bitmaps[StringResources.StringTable.GetString(2170)].Clone();
            }

            // General case: the map's own entry under key 1468 picks the cached image. A map
            // without that key, or a value with no cached bitmap, makes the dictionary indexer
            // throw KeyNotFoundException, which is not caught here.
            return (Bitmap)bitmaps[map[StringResources.StringTable.GetString(1468)]].Clone();
        }

        /**********************************   主界面   ************************************/


        public FormLad()
        {
            // Created before anything else in the constructor, so the polling and refresh threads
            // started a few lines later never see a null dictionary from this assignment.
            Breakpoints = new Dictionary<int, int>();

            // Designer-generated setup runs before InitializeControls, SetToolTips and the other
            // calls below that use the control fields.
            InitializeComponent();

            InitializeControls();
            // Both background threads are started before the tables are created further down, so
            // the tables do not yet exist when the threads begin running.
            StartPolling();
            StartRefreshThread();
            // Starting in edit mode right after the threads start means the first poll finds a
            // defined mode.
            ResetToEditMode();

            // The input and output labels are reset before the ladder, coil and watch tables are
            // built. Each table-building call is followed by its matching fill call.
            ResetInputLabels();
            ResetOutputLabels();
            CreateDataTable();
            InsertInitialRows();
            BuildCoilTable();
            FillCoilRows();
            BuildWatchTable();
            ResetForcedMap();


            /**********其他界面初始化*********/
            RebuildLadderGrid(0, 0);   //调用默认梯形图导线转换器(0,0)

            // Runs after BuildWatchTable and ResetForcedMap, so the watch grid is filled from a
            // table that has already been built.
            FillWatchGrid();

            /**********给各控件添加悬浮提示*********/
            SetToolTips();

            MoveUpdateFile();

            // Passing false keeps startup quiet: an unreachable host shows no message box, and
            // LaunchTool receives false as well.
            ApplyNetworkState(false);
        }

        /// <summary>
        /// Container for designer-created components such as the ToolTip.
        /// </summary>
        private IContainer components;
        private Button MarkCellSkippedButton;
        private Button LastColumnEditorButton;
        private Button EraseCellButton;
        private Button MarkCellJumpButton;
        private Button RowEditorButton;
        private Button MarkCellStopButton;
        private Button EditDialogButton;
        private DataGridView ladderGrid;
        private Button MarkRowAltButton;
        private Button MarkRowEndButton;
        private Button MarkCellCallButton;
        private MenuStrip MainMenu;
        private ToolStripMenuItem FileMenu;
        private ToolStripMenuItem NewItem;
        private ToolStripMenuItem SaveImageItem;
        private ToolStripMenuItem PrintItem;
        private ToolStripMenuItem ExitItem;
        private ToolStripMenuItem MainEditMenu;
        private ToolStripMenuItem OnlineMenu;
        private ToolStripMenuItem StopItem;
        private ToolStripMenuItem SaveProgramItem;
        private ToolStripMenuItem ParameterItem;
        private ToolStripMenuItem CodeWindowItem;
        private ToolStripMenuItem CutItem;
        private ToolStripMenuItem CopyItem;
        private ToolStripMenuItem PasteItem;
        private ToolStripMenuItem InsertRowItem;
        private ToolStripMenuItem AppendRowItem;
        private ToolStripMenuItem MoveCellLeftItem;
        private ToolStripMenuItem MoveCellRightItem;
        private ToolStripMenuItem ClearCellItem;
        private ToolStripMenuItem ClearRowItem;
        private ToolStripMenuItem DeleteRowItem;
        private ToolStripMenuItem ElementMenu;
        private ToolStripMenuItem EditDialogItem;
        private ToolStripMenuItem RowEditorItem;
        private ToolStripMenuItem LastColumnEditorItem;
        private ToolStripMenuItem MarkCellMenu;
        private ToolStripMenuItem EraseCellItem;
        private ToolStripMenuItem MarkCellSkippedItem;
        private ToolStripMenuItem MarkCellJumpItem;
        private ToolStripMenuItem MarkCellCallItem;
        private ToolStripMenuItem MarkCellStopItem;
        private ToolStripMenuItem MarkRowEndItem;
        private ToolStripMenuItem MarkRowAltItem;
        private ToolStripMenuItem HelpMenu;
        private ToolStripMenuItem HelpItem;
        private ToolStripMenuItem AboutItem;
        private ToolStripSeparator FileMenuSeparatorA;
        private ToolStripSeparator EditMenuSeparatorD;
        private ToolStripSeparator OnlineMenuSeparatorA;
        private ToolStripMenuItem DownloadItem;
        private ToolStripSeparator OnlineMenuSeparatorB;
        private ToolStripSeparator EditMenuSeparatorB;
        private ToolStripMenuItem CutRowItem;
        private ToolStripMenuItem CopyRowItem;
        private ToolStripMenuItem PasteRowItem;
        private ToolStripSeparator EditMenuSeparatorC;
        private ToolStripMenuItem UndoItem;
        private ToolStripMenuItem RedoEditItem;
        private ToolStripSeparator EditMenuSeparatorA;
        private StatusStrip StatusStrip;
        private ToolStripStatusLabel StatusLabel;
        private ToolStripSeparator HelpMenuSeparator;
        private ContextMenuStrip CellContextMenu;
        private ToolStripMenuItem ContextCutItem;
        private ToolStripMenuItem ContextCopyItem;
        private ToolStripMenuItem ContextPasteItem;
        private ToolStripSeparator ContextMenuSeparatorA;
        private ToolStripMenuItem ContextCutRowItem;
        private ToolStripMenuItem ContextCopyRowItem;
        private ToolStripMenuItem ContextPasteRowItem;
        private ToolStripSeparator ContextMenuSeparatorB;
        private ToolStripMenuItem ContextClearCellItem;
        private ToolStripSeparator ContextMenuSeparatorC;
        private ToolStripMenuItem ContextInsertRowItem;
        private ToolStripMenuItem ContextAppendRowItem;
        private ToolStripMenuItem ContextClearRowItem;
        private ToolStripMenuItem ContextDeleteRowItem;
        private ToolStripMenuItem EditCellItem;
        private ToolStripMenuItem ContextEditCellItem;
        private ToolStripSeparator FileMenuSeparatorC;
        private ToolStripMenuItem SaveItem;
        private ToolStripMenuItem OpenItem;
        private ToolStripSeparator FileMenuSeparatorB;
        private ToolStripMenuItem SaveAsItem;
        private RichTextBox LogTextBox;
        private Panel EditPanel;

        private ToolStripStatusLabel ModeLabel;
        private Panel BottomPanel;
        private Panel WatchPanel;
        private Button ClearWatchesButton;
        private Button DeleteWatchButton;
        private Button AddWatchButton;
        private DataGridView WatchGrid;
        private Panel LogPanel;

        private Button InsertRowButton;
        private ComboBox portComboBox;
        private Button DeleteRowButton;
        private Button ExtraParameterButton;
        private Button SaveProgramButton;
        private Button UndoButton;
        private Button RedoButton;
        private ComboBox ModelComboBox;
        private Button FindNextButton;
        private TextBox SearchTextBox;

        //这里是监控、通信等的按钮
        private Button FindPreviousButton;
        private Button DownloadDebugButton;
        private Button StartMonitorButton;
        private Button StepModeButton;
        private Button ResetButton;
        private Button BreakpointsButton;
        private Button ClearBreakpointsButton;
        private Button StepOnceButton;
        private Button PortButton;
        private System.Windows.Forms.Label PortStateLabel;
        private Button StopButton;

        private Panel ToolbarPanel;
        private Button CodeWindowButton;

        //下面是菜单栏
        private ToolStripMenuItem StartMonitorItem;
        private ToolStripMenuItem StepModeItem;
        private ToolStripMenuItem StepOnceItem;
        private ToolStripMenuItem ResetItem;

        private ToolStripMenuItem BreakpointsItem;
        private ToolStripMenuItem ClearBreakpointsItem;

        private ToolStripSeparator OnlineMenuSeparatorC;
        private ToolStripMenuItem LaunchToolItem;
        private Button PasteRowButton;
        private Button CopyRowButton;
        private ToolStripSeparator EditMenuSeparatorE;
        private Button ParameterButton;
        private Label SearchLabel;
        private Panel PortSearchPanel;
        private Panel CommandPanel;

        private Button NewButton;
        private Button SaveButton;
        private Button OpenButton;
        private ToolTip ToolTipHelper;
        private Label ToolbarDividerD;
        private Label ToolbarDividerC;
        private Label ToolbarDividerB;
        private ToolStripMenuItem UsageItem;



        private Label ToolbarDividerA;
        private ContextMenuStrip RowContextMenu;
        private ToolStripMenuItem StepBackItem;
        private ToolStripSeparator RowMenuSeparatorA;
        private ToolStripMenuItem BreakpointStopItem;
        private ToolStripMenuItem BreakpointPauseItem;
        private ToolStripMenuItem BreakpointWatchItem;
        private ToolStripMenuItem BreakpointDisabledItem;
        private ToolStripSeparator RowMenuSeparatorB;
        private ToolStripMenuItem RemoveBreakpointItem;
        private ToolStripMenuItem HistoryMenu;
        private ToolStripSeparator HistoryMenuSeparator;
        private ToolStripMenuItem ClearHistoryItem;
        /// <summary>
        /// Five public history menu items, unlike the other controls, which are private. The
        /// historyItems array field is declared separately above.
        /// </summary>
        public ToolStripMenuItem history0Item;
        public ToolStripMenuItem history1Item;
        public ToolStripMenuItem history2Item;
        public ToolStripMenuItem history3Item;
        public ToolStripMenuItem history4Item;

        /// <summary>
        /// Gives each of 35 controls its own tooltip text, looked up by numeric id in the string
        /// table. It runs in the constructor after InitializeComponent, when the control fields are
        /// set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolTips()
        {
            ToolTipHelper.SetToolTip(this.NewButton, StringResources.StringTable.GetString(2196));
            ToolTipHelper.SetToolTip(this.OpenButton, StringResources.StringTable.GetString(2204));
            ToolTipHelper.SetToolTip(this.SaveButton, StringResources.StringTable.GetString(2216));
            ToolTipHelper.SetToolTip(this.InsertRowButton, StringResources.StringTable.GetString(2228));
            ToolTipHelper.SetToolTip(this.DeleteRowButton, StringResources.StringTable.GetString(2240));
            ToolTipHelper.SetToolTip(this.CopyRowButton, StringResources.StringTable.GetString(2254));
            ToolTipHelper.SetToolTip(this.PasteRowButton, StringResources.StringTable.GetString(2264));
            ToolTipHelper.SetToolTip(this.UndoButton, StringResources.StringTable.GetString(2274));
            ToolTipHelper.SetToolTip(this.RedoButton, StringResources.StringTable.GetString(2282));
            ToolTipHelper.SetToolTip(this.SaveProgramButton, StringResources.StringTable.GetString(2290));
            ToolTipHelper.SetToolTip(this.DownloadDebugButton, StringResources.StringTable.GetString(2298));
            ToolTipHelper.SetToolTip(this.StopButton, StringResources.StringTable.GetString(2312));
            ToolTipHelper.SetToolTip(this.StartMonitorButton, StringResources.StringTable.GetString(2324));
            ToolTipHelper.SetToolTip(this.StepModeButton, StringResources.StringTable.GetString(2336));
            ToolTipHelper.SetToolTip(this.StepOnceButton, StringResources.StringTable.GetString(2344));
            ToolTipHelper.SetToolTip(this.ResetButton, StringResources.StringTable.GetString(2356));
            ToolTipHelper.SetToolTip(this.ParameterButton, StringResources.StringTable.GetString(2364));
            ToolTipHelper.SetToolTip(this.BreakpointsButton, StringResources.StringTable.GetString(2376));
            ToolTipHelper.SetToolTip(this.ClearBreakpointsButton, StringResources.StringTable.GetString(2388));
            ToolTipHelper.SetToolTip(this.AddWatchButton, StringResources.StringTable.GetString(2400));
            ToolTipHelper.SetToolTip(this.DeleteWatchButton, StringResources.StringTable.GetString(2414));
            ToolTipHelper.SetToolTip(this.ClearWatchesButton, StringResources.StringTable.GetString(2428));
            ToolTipHelper.SetToolTip(this.PortButton, StringResources.StringTable.GetString(2442));
            ToolTipHelper.SetToolTip(this.FindPreviousButton, StringResources.StringTable.GetString(2460));
            ToolTipHelper.SetToolTip(this.FindNextButton, StringResources.StringTable.GetString(2472));
            ToolTipHelper.SetToolTip(this.EditDialogButton, StringResources.StringTable.GetString(2484));
            ToolTipHelper.SetToolTip(this.RowEditorButton, StringResources.StringTable.GetString(2496));
            ToolTipHelper.SetToolTip(this.LastColumnEditorButton, StringResources.StringTable.GetString(2508));
            ToolTipHelper.SetToolTip(this.MarkRowEndButton, StringResources.StringTable.GetString(2518));
            ToolTipHelper.SetToolTip(this.MarkRowAltButton, StringResources.StringTable.GetString(2528));
            ToolTipHelper.SetToolTip(this.MarkCellStopButton, StringResources.StringTable.GetString(2536));
            ToolTipHelper.SetToolTip(this.MarkCellJumpButton, StringResources.StringTable.GetString(2550));
            ToolTipHelper.SetToolTip(this.MarkCellCallButton, StringResources.StringTable.GetString(2566));
            ToolTipHelper.SetToolTip(this.MarkCellSkippedButton, StringResources.StringTable.GetString(2582));
            ToolTipHelper.SetToolTip(this.EraseCellButton, StringResources.StringTable.GetString(2596));
        }

        /**********通信中不能干的事情放这里，方便统一控制*********/
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetEditModeState(bool online)
        {
            // online is true while communicating. Editing controls and their panel take !online,
            // so they are locked during communication.
            this.InsertRowButton.Enabled = !online;
            // These setters touch controls directly, so this method has to run on the UI thread; a
            // caller on the poll or monitor thread would need Invoke.
            this.DeleteRowButton.Enabled = !online;
            this.CopyRowButton.Enabled = !online;
            this.PasteRowButton.Enabled = !online;
            this.UndoButton.Enabled = !online;
            this.RedoButton.Enabled = !online;
            this.SaveProgramButton.Enabled = !online;
            // DownloadDebugButton is enabled only while offline, exactly like the editing
            // buttons.
            this.DownloadDebugButton.Enabled = !online;
            // Disabling EditPanel also makes every control inside it unusable, because WinForms
            // treats a child of a disabled container as disabled.
            this.EditPanel.Enabled = !online;
            // The watch panel and the online stop, start, step and reset buttons take online, so
            // they work only while communicating.
            this.WatchPanel.Enabled = online;  //监控按钮组
            this.StopButton.Enabled = online;
            this.StartMonitorButton.Enabled = online;
            this.StepModeButton.Enabled = online;
            this.StepOnceButton.Enabled = online;
            this.ResetButton.Enabled = online;
            // The breakpoint buttons and menu items stay enabled in both states, whatever
            // online is.
            this.BreakpointsButton.Enabled = true;
            this.ClearBreakpointsButton.Enabled = true;
            // Only these two breakpoint menu items are set here; every other menu item keeps
            // whatever Enabled state it already had.
            this.BreakpointsItem.Enabled = true;
            this.ClearBreakpointsItem.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyNetworkState(bool showError)
        {
            // Reachability is checked on each call, with a synchronous ping. showError is passed
            // through to LaunchTool unchanged.
            if (IsServerReachable())
            {
                LaunchTool(showError);
            }
            else if (showError)
            {
                // With showError false, as in the constructor, an unreachable host returns
                // silently with no message and no launch.
                MessageBox.Show(StringResources.StringTable.GetString(2610));
            }
        }

        /// <summary>
        /// Returns true only for a successful ping reply. Any other reply status, or any exception
        /// thrown by Send, gives false. Ping.Send blocks the calling thread until a reply or
        /// timeout, and the constructor calls this through ApplyNetworkState, so form construction
        /// waits for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean IsServerReachable()
        {
            // The host name comes from the string table, so this method has no fixed address of
            // its own.
            string host = StringResources.StringTable.GetString(2626);
            Ping ping = new Ping();

            try
            {
                // Only IPStatus.Success counts; statuses such as TimedOut fall to the else branch.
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
                // The bare catch turns every exception from Send into false, so a bad host name or
                // missing network never reaches the caller.
                return false;
            }
            finally
            {
                // Runs on every path, including the returns in the try and catch blocks, so the
                // Ping is always disposed.
                ping.Dispose();
            }
        }
    }
}
