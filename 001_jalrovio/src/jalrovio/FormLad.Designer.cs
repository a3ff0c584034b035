namespace jalrovio
{
    using System;
    using System.Windows.Forms;

    public partial class FormLad : Form, FormLadEdit.IEditListener
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::jalrovio.FormLad));
            this.ladderGrid = new System.Windows.Forms.DataGridView();
            this.LogTextBox = new System.Windows.Forms.RichTextBox();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.NewItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuSeparatorA = new System.Windows.Forms.ToolStripSeparator();
            this.OpenItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuSeparatorB = new System.Windows.Forms.ToolStripSeparator();
            this.SaveImageItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuSeparatorC = new System.Windows.Forms.ToolStripSeparator();
            this.HistoryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.history0Item = new System.Windows.Forms.ToolStripMenuItem();
            this.history1Item = new System.Windows.Forms.ToolStripMenuItem();
            this.history2Item = new System.Windows.Forms.ToolStripMenuItem();
            this.history3Item = new System.Windows.Forms.ToolStripMenuItem();
            this.history4Item = new System.Windows.Forms.ToolStripMenuItem();
            this.HistoryMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ClearHistoryItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainEditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.UndoItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RedoEditItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuSeparatorA = new System.Windows.Forms.ToolStripSeparator();
            this.CutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuSeparatorB = new System.Windows.Forms.ToolStripSeparator();
            this.CutRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuSeparatorC = new System.Windows.Forms.ToolStripSeparator();
            this.MoveCellLeftItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveCellRightItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCellItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearCellItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuSeparatorD = new System.Windows.Forms.ToolStripSeparator();
            this.InsertRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AppendRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuSeparatorE = new System.Windows.Forms.ToolStripSeparator();
            this.ParameterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ElementMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditDialogItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RowEditorItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LastColumnEditorItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MarkCellMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EraseCellItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MarkCellSkippedItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MarkCellJumpItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MarkCellCallItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MarkCellStopItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MarkRowEndItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MarkRowAltItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OnlineMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveProgramItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DownloadItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StopItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OnlineMenuSeparatorA = new System.Windows.Forms.ToolStripSeparator();
            this.StartMonitorItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StepModeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StepOnceItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ResetItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OnlineMenuSeparatorB = new System.Windows.Forms.ToolStripSeparator();
            this.BreakpointsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearBreakpointsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OnlineMenuSeparatorC = new System.Windows.Forms.ToolStripSeparator();
            this.CodeWindowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LaunchToolItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.UsageItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.ModeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.CellContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ContextCutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextCopyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextPasteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuSeparatorA = new System.Windows.Forms.ToolStripSeparator();
            this.ContextCutRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextCopyRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextPasteRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuSeparatorB = new System.Windows.Forms.ToolStripSeparator();
            this.ContextEditCellItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextClearCellItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuSeparatorC = new System.Windows.Forms.ToolStripSeparator();
            this.ContextInsertRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextAppendRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextClearRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextDeleteRowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditPanel = new System.Windows.Forms.Panel();
            this.EditDialogButton = new System.Windows.Forms.Button();
            this.RowEditorButton = new System.Windows.Forms.Button();
            this.LastColumnEditorButton = new System.Windows.Forms.Button();
            this.MarkRowEndButton = new System.Windows.Forms.Button();
            this.MarkRowAltButton = new System.Windows.Forms.Button();
            this.EraseCellButton = new System.Windows.Forms.Button();
            this.MarkCellSkippedButton = new System.Windows.Forms.Button();
            this.MarkCellJumpButton = new System.Windows.Forms.Button();
            this.MarkCellCallButton = new System.Windows.Forms.Button();
            this.MarkCellStopButton = new System.Windows.Forms.Button();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.LogPanel = new System.Windows.Forms.Panel();
            this.WatchPanel = new System.Windows.Forms.Panel();
            this.WatchGrid = new System.Windows.Forms.DataGridView();
            this.ClearWatchesButton = new System.Windows.Forms.Button();
            this.DeleteWatchButton = new System.Windows.Forms.Button();
            this.AddWatchButton = new System.Windows.Forms.Button();
            this.portComboBox = new System.Windows.Forms.ComboBox();
            this.ExtraParameterButton = new System.Windows.Forms.Button();
            this.ModelComboBox = new System.Windows.Forms.ComboBox();
            this.SearchTextBox = new System.Windows.Forms.TextBox();
            this.PortStateLabel = new System.Windows.Forms.Label();
            this.ToolbarPanel = new System.Windows.Forms.Panel();
            this.PortSearchPanel = new System.Windows.Forms.Panel();
            this.FindNextButton = new System.Windows.Forms.Button();
            this.SearchLabel = new System.Windows.Forms.Label();
            this.FindPreviousButton = new System.Windows.Forms.Button();
            this.PortButton = new System.Windows.Forms.Button();
            this.CommandPanel = new System.Windows.Forms.Panel();
            this.ToolbarDividerA = new System.Windows.Forms.Label();
            this.ToolbarDividerD = new System.Windows.Forms.Label();
            this.ToolbarDividerC = new System.Windows.Forms.Label();
            this.ToolbarDividerB = new System.Windows.Forms.Label();
            this.OpenButton = new System.Windows.Forms.Button();
            this.NewButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.InsertRowButton = new System.Windows.Forms.Button();
            this.DeleteRowButton = new System.Windows.Forms.Button();
            this.ParameterButton = new System.Windows.Forms.Button();
            this.SaveProgramButton = new System.Windows.Forms.Button();
            this.PasteRowButton = new System.Windows.Forms.Button();
            this.UndoButton = new System.Windows.Forms.Button();
            this.CopyRowButton = new System.Windows.Forms.Button();
            this.RedoButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.DownloadDebugButton = new System.Windows.Forms.Button();
            this.StartMonitorButton = new System.Windows.Forms.Button();
            this.StepModeButton = new System.Windows.Forms.Button();
            this.StepOnceButton = new System.Windows.Forms.Button();
            this.ResetButton = new System.Windows.Forms.Button();
            this.ClearBreakpointsButton = new System.Windows.Forms.Button();
            this.BreakpointsButton = new System.Windows.Forms.Button();
            this.CodeWindowButton = new System.Windows.Forms.Button();
            this.ToolTipHelper = new System.Windows.Forms.ToolTip(this.components);
            this.RowContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StepBackItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RowMenuSeparatorA = new System.Windows.Forms.ToolStripSeparator();
            this.BreakpointStopItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BreakpointPauseItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BreakpointWatchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BreakpointDisabledItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RowMenuSeparatorB = new System.Windows.Forms.ToolStripSeparator();
            this.RemoveBreakpointItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ladderGrid)).BeginInit();
            this.MainMenu.SuspendLayout();
            this.StatusStrip.SuspendLayout();
            this.CellContextMenu.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.LogPanel.SuspendLayout();
            this.WatchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WatchGrid)).BeginInit();
            this.ToolbarPanel.SuspendLayout();
            this.PortSearchPanel.SuspendLayout();
            this.CommandPanel.SuspendLayout();
            this.RowContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ladderGrid
            // 
            this.ladderGrid.AllowUserToAddRows = false;
            this.ladderGrid.AllowUserToDeleteRows = false;
            this.ladderGrid.AllowUserToResizeColumns = false;
            this.ladderGrid.AllowUserToResizeRows = false;
            this.ladderGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ladderGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ladderGrid.ColumnHeadersVisible = false;
            this.ladderGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ladderGrid.Location = new System.Drawing.Point(45, 69);
            this.ladderGrid.Margin = new System.Windows.Forms.Padding(0);
            this.ladderGrid.MultiSelect = false;
            this.ladderGrid.Name = "ladDgv";
            this.ladderGrid.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ladderGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ladderGrid.RowHeadersWidth = 60;
            this.ladderGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ladderGrid.RowTemplate.Height = 23;
            this.ladderGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ladderGrid.Size = new System.Drawing.Size(1219, 440);
            this.ladderGrid.TabIndex = 19;
            this.ladderGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellDoubleClick);
            this.ladderGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnGridMouseDown);
            this.ladderGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnGridHeaderClick);
            this.ladderGrid.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellEntered);
            this.ladderGrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellLeft);
            this.ladderGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnCellPainting);
            this.ladderGrid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnGridScroll);
            this.ladderGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.OnGridPaint);
            // 
            // LogTextBox
            // 
            this.LogTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LogTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogTextBox.Location = new System.Drawing.Point(0, 0);
            this.LogTextBox.Name = "pgmTx";
            this.LogTextBox.Size = new System.Drawing.Size(762, 148);
            this.LogTextBox.TabIndex = 21;
            this.LogTextBox.Text = "";
            this.LogTextBox.WordWrap = false;
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.MainEditMenu,
            this.ElementMenu,
            this.OnlineMenu,
            this.HelpMenu});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "menuStrip1";
            this.MainMenu.Size = new System.Drawing.Size(1264, 25);
            this.MainMenu.TabIndex = 2;
            this.MainMenu.Text = "menuStrip1";
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewItem,
            this.FileMenuSeparatorA,
            this.OpenItem,
            this.SaveItem,
            this.SaveAsItem,
            this.FileMenuSeparatorB,
            this.SaveImageItem,
            this.PrintItem,
            this.FileMenuSeparatorC,
            this.HistoryMenu,
            this.ExitItem});
            this.FileMenu.Name = "fileMi";
            this.FileMenu.Size = new System.Drawing.Size(58, 21);
            this.FileMenu.Text = "&F";
            // 
            // NewItem
            // 
            this.NewItem.Image = global::jalrovio.Properties.Resources.NewImage();
            this.NewItem.Name = "newMi";
            this.NewItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.NewItem.Size = new System.Drawing.Size(190, 22);
            this.NewItem.Text = "New [&N]";
            this.NewItem.Click += new System.EventHandler(this.OnNewClicked);
            // 
            // FileMenuSeparatorA
            // 
            this.FileMenuSeparatorA.Name = "toolStripSeparator11";
            this.FileMenuSeparatorA.Size = new System.Drawing.Size(187, 6);
            // 
            // OpenItem
            // 
            this.OpenItem.Image = global::jalrovio.Properties.Resources.OpenImage();
            this.OpenItem.Name = "loadMi";
            this.OpenItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.OpenItem.Size = new System.Drawing.Size(190, 22);
            this.OpenItem.Text = "Open [&O]...";
            this.OpenItem.Click += new System.EventHandler(this.OnOpenClicked);
            // 
            // SaveItem
            // 
            this.SaveItem.Image = global::jalrovio.Properties.Resources.SaveImage();
            this.SaveItem.Name = "saveMi";
            this.SaveItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.SaveItem.Size = new System.Drawing.Size(190, 22);
            this.SaveItem.Text = "Save [&S]...";
            this.SaveItem.Click += new System.EventHandler(this.OnSaveClicked);
            // 
            // SaveAsItem
            // 
            this.SaveAsItem.Name = "saveAsMi";
            this.SaveAsItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.SaveAsItem.Size = new System.Drawing.Size(190, 22);
            this.SaveAsItem.Text = "Save As...";
            this.SaveAsItem.Click += new System.EventHandler(this.OnSaveAsClicked);
            // 
            // FileMenuSeparatorB
            // 
            this.FileMenuSeparatorB.Name = "toolStripSeparator12";
            this.FileMenuSeparatorB.Size = new System.Drawing.Size(187, 6);
            // 
            // SaveImageItem
            // 
            this.SaveImageItem.Name = "compileMi";
            this.SaveImageItem.Size = new System.Drawing.Size(190, 22);
            this.SaveImageItem.Text = "Check [F4]";
            this.SaveImageItem.Click += new System.EventHandler(this.OnExportImageClicked);
            // 
            // PrintItem
            // 
            this.PrintItem.Name = "saveProgramMi";
            this.PrintItem.Size = new System.Drawing.Size(190, 22);
            this.PrintItem.Text = "Save Program...";
            this.PrintItem.Click += new System.EventHandler(this.OnPrintClicked);
            // 
            // FileMenuSeparatorC
            // 
            this.FileMenuSeparatorC.Name = "toolStripSeparator28";
            this.FileMenuSeparatorC.Size = new System.Drawing.Size(187, 6);
            // 
            // HistoryMenu
            // 
            this.HistoryMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.history0Item,
            this.history1Item,
            this.history2Item,
            this.history3Item,
            this.history4Item,
            this.HistoryMenuSeparator,
            this.ClearHistoryItem});
            this.HistoryMenu.Name = "historyMi";
            this.HistoryMenu.Size = new System.Drawing.Size(190, 22);
            this.HistoryMenu.Text = "History";
            this.HistoryMenu.DropDownOpening += new System.EventHandler(this.UpdateHistoryMenu);
            // 
            // history0Item
            // 
            this.history0Item.Name = "history0Item";
            this.history0Item.Size = new System.Drawing.Size(192, 22);
            this.history0Item.Text = "item1";
            this.history0Item.Click += new System.EventHandler(this.OpenRecent1);
            // 
            // history1Item
            // 
            this.history1Item.Name = "history1Item";
            this.history1Item.Size = new System.Drawing.Size(192, 22);
            this.history1Item.Text = "item1";
            this.history1Item.Click += new System.EventHandler(this.OpenRecent2);
            // 
            // history2Item
            // 
            this.history2Item.Name = "history2Item";
            this.history2Item.Size = new System.Drawing.Size(192, 22);
            this.history2Item.Text = "item1";
            this.history2Item.Click += new System.EventHandler(this.OpenRecent3);
            // 
            // history3Item
            // 
            this.history3Item.Name = "history3Item";
            this.history3Item.Size = new System.Drawing.Size(192, 22);
            this.history3Item.Text = "item1";
            this.history3Item.Click += new System.EventHandler(this.OpenRecent4);
            // 
            // history4Item
            // 
            this.history4Item.Name = "history4Item";
            this.history4Item.Size = new System.Drawing.Size(192, 22);
            this.history4Item.Text = "item1";
            this.history4Item.Click += new System.EventHandler(this.OpenRecent5);
            // 
            // HistoryMenuSeparator
            // 
            this.HistoryMenuSeparator.Name = "toolStripSeparator57";
            this.HistoryMenuSeparator.Size = new System.Drawing.Size(189, 6);
            // 
            // ClearHistoryItem
            // 
            this.ClearHistoryItem.Name = "historyClearMi";
            this.ClearHistoryItem.Size = new System.Drawing.Size(192, 22);
            this.ClearHistoryItem.Text = "Clear History";
            this.ClearHistoryItem.Click += new System.EventHandler(this.ClearHistory);
            // 
            // ExitItem
            // 
            this.ExitItem.Name = "exitMi";
            this.ExitItem.Size = new System.Drawing.Size(190, 22);
            this.ExitItem.Text = "Exit";
            this.ExitItem.Click += new System.EventHandler(this.OnExitClicked);
            // 
            // MainEditMenu
            // 
            this.MainEditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UndoItem,
            this.RedoEditItem,
            this.EditMenuSeparatorA,
            this.CutItem,
            this.CopyItem,
            this.PasteItem,
            this.EditMenuSeparatorB,
            this.CutRowItem,
            this.CopyRowItem,
            this.PasteRowItem,
            this.EditMenuSeparatorC,
            this.MoveCellLeftItem,
            this.MoveCellRightItem,
            this.EditCellItem,
            this.ClearCellItem,
            this.EditMenuSeparatorD,
            this.InsertRowItem,
            this.AppendRowItem,
            this.ClearRowItem,
            this.DeleteRowItem,
            this.EditMenuSeparatorE,
            this.ParameterItem});
            this.MainEditMenu.Name = "editMi";
            this.MainEditMenu.Size = new System.Drawing.Size(59, 21);
            this.MainEditMenu.Text = "&E";
            // 
            // UndoItem
            // 
            this.UndoItem.Image = global::jalrovio.Properties.Resources.UndoImage();
            this.UndoItem.Name = "undoMi";
            this.UndoItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.UndoItem.Size = new System.Drawing.Size(193, 22);
            this.UndoItem.Text = "Undo [&Z]";
            this.UndoItem.Click += new System.EventHandler(this.OnUndoMenuClicked);
            // 
            // RedoEditItem
            // 
            this.RedoEditItem.Image = global::jalrovio.Properties.Resources.RedoImage();
            this.RedoEditItem.Name = "redoMi";
            this.RedoEditItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.RedoEditItem.Size = new System.Drawing.Size(193, 22);
            this.RedoEditItem.Text = "Redo [&Y]";
            this.RedoEditItem.Click += new System.EventHandler(this.OnRedoMenuClicked);
            // 
            // EditMenuSeparatorA
            // 
            this.EditMenuSeparatorA.Name = "toolStripSeparator13";
            this.EditMenuSeparatorA.Size = new System.Drawing.Size(190, 6);
            // 
            // CutItem
            // 
            this.CutItem.Name = "cutMi";
            this.CutItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.CutItem.Size = new System.Drawing.Size(193, 22);
            this.CutItem.Text = "Cut [&X]";
            this.CutItem.Click += new System.EventHandler(this.OnCutCellMenuClicked);
            // 
            // CopyItem
            // 
            this.CopyItem.Name = "copyMi";
            this.CopyItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.CopyItem.Size = new System.Drawing.Size(193, 22);
            this.CopyItem.Text = "Copy [&C]";
            this.CopyItem.Click += new System.EventHandler(this.OnCopyCellMenuClicked);
            // 
            // PasteItem
            // 
            this.PasteItem.Name = "pasteMi";
            this.PasteItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.PasteItem.Size = new System.Drawing.Size(193, 22);
            this.PasteItem.Text = "Paste [&V]";
            this.PasteItem.Click += new System.EventHandler(this.OnPasteCellMenuClicked);
            // 
            // EditMenuSeparatorB
            // 
            this.EditMenuSeparatorB.Name = "toolStripSeparator14";
            this.EditMenuSeparatorB.Size = new System.Drawing.Size(190, 6);
            // 
            // CutRowItem
            // 
            this.CutRowItem.Name = "cutRowMi";
            this.CutRowItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.X)));
            this.CutRowItem.Size = new System.Drawing.Size(193, 22);
            this.CutRowItem.Text = "Cut Selected Row";
            this.CutRowItem.Click += new System.EventHandler(this.OnCutRowMenuClicked);
            // 
            // CopyRowItem
            // 
            this.CopyRowItem.Image = global::jalrovio.Properties.Resources.CopyRowImage();
            this.CopyRowItem.Name = "copyRowMi";
            this.CopyRowItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.CopyRowItem.Size = new System.Drawing.Size(193, 22);
            this.CopyRowItem.Text = "Copy Selected Row";
            this.CopyRowItem.Click += new System.EventHandler(this.OnCopyRowMenuClicked);
            // 
            // PasteRowItem
            // 
            this.PasteRowItem.Image = global::jalrovio.Properties.Resources.PasteRowImage();
            this.PasteRowItem.Name = "pasteRowMi";
            this.PasteRowItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.PasteRowItem.Size = new System.Drawing.Size(193, 22);
            this.PasteRowItem.Text = "Paste and Insert";
            this.PasteRowItem.Click += new System.EventHandler(this.OnPasteRowMenuClicked);
            // 
            // EditMenuSeparatorC
            // 
            this.EditMenuSeparatorC.Name = "toolStripSeparator30";
            this.EditMenuSeparatorC.Size = new System.Drawing.Size(190, 6);
            // 
            // MoveCellLeftItem
            // 
            this.MoveCellLeftItem.Name = "divideRowMi";
            this.MoveCellLeftItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Left)));
            this.MoveCellLeftItem.Size = new System.Drawing.Size(193, 22);
            this.MoveCellLeftItem.Text = "Divide Selected Row";
            this.MoveCellLeftItem.Click += new System.EventHandler(this.OnMoveCellLeftClicked);
            // 
            // MoveCellRightItem
            // 
            this.MoveCellRightItem.Name = "joinRowMi";
            this.MoveCellRightItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Right)));
            this.MoveCellRightItem.Size = new System.Drawing.Size(193, 22);
            this.MoveCellRightItem.Text = "Join Selected Row";
            this.MoveCellRightItem.Click += new System.EventHandler(this.OnMoveCellRightClicked);
            // 
            // EditCellItem
            // 
            this.EditCellItem.Name = "insertRowMi";
            this.EditCellItem.Size = new System.Drawing.Size(193, 22);
            this.EditCellItem.Text = "Insert Row";
            this.EditCellItem.Click += new System.EventHandler(this.OnOpenCellEditorMenuClicked);
            // 
            // ClearCellItem
            // 
            this.ClearCellItem.Name = "deleteRowMi";
            this.ClearCellItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.ClearCellItem.Size = new System.Drawing.Size(193, 22);
            this.ClearCellItem.Text = "Delete Selected Row";
            this.ClearCellItem.Click += new System.EventHandler(this.OnClearCellMenuClicked);
            // 
            // EditMenuSeparatorD
            // 
            this.EditMenuSeparatorD.Name = "toolStripSeparator31";
            this.EditMenuSeparatorD.Size = new System.Drawing.Size(190, 6);
            // 
            // InsertRowItem
            // 
            this.InsertRowItem.Image = global::jalrovio.Properties.Resources.InsertRowImage();
            this.InsertRowItem.Name = "cutEmptyRowsMi";
            this.InsertRowItem.Size = new System.Drawing.Size(193, 22);
            this.InsertRowItem.Text = "Cut Empty Rows";
            this.InsertRowItem.Click += new System.EventHandler(this.OnInsertRungMenuClicked);
            // 
            // AppendRowItem
            // 
            this.AppendRowItem.Name = "cutPgmMi";
            this.AppendRowItem.Size = new System.Drawing.Size(193, 22);
            this.AppendRowItem.Text = "Cut Connect Symbols";
            this.AppendRowItem.Click += new System.EventHandler(this.OnAppendRungMenuClicked);
            // 
            // ClearRowItem
            // 
            this.ClearRowItem.Name = "copyPgmMi";
            this.ClearRowItem.Size = new System.Drawing.Size(193, 22);
            this.ClearRowItem.Text = "Copy Connect Symbols";
            this.ClearRowItem.Click += new System.EventHandler(this.OnClearRowMenuClicked);
            // 
            // DeleteRowItem
            // 
            this.DeleteRowItem.Image = global::jalrovio.Properties.Resources.DeleteRowImage();
            this.DeleteRowItem.Name = "pastePgmMi";
            this.DeleteRowItem.Size = new System.Drawing.Size(193, 22);
            this.DeleteRowItem.Text = "Paste Connect Symbols";
            this.DeleteRowItem.Click += new System.EventHandler(this.OnDeleteRowMenuClicked);
            // 
            // EditMenuSeparatorE
            // 
            this.EditMenuSeparatorE.Name = "toolStripSeparator36";
            this.EditMenuSeparatorE.Size = new System.Drawing.Size(190, 6);
            // 
            // ParameterItem
            // 
            this.ParameterItem.Image = global::jalrovio.Properties.Resources.ParameterImage();
            this.ParameterItem.Name = "selectMi";
            this.ParameterItem.Size = new System.Drawing.Size(193, 22);
            this.ParameterItem.Text = "Select [&A]";
            this.ParameterItem.Click += new System.EventHandler(this.OnParametersMenuClicked);
            // 
            // ElementMenu
            // 
            this.ElementMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditDialogItem,
            this.RowEditorItem,
            this.LastColumnEditorItem,
            this.MarkCellMenu,
            this.MarkRowEndItem,
            this.MarkRowAltItem});
            this.ElementMenu.Name = "optionsMi";
            this.ElementMenu.Size = new System.Drawing.Size(61, 21);
            this.ElementMenu.Text = "&O";
            // 
            // EditDialogItem
            // 
            this.EditDialogItem.Image = global::jalrovio.Properties.Resources.EditDialogImage();
            this.EditDialogItem.Name = "operationModeSwmiMi";
            this.EditDialogItem.Size = new System.Drawing.Size(180, 22);
            this.EditDialogItem.Text = "[SWMI] SWitch ON";
            this.EditDialogItem.Click += new System.EventHandler(this.OnOpenEditDialogMenuClicked);
            // 
            // RowEditorItem
            // 
            this.RowEditorItem.Image = global::jalrovio.Properties.Resources.RowEditorImage();
            this.RowEditorItem.Name = "operationModeSwnsmiMi";
            this.RowEditorItem.Size = new System.Drawing.Size(180, 22);
            this.RowEditorItem.Text = "[SWNSMI] SWitch ON";
            this.RowEditorItem.Click += new System.EventHandler(this.OnOpenRowEditorMenuClicked);
            // 
            // LastColumnEditorItem
            // 
            this.LastColumnEditorItem.Image = global::jalrovio.Properties.Resources.LastColumnEditorImage();
            this.LastColumnEditorItem.Name = "operationModeCdMi";
            this.LastColumnEditorItem.Size = new System.Drawing.Size(180, 22);
            this.LastColumnEditorItem.Text = "[CD] Constant Scan";
            this.LastColumnEditorItem.Click += new System.EventHandler(this.OnOpenLastColumnEditorMenuClicked);
            // 
            // MarkCellMenu
            // 
            this.MarkCellMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EraseCellItem,
            this.MarkCellSkippedItem,
            this.MarkCellJumpItem,
            this.MarkCellCallItem,
            this.MarkCellStopItem});
            this.MarkCellMenu.Name = "operationModeCmMi";
            this.MarkCellMenu.Size = new System.Drawing.Size(180, 22);
            this.MarkCellMenu.Text = "[CM] Constant Update";
            // 
            // EraseCellItem
            // 
            this.EraseCellItem.Image = global::jalrovio.Properties.Resources.EraseCellImage();
            this.EraseCellItem.Name = "operationModeNcmMi";
            this.EraseCellItem.Size = new System.Drawing.Size(148, 22);
            this.EraseCellItem.Text = "[NCM] Constant Update";
            this.EraseCellItem.Click += new System.EventHandler(this.OnEraseCellMenuClicked);
            // 
            // MarkCellSkippedItem
            // 
            this.MarkCellSkippedItem.Image = global::jalrovio.Properties.Resources.MarkCellSkippedImage();
            this.MarkCellSkippedItem.Name = "operationModeDs98Mi";
            this.MarkCellSkippedItem.Size = new System.Drawing.Size(148, 22);
            this.MarkCellSkippedItem.Text = "[DS98] Constant Scan";
            this.MarkCellSkippedItem.Click += new System.EventHandler(this.OnMarkCellSkippedMenuClicked);
            // 
            // MarkCellJumpItem
            // 
            this.MarkCellJumpItem.Image = global::jalrovio.Properties.Resources.MarkCellJumpImage();
            this.MarkCellJumpItem.Name = "operationModeDh98Mi";
            this.MarkCellJumpItem.Size = new System.Drawing.Size(148, 22);
            this.MarkCellJumpItem.Text = "[DH98] Constant Scan";
            this.MarkCellJumpItem.Click += new System.EventHandler(this.OnMarkCellJumpMenuClicked);
            // 
            // MarkCellCallItem
            // 
            this.MarkCellCallItem.Image = global::jalrovio.Properties.Resources.MarkCellCallImage();
            this.MarkCellCallItem.Name = "operationModeNm98Mi";
            this.MarkCellCallItem.Size = new System.Drawing.Size(148, 22);
            this.MarkCellCallItem.Text = "[NM98] Constant Scan";
            this.MarkCellCallItem.Click += new System.EventHandler(this.OnMarkCellCallMenuClicked);
            // 
            // MarkCellStopItem
            // 
            this.MarkCellStopItem.Image = global::jalrovio.Properties.Resources.MarkCellStopImage();
            this.MarkCellStopItem.Name = "operationModeMm98Mi";
            this.MarkCellStopItem.Size = new System.Drawing.Size(148, 22);
            this.MarkCellStopItem.Text = "[MM98] Constant Scan";
            this.MarkCellStopItem.Click += new System.EventHandler(this.OnMarkCellStopMenuClicked);
            // 
            // MarkRowEndItem
            // 
            this.MarkRowEndItem.Image = global::jalrovio.Properties.Resources.MarkRowEndImage();
            this.MarkRowEndItem.Name = "operationModeF32MdMi";
            this.MarkRowEndItem.Size = new System.Drawing.Size(180, 22);
            this.MarkRowEndItem.Text = "[F32MD] Constant Scan";
            this.MarkRowEndItem.Click += new System.EventHandler(this.OnMarkRowEndMenuClicked);
            // 
            // MarkRowAltItem
            // 
            this.MarkRowAltItem.Image = global::jalrovio.Properties.Resources.MarkRowAltImage();
            this.MarkRowAltItem.Name = "operationModeF32MmMi";
            this.MarkRowAltItem.Size = new System.Drawing.Size(180, 22);
            this.MarkRowAltItem.Text = "[F32MM] Constant Update";
            this.MarkRowAltItem.Click += new System.EventHandler(this.OnMarkRowAltMenuClicked);
            // 
            // OnlineMenu
            // 
            this.OnlineMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveProgramItem,
            this.DownloadItem,
            this.StopItem,
            this.OnlineMenuSeparatorA,
            this.StartMonitorItem,
            this.StepModeItem,
            this.StepOnceItem,
            this.ResetItem,
            this.OnlineMenuSeparatorB,
            this.BreakpointsItem,
            this.ClearBreakpointsItem,
            this.OnlineMenuSeparatorC,
            this.CodeWindowItem,
            this.LaunchToolItem});
            this.OnlineMenu.Name = "commMi";
            this.OnlineMenu.Size = new System.Drawing.Size(58, 21);
            this.OnlineMenu.Text = "O&nline";
            // 
            // SaveProgramItem
            // 
            this.SaveProgramItem.Image = global::jalrovio.Properties.Resources.SaveProgramImage();
            this.SaveProgramItem.Name = "offlineMi";
            this.SaveProgramItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.SaveProgramItem.Size = new System.Drawing.Size(180, 22);
            this.SaveProgramItem.Text = "Offline Mode [F6]...";
            this.SaveProgramItem.Click += new System.EventHandler(this.OnSaveProgramMenuClicked);
            // 
            // DownloadItem
            // 
            this.DownloadItem.Image = global::jalrovio.Properties.Resources.DownloadImage();
            this.DownloadItem.Name = "onlineMi";
            this.DownloadItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.DownloadItem.Size = new System.Drawing.Size(180, 22);
            this.DownloadItem.Text = "Online Mode [F7]...";
            this.DownloadItem.Click += new System.EventHandler(this.OnDownloadClicked);
            // 
            // StopItem
            // 
            this.StopItem.Image = global::jalrovio.Properties.Resources.StopImage();
            this.StopItem.Name = "simulationMi";
            this.StopItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.StopItem.Size = new System.Drawing.Size(180, 22);
            this.StopItem.Text = "Simulation Mode [F8]...";
            this.StopItem.Click += new System.EventHandler(this.OnStopPlcMenuClicked);
            // 
            // OnlineMenuSeparatorA
            // 
            this.OnlineMenuSeparatorA.Name = "toolStripSeparator32";
            this.OnlineMenuSeparatorA.Size = new System.Drawing.Size(177, 6);
            // 
            // StartMonitorItem
            // 
            this.StartMonitorItem.Image = global::jalrovio.Properties.Resources.StartMonitorImage();
            this.StartMonitorItem.Name = "writeAllMi";
            this.StartMonitorItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.StartMonitorItem.Size = new System.Drawing.Size(180, 22);
            this.StartMonitorItem.Text = "Write Program [F5]";
            this.StartMonitorItem.Click += new System.EventHandler(this.StartMenu_Click);
            // 
            // StepModeItem
            // 
            this.StepModeItem.Image = global::jalrovio.Properties.Resources.StepModeImage();
            this.StepModeItem.Name = "readAllMi";
            this.StepModeItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.StepModeItem.Size = new System.Drawing.Size(180, 22);
            this.StepModeItem.Text = "Read Program [F9]";
            this.StepModeItem.Click += new System.EventHandler(this.StepModeMenu_Click);
            // 
            // StepOnceItem
            // 
            this.StepOnceItem.Image = global::jalrovio.Properties.Resources.StepOnceImage();
            this.StepOnceItem.Name = "runMi";
            this.StepOnceItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.StepOnceItem.Size = new System.Drawing.Size(180, 22);
            this.StepOnceItem.Text = "RUN";
            this.StepOnceItem.Click += new System.EventHandler(this.StepMenu_Click);
            // 
            // ResetItem
            // 
            this.ResetItem.Image = global::jalrovio.Properties.Resources.ResetImage();
            this.ResetItem.Name = "monitorMi";
            this.ResetItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5)));
            this.ResetItem.Size = new System.Drawing.Size(180, 22);
            this.ResetItem.Text = "Monitor Mode [F5]";
            this.ResetItem.Click += new System.EventHandler(this.ResetMenu_Click);
            // 
            // OnlineMenuSeparatorB
            // 
            this.OnlineMenuSeparatorB.Name = "toolStripSeparator33";
            this.OnlineMenuSeparatorB.Size = new System.Drawing.Size(177, 6);
            // 
            // BreakpointsItem
            // 
            this.BreakpointsItem.Image = global::jalrovio.Properties.Resources.BreakpointsImage();
            this.BreakpointsItem.Name = "ioMonitorMi";
            this.BreakpointsItem.Size = new System.Drawing.Size(180, 22);
            this.BreakpointsItem.Text = "I/O Monitor...";
            this.BreakpointsItem.Click += new System.EventHandler(this.BreakpointsMenu_Click);
            // 
            // ClearBreakpointsItem
            // 
            this.ClearBreakpointsItem.Image = global::jalrovio.Properties.Resources.ClearBreakpointsImage();
            this.ClearBreakpointsItem.Name = "editMonitorMi";
            this.ClearBreakpointsItem.Size = new System.Drawing.Size(180, 22);
            this.ClearBreakpointsItem.Text = "Test/Edit Monitor...";
            this.ClearBreakpointsItem.Click += new System.EventHandler(this.ClearBreakpointsMenu_Click);
            // 
            // OnlineMenuSeparatorC
            // 
            this.OnlineMenuSeparatorC.Name = "toolStripSeparator34";
            this.OnlineMenuSeparatorC.Size = new System.Drawing.Size(177, 6);
            // 
            // CodeWindowItem
            // 
            this.CodeWindowItem.Name = "codeViewMi";
            this.CodeWindowItem.Size = new System.Drawing.Size(180, 22);
            this.CodeWindowItem.Text = "View Code...";
            this.CodeWindowItem.Click += new System.EventHandler(this.OnOpenCodeMenuClicked);
            // 
            // LaunchToolItem
            // 
            this.LaunchToolItem.Name = "toolsMi";
            this.LaunchToolItem.Size = new System.Drawing.Size(180, 22);
            this.LaunchToolItem.Text = "Other Tools...";
            this.LaunchToolItem.Click += new System.EventHandler(this.ToolMenu_Click);
            // 
            // HelpMenu
            // 
            this.HelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpItem,
            this.HelpMenuSeparator,
            this.UsageItem,
            this.AboutItem});
            this.HelpMenu.Name = "helpMi";
            this.HelpMenu.Size = new System.Drawing.Size(61, 21);
            this.HelpMenu.Text = "&H";
            // 
            // HelpItem
            // 
            this.HelpItem.Name = "helpF1Mi";
            this.HelpItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.HelpItem.Size = new System.Drawing.Size(145, 22);
            this.HelpItem.Text = "Help [F1]";
            this.HelpItem.Click += new System.EventHandler(this.OnOpenResourceFileClicked);
            // 
            // HelpMenuSeparator
            // 
            this.HelpMenuSeparator.Name = "toolStripSeparator16";
            this.HelpMenuSeparator.Size = new System.Drawing.Size(142, 6);
            // 
            // UsageItem
            // 
            this.UsageItem.Name = "logMi";
            this.UsageItem.Size = new System.Drawing.Size(145, 22);
            this.UsageItem.Text = "Log...";
            this.UsageItem.Click += new System.EventHandler(this.UsedMenu_Click);
            // 
            // AboutItem
            // 
            this.AboutItem.Name = "aboutMi";
            this.AboutItem.Size = new System.Drawing.Size(145, 22);
            this.AboutItem.Text = "About...";
            this.AboutItem.Click += new System.EventHandler(this.OnAboutClicked);
            // 
            // StatusStrip
            // 
            this.StatusStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ModeLabel,
            this.StatusLabel});
            this.StatusStrip.Location = new System.Drawing.Point(0, 659);
            this.StatusStrip.Name = "statusStrip1";
            this.StatusStrip.Size = new System.Drawing.Size(1264, 22);
            this.StatusStrip.TabIndex = 3;
            this.StatusStrip.Text = "statusStrip1";
            // 
            // ModeLabel
            // 
            this.ModeLabel.Name = "statusL";
            this.ModeLabel.Size = new System.Drawing.Size(68, 17);
            this.ModeLabel.Text = "CURSOR Y0";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "errorL";
            this.StatusLabel.Size = new System.Drawing.Size(27, 17);
            this.StatusLabel.Text = "----";
            // 
            // CellContextMenu
            // 
            this.CellContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContextCutItem,
            this.ContextCopyItem,
            this.ContextPasteItem,
            this.ContextMenuSeparatorA,
            this.ContextCutRowItem,
            this.ContextCopyRowItem,
            this.ContextPasteRowItem,
            this.ContextMenuSeparatorB,
            this.ContextEditCellItem,
            this.ContextClearCellItem,
            this.ContextMenuSeparatorC,
            this.ContextInsertRowItem,
            this.ContextAppendRowItem,
            this.ContextClearRowItem,
            this.ContextDeleteRowItem});
            this.CellContextMenu.Name = "contextMenuStrip2";
            this.CellContextMenu.Size = new System.Drawing.Size(194, 286);
            // 
            // ContextCutItem
            // 
            this.ContextCutItem.Name = "cts_cutMi";
            this.ContextCutItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.ContextCutItem.Size = new System.Drawing.Size(193, 22);
            this.ContextCutItem.Text = "Cut [&X]";
            this.ContextCutItem.Click += new System.EventHandler(this.OnCutCellClicked);
            // 
            // ContextCopyItem
            // 
            this.ContextCopyItem.Name = "cts_copyMi";
            this.ContextCopyItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.ContextCopyItem.Size = new System.Drawing.Size(193, 22);
            this.ContextCopyItem.Text = "Copy [&C]";
            this.ContextCopyItem.Click += new System.EventHandler(this.OnCopyCellClicked);
            // 
            // ContextPasteItem
            // 
            this.ContextPasteItem.Name = "cts_pasteMi";
            this.ContextPasteItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.ContextPasteItem.Size = new System.Drawing.Size(193, 22);
            this.ContextPasteItem.Text = "Paste [&V]";
            this.ContextPasteItem.Click += new System.EventHandler(this.OnPasteCellClicked);
            // 
            // ContextMenuSeparatorA
            // 
            this.ContextMenuSeparatorA.Name = "toolStripSeparator18";
            this.ContextMenuSeparatorA.Size = new System.Drawing.Size(190, 6);
            // 
            // ContextCutRowItem
            // 
            this.ContextCutRowItem.Name = "cts_cutRowMi";
            this.ContextCutRowItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.X)));
            this.ContextCutRowItem.Size = new System.Drawing.Size(193, 22);
            this.ContextCutRowItem.Text = "Cut Selected Row";
            this.ContextCutRowItem.Click += new System.EventHandler(this.OnCutRowClicked);
            // 
            // ContextCopyRowItem
            // 
            this.ContextCopyRowItem.Image = global::jalrovio.Properties.Resources.CopyRowImage();
            this.ContextCopyRowItem.Name = "cts_copyRowMi";
            this.ContextCopyRowItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.ContextCopyRowItem.Size = new System.Drawing.Size(193, 22);
            this.ContextCopyRowItem.Text = "Copy Selected Row";
            this.ContextCopyRowItem.Click += new System.EventHandler(this.OnCopyRowClicked);
            // 
            // ContextPasteRowItem
            // 
            this.ContextPasteRowItem.Image = global::jalrovio.Properties.Resources.PasteRowImage();
            this.ContextPasteRowItem.Name = "cts_pasteRowMi";
            this.ContextPasteRowItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.ContextPasteRowItem.Size = new System.Drawing.Size(193, 22);
            this.ContextPasteRowItem.Text = "Paste and Insert";
            this.ContextPasteRowItem.Click += new System.EventHandler(this.OnPasteRowClicked);
            // 
            // ContextMenuSeparatorB
            // 
            this.ContextMenuSeparatorB.Name = "toolStripSeparator19";
            this.ContextMenuSeparatorB.Size = new System.Drawing.Size(190, 6);
            // 
            // ContextEditCellItem
            // 
            this.ContextEditCellItem.Name = "cds_insertRowMi";
            this.ContextEditCellItem.Size = new System.Drawing.Size(193, 22);
            this.ContextEditCellItem.Text = "Insert Row";
            this.ContextEditCellItem.Click += new System.EventHandler(this.OnOpenCellEditorClicked);
            // 
            // ContextClearCellItem
            // 
            this.ContextClearCellItem.Name = "cds_deleteRowMi";
            this.ContextClearCellItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.ContextClearCellItem.Size = new System.Drawing.Size(193, 22);
            this.ContextClearCellItem.Text = "Delete Selected Row";
            this.ContextClearCellItem.Click += new System.EventHandler(this.OnClearCellClicked);
            // 
            // ContextMenuSeparatorC
            // 
            this.ContextMenuSeparatorC.Name = "toolStripSeparator20";
            this.ContextMenuSeparatorC.Size = new System.Drawing.Size(190, 6);
            // 
            // ContextInsertRowItem
            // 
            this.ContextInsertRowItem.Image = global::jalrovio.Properties.Resources.InsertRowImage();
            this.ContextInsertRowItem.Name = "cds_cutEmptyRowsMi";
            this.ContextInsertRowItem.Size = new System.Drawing.Size(193, 22);
            this.ContextInsertRowItem.Text = "Cut Empty Rows";
            this.ContextInsertRowItem.Click += new System.EventHandler(this.OnInsertRungClicked);
            // 
            // ContextAppendRowItem
            // 
            this.ContextAppendRowItem.Name = "cds_cutPgmMi";
            this.ContextAppendRowItem.Size = new System.Drawing.Size(193, 22);
            this.ContextAppendRowItem.Text = "Cut Connect Symbols";
            this.ContextAppendRowItem.Click += new System.EventHandler(this.OnAppendRungClicked);
            // 
            // ContextClearRowItem
            // 
            this.ContextClearRowItem.Name = "cds_copyPgmMi";
            this.ContextClearRowItem.Size = new System.Drawing.Size(193, 22);
            this.ContextClearRowItem.Text = "Copy Connect Symbols";
            this.ContextClearRowItem.Click += new System.EventHandler(this.OnClearRowClicked);
            // 
            // ContextDeleteRowItem
            // 
            this.ContextDeleteRowItem.Image = global::jalrovio.Properties.Resources.DeleteRowImage();
            this.ContextDeleteRowItem.Name = "cds_pastePgmMi";
            this.ContextDeleteRowItem.Size = new System.Drawing.Size(193, 22);
            this.ContextDeleteRowItem.Text = "Paste Connect Symbols";
            this.ContextDeleteRowItem.Click += new System.EventHandler(this.OnDeleteRowClicked);
            // 
            // EditPanel
            // 
            this.EditPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EditPanel.Controls.Add(this.EditDialogButton);
            this.EditPanel.Controls.Add(this.RowEditorButton);
            this.EditPanel.Controls.Add(this.LastColumnEditorButton);
            this.EditPanel.Controls.Add(this.MarkRowEndButton);
            this.EditPanel.Controls.Add(this.MarkRowAltButton);
            this.EditPanel.Controls.Add(this.EraseCellButton);
            this.EditPanel.Controls.Add(this.MarkCellSkippedButton);
            this.EditPanel.Controls.Add(this.MarkCellJumpButton);
            this.EditPanel.Controls.Add(this.MarkCellCallButton);
            this.EditPanel.Controls.Add(this.MarkCellStopButton);
            this.EditPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.EditPanel.Location = new System.Drawing.Point(0, 69);
            this.EditPanel.Name = "leftPanel";
            this.EditPanel.Size = new System.Drawing.Size(45, 440);
            this.EditPanel.TabIndex = 22;
            // 
            // EditDialogButton
            // 
            this.EditDialogButton.Image = global::jalrovio.Properties.Resources.EditDialogImage();
            this.EditDialogButton.Location = new System.Drawing.Point(6, 7);
            this.EditDialogButton.Name = "newToolBtn";
            this.EditDialogButton.Size = new System.Drawing.Size(30, 30);
            this.EditDialogButton.TabIndex = 0;
            this.EditDialogButton.UseVisualStyleBackColor = true;
            this.EditDialogButton.Click += new System.EventHandler(this.OnEditDialogClicked);
            // 
            // RowEditorButton
            // 
            this.RowEditorButton.Image = global::jalrovio.Properties.Resources.RowEditorImage();
            this.RowEditorButton.Location = new System.Drawing.Point(6, 43);
            this.RowEditorButton.Name = "saveAsToolBtn";
            this.RowEditorButton.Size = new System.Drawing.Size(30, 30);
            this.RowEditorButton.TabIndex = 1;
            this.RowEditorButton.UseVisualStyleBackColor = true;
            this.RowEditorButton.Click += new System.EventHandler(this.OnEditSelectedClicked);
            // 
            // LastColumnEditorButton
            // 
            this.LastColumnEditorButton.Image = global::jalrovio.Properties.Resources.LastColumnEditorImage();
            this.LastColumnEditorButton.Location = new System.Drawing.Point(6, 79);
            this.LastColumnEditorButton.Name = "undoToolBtn";
            this.LastColumnEditorButton.Size = new System.Drawing.Size(30, 30);
            this.LastColumnEditorButton.TabIndex = 2;
            this.LastColumnEditorButton.UseVisualStyleBackColor = true;
            this.LastColumnEditorButton.Click += new System.EventHandler(this.OnLastColumnEditClicked);
            // 
            // MarkRowEndButton
            // 
            this.MarkRowEndButton.Image = global::jalrovio.Properties.Resources.MarkRowEndImage();
            this.MarkRowEndButton.Location = new System.Drawing.Point(6, 115);
            this.MarkRowEndButton.Name = "redoToolBtn";
            this.MarkRowEndButton.Size = new System.Drawing.Size(30, 30);
            this.MarkRowEndButton.TabIndex = 3;
            this.MarkRowEndButton.UseVisualStyleBackColor = true;
            this.MarkRowEndButton.Click += new System.EventHandler(this.OnMarkRowClicked);
            // 
            // MarkRowAltButton
            // 
            this.MarkRowAltButton.Image = global::jalrovio.Properties.Resources.MarkRowAltImage();
            this.MarkRowAltButton.Location = new System.Drawing.Point(6, 151);
            this.MarkRowAltButton.Name = "cutToolBtn";
            this.MarkRowAltButton.Size = new System.Drawing.Size(30, 30);
            this.MarkRowAltButton.TabIndex = 4;
            this.MarkRowAltButton.UseVisualStyleBackColor = true;
            this.MarkRowAltButton.Click += new System.EventHandler(this.OnMarkRowAltClicked);
            // 
            // EraseCellButton
            // 
            this.EraseCellButton.Image = global::jalrovio.Properties.Resources.EraseCellImage();
            this.EraseCellButton.Location = new System.Drawing.Point(6, 187);
            this.EraseCellButton.Name = "copyToolBtn";
            this.EraseCellButton.Size = new System.Drawing.Size(30, 30);
            this.EraseCellButton.TabIndex = 8;
            this.EraseCellButton.UseVisualStyleBackColor = true;
            this.EraseCellButton.Click += new System.EventHandler(this.OnEraseClicked);
            // 
            // MarkCellSkippedButton
            // 
            this.MarkCellSkippedButton.Image = global::jalrovio.Properties.Resources.MarkCellSkippedImage();
            this.MarkCellSkippedButton.Location = new System.Drawing.Point(6, 223);
            this.MarkCellSkippedButton.Name = "pasteToolBtn";
            this.MarkCellSkippedButton.Size = new System.Drawing.Size(30, 30);
            this.MarkCellSkippedButton.TabIndex = 9;
            this.MarkCellSkippedButton.UseVisualStyleBackColor = true;
            this.MarkCellSkippedButton.Click += new System.EventHandler(this.OnFillBlankClicked);
            // 
            // MarkCellJumpButton
            // 
            this.MarkCellJumpButton.Image = global::jalrovio.Properties.Resources.MarkCellJumpImage();
            this.MarkCellJumpButton.Location = new System.Drawing.Point(6, 259);
            this.MarkCellJumpButton.Name = "operationModeToolBtn";
            this.MarkCellJumpButton.Size = new System.Drawing.Size(30, 30);
            this.MarkCellJumpButton.TabIndex = 10;
            this.MarkCellJumpButton.UseVisualStyleBackColor = true;
            this.MarkCellJumpButton.Click += new System.EventHandler(this.OnMarkJumpClicked);
            // 
            // MarkCellCallButton
            // 
            this.MarkCellCallButton.Image = global::jalrovio.Properties.Resources.MarkCellCallImage();
            this.MarkCellCallButton.Location = new System.Drawing.Point(6, 295);
            this.MarkCellCallButton.Name = "registerSearchToolBtn";
            this.MarkCellCallButton.Size = new System.Drawing.Size(30, 30);
            this.MarkCellCallButton.TabIndex = 11;
            this.MarkCellCallButton.UseVisualStyleBackColor = true;
            this.MarkCellCallButton.Click += new System.EventHandler(this.OnMarkCallClicked);
            // 
            // MarkCellStopButton
            // 
            this.MarkCellStopButton.Image = global::jalrovio.Properties.Resources.MarkCellStopImage();
            this.MarkCellStopButton.Location = new System.Drawing.Point(6, 331);
            this.MarkCellStopButton.Name = "addressSearchToolBtn";
            this.MarkCellStopButton.Size = new System.Drawing.Size(30, 30);
            this.MarkCellStopButton.TabIndex = 12;
            this.MarkCellStopButton.UseVisualStyleBackColor = true;
            this.MarkCellStopButton.Click += new System.EventHandler(this.OnMarkStopClicked);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Controls.Add(this.LogPanel);
            this.BottomPanel.Controls.Add(this.WatchPanel);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(0, 509);
            this.BottomPanel.Name = "bottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(1264, 150);
            this.BottomPanel.TabIndex = 13;
            // 
            // LogPanel
            // 
            this.LogPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LogPanel.Controls.Add(this.LogTextBox);
            this.LogPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogPanel.Location = new System.Drawing.Point(500, 0);
            this.LogPanel.Name = "editorPanel";
            this.LogPanel.Size = new System.Drawing.Size(764, 150);
            this.LogPanel.TabIndex = 23;
            // 
            // WatchPanel
            // 
            this.WatchPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WatchPanel.Controls.Add(this.WatchGrid);
            this.WatchPanel.Controls.Add(this.ClearWatchesButton);
            this.WatchPanel.Controls.Add(this.DeleteWatchButton);
            this.WatchPanel.Controls.Add(this.AddWatchButton);
            this.WatchPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.WatchPanel.Location = new System.Drawing.Point(0, 0);
            this.WatchPanel.Name = "cePanel";
            this.WatchPanel.Size = new System.Drawing.Size(500, 150);
            this.WatchPanel.TabIndex = 22;
            // 
            // WatchGrid
            // 
            this.WatchGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WatchGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.WatchGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.WatchGrid.Location = new System.Drawing.Point(44, 0);
            this.WatchGrid.Name = "cedgv";
            this.WatchGrid.RowTemplate.Height = 23;
            this.WatchGrid.Size = new System.Drawing.Size(454, 148);
            this.WatchGrid.TabIndex = 3;
            this.WatchGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.WatchGrid_CellDoubleClick);
            this.WatchGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.WatchGrid_CellPainting);
            // 
            // ClearWatchesButton
            // 
            this.ClearWatchesButton.Image = global::jalrovio.Properties.Resources.ClearWatchesImage();
            this.ClearWatchesButton.Location = new System.Drawing.Point(6, 77);
            this.ClearWatchesButton.Name = "joinDivRowBtn";
            this.ClearWatchesButton.Size = new System.Drawing.Size(30, 30);
            this.ClearWatchesButton.TabIndex = 2;
            this.ClearWatchesButton.UseVisualStyleBackColor = true;
            this.ClearWatchesButton.Click += new System.EventHandler(this.ClearWatchesButton_Click);
            // 
            // DeleteWatchButton
            // 
            this.DeleteWatchButton.Image = global::jalrovio.Properties.Resources.RemoveImage();
            this.DeleteWatchButton.Location = new System.Drawing.Point(6, 41);
            this.DeleteWatchButton.Name = "insertRowBtn";
            this.DeleteWatchButton.Size = new System.Drawing.Size(30, 30);
            this.DeleteWatchButton.TabIndex = 1;
            this.DeleteWatchButton.UseVisualStyleBackColor = true;
            this.DeleteWatchButton.Click += new System.EventHandler(this.DeleteWatchButton_Click);
            // 
            // AddWatchButton
            // 
            this.AddWatchButton.Image = global::jalrovio.Properties.Resources.AddWatchImage();
            this.AddWatchButton.Location = new System.Drawing.Point(6, 5);
            this.AddWatchButton.Name = "deleteRowBtn";
            this.AddWatchButton.Size = new System.Drawing.Size(30, 30);
            this.AddWatchButton.TabIndex = 0;
            this.AddWatchButton.UseVisualStyleBackColor = true;
            this.AddWatchButton.Click += new System.EventHandler(this.AddWatchButton_Click);
            // 
            // portComboBox
            // 
            this.portComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.portComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.portComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.portComboBox.FormattingEnabled = true;
            this.portComboBox.DropDownWidth = 160;
            this.portComboBox.Location = new System.Drawing.Point(10, 9);
            this.portComboBox.Name = "elementLb";
            this.portComboBox.Size = new System.Drawing.Size(83, 24);
            this.portComboBox.TabIndex = 13;
            this.portComboBox.SelectedIndexChanged += new System.EventHandler(this.OnPortChanged);
            // 
            // ExtraParameterButton
            // 
            this.ExtraParameterButton.Location = new System.Drawing.Point(219, 53);
            this.ExtraParameterButton.Name = "addElementBtn";
            this.ExtraParameterButton.Size = new System.Drawing.Size(45, 30);
            this.ExtraParameterButton.TabIndex = 16;
            this.ExtraParameterButton.Text = "ADD";
            this.ExtraParameterButton.UseVisualStyleBackColor = true;
            this.ExtraParameterButton.Click += new System.EventHandler(this.OnParametersClicked);
            // 
            // ModelComboBox
            // 
            this.ModelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModelComboBox.FormattingEnabled = true;
            this.ModelComboBox.Location = new System.Drawing.Point(395, 59);
            this.ModelComboBox.Name = "elementF32Lb";
            this.ModelComboBox.Size = new System.Drawing.Size(121, 20);
            this.ModelComboBox.TabIndex = 22;
            this.ModelComboBox.SelectedIndexChanged += new System.EventHandler(this.OnTypeChanged);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.SearchTextBox.Location = new System.Drawing.Point(228, 8);
            this.SearchTextBox.Name = "commentTx";
            this.SearchTextBox.Size = new System.Drawing.Size(66, 26);
            this.SearchTextBox.TabIndex = 5;
            this.SearchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnSearchKeyPress);
            // 
            // PortStateLabel
            // 
            this.PortStateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PortStateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.PortStateLabel.ForeColor = System.Drawing.Color.Red;
            this.PortStateLabel.Location = new System.Drawing.Point(99, 6);
            this.PortStateLabel.Name = "commentL";
            this.PortStateLabel.Size = new System.Drawing.Size(30, 30);
            this.PortStateLabel.TabIndex = 38;
            this.PortStateLabel.Text = "//";
            this.PortStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolbarPanel
            // 
            this.ToolbarPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToolbarPanel.Controls.Add(this.PortSearchPanel);
            this.ToolbarPanel.Controls.Add(this.CommandPanel);
            this.ToolbarPanel.Controls.Add(this.ModelComboBox);
            this.ToolbarPanel.Controls.Add(this.CodeWindowButton);
            this.ToolbarPanel.Controls.Add(this.ExtraParameterButton);
            this.ToolbarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ToolbarPanel.Location = new System.Drawing.Point(0, 25);
            this.ToolbarPanel.Name = "toolPanel";
            this.ToolbarPanel.Size = new System.Drawing.Size(1264, 44);
            this.ToolbarPanel.TabIndex = 0;
            this.ToolbarPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolbarPanel_Paint);
            // 
            // PortSearchPanel
            // 
            this.PortSearchPanel.Controls.Add(this.FindNextButton);
            this.PortSearchPanel.Controls.Add(this.portComboBox);
            this.PortSearchPanel.Controls.Add(this.SearchLabel);
            this.PortSearchPanel.Controls.Add(this.SearchTextBox);
            this.PortSearchPanel.Controls.Add(this.PortStateLabel);
            this.PortSearchPanel.Controls.Add(this.FindPreviousButton);
            this.PortSearchPanel.Controls.Add(this.PortButton);
            this.PortSearchPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.PortSearchPanel.Location = new System.Drawing.Point(892, 0);
            this.PortSearchPanel.Name = "toolPanel2";
            this.PortSearchPanel.Size = new System.Drawing.Size(370, 42);
            this.PortSearchPanel.TabIndex = 45;
            // 
            // FindNextButton
            // 
            this.FindNextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FindNextButton.Image = global::jalrovio.Properties.Resources.FindNextImage();
            this.FindNextButton.Location = new System.Drawing.Point(330, 6);
            this.FindNextButton.Name = "xMotorBtn";
            this.FindNextButton.Size = new System.Drawing.Size(30, 30);
            this.FindNextButton.TabIndex = 4;
            this.FindNextButton.UseVisualStyleBackColor = true;
            this.FindNextButton.Click += new System.EventHandler(this.OnFindNextClicked);
            // 
            // SearchLabel
            // 
            this.SearchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchLabel.Image = global::jalrovio.Properties.Resources.SearchImage();
            this.SearchLabel.Location = new System.Drawing.Point(194, 6);
            this.SearchLabel.Name = "operationModeL";
            this.SearchLabel.Size = new System.Drawing.Size(30, 30);
            this.SearchLabel.TabIndex = 43;
            // 
            // FindPreviousButton
            // 
            this.FindPreviousButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FindPreviousButton.Image = global::jalrovio.Properties.Resources.FindPreviousImage();
            this.FindPreviousButton.Location = new System.Drawing.Point(297, 6);
            this.FindPreviousButton.Name = "fascl1Btn";
            this.FindPreviousButton.Size = new System.Drawing.Size(30, 30);
            this.FindPreviousButton.TabIndex = 6;
            this.FindPreviousButton.UseVisualStyleBackColor = true;
            this.FindPreviousButton.Click += new System.EventHandler(this.OnFindPreviousClicked);
            // 
            // PortButton
            // 
            this.PortButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PortButton.Image = global::jalrovio.Properties.Resources.PortImage();
            this.PortButton.Location = new System.Drawing.Point(132, 6);
            this.PortButton.Name = "clge3Btn";
            this.PortButton.Size = new System.Drawing.Size(30, 30);
            this.PortButton.TabIndex = 37;
            this.PortButton.UseVisualStyleBackColor = true;
            this.PortButton.Click += new System.EventHandler(this.OnTogglePortClick);
            // 
            // CommandPanel
            // 
            this.CommandPanel.Controls.Add(this.ToolbarDividerA);
            this.CommandPanel.Controls.Add(this.ToolbarDividerD);
            this.CommandPanel.Controls.Add(this.ToolbarDividerC);
            this.CommandPanel.Controls.Add(this.ToolbarDividerB);
            this.CommandPanel.Controls.Add(this.OpenButton);
            this.CommandPanel.Controls.Add(this.NewButton);
            this.CommandPanel.Controls.Add(this.SaveButton);
            this.CommandPanel.Controls.Add(this.InsertRowButton);
            this.CommandPanel.Controls.Add(this.DeleteRowButton);
            this.CommandPanel.Controls.Add(this.ParameterButton);
            this.CommandPanel.Controls.Add(this.SaveProgramButton);
            this.CommandPanel.Controls.Add(this.PasteRowButton);
            this.CommandPanel.Controls.Add(this.UndoButton);
            this.CommandPanel.Controls.Add(this.CopyRowButton);
            this.CommandPanel.Controls.Add(this.RedoButton);
            this.CommandPanel.Controls.Add(this.StopButton);
            this.CommandPanel.Controls.Add(this.DownloadDebugButton);
            this.CommandPanel.Controls.Add(this.StartMonitorButton);
            this.CommandPanel.Controls.Add(this.StepModeButton);
            this.CommandPanel.Controls.Add(this.StepOnceButton);
            this.CommandPanel.Controls.Add(this.ResetButton);
            this.CommandPanel.Controls.Add(this.ClearBreakpointsButton);
            this.CommandPanel.Controls.Add(this.BreakpointsButton);
            this.CommandPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.CommandPanel.Location = new System.Drawing.Point(0, 0);
            this.CommandPanel.Name = "toolPanel1";
            this.CommandPanel.Size = new System.Drawing.Size(713, 42);
            this.CommandPanel.TabIndex = 44;
            // 
            // ToolbarDividerA
            // 
            this.ToolbarDividerA.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.ToolbarDividerA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ToolbarDividerA.Location = new System.Drawing.Point(172, 10);
            this.ToolbarDividerA.Name = "operationModeBL";
            this.ToolbarDividerA.Size = new System.Drawing.Size(16, 23);
            this.ToolbarDividerA.TabIndex = 49;
            this.ToolbarDividerA.Text = ".";
            this.ToolbarDividerA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolbarDividerD
            // 
            this.ToolbarDividerD.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.ToolbarDividerD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ToolbarDividerD.Location = new System.Drawing.Point(590, 10);
            this.ToolbarDividerD.Name = "commentL2";
            this.ToolbarDividerD.Size = new System.Drawing.Size(16, 23);
            this.ToolbarDividerD.TabIndex = 48;
            this.ToolbarDividerD.Text = ".";
            this.ToolbarDividerD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolbarDividerC
            // 
            this.ToolbarDividerC.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.ToolbarDividerC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ToolbarDividerC.Location = new System.Drawing.Point(442, 10);
            this.ToolbarDividerC.Name = "elementL";
            this.ToolbarDividerC.Size = new System.Drawing.Size(16, 23);
            this.ToolbarDividerC.TabIndex = 47;
            this.ToolbarDividerC.Text = ".";
            this.ToolbarDividerC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolbarDividerB
            // 
            this.ToolbarDividerB.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.ToolbarDividerB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ToolbarDividerB.Location = new System.Drawing.Point(319, 10);
            this.ToolbarDividerB.Name = "tooltipL";
            this.ToolbarDividerB.Size = new System.Drawing.Size(16, 23);
            this.ToolbarDividerB.TabIndex = 46;
            this.ToolbarDividerB.Text = ".";
            this.ToolbarDividerB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OpenButton
            // 
            this.OpenButton.Image = global::jalrovio.Properties.Resources.OpenImage();
            this.OpenButton.Location = new System.Drawing.Point(39, 6);
            this.OpenButton.Name = "operationModeCdLb";
            this.OpenButton.Size = new System.Drawing.Size(30, 30);
            this.OpenButton.TabIndex = 45;
            this.OpenButton.UseVisualStyleBackColor = true;
            this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // NewButton
            // 
            this.NewButton.Image = global::jalrovio.Properties.Resources.NewImage();
            this.NewButton.Location = new System.Drawing.Point(6, 6);
            this.NewButton.Name = "operationModeCmLb";
            this.NewButton.Size = new System.Drawing.Size(30, 30);
            this.NewButton.TabIndex = 43;
            this.NewButton.UseVisualStyleBackColor = true;
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Image = global::jalrovio.Properties.Resources.SaveImage();
            this.SaveButton.Location = new System.Drawing.Point(72, 6);
            this.SaveButton.Name = "operationModeOffLb";
            this.SaveButton.Size = new System.Drawing.Size(30, 30);
            this.SaveButton.TabIndex = 44;
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // InsertRowButton
            // 
            this.InsertRowButton.Image = global::jalrovio.Properties.Resources.InsertRowImage();
            this.InsertRowButton.Location = new System.Drawing.Point(253, 6);
            this.InsertRowButton.Name = "invertContactLb";
            this.InsertRowButton.Size = new System.Drawing.Size(30, 30);
            this.InsertRowButton.TabIndex = 5;
            this.InsertRowButton.UseVisualStyleBackColor = true;
            this.InsertRowButton.Click += new System.EventHandler(this.OnInsertRungButtonClicked);
            // 
            // DeleteRowButton
            // 
            this.DeleteRowButton.Image = global::jalrovio.Properties.Resources.DeleteRowImage();
            this.DeleteRowButton.Location = new System.Drawing.Point(286, 6);
            this.DeleteRowButton.Name = "operationModeSwmiLb";
            this.DeleteRowButton.Size = new System.Drawing.Size(30, 30);
            this.DeleteRowButton.TabIndex = 6;
            this.DeleteRowButton.UseVisualStyleBackColor = true;
            this.DeleteRowButton.Click += new System.EventHandler(this.HandleDeleteClick);
            // 
            // ParameterButton
            // 
            this.ParameterButton.Image = global::jalrovio.Properties.Resources.ParameterImage();
            this.ParameterButton.Location = new System.Drawing.Point(606, 6);
            this.ParameterButton.Name = "operationModeSwnsmiLb";
            this.ParameterButton.Size = new System.Drawing.Size(30, 30);
            this.ParameterButton.TabIndex = 42;
            this.ParameterButton.UseVisualStyleBackColor = true;
            this.ParameterButton.Click += new System.EventHandler(this.ParameterButton_Click);
            // 
            // SaveProgramButton
            // 
            this.SaveProgramButton.Image = global::jalrovio.Properties.Resources.SaveProgramImage();
            this.SaveProgramButton.Location = new System.Drawing.Point(335, 6);
            this.SaveProgramButton.Name = "operationModeNcdLb";
            this.SaveProgramButton.Size = new System.Drawing.Size(30, 30);
            this.SaveProgramButton.TabIndex = 7;
            this.SaveProgramButton.UseVisualStyleBackColor = true;
            this.SaveProgramButton.Click += new System.EventHandler(this.OnSaveProgramClicked);
            // 
            // PasteRowButton
            // 
            this.PasteRowButton.Image = global::jalrovio.Properties.Resources.PasteRowImage();
            this.PasteRowButton.Location = new System.Drawing.Point(220, 6);
            this.PasteRowButton.Name = "operationModeStopLb";
            this.PasteRowButton.Size = new System.Drawing.Size(30, 30);
            this.PasteRowButton.TabIndex = 41;
            this.PasteRowButton.UseVisualStyleBackColor = true;
            this.PasteRowButton.Click += new System.EventHandler(this.PasteRowButton_Click);
            // 
            // UndoButton
            // 
            this.UndoButton.Image = global::jalrovio.Properties.Resources.UndoImage();
            this.UndoButton.Location = new System.Drawing.Point(105, 6);
            this.UndoButton.Name = "operationModeNcmLb";
            this.UndoButton.Size = new System.Drawing.Size(30, 30);
            this.UndoButton.TabIndex = 19;
            this.UndoButton.UseVisualStyleBackColor = true;
            this.UndoButton.Click += new System.EventHandler(this.OnUndoClicked);
            // 
            // CopyRowButton
            // 
            this.CopyRowButton.Image = global::jalrovio.Properties.Resources.CopyRowImage();
            this.CopyRowButton.Location = new System.Drawing.Point(187, 6);
            this.CopyRowButton.Name = "operationModeDs98Lb";
            this.CopyRowButton.Size = new System.Drawing.Size(30, 30);
            this.CopyRowButton.TabIndex = 40;
            this.CopyRowButton.UseVisualStyleBackColor = true;
            this.CopyRowButton.Click += new System.EventHandler(this.CopyRowButton_Click);
            // 
            // RedoButton
            // 
            this.RedoButton.Image = global::jalrovio.Properties.Resources.RedoImage();
            this.RedoButton.Location = new System.Drawing.Point(139, 6);
            this.RedoButton.Name = "operationModeDh98Lb";
            this.RedoButton.Size = new System.Drawing.Size(30, 30);
            this.RedoButton.TabIndex = 20;
            this.RedoButton.UseVisualStyleBackColor = true;
            this.RedoButton.Click += new System.EventHandler(this.OnRedoClicked);
            // 
            // StopButton
            // 
            this.StopButton.Image = global::jalrovio.Properties.Resources.StopImage();
            this.StopButton.Location = new System.Drawing.Point(409, 6);
            this.StopButton.Name = "operationModeNm98Lb";
            this.StopButton.Size = new System.Drawing.Size(30, 30);
            this.StopButton.TabIndex = 39;
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Click += new System.EventHandler(this.OnStopClick);
            // 
            // DownloadDebugButton
            // 
            this.DownloadDebugButton.Image = global::jalrovio.Properties.Resources.DownloadImage();
            this.DownloadDebugButton.Location = new System.Drawing.Point(372, 6);
            this.DownloadDebugButton.Name = "operationModeMm98Lb";
            this.DownloadDebugButton.Size = new System.Drawing.Size(30, 30);
            this.DownloadDebugButton.TabIndex = 27;
            this.DownloadDebugButton.UseVisualStyleBackColor = true;
            this.DownloadDebugButton.Click += new System.EventHandler(this.OnDownloadAndDebugClicked);
            // 
            // StartMonitorButton
            // 
            this.StartMonitorButton.Image = global::jalrovio.Properties.Resources.StartMonitorImage();
            this.StartMonitorButton.Location = new System.Drawing.Point(458, 6);
            this.StartMonitorButton.Name = "operationModeF32MdLb";
            this.StartMonitorButton.Size = new System.Drawing.Size(30, 30);
            this.StartMonitorButton.TabIndex = 30;
            this.StartMonitorButton.UseVisualStyleBackColor = true;
            this.StartMonitorButton.Click += new System.EventHandler(this.OnStartClick);
            // 
            // StepModeButton
            // 
            this.StepModeButton.Image = global::jalrovio.Properties.Resources.StepModeImage();
            this.StepModeButton.Location = new System.Drawing.Point(491, 6);
            this.StepModeButton.Name = "operationModeF32MmLb";
            this.StepModeButton.Size = new System.Drawing.Size(30, 30);
            this.StepModeButton.TabIndex = 31;
            this.StepModeButton.UseVisualStyleBackColor = true;
            this.StepModeButton.Click += new System.EventHandler(this.OnStepModeClick);
            // 
            // StepOnceButton
            // 
            this.StepOnceButton.Image = global::jalrovio.Properties.Resources.StepOnceImage();
            this.StepOnceButton.Location = new System.Drawing.Point(524, 6);
            this.StepOnceButton.Name = "fascl7Lb";
            this.StepOnceButton.Size = new System.Drawing.Size(30, 30);
            this.StepOnceButton.TabIndex = 36;
            this.StepOnceButton.UseVisualStyleBackColor = true;
            this.StepOnceButton.Click += new System.EventHandler(this.OnStepClick);
            // 
            // ResetButton
            // 
            this.ResetButton.Image = global::jalrovio.Properties.Resources.ResetImage();
            this.ResetButton.Location = new System.Drawing.Point(557, 6);
            this.ResetButton.Name = "fascl4Lb";
            this.ResetButton.Size = new System.Drawing.Size(30, 30);
            this.ResetButton.TabIndex = 33;
            this.ResetButton.UseVisualStyleBackColor = true;
            this.ResetButton.Click += new System.EventHandler(this.OnResetClick);
            // 
            // ClearBreakpointsButton
            // 
            this.ClearBreakpointsButton.Image = global::jalrovio.Properties.Resources.ClearBreakpointsImage();
            this.ClearBreakpointsButton.Location = new System.Drawing.Point(672, 6);
            this.ClearBreakpointsButton.Name = "fascl3Lb";
            this.ClearBreakpointsButton.Size = new System.Drawing.Size(30, 30);
            this.ClearBreakpointsButton.TabIndex = 35;
            this.ClearBreakpointsButton.UseVisualStyleBackColor = true;
            this.ClearBreakpointsButton.Click += new System.EventHandler(this.OnClearBreakpointsClick);
            // 
            // BreakpointsButton
            // 
            this.BreakpointsButton.Image = global::jalrovio.Properties.Resources.BreakpointsImage();
            this.BreakpointsButton.Location = new System.Drawing.Point(639, 6);
            this.BreakpointsButton.Name = "fascl2Lb";
            this.BreakpointsButton.Size = new System.Drawing.Size(30, 30);
            this.BreakpointsButton.TabIndex = 34;
            this.BreakpointsButton.UseVisualStyleBackColor = true;
            this.BreakpointsButton.Click += new System.EventHandler(this.BreakpointsButton_Click);
            // 
            // CodeWindowButton
            // 
            this.CodeWindowButton.Location = new System.Drawing.Point(270, 53);
            this.CodeWindowButton.Name = "fascl1Lb";
            this.CodeWindowButton.Size = new System.Drawing.Size(45, 30);
            this.CodeWindowButton.TabIndex = 21;
            this.CodeWindowButton.Text = "FASCL";
            this.CodeWindowButton.UseVisualStyleBackColor = true;
            this.CodeWindowButton.Click += new System.EventHandler(this.OnOpenCodeClicked);
            // 
            // RowContextMenu
            // 
            this.RowContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StepBackItem,
            this.RowMenuSeparatorA,
            this.BreakpointStopItem,
            this.BreakpointPauseItem,
            this.BreakpointWatchItem,
            this.BreakpointDisabledItem,
            this.RowMenuSeparatorB,
            this.RemoveBreakpointItem});
            this.RowContextMenu.Name = "contextMenuStrip1";
            this.RowContextMenu.Size = new System.Drawing.Size(221, 148);
            // 
            // StepBackItem
            // 
            this.StepBackItem.Image = global::jalrovio.Properties.Resources.StepBackImage();
            this.StepBackItem.Name = "if_nextMi";
            this.StepBackItem.Size = new System.Drawing.Size(220, 22);
            this.StepBackItem.Text = "Next Infomation";
            this.StepBackItem.Click += new System.EventHandler(this.StepBackMenu_Click);
            // 
            // RowMenuSeparatorA
            // 
            this.RowMenuSeparatorA.Name = "toolStripSeparator18ig";
            this.RowMenuSeparatorA.Size = new System.Drawing.Size(217, 6);
            // 
            // BreakpointStopItem
            // 
            this.BreakpointStopItem.Image = global::jalrovio.Properties.Resources.BreakpointStopImage();
            this.BreakpointStopItem.Name = "if_makeMi";
            this.BreakpointStopItem.Size = new System.Drawing.Size(220, 22);
            this.BreakpointStopItem.Text = "Ladder program create";
            this.BreakpointStopItem.Click += new System.EventHandler(this.BreakAction1Menu_Click);
            // 
            // BreakpointPauseItem
            // 
            this.BreakpointPauseItem.Image = global::jalrovio.Properties.Resources.BreakpointPauseImage();
            this.BreakpointPauseItem.Name = "ssbSetMi";
            this.BreakpointPauseItem.Size = new System.Drawing.Size(220, 22);
            this.BreakpointPauseItem.Text = "SSB_Flash write ";
            this.BreakpointPauseItem.Click += new System.EventHandler(this.BreakAction2Menu_Click);
            // 
            // BreakpointWatchItem
            // 
            this.BreakpointWatchItem.Image = global::jalrovio.Properties.Resources.BreakpointWatchImage();
            this.BreakpointWatchItem.Name = "ssbInformationMi";
            this.BreakpointWatchItem.Size = new System.Drawing.Size(220, 22);
            this.BreakpointWatchItem.Text = "System memory setting";
            this.BreakpointWatchItem.Click += new System.EventHandler(this.BreakAction3Menu_Click);
            // 
            // BreakpointDisabledItem
            // 
            this.BreakpointDisabledItem.Image = global::jalrovio.Properties.Resources.BreakpointDisabledImage();
            this.BreakpointDisabledItem.Name = "plcInformationMi";
            this.BreakpointDisabledItem.Size = new System.Drawing.Size(220, 22);
            this.BreakpointDisabledItem.Text = "PLC status and System memory";
            this.BreakpointDisabledItem.Click += new System.EventHandler(this.BreakAction4Menu_Click);
            // 
            // RowMenuSeparatorB
            // 
            this.RowMenuSeparatorB.Name = "toolStripSeparator18p";
            this.RowMenuSeparatorB.Size = new System.Drawing.Size(217, 6);
            // 
            // RemoveBreakpointItem
            // 
            this.RemoveBreakpointItem.Image = global::jalrovio.Properties.Resources.RemoveImage();
            this.RemoveBreakpointItem.Name = "if_helpMi";
            this.RemoveBreakpointItem.Size = new System.Drawing.Size(220, 22);
            this.RemoveBreakpointItem.Text = "Mouse cursor HELP ...";
            this.RemoveBreakpointItem.Click += new System.EventHandler(this.RemoveBreakpointMenu_Click);
            // 
            // FormLad
            // 
            this.ClientSize = new System.Drawing.Size(1264, 681);
            this.Controls.Add(this.ladderGrid);
            this.Controls.Add(this.EditPanel);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.StatusStrip);
            this.Controls.Add(this.ToolbarPanel);
            this.Controls.Add(this.MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.MainMenu;
            this.Name = "FormLad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ehLadderProgrammer - EH-150 Family PLCs";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ladderGrid)).EndInit();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.CellContextMenu.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.BottomPanel.ResumeLayout(false);
            this.LogPanel.ResumeLayout(false);
            this.WatchPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WatchGrid)).EndInit();
            this.ToolbarPanel.ResumeLayout(false);
            this.PortSearchPanel.ResumeLayout(false);
            this.PortSearchPanel.PerformLayout();
            this.CommandPanel.ResumeLayout(false);
            this.RowContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
