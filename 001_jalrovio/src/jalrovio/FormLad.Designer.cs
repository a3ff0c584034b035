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
            this.CodeTextBox = new System.Windows.Forms.RichTextBox();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.NewItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuSeparatorA = new System.Windows.Forms.ToolStripSeparator();
            this.ContextLanguageItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextOptionsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextHelpItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuSeparatorE = new System.Windows.Forms.ToolStripSeparator();
            this.OpenFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuSeparatorD = new System.Windows.Forms.ToolStripSeparator();
            this.TreeFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.history0Item = new System.Windows.Forms.ToolStripMenuItem();
            this.history1Item = new System.Windows.Forms.ToolStripMenuItem();
            this.history2Item = new System.Windows.Forms.ToolStripMenuItem();
            this.history3Item = new System.Windows.Forms.ToolStripMenuItem();
            this.history4Item = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenuSeparatorC = new System.Windows.Forms.ToolStripSeparator();
            this.ClearHistoryItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainEditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CommentItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RedoEditItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.CopyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertMenuSeparatorB = new System.Windows.Forms.ToolStripSeparator();
            this.ViewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ZoomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowGridItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.InsertContactItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertCoilItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextStepItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertTimerItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuSeparatorB = new System.Windows.Forms.ToolStripSeparator();
            this.SelectAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertCounterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteSymbolsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolbarSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.RedoItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertBranchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RunMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.StartRunItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StopRunItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StepItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BreakpointItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearBreakpointsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DebugMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowDebugInfoItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WatchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForceValueItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UndoItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuSeparatorA = new System.Windows.Forms.ToolStripSeparator();
            this.ExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintPreviewItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PageSetupItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertMenuSeparatorA = new System.Windows.Forms.ToolStripSeparator();
            this.OpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExtraMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.CutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RecentFilesItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LanguageItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.LogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.PositionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.CellContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ContextCutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextCopyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextPasteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuSeparatorA = new System.Windows.Forms.ToolStripSeparator();
            this.ContextInsertItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextCommentItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuSeparatorB = new System.Windows.Forms.ToolStripSeparator();
            this.ContextStopItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextBreakpointItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuSeparatorC = new System.Windows.Forms.ToolStripSeparator();
            this.ContextSelectAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextWatchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextForceItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextRunItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditPanel = new System.Windows.Forms.Panel();
            this.FitButton = new System.Windows.Forms.Button();
            this.ZoomInButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.DownloadButton = new System.Windows.Forms.Button();
            this.CompileButton = new System.Windows.Forms.Button();
            this.HelpButton = new System.Windows.Forms.Button();
            this.FillBlankButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.UploadButton = new System.Windows.Forms.Button();
            this.ZoomOutButton = new System.Windows.Forms.Button();
            this.ToolbarPanel = new System.Windows.Forms.Panel();
            this.CodePanel = new System.Windows.Forms.Panel();
            this.OnlinePanel = new System.Windows.Forms.Panel();
            this.LadderGrid = new System.Windows.Forms.DataGridView();
            this.SetButton = new System.Windows.Forms.Button();
            this.ForceButton = new System.Windows.Forms.Button();
            this.AddWatchButton = new System.Windows.Forms.Button();
            this.portComboBox = new System.Windows.Forms.ComboBox();
            this.AddButton = new System.Windows.Forms.Button();
            this.TypeComboBox = new System.Windows.Forms.ComboBox();
            this.SearchTextBox = new System.Windows.Forms.TextBox();
            this.CommentMarkLabel = new System.Windows.Forms.Label();
            this.DebugPanel = new System.Windows.Forms.Panel();
            this.ScrollPanel = new System.Windows.Forms.Panel();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.ConnectButton = new System.Windows.Forms.Button();
            this.ClearButton = new System.Windows.Forms.Button();
            this.StatusPanel = new System.Windows.Forms.Panel();
            this.CommentLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.TypeLabel = new System.Windows.Forms.Label();
            this.ValueLabel = new System.Windows.Forms.Label();
            this.PrepareButton = new System.Windows.Forms.Button();
            this.AboutButton = new System.Windows.Forms.Button();
            this.SettingsButton = new System.Windows.Forms.Button();
            this.SearchButton = new System.Windows.Forms.Button();
            this.NewRungButton = new System.Windows.Forms.Button();
            this.ExportButton = new System.Windows.Forms.Button();
            this.MoveUpButton = new System.Windows.Forms.Button();
            this.ForceAllButton = new System.Windows.Forms.Button();
            this.MoveDownButton = new System.Windows.Forms.Button();
            this.ReleaseAllButton = new System.Windows.Forms.Button();
            this.CopyRungButton = new System.Windows.Forms.Button();
            this.ForceOnlineButton = new System.Windows.Forms.Button();
            this.DisconnectButton = new System.Windows.Forms.Button();
            this.StartButtonOnline = new System.Windows.Forms.Button();
            this.PauseButton = new System.Windows.Forms.Button();
            this.ResetButton2 = new System.Windows.Forms.Button();
            this.ResetButton = new System.Windows.Forms.Button();
            this.MonitorButton = new System.Windows.Forms.Button();
            this.OpenButton = new System.Windows.Forms.Button();
            this.CloseDebugButton = new System.Windows.Forms.Button();
            this.ToolTipHelper = new System.Windows.Forms.ToolTip(this.components);
            this.RowContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RowActionItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenuSeparatorA = new System.Windows.Forms.ToolStripSeparator();
            this.TreeCollapseItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeRenameItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenuSeparatorB = new System.Windows.Forms.ToolStripSeparator();
            this.TreeSortItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ladderGrid)).BeginInit();
            this.MainMenu.SuspendLayout();
            this.StatusStrip.SuspendLayout();
            this.CellContextMenu.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.ToolbarPanel.SuspendLayout();
            this.CodePanel.SuspendLayout();
            this.OnlinePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LadderGrid)).BeginInit();
            this.DebugPanel.SuspendLayout();
            this.ScrollPanel.SuspendLayout();
            this.StatusPanel.SuspendLayout();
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
            // CodeTextBox
            // 
            this.CodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CodeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CodeTextBox.Location = new System.Drawing.Point(0, 0);
            this.CodeTextBox.Name = "pgmTx";
            this.CodeTextBox.Size = new System.Drawing.Size(762, 148);
            this.CodeTextBox.TabIndex = 21;
            this.CodeTextBox.Text = "";
            this.CodeTextBox.WordWrap = false;
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.MainEditMenu,
            this.InsertBranchItem,
            this.ExitItem,
            this.OptionsItem});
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
            this.ContextLanguageItem,
            this.ContextOptionsItem,
            this.ContextHelpItem,
            this.ContextMenuSeparatorE,
            this.OpenFileItem,
            this.SaveFileItem,
            this.ContextMenuSeparatorD,
            this.TreeFilterItem,
            this.SaveAsItem});
            this.FileMenu.Name = "fileMi";
            this.FileMenu.Size = new System.Drawing.Size(58, 21);
            this.FileMenu.Text = "&F";
            // 
            // NewItem
            // 
            this.NewItem.Image = global::jalrovio.Properties.Resources.FeYs7P6EAw();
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
            // ContextLanguageItem
            // 
            this.ContextLanguageItem.Image = global::jalrovio.Properties.Resources.GnKsgaPUvE();
            this.ContextLanguageItem.Name = "loadMi";
            this.ContextLanguageItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.ContextLanguageItem.Size = new System.Drawing.Size(190, 22);
            this.ContextLanguageItem.Text = "Open [&O]...";
            this.ContextLanguageItem.Click += new System.EventHandler(this.OnOpenClicked);
            // 
            // ContextOptionsItem
            // 
            this.ContextOptionsItem.Image = global::jalrovio.Properties.Resources.VJFszOuUba();
            this.ContextOptionsItem.Name = "saveMi";
            this.ContextOptionsItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ContextOptionsItem.Size = new System.Drawing.Size(190, 22);
            this.ContextOptionsItem.Text = "Save [&S]...";
            this.ContextOptionsItem.Click += new System.EventHandler(this.OnSaveClicked);
            // 
            // ContextHelpItem
            // 
            this.ContextHelpItem.Name = "saveAsMi";
            this.ContextHelpItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.ContextHelpItem.Size = new System.Drawing.Size(190, 22);
            this.ContextHelpItem.Text = "Save As...";
            this.ContextHelpItem.Click += new System.EventHandler(this.OnSaveAsClicked);
            // 
            // ContextMenuSeparatorE
            // 
            this.ContextMenuSeparatorE.Name = "toolStripSeparator12";
            this.ContextMenuSeparatorE.Size = new System.Drawing.Size(187, 6);
            // 
            // OpenFileItem
            // 
            this.OpenFileItem.Name = "compileMi";
            this.OpenFileItem.Size = new System.Drawing.Size(190, 22);
            this.OpenFileItem.Text = "Check [F4]";
            this.OpenFileItem.Click += new System.EventHandler(this.OnExportImageClicked);
            // 
            // SaveFileItem
            // 
            this.SaveFileItem.Name = "saveProgramMi";
            this.SaveFileItem.Size = new System.Drawing.Size(190, 22);
            this.SaveFileItem.Text = "Save Program...";
            this.SaveFileItem.Click += new System.EventHandler(this.OnPrintClicked);
            // 
            // ContextMenuSeparatorD
            // 
            this.ContextMenuSeparatorD.Name = "toolStripSeparator28";
            this.ContextMenuSeparatorD.Size = new System.Drawing.Size(187, 6);
            // 
            // TreeFilterItem
            // 
            this.TreeFilterItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.history0Item,
            this.history1Item,
            this.history2Item,
            this.history3Item,
            this.history4Item,
            this.TreeMenuSeparatorC,
            this.ClearHistoryItem});
            this.TreeFilterItem.Name = "historyMi";
            this.TreeFilterItem.Size = new System.Drawing.Size(190, 22);
            this.TreeFilterItem.Text = "History";
            this.TreeFilterItem.DropDownOpening += new System.EventHandler(this.UpdateHistoryMenu);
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
            // TreeMenuSeparatorC
            // 
            this.TreeMenuSeparatorC.Name = "toolStripSeparator57";
            this.TreeMenuSeparatorC.Size = new System.Drawing.Size(189, 6);
            // 
            // ClearHistoryItem
            // 
            this.ClearHistoryItem.Name = "historyClearMi";
            this.ClearHistoryItem.Size = new System.Drawing.Size(192, 22);
            this.ClearHistoryItem.Text = "Clear History";
            this.ClearHistoryItem.Click += new System.EventHandler(this.ClearHistory);
            // 
            // SaveAsItem
            // 
            this.SaveAsItem.Name = "exitMi";
            this.SaveAsItem.Size = new System.Drawing.Size(190, 22);
            this.SaveAsItem.Text = "Exit";
            this.SaveAsItem.Click += new System.EventHandler(this.OnExitClicked);
            // 
            // MainEditMenu
            // 
            this.MainEditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CommentItem,
            this.RedoEditItem,
            this.ToolsMenuSeparator,
            this.CopyItem,
            this.PasteItem,
            this.DeleteItem,
            this.InsertMenuSeparatorB,
            this.ViewMenu,
            this.ZoomMenuItem,
            this.ShowGridItem,
            this.ViewMenuSeparator,
            this.InsertContactItem,
            this.InsertCoilItem,
            this.ContextStepItem,
            this.InsertTimerItem,
            this.FileMenuSeparatorB,
            this.SelectAllItem,
            this.InsertMenu,
            this.InsertCounterItem,
            this.PasteSymbolsItem,
            this.ToolbarSeparator,
            this.RedoItem});
            this.MainEditMenu.Name = "editMi";
            this.MainEditMenu.Size = new System.Drawing.Size(59, 21);
            this.MainEditMenu.Text = "&E";
            // 
            // CommentItem
            // 
            this.CommentItem.Image = global::jalrovio.Properties.Resources.bOxqsBXd3M();
            this.CommentItem.Name = "undoMi";
            this.CommentItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.CommentItem.Size = new System.Drawing.Size(193, 22);
            this.CommentItem.Text = "Undo [&Z]";
            this.CommentItem.Click += new System.EventHandler(this.OnUndoMenuClicked);
            // 
            // RedoEditItem
            // 
            this.RedoEditItem.Image = global::jalrovio.Properties.Resources.rOrs0F7k1E();
            this.RedoEditItem.Name = "redoMi";
            this.RedoEditItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.RedoEditItem.Size = new System.Drawing.Size(193, 22);
            this.RedoEditItem.Text = "Redo [&Y]";
            this.RedoEditItem.Click += new System.EventHandler(this.OnRedoMenuClicked);
            // 
            // ToolsMenuSeparator
            // 
            this.ToolsMenuSeparator.Name = "toolStripSeparator13";
            this.ToolsMenuSeparator.Size = new System.Drawing.Size(190, 6);
            // 
            // CopyItem
            // 
            this.CopyItem.Name = "cutMi";
            this.CopyItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.CopyItem.Size = new System.Drawing.Size(193, 22);
            this.CopyItem.Text = "Cut [&X]";
            this.CopyItem.Click += new System.EventHandler(this.OnCutCellMenuClicked);
            // 
            // PasteItem
            // 
            this.PasteItem.Name = "copyMi";
            this.PasteItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.PasteItem.Size = new System.Drawing.Size(193, 22);
            this.PasteItem.Text = "Copy [&C]";
            this.PasteItem.Click += new System.EventHandler(this.OnCopyCellMenuClicked);
            // 
            // DeleteItem
            // 
            this.DeleteItem.Name = "pasteMi";
            this.DeleteItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.DeleteItem.Size = new System.Drawing.Size(193, 22);
            this.DeleteItem.Text = "Paste [&V]";
            this.DeleteItem.Click += new System.EventHandler(this.OnPasteCellMenuClicked);
            // 
            // InsertMenuSeparatorB
            // 
            this.InsertMenuSeparatorB.Name = "toolStripSeparator14";
            this.InsertMenuSeparatorB.Size = new System.Drawing.Size(190, 6);
            // 
            // ViewMenu
            // 
            this.ViewMenu.Name = "cutRowMi";
            this.ViewMenu.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.X)));
            this.ViewMenu.Size = new System.Drawing.Size(193, 22);
            this.ViewMenu.Text = "Cut Selected Row";
            this.ViewMenu.Click += new System.EventHandler(this.OnCutRowMenuClicked);
            // 
            // ZoomMenuItem
            // 
            this.ZoomMenuItem.Image = global::jalrovio.Properties.Resources.j8iTABk6mM();
            this.ZoomMenuItem.Name = "copyRowMi";
            this.ZoomMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.ZoomMenuItem.Size = new System.Drawing.Size(193, 22);
            this.ZoomMenuItem.Text = "Copy Selected Row";
            this.ZoomMenuItem.Click += new System.EventHandler(this.OnCopyRowMenuClicked);
            // 
            // ShowGridItem
            // 
            this.ShowGridItem.Image = global::jalrovio.Properties.Resources.YjAsAoXgao();
            this.ShowGridItem.Name = "pasteRowMi";
            this.ShowGridItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.ShowGridItem.Size = new System.Drawing.Size(193, 22);
            this.ShowGridItem.Text = "Paste and Insert";
            this.ShowGridItem.Click += new System.EventHandler(this.OnPasteRowMenuClicked);
            // 
            // ViewMenuSeparator
            // 
            this.ViewMenuSeparator.Name = "toolStripSeparator30";
            this.ViewMenuSeparator.Size = new System.Drawing.Size(190, 6);
            // 
            // InsertContactItem
            // 
            this.InsertContactItem.Name = "divideRowMi";
            this.InsertContactItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Left)));
            this.InsertContactItem.Size = new System.Drawing.Size(193, 22);
            this.InsertContactItem.Text = "Divide Selected Row";
            this.InsertContactItem.Click += new System.EventHandler(this.OnMoveCellLeftClicked);
            // 
            // InsertCoilItem
            // 
            this.InsertCoilItem.Name = "joinRowMi";
            this.InsertCoilItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Right)));
            this.InsertCoilItem.Size = new System.Drawing.Size(193, 22);
            this.InsertCoilItem.Text = "Join Selected Row";
            this.InsertCoilItem.Click += new System.EventHandler(this.OnMoveCellRightClicked);
            // 
            // ContextStepItem
            // 
            this.ContextStepItem.Name = "insertRowMi";
            this.ContextStepItem.Size = new System.Drawing.Size(193, 22);
            this.ContextStepItem.Text = "Insert Row";
            this.ContextStepItem.Click += new System.EventHandler(this.OnOpenCellEditorMenuClicked);
            // 
            // InsertTimerItem
            // 
            this.InsertTimerItem.Name = "deleteRowMi";
            this.InsertTimerItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.InsertTimerItem.Size = new System.Drawing.Size(193, 22);
            this.InsertTimerItem.Text = "Delete Selected Row";
            this.InsertTimerItem.Click += new System.EventHandler(this.OnClearCellMenuClicked);
            // 
            // FileMenuSeparatorB
            // 
            this.FileMenuSeparatorB.Name = "toolStripSeparator31";
            this.FileMenuSeparatorB.Size = new System.Drawing.Size(190, 6);
            // 
            // SelectAllItem
            // 
            this.SelectAllItem.Image = global::jalrovio.Properties.Resources.lU1TJ9rlCp();
            this.SelectAllItem.Name = "cutEmptyRowsMi";
            this.SelectAllItem.Size = new System.Drawing.Size(193, 22);
            this.SelectAllItem.Text = "Cut Empty Rows";
            this.SelectAllItem.Click += new System.EventHandler(this.OnInsertRungMenuClicked);
            // 
            // InsertMenu
            // 
            this.InsertMenu.Name = "cutPgmMi";
            this.InsertMenu.Size = new System.Drawing.Size(193, 22);
            this.InsertMenu.Text = "Cut Connect Symbols";
            this.InsertMenu.Click += new System.EventHandler(this.OnAppendRungMenuClicked);
            // 
            // InsertCounterItem
            // 
            this.InsertCounterItem.Name = "copyPgmMi";
            this.InsertCounterItem.Size = new System.Drawing.Size(193, 22);
            this.InsertCounterItem.Text = "Copy Connect Symbols";
            this.InsertCounterItem.Click += new System.EventHandler(this.OnClearRowMenuClicked);
            // 
            // PasteSymbolsItem
            // 
            this.PasteSymbolsItem.Image = global::jalrovio.Properties.Resources.by9TSOl5a0();
            this.PasteSymbolsItem.Name = "pastePgmMi";
            this.PasteSymbolsItem.Size = new System.Drawing.Size(193, 22);
            this.PasteSymbolsItem.Text = "Paste Connect Symbols";
            this.PasteSymbolsItem.Click += new System.EventHandler(this.OnDeleteRowMenuClicked);
            // 
            // ToolbarSeparator
            // 
            this.ToolbarSeparator.Name = "toolStripSeparator36";
            this.ToolbarSeparator.Size = new System.Drawing.Size(190, 6);
            // 
            // RedoItem
            // 
            this.RedoItem.Image = global::jalrovio.Properties.Resources.Pb3sBfohIi();
            this.RedoItem.Name = "selectMi";
            this.RedoItem.Size = new System.Drawing.Size(193, 22);
            this.RedoItem.Text = "Select [&A]";
            this.RedoItem.Click += new System.EventHandler(this.OnParametersMenuClicked);
            // 
            // InsertBranchItem
            // 
            this.InsertBranchItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RunMenu,
            this.StartRunItem,
            this.StopRunItem,
            this.StepItem,
            this.ForceValueItem,
            this.ToolsMenu});
            this.InsertBranchItem.Name = "optionsMi";
            this.InsertBranchItem.Size = new System.Drawing.Size(61, 21);
            this.InsertBranchItem.Text = "&O";
            // 
            // RunMenu
            // 
            this.RunMenu.Image = global::jalrovio.Properties.Resources.PFqsT7vPOL();
            this.RunMenu.Name = "operationModeSwmiMi";
            this.RunMenu.Size = new System.Drawing.Size(180, 22);
            this.RunMenu.Text = "[SWMI] SWitch ON";
            this.RunMenu.Click += new System.EventHandler(this.OnOpenEditDialogMenuClicked);
            // 
            // StartRunItem
            // 
            this.StartRunItem.Image = global::jalrovio.Properties.Resources.WmMsf5xIFq();
            this.StartRunItem.Name = "operationModeSwnsmiMi";
            this.StartRunItem.Size = new System.Drawing.Size(180, 22);
            this.StartRunItem.Text = "[SWNSMI] SWitch ON";
            this.StartRunItem.Click += new System.EventHandler(this.OnOpenRowEditorMenuClicked);
            // 
            // StopRunItem
            // 
            this.StopRunItem.Image = global::jalrovio.Properties.Resources.y6ks2pcuYc();
            this.StopRunItem.Name = "operationModeCdMi";
            this.StopRunItem.Size = new System.Drawing.Size(180, 22);
            this.StopRunItem.Text = "[CD] Constant Scan";
            this.StopRunItem.Click += new System.EventHandler(this.OnOpenLastColumnEditorMenuClicked);
            // 
            // StepItem
            // 
            this.StepItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BreakpointItem,
            this.ClearBreakpointsItem,
            this.DebugMenu,
            this.ShowDebugInfoItem,
            this.WatchItem});
            this.StepItem.Name = "operationModeCmMi";
            this.StepItem.Size = new System.Drawing.Size(180, 22);
            this.StepItem.Text = "[CM] Constant Update";
            // 
            // BreakpointItem
            // 
            this.BreakpointItem.Image = global::jalrovio.Properties.Resources.gQ4sCenRGe();
            this.BreakpointItem.Name = "operationModeNcmMi";
            this.BreakpointItem.Size = new System.Drawing.Size(148, 22);
            this.BreakpointItem.Text = "[NCM] Constant Update";
            this.BreakpointItem.Click += new System.EventHandler(this.OnEraseCellMenuClicked);
            // 
            // ClearBreakpointsItem
            // 
            this.ClearBreakpointsItem.Image = global::jalrovio.Properties.Resources.bWuTzqZbBw();
            this.ClearBreakpointsItem.Name = "operationModeDs98Mi";
            this.ClearBreakpointsItem.Size = new System.Drawing.Size(148, 22);
            this.ClearBreakpointsItem.Text = "[DS98] Constant Scan";
            this.ClearBreakpointsItem.Click += new System.EventHandler(this.OnMarkCellSkippedMenuClicked);
            // 
            // DebugMenu
            // 
            this.DebugMenu.Image = global::jalrovio.Properties.Resources.enJq6MccuD();
            this.DebugMenu.Name = "operationModeDh98Mi";
            this.DebugMenu.Size = new System.Drawing.Size(148, 22);
            this.DebugMenu.Text = "[DH98] Constant Scan";
            this.DebugMenu.Click += new System.EventHandler(this.OnMarkCellJumpMenuClicked);
            // 
            // ShowDebugInfoItem
            // 
            this.ShowDebugInfoItem.Image = global::jalrovio.Properties.Resources.djbsDBP0MR();
            this.ShowDebugInfoItem.Name = "operationModeNm98Mi";
            this.ShowDebugInfoItem.Size = new System.Drawing.Size(148, 22);
            this.ShowDebugInfoItem.Text = "[NM98] Constant Scan";
            this.ShowDebugInfoItem.Click += new System.EventHandler(this.OnMarkCellCallMenuClicked);
            // 
            // WatchItem
            // 
            this.WatchItem.Image = global::jalrovio.Properties.Resources.JerqtpKTV5();
            this.WatchItem.Name = "operationModeMm98Mi";
            this.WatchItem.Size = new System.Drawing.Size(148, 22);
            this.WatchItem.Text = "[MM98] Constant Scan";
            this.WatchItem.Click += new System.EventHandler(this.OnMarkCellStopMenuClicked);
            // 
            // ForceValueItem
            // 
            this.ForceValueItem.Image = global::jalrovio.Properties.Resources.CFssmZvZAj();
            this.ForceValueItem.Name = "operationModeF32MdMi";
            this.ForceValueItem.Size = new System.Drawing.Size(180, 22);
            this.ForceValueItem.Text = "[F32MD] Constant Scan";
            this.ForceValueItem.Click += new System.EventHandler(this.OnMarkRowEndMenuClicked);
            // 
            // ToolsMenu
            // 
            this.ToolsMenu.Image = global::jalrovio.Properties.Resources.smasG2LBOy();
            this.ToolsMenu.Name = "operationModeF32MmMi";
            this.ToolsMenu.Size = new System.Drawing.Size(180, 22);
            this.ToolsMenu.Text = "[F32MM] Constant Update";
            this.ToolsMenu.Click += new System.EventHandler(this.OnMarkRowAltMenuClicked);
            // 
            // ExitItem
            // 
            this.ExitItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UndoItem,
            this.InsertMenuItem,
            this.EditMenu,
            this.EditMenuSeparatorA,
            this.ExportMenuItem,
            this.ImportMenuItem,
            this.PrintPreviewItem,
            this.PageSetupItem,
            this.InsertMenuSeparatorA,
            this.OpenMenuItem,
            this.SaveMenuItem,
            this.ExtraMenuSeparator,
            this.CutItem,
            this.RecentFilesItem});
            this.ExitItem.Name = "commMi";
            this.ExitItem.Size = new System.Drawing.Size(58, 21);
            this.ExitItem.Text = "O&nline";
            // 
            // UndoItem
            // 
            this.UndoItem.Image = global::jalrovio.Properties.Resources.ywHT2bhaqR();
            this.UndoItem.Name = "offlineMi";
            this.UndoItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.UndoItem.Size = new System.Drawing.Size(180, 22);
            this.UndoItem.Text = "Offline Mode [F6]...";
            this.UndoItem.Click += new System.EventHandler(this.OnSaveProgramMenuClicked);
            // 
            // InsertMenuItem
            // 
            this.InsertMenuItem.Image = global::jalrovio.Properties.Resources.z1ETBgpZvE();
            this.InsertMenuItem.Name = "onlineMi";
            this.InsertMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.InsertMenuItem.Size = new System.Drawing.Size(180, 22);
            this.InsertMenuItem.Text = "Online Mode [F7]...";
            this.InsertMenuItem.Click += new System.EventHandler(this.OnDownloadClicked);
            // 
            // EditMenu
            // 
            this.EditMenu.Image = global::jalrovio.Properties.Resources.hUBT9TDGCc();
            this.EditMenu.Name = "simulationMi";
            this.EditMenu.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.EditMenu.Size = new System.Drawing.Size(180, 22);
            this.EditMenu.Text = "Simulation Mode [F8]...";
            this.EditMenu.Click += new System.EventHandler(this.OnStopPlcMenuClicked);
            // 
            // EditMenuSeparatorA
            // 
            this.EditMenuSeparatorA.Name = "toolStripSeparator32";
            this.EditMenuSeparatorA.Size = new System.Drawing.Size(177, 6);
            // 
            // ExportMenuItem
            // 
            this.ExportMenuItem.Image = global::jalrovio.Properties.Resources.l2JsFxcLhh();
            this.ExportMenuItem.Name = "writeAllMi";
            this.ExportMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.ExportMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ExportMenuItem.Text = "Write Program [F5]";
            this.ExportMenuItem.Click += new System.EventHandler(this.StartMenu_Click);
            // 
            // ImportMenuItem
            // 
            this.ImportMenuItem.Image = global::jalrovio.Properties.Resources.ewlsS9iGBE();
            this.ImportMenuItem.Name = "readAllMi";
            this.ImportMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.ImportMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ImportMenuItem.Text = "Read Program [F9]";
            this.ImportMenuItem.Click += new System.EventHandler(this.StepModeMenu_Click);
            // 
            // PrintPreviewItem
            // 
            this.PrintPreviewItem.Image = global::jalrovio.Properties.Resources.GwRqxoMeQW();
            this.PrintPreviewItem.Name = "runMi";
            this.PrintPreviewItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.PrintPreviewItem.Size = new System.Drawing.Size(180, 22);
            this.PrintPreviewItem.Text = "RUN";
            this.PrintPreviewItem.Click += new System.EventHandler(this.StepMenu_Click);
            // 
            // PageSetupItem
            // 
            this.PageSetupItem.Image = global::jalrovio.Properties.Resources.u28s9oIF4q();
            this.PageSetupItem.Name = "monitorMi";
            this.PageSetupItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5)));
            this.PageSetupItem.Size = new System.Drawing.Size(180, 22);
            this.PageSetupItem.Text = "Monitor Mode [F5]";
            this.PageSetupItem.Click += new System.EventHandler(this.ResetMenu_Click);
            // 
            // InsertMenuSeparatorA
            // 
            this.InsertMenuSeparatorA.Name = "toolStripSeparator33";
            this.InsertMenuSeparatorA.Size = new System.Drawing.Size(177, 6);
            // 
            // OpenMenuItem
            // 
            this.OpenMenuItem.Image = global::jalrovio.Properties.Resources.E9DTIcHVPK();
            this.OpenMenuItem.Name = "ioMonitorMi";
            this.OpenMenuItem.Size = new System.Drawing.Size(180, 22);
            this.OpenMenuItem.Text = "I/O Monitor...";
            this.OpenMenuItem.Click += new System.EventHandler(this.BreakpointsMenu_Click);
            // 
            // SaveMenuItem
            // 
            this.SaveMenuItem.Image = global::jalrovio.Properties.Resources.Nf5TUxrDt4();
            this.SaveMenuItem.Name = "editMonitorMi";
            this.SaveMenuItem.Size = new System.Drawing.Size(180, 22);
            this.SaveMenuItem.Text = "Test/Edit Monitor...";
            this.SaveMenuItem.Click += new System.EventHandler(this.ClearBreakpointsMenu_Click);
            // 
            // ExtraMenuSeparator
            // 
            this.ExtraMenuSeparator.Name = "toolStripSeparator34";
            this.ExtraMenuSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // CutItem
            // 
            this.CutItem.Name = "codeViewMi";
            this.CutItem.Size = new System.Drawing.Size(180, 22);
            this.CutItem.Text = "View Code...";
            this.CutItem.Click += new System.EventHandler(this.OnOpenCodeMenuClicked);
            // 
            // RecentFilesItem
            // 
            this.RecentFilesItem.Name = "toolsMi";
            this.RecentFilesItem.Size = new System.Drawing.Size(180, 22);
            this.RecentFilesItem.Text = "Other Tools...";
            this.RecentFilesItem.Click += new System.EventHandler(this.ToolMenu_Click);
            // 
            // OptionsItem
            // 
            this.OptionsItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LanguageItem,
            this.StatusSeparator,
            this.LogMenuItem,
            this.HelpMenu});
            this.OptionsItem.Name = "helpMi";
            this.OptionsItem.Size = new System.Drawing.Size(61, 21);
            this.OptionsItem.Text = "&H";
            // 
            // LanguageItem
            // 
            this.LanguageItem.Name = "helpF1Mi";
            this.LanguageItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.LanguageItem.Size = new System.Drawing.Size(145, 22);
            this.LanguageItem.Text = "Help [F1]";
            this.LanguageItem.Click += new System.EventHandler(this.OnOpenResourceFileClicked);
            // 
            // StatusSeparator
            // 
            this.StatusSeparator.Name = "toolStripSeparator16";
            this.StatusSeparator.Size = new System.Drawing.Size(142, 6);
            // 
            // LogMenuItem
            // 
            this.LogMenuItem.Name = "logMi";
            this.LogMenuItem.Size = new System.Drawing.Size(145, 22);
            this.LogMenuItem.Text = "Log...";
            this.LogMenuItem.Click += new System.EventHandler(this.UsedMenu_Click);
            // 
            // HelpMenu
            // 
            this.HelpMenu.Name = "aboutMi";
            this.HelpMenu.Size = new System.Drawing.Size(145, 22);
            this.HelpMenu.Text = "About...";
            this.HelpMenu.Click += new System.EventHandler(this.OnAboutClicked);
            // 
            // StatusStrip
            // 
            this.StatusStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PositionLabel,
            this.StatusLabel});
            this.StatusStrip.Location = new System.Drawing.Point(0, 659);
            this.StatusStrip.Name = "statusStrip1";
            this.StatusStrip.Size = new System.Drawing.Size(1264, 22);
            this.StatusStrip.TabIndex = 3;
            this.StatusStrip.Text = "statusStrip1";
            // 
            // PositionLabel
            // 
            this.PositionLabel.Name = "statusL";
            this.PositionLabel.Size = new System.Drawing.Size(68, 17);
            this.PositionLabel.Text = "CURSOR Y0";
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
            this.ContextInsertItem,
            this.ContextDeleteItem,
            this.ContextCommentItem,
            this.ContextMenuSeparatorB,
            this.ContextStopItem,
            this.ContextBreakpointItem,
            this.ContextMenuSeparatorC,
            this.ContextSelectAllItem,
            this.ContextWatchItem,
            this.ContextForceItem,
            this.ContextRunItem});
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
            // ContextInsertItem
            // 
            this.ContextInsertItem.Name = "cts_cutRowMi";
            this.ContextInsertItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.X)));
            this.ContextInsertItem.Size = new System.Drawing.Size(193, 22);
            this.ContextInsertItem.Text = "Cut Selected Row";
            this.ContextInsertItem.Click += new System.EventHandler(this.OnCutRowClicked);
            // 
            // ContextDeleteItem
            // 
            this.ContextDeleteItem.Image = global::jalrovio.Properties.Resources.j8iTABk6mM();
            this.ContextDeleteItem.Name = "cts_copyRowMi";
            this.ContextDeleteItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.ContextDeleteItem.Size = new System.Drawing.Size(193, 22);
            this.ContextDeleteItem.Text = "Copy Selected Row";
            this.ContextDeleteItem.Click += new System.EventHandler(this.OnCopyRowClicked);
            // 
            // ContextCommentItem
            // 
            this.ContextCommentItem.Image = global::jalrovio.Properties.Resources.YjAsAoXgao();
            this.ContextCommentItem.Name = "cts_pasteRowMi";
            this.ContextCommentItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.ContextCommentItem.Size = new System.Drawing.Size(193, 22);
            this.ContextCommentItem.Text = "Paste and Insert";
            this.ContextCommentItem.Click += new System.EventHandler(this.OnPasteRowClicked);
            // 
            // ContextMenuSeparatorB
            // 
            this.ContextMenuSeparatorB.Name = "toolStripSeparator19";
            this.ContextMenuSeparatorB.Size = new System.Drawing.Size(190, 6);
            // 
            // ContextStopItem
            // 
            this.ContextStopItem.Name = "cds_insertRowMi";
            this.ContextStopItem.Size = new System.Drawing.Size(193, 22);
            this.ContextStopItem.Text = "Insert Row";
            this.ContextStopItem.Click += new System.EventHandler(this.OnOpenCellEditorClicked);
            // 
            // ContextBreakpointItem
            // 
            this.ContextBreakpointItem.Name = "cds_deleteRowMi";
            this.ContextBreakpointItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.ContextBreakpointItem.Size = new System.Drawing.Size(193, 22);
            this.ContextBreakpointItem.Text = "Delete Selected Row";
            this.ContextBreakpointItem.Click += new System.EventHandler(this.OnClearCellClicked);
            // 
            // ContextMenuSeparatorC
            // 
            this.ContextMenuSeparatorC.Name = "toolStripSeparator20";
            this.ContextMenuSeparatorC.Size = new System.Drawing.Size(190, 6);
            // 
            // ContextSelectAllItem
            // 
            this.ContextSelectAllItem.Image = global::jalrovio.Properties.Resources.lU1TJ9rlCp();
            this.ContextSelectAllItem.Name = "cds_cutEmptyRowsMi";
            this.ContextSelectAllItem.Size = new System.Drawing.Size(193, 22);
            this.ContextSelectAllItem.Text = "Cut Empty Rows";
            this.ContextSelectAllItem.Click += new System.EventHandler(this.OnInsertRungClicked);
            // 
            // ContextWatchItem
            // 
            this.ContextWatchItem.Name = "cds_cutPgmMi";
            this.ContextWatchItem.Size = new System.Drawing.Size(193, 22);
            this.ContextWatchItem.Text = "Cut Connect Symbols";
            this.ContextWatchItem.Click += new System.EventHandler(this.OnAppendRungClicked);
            // 
            // ContextForceItem
            // 
            this.ContextForceItem.Name = "cds_copyPgmMi";
            this.ContextForceItem.Size = new System.Drawing.Size(193, 22);
            this.ContextForceItem.Text = "Copy Connect Symbols";
            this.ContextForceItem.Click += new System.EventHandler(this.OnClearRowClicked);
            // 
            // ContextRunItem
            // 
            this.ContextRunItem.Image = global::jalrovio.Properties.Resources.by9TSOl5a0();
            this.ContextRunItem.Name = "cds_pastePgmMi";
            this.ContextRunItem.Size = new System.Drawing.Size(193, 22);
            this.ContextRunItem.Text = "Paste Connect Symbols";
            this.ContextRunItem.Click += new System.EventHandler(this.OnDeleteRowClicked);
            // 
            // EditPanel
            // 
            this.EditPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EditPanel.Controls.Add(this.FitButton);
            this.EditPanel.Controls.Add(this.ZoomInButton);
            this.EditPanel.Controls.Add(this.SaveButton);
            this.EditPanel.Controls.Add(this.DownloadButton);
            this.EditPanel.Controls.Add(this.CompileButton);
            this.EditPanel.Controls.Add(this.HelpButton);
            this.EditPanel.Controls.Add(this.FillBlankButton);
            this.EditPanel.Controls.Add(this.PrintButton);
            this.EditPanel.Controls.Add(this.UploadButton);
            this.EditPanel.Controls.Add(this.ZoomOutButton);
            this.EditPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.EditPanel.Location = new System.Drawing.Point(0, 69);
            this.EditPanel.Name = "leftPanel";
            this.EditPanel.Size = new System.Drawing.Size(45, 440);
            this.EditPanel.TabIndex = 22;
            // 
            // FitButton
            // 
            this.FitButton.Image = global::jalrovio.Properties.Resources.PFqsT7vPOL();
            this.FitButton.Location = new System.Drawing.Point(6, 7);
            this.FitButton.Name = "newToolBtn";
            this.FitButton.Size = new System.Drawing.Size(30, 30);
            this.FitButton.TabIndex = 0;
            this.FitButton.UseVisualStyleBackColor = true;
            this.FitButton.Click += new System.EventHandler(this.OnEditDialogClicked);
            // 
            // ZoomInButton
            // 
            this.ZoomInButton.Image = global::jalrovio.Properties.Resources.WmMsf5xIFq();
            this.ZoomInButton.Location = new System.Drawing.Point(6, 43);
            this.ZoomInButton.Name = "saveAsToolBtn";
            this.ZoomInButton.Size = new System.Drawing.Size(30, 30);
            this.ZoomInButton.TabIndex = 1;
            this.ZoomInButton.UseVisualStyleBackColor = true;
            this.ZoomInButton.Click += new System.EventHandler(this.OnEditSelectedClicked);
            // 
            // SaveButton
            // 
            this.SaveButton.Image = global::jalrovio.Properties.Resources.y6ks2pcuYc();
            this.SaveButton.Location = new System.Drawing.Point(6, 79);
            this.SaveButton.Name = "undoToolBtn";
            this.SaveButton.Size = new System.Drawing.Size(30, 30);
            this.SaveButton.TabIndex = 2;
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.OnLastColumnEditClicked);
            // 
            // DownloadButton
            // 
            this.DownloadButton.Image = global::jalrovio.Properties.Resources.CFssmZvZAj();
            this.DownloadButton.Location = new System.Drawing.Point(6, 115);
            this.DownloadButton.Name = "redoToolBtn";
            this.DownloadButton.Size = new System.Drawing.Size(30, 30);
            this.DownloadButton.TabIndex = 3;
            this.DownloadButton.UseVisualStyleBackColor = true;
            this.DownloadButton.Click += new System.EventHandler(this.OnMarkRowClicked);
            // 
            // CompileButton
            // 
            this.CompileButton.Image = global::jalrovio.Properties.Resources.smasG2LBOy();
            this.CompileButton.Location = new System.Drawing.Point(6, 151);
            this.CompileButton.Name = "cutToolBtn";
            this.CompileButton.Size = new System.Drawing.Size(30, 30);
            this.CompileButton.TabIndex = 4;
            this.CompileButton.UseVisualStyleBackColor = true;
            this.CompileButton.Click += new System.EventHandler(this.OnMarkRowAltClicked);
            // 
            // HelpButton
            // 
            this.HelpButton.Image = global::jalrovio.Properties.Resources.gQ4sCenRGe();
            this.HelpButton.Location = new System.Drawing.Point(6, 187);
            this.HelpButton.Name = "copyToolBtn";
            this.HelpButton.Size = new System.Drawing.Size(30, 30);
            this.HelpButton.TabIndex = 8;
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Click += new System.EventHandler(this.OnEraseClicked);
            // 
            // FillBlankButton
            // 
            this.FillBlankButton.Image = global::jalrovio.Properties.Resources.bWuTzqZbBw();
            this.FillBlankButton.Location = new System.Drawing.Point(6, 223);
            this.FillBlankButton.Name = "pasteToolBtn";
            this.FillBlankButton.Size = new System.Drawing.Size(30, 30);
            this.FillBlankButton.TabIndex = 9;
            this.FillBlankButton.UseVisualStyleBackColor = true;
            this.FillBlankButton.Click += new System.EventHandler(this.OnFillBlankClicked);
            // 
            // PrintButton
            // 
            this.PrintButton.Image = global::jalrovio.Properties.Resources.enJq6MccuD();
            this.PrintButton.Location = new System.Drawing.Point(6, 259);
            this.PrintButton.Name = "operationModeToolBtn";
            this.PrintButton.Size = new System.Drawing.Size(30, 30);
            this.PrintButton.TabIndex = 10;
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.OnMarkJumpClicked);
            // 
            // UploadButton
            // 
            this.UploadButton.Image = global::jalrovio.Properties.Resources.djbsDBP0MR();
            this.UploadButton.Location = new System.Drawing.Point(6, 295);
            this.UploadButton.Name = "registerSearchToolBtn";
            this.UploadButton.Size = new System.Drawing.Size(30, 30);
            this.UploadButton.TabIndex = 11;
            this.UploadButton.UseVisualStyleBackColor = true;
            this.UploadButton.Click += new System.EventHandler(this.OnMarkCallClicked);
            // 
            // ZoomOutButton
            // 
            this.ZoomOutButton.Image = global::jalrovio.Properties.Resources.JerqtpKTV5();
            this.ZoomOutButton.Location = new System.Drawing.Point(6, 331);
            this.ZoomOutButton.Name = "addressSearchToolBtn";
            this.ZoomOutButton.Size = new System.Drawing.Size(30, 30);
            this.ZoomOutButton.TabIndex = 12;
            this.ZoomOutButton.UseVisualStyleBackColor = true;
            this.ZoomOutButton.Click += new System.EventHandler(this.OnMarkStopClicked);
            // 
            // ToolbarPanel
            // 
            this.ToolbarPanel.Controls.Add(this.CodePanel);
            this.ToolbarPanel.Controls.Add(this.OnlinePanel);
            this.ToolbarPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ToolbarPanel.Location = new System.Drawing.Point(0, 509);
            this.ToolbarPanel.Name = "bottomPanel";
            this.ToolbarPanel.Size = new System.Drawing.Size(1264, 150);
            this.ToolbarPanel.TabIndex = 13;
            // 
            // CodePanel
            // 
            this.CodePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CodePanel.Controls.Add(this.CodeTextBox);
            this.CodePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CodePanel.Location = new System.Drawing.Point(500, 0);
            this.CodePanel.Name = "editorPanel";
            this.CodePanel.Size = new System.Drawing.Size(764, 150);
            this.CodePanel.TabIndex = 23;
            // 
            // OnlinePanel
            // 
            this.OnlinePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnlinePanel.Controls.Add(this.LadderGrid);
            this.OnlinePanel.Controls.Add(this.SetButton);
            this.OnlinePanel.Controls.Add(this.ForceButton);
            this.OnlinePanel.Controls.Add(this.AddWatchButton);
            this.OnlinePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.OnlinePanel.Location = new System.Drawing.Point(0, 0);
            this.OnlinePanel.Name = "cePanel";
            this.OnlinePanel.Size = new System.Drawing.Size(500, 150);
            this.OnlinePanel.TabIndex = 22;
            // 
            // LadderGrid
            // 
            this.LadderGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LadderGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LadderGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.LadderGrid.Location = new System.Drawing.Point(44, 0);
            this.LadderGrid.Name = "cedgv";
            this.LadderGrid.RowTemplate.Height = 23;
            this.LadderGrid.Size = new System.Drawing.Size(454, 148);
            this.LadderGrid.TabIndex = 3;
            this.LadderGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.WatchGrid_CellDoubleClick);
            this.LadderGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.WatchGrid_CellPainting);
            // 
            // SetButton
            // 
            this.SetButton.Image = global::jalrovio.Properties.Resources.mIcTYAnR1g();
            this.SetButton.Location = new System.Drawing.Point(6, 77);
            this.SetButton.Name = "joinDivRowBtn";
            this.SetButton.Size = new System.Drawing.Size(30, 30);
            this.SetButton.TabIndex = 2;
            this.SetButton.UseVisualStyleBackColor = true;
            this.SetButton.Click += new System.EventHandler(this.ClearWatchMenu_Click);
            // 
            // ForceButton
            // 
            this.ForceButton.Image = global::jalrovio.Properties.Resources.AJfT0XpHbQ();
            this.ForceButton.Location = new System.Drawing.Point(6, 41);
            this.ForceButton.Name = "insertRowBtn";
            this.ForceButton.Size = new System.Drawing.Size(30, 30);
            this.ForceButton.TabIndex = 1;
            this.ForceButton.UseVisualStyleBackColor = true;
            this.ForceButton.Click += new System.EventHandler(this.DeleteWatchMenu_Click);
            // 
            // AddWatchButton
            // 
            this.AddWatchButton.Image = global::jalrovio.Properties.Resources.nklT8kPKAr();
            this.AddWatchButton.Location = new System.Drawing.Point(6, 5);
            this.AddWatchButton.Name = "deleteRowBtn";
            this.AddWatchButton.Size = new System.Drawing.Size(30, 30);
            this.AddWatchButton.TabIndex = 0;
            this.AddWatchButton.UseVisualStyleBackColor = true;
            this.AddWatchButton.Click += new System.EventHandler(this.AddWatchMenu_Click);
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
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(219, 53);
            this.AddButton.Name = "addElementBtn";
            this.AddButton.Size = new System.Drawing.Size(45, 30);
            this.AddButton.TabIndex = 16;
            this.AddButton.Text = "ADD";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.OnParametersClicked);
            // 
            // TypeComboBox
            // 
            this.TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeComboBox.FormattingEnabled = true;
            this.TypeComboBox.Location = new System.Drawing.Point(395, 59);
            this.TypeComboBox.Name = "elementF32Lb";
            this.TypeComboBox.Size = new System.Drawing.Size(121, 20);
            this.TypeComboBox.TabIndex = 22;
            this.TypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnTypeChanged);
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
            // CommentMarkLabel
            // 
            this.CommentMarkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CommentMarkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.CommentMarkLabel.ForeColor = System.Drawing.Color.Red;
            this.CommentMarkLabel.Location = new System.Drawing.Point(99, 6);
            this.CommentMarkLabel.Name = "commentL";
            this.CommentMarkLabel.Size = new System.Drawing.Size(30, 30);
            this.CommentMarkLabel.TabIndex = 38;
            this.CommentMarkLabel.Text = "//";
            this.CommentMarkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DebugPanel
            // 
            this.DebugPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DebugPanel.Controls.Add(this.ScrollPanel);
            this.DebugPanel.Controls.Add(this.StatusPanel);
            this.DebugPanel.Controls.Add(this.TypeComboBox);
            this.DebugPanel.Controls.Add(this.CloseDebugButton);
            this.DebugPanel.Controls.Add(this.AddButton);
            this.DebugPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.DebugPanel.Location = new System.Drawing.Point(0, 25);
            this.DebugPanel.Name = "toolPanel";
            this.DebugPanel.Size = new System.Drawing.Size(1264, 44);
            this.DebugPanel.TabIndex = 0;
            this.DebugPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DebugPanel_Paint);
            // 
            // ScrollPanel
            // 
            this.ScrollPanel.Controls.Add(this.ApplyButton);
            this.ScrollPanel.Controls.Add(this.portComboBox);
            this.ScrollPanel.Controls.Add(this.TimeLabel);
            this.ScrollPanel.Controls.Add(this.SearchTextBox);
            this.ScrollPanel.Controls.Add(this.CommentMarkLabel);
            this.ScrollPanel.Controls.Add(this.ConnectButton);
            this.ScrollPanel.Controls.Add(this.ClearButton);
            this.ScrollPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ScrollPanel.Location = new System.Drawing.Point(892, 0);
            this.ScrollPanel.Name = "toolPanel2";
            this.ScrollPanel.Size = new System.Drawing.Size(370, 42);
            this.ScrollPanel.TabIndex = 45;
            // 
            // ApplyButton
            // 
            this.ApplyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ApplyButton.Image = global::jalrovio.Properties.Resources.rnTqpP3qXi();
            this.ApplyButton.Location = new System.Drawing.Point(330, 6);
            this.ApplyButton.Name = "xMotorBtn";
            this.ApplyButton.Size = new System.Drawing.Size(30, 30);
            this.ApplyButton.TabIndex = 4;
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.OnFindNextClicked);
            // 
            // TimeLabel
            // 
            this.TimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TimeLabel.Image = global::jalrovio.Properties.Resources.zvIqDOZIl2();
            this.TimeLabel.Location = new System.Drawing.Point(194, 6);
            this.TimeLabel.Name = "operationModeL";
            this.TimeLabel.Size = new System.Drawing.Size(30, 30);
            this.TimeLabel.TabIndex = 43;
            // 
            // ConnectButton
            // 
            this.ConnectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConnectButton.Image = global::jalrovio.Properties.Resources.YdDqhUhYhK();
            this.ConnectButton.Location = new System.Drawing.Point(297, 6);
            this.ConnectButton.Name = "fascl1Btn";
            this.ConnectButton.Size = new System.Drawing.Size(30, 30);
            this.ConnectButton.TabIndex = 6;
            this.ConnectButton.UseVisualStyleBackColor = true;
            this.ConnectButton.Click += new System.EventHandler(this.OnFindPreviousClicked);
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearButton.Image = global::jalrovio.Properties.Resources.ERns5cWPwR();
            this.ClearButton.Location = new System.Drawing.Point(132, 6);
            this.ClearButton.Name = "clge3Btn";
            this.ClearButton.Size = new System.Drawing.Size(30, 30);
            this.ClearButton.TabIndex = 37;
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.OnTogglePortClick);
            // 
            // StatusPanel
            // 
            this.StatusPanel.Controls.Add(this.CommentLabel);
            this.StatusPanel.Controls.Add(this.NameLabel);
            this.StatusPanel.Controls.Add(this.TypeLabel);
            this.StatusPanel.Controls.Add(this.ValueLabel);
            this.StatusPanel.Controls.Add(this.PrepareButton);
            this.StatusPanel.Controls.Add(this.AboutButton);
            this.StatusPanel.Controls.Add(this.SettingsButton);
            this.StatusPanel.Controls.Add(this.SearchButton);
            this.StatusPanel.Controls.Add(this.NewRungButton);
            this.StatusPanel.Controls.Add(this.ExportButton);
            this.StatusPanel.Controls.Add(this.MoveUpButton);
            this.StatusPanel.Controls.Add(this.ForceAllButton);
            this.StatusPanel.Controls.Add(this.MoveDownButton);
            this.StatusPanel.Controls.Add(this.ReleaseAllButton);
            this.StatusPanel.Controls.Add(this.CopyRungButton);
            this.StatusPanel.Controls.Add(this.ForceOnlineButton);
            this.StatusPanel.Controls.Add(this.DisconnectButton);
            this.StatusPanel.Controls.Add(this.StartButtonOnline);
            this.StatusPanel.Controls.Add(this.PauseButton);
            this.StatusPanel.Controls.Add(this.ResetButton2);
            this.StatusPanel.Controls.Add(this.ResetButton);
            this.StatusPanel.Controls.Add(this.MonitorButton);
            this.StatusPanel.Controls.Add(this.OpenButton);
            this.StatusPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.StatusPanel.Location = new System.Drawing.Point(0, 0);
            this.StatusPanel.Name = "toolPanel1";
            this.StatusPanel.Size = new System.Drawing.Size(713, 42);
            this.StatusPanel.TabIndex = 44;
            // 
            // CommentLabel
            // 
            this.CommentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.CommentLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommentLabel.Location = new System.Drawing.Point(172, 10);
            this.CommentLabel.Name = "operationModeBL";
            this.CommentLabel.Size = new System.Drawing.Size(16, 23);
            this.CommentLabel.TabIndex = 49;
            this.CommentLabel.Text = ".";
            this.CommentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NameLabel
            // 
            this.NameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.NameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.NameLabel.Location = new System.Drawing.Point(590, 10);
            this.NameLabel.Name = "commentL2";
            this.NameLabel.Size = new System.Drawing.Size(16, 23);
            this.NameLabel.TabIndex = 48;
            this.NameLabel.Text = ".";
            this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TypeLabel
            // 
            this.TypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.TypeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TypeLabel.Location = new System.Drawing.Point(442, 10);
            this.TypeLabel.Name = "elementL";
            this.TypeLabel.Size = new System.Drawing.Size(16, 23);
            this.TypeLabel.TabIndex = 47;
            this.TypeLabel.Text = ".";
            this.TypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ValueLabel
            // 
            this.ValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.ValueLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ValueLabel.Location = new System.Drawing.Point(319, 10);
            this.ValueLabel.Name = "tooltipL";
            this.ValueLabel.Size = new System.Drawing.Size(16, 23);
            this.ValueLabel.TabIndex = 46;
            this.ValueLabel.Text = ".";
            this.ValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PrepareButton
            // 
            this.PrepareButton.Image = global::jalrovio.Properties.Resources.GnKsgaPUvE();
            this.PrepareButton.Location = new System.Drawing.Point(39, 6);
            this.PrepareButton.Name = "operationModeCdLb";
            this.PrepareButton.Size = new System.Drawing.Size(30, 30);
            this.PrepareButton.TabIndex = 45;
            this.PrepareButton.UseVisualStyleBackColor = true;
            this.PrepareButton.Click += new System.EventHandler(this.OpenMenu_Click);
            // 
            // AboutButton
            // 
            this.AboutButton.Image = global::jalrovio.Properties.Resources.FeYs7P6EAw();
            this.AboutButton.Location = new System.Drawing.Point(6, 6);
            this.AboutButton.Name = "operationModeCmLb";
            this.AboutButton.Size = new System.Drawing.Size(30, 30);
            this.AboutButton.TabIndex = 43;
            this.AboutButton.UseVisualStyleBackColor = true;
            this.AboutButton.Click += new System.EventHandler(this.NewMenu_Click);
            // 
            // SettingsButton
            // 
            this.SettingsButton.Image = global::jalrovio.Properties.Resources.VJFszOuUba();
            this.SettingsButton.Location = new System.Drawing.Point(72, 6);
            this.SettingsButton.Name = "operationModeOffLb";
            this.SettingsButton.Size = new System.Drawing.Size(30, 30);
            this.SettingsButton.TabIndex = 44;
            this.SettingsButton.UseVisualStyleBackColor = true;
            this.SettingsButton.Click += new System.EventHandler(this.SaveMenu_Click);
            // 
            // SearchButton
            // 
            this.SearchButton.Image = global::jalrovio.Properties.Resources.lU1TJ9rlCp();
            this.SearchButton.Location = new System.Drawing.Point(253, 6);
            this.SearchButton.Name = "invertContactLb";
            this.SearchButton.Size = new System.Drawing.Size(30, 30);
            this.SearchButton.TabIndex = 5;
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new System.EventHandler(this.OnInsertRungButtonClicked);
            // 
            // NewRungButton
            // 
            this.NewRungButton.Image = global::jalrovio.Properties.Resources.by9TSOl5a0();
            this.NewRungButton.Location = new System.Drawing.Point(286, 6);
            this.NewRungButton.Name = "operationModeSwmiLb";
            this.NewRungButton.Size = new System.Drawing.Size(30, 30);
            this.NewRungButton.TabIndex = 6;
            this.NewRungButton.UseVisualStyleBackColor = true;
            this.NewRungButton.Click += new System.EventHandler(this.HandleDeleteClick);
            // 
            // ExportButton
            // 
            this.ExportButton.Image = global::jalrovio.Properties.Resources.Pb3sBfohIi();
            this.ExportButton.Location = new System.Drawing.Point(606, 6);
            this.ExportButton.Name = "operationModeSwnsmiLb";
            this.ExportButton.Size = new System.Drawing.Size(30, 30);
            this.ExportButton.TabIndex = 42;
            this.ExportButton.UseVisualStyleBackColor = true;
            this.ExportButton.Click += new System.EventHandler(this.ParameterMenu_Click);
            // 
            // MoveUpButton
            // 
            this.MoveUpButton.Image = global::jalrovio.Properties.Resources.ywHT2bhaqR();
            this.MoveUpButton.Location = new System.Drawing.Point(335, 6);
            this.MoveUpButton.Name = "operationModeNcdLb";
            this.MoveUpButton.Size = new System.Drawing.Size(30, 30);
            this.MoveUpButton.TabIndex = 7;
            this.MoveUpButton.UseVisualStyleBackColor = true;
            this.MoveUpButton.Click += new System.EventHandler(this.OnSaveProgramClicked);
            // 
            // ForceAllButton
            // 
            this.ForceAllButton.Image = global::jalrovio.Properties.Resources.YjAsAoXgao();
            this.ForceAllButton.Location = new System.Drawing.Point(220, 6);
            this.ForceAllButton.Name = "operationModeStopLb";
            this.ForceAllButton.Size = new System.Drawing.Size(30, 30);
            this.ForceAllButton.TabIndex = 41;
            this.ForceAllButton.UseVisualStyleBackColor = true;
            this.ForceAllButton.Click += new System.EventHandler(this.PasteRowMenu_Click);
            // 
            // MoveDownButton
            // 
            this.MoveDownButton.Image = global::jalrovio.Properties.Resources.bOxqsBXd3M();
            this.MoveDownButton.Location = new System.Drawing.Point(105, 6);
            this.MoveDownButton.Name = "operationModeNcmLb";
            this.MoveDownButton.Size = new System.Drawing.Size(30, 30);
            this.MoveDownButton.TabIndex = 19;
            this.MoveDownButton.UseVisualStyleBackColor = true;
            this.MoveDownButton.Click += new System.EventHandler(this.OnUndoClicked);
            // 
            // ReleaseAllButton
            // 
            this.ReleaseAllButton.Image = global::jalrovio.Properties.Resources.j8iTABk6mM();
            this.ReleaseAllButton.Location = new System.Drawing.Point(187, 6);
            this.ReleaseAllButton.Name = "operationModeDs98Lb";
            this.ReleaseAllButton.Size = new System.Drawing.Size(30, 30);
            this.ReleaseAllButton.TabIndex = 40;
            this.ReleaseAllButton.UseVisualStyleBackColor = true;
            this.ReleaseAllButton.Click += new System.EventHandler(this.CopyRowMenu_Click);
            // 
            // CopyRungButton
            // 
            this.CopyRungButton.Image = global::jalrovio.Properties.Resources.rOrs0F7k1E();
            this.CopyRungButton.Location = new System.Drawing.Point(139, 6);
            this.CopyRungButton.Name = "operationModeDh98Lb";
            this.CopyRungButton.Size = new System.Drawing.Size(30, 30);
            this.CopyRungButton.TabIndex = 20;
            this.CopyRungButton.UseVisualStyleBackColor = true;
            this.CopyRungButton.Click += new System.EventHandler(this.OnRedoClicked);
            // 
            // ForceOnlineButton
            // 
            this.ForceOnlineButton.Image = global::jalrovio.Properties.Resources.hUBT9TDGCc();
            this.ForceOnlineButton.Location = new System.Drawing.Point(409, 6);
            this.ForceOnlineButton.Name = "operationModeNm98Lb";
            this.ForceOnlineButton.Size = new System.Drawing.Size(30, 30);
            this.ForceOnlineButton.TabIndex = 39;
            this.ForceOnlineButton.UseVisualStyleBackColor = true;
            this.ForceOnlineButton.Click += new System.EventHandler(this.OnStopClick);
            // 
            // DisconnectButton
            // 
            this.DisconnectButton.Image = global::jalrovio.Properties.Resources.z1ETBgpZvE();
            this.DisconnectButton.Location = new System.Drawing.Point(372, 6);
            this.DisconnectButton.Name = "operationModeMm98Lb";
            this.DisconnectButton.Size = new System.Drawing.Size(30, 30);
            this.DisconnectButton.TabIndex = 27;
            this.DisconnectButton.UseVisualStyleBackColor = true;
            this.DisconnectButton.Click += new System.EventHandler(this.OnDownloadAndDebugClicked);
            // 
            // StartButtonOnline
            // 
            this.StartButtonOnline.Image = global::jalrovio.Properties.Resources.l2JsFxcLhh();
            this.StartButtonOnline.Location = new System.Drawing.Point(458, 6);
            this.StartButtonOnline.Name = "operationModeF32MdLb";
            this.StartButtonOnline.Size = new System.Drawing.Size(30, 30);
            this.StartButtonOnline.TabIndex = 30;
            this.StartButtonOnline.UseVisualStyleBackColor = true;
            this.StartButtonOnline.Click += new System.EventHandler(this.OnStartClick);
            // 
            // PauseButton
            // 
            this.PauseButton.Image = global::jalrovio.Properties.Resources.ewlsS9iGBE();
            this.PauseButton.Location = new System.Drawing.Point(491, 6);
            this.PauseButton.Name = "operationModeF32MmLb";
            this.PauseButton.Size = new System.Drawing.Size(30, 30);
            this.PauseButton.TabIndex = 31;
            this.PauseButton.UseVisualStyleBackColor = true;
            this.PauseButton.Click += new System.EventHandler(this.OnStepModeClick);
            // 
            // ResetButton2
            // 
            this.ResetButton2.Image = global::jalrovio.Properties.Resources.GwRqxoMeQW();
            this.ResetButton2.Location = new System.Drawing.Point(524, 6);
            this.ResetButton2.Name = "fascl7Lb";
            this.ResetButton2.Size = new System.Drawing.Size(30, 30);
            this.ResetButton2.TabIndex = 36;
            this.ResetButton2.UseVisualStyleBackColor = true;
            this.ResetButton2.Click += new System.EventHandler(this.OnStepClick);
            // 
            // ResetButton
            // 
            this.ResetButton.Image = global::jalrovio.Properties.Resources.u28s9oIF4q();
            this.ResetButton.Location = new System.Drawing.Point(557, 6);
            this.ResetButton.Name = "fascl4Lb";
            this.ResetButton.Size = new System.Drawing.Size(30, 30);
            this.ResetButton.TabIndex = 33;
            this.ResetButton.UseVisualStyleBackColor = true;
            this.ResetButton.Click += new System.EventHandler(this.OnResetClick);
            // 
            // MonitorButton
            // 
            this.MonitorButton.Image = global::jalrovio.Properties.Resources.Nf5TUxrDt4();
            this.MonitorButton.Location = new System.Drawing.Point(672, 6);
            this.MonitorButton.Name = "fascl3Lb";
            this.MonitorButton.Size = new System.Drawing.Size(30, 30);
            this.MonitorButton.TabIndex = 35;
            this.MonitorButton.UseVisualStyleBackColor = true;
            this.MonitorButton.Click += new System.EventHandler(this.OnClearBreakpointsClick);
            // 
            // OpenButton
            // 
            this.OpenButton.Image = global::jalrovio.Properties.Resources.E9DTIcHVPK();
            this.OpenButton.Location = new System.Drawing.Point(639, 6);
            this.OpenButton.Name = "fascl2Lb";
            this.OpenButton.Size = new System.Drawing.Size(30, 30);
            this.OpenButton.TabIndex = 34;
            this.OpenButton.UseVisualStyleBackColor = true;
            this.OpenButton.Click += new System.EventHandler(this.BreakpointsButton_Click);
            // 
            // CloseDebugButton
            // 
            this.CloseDebugButton.Location = new System.Drawing.Point(270, 53);
            this.CloseDebugButton.Name = "fascl1Lb";
            this.CloseDebugButton.Size = new System.Drawing.Size(45, 30);
            this.CloseDebugButton.TabIndex = 21;
            this.CloseDebugButton.Text = "FASCL";
            this.CloseDebugButton.UseVisualStyleBackColor = true;
            this.CloseDebugButton.Click += new System.EventHandler(this.OnOpenCodeClicked);
            // 
            // RowContextMenu
            // 
            this.RowContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RowActionItem,
            this.TreeMenuSeparatorA,
            this.TreeCollapseItem,
            this.TreeRenameItem,
            this.TreeDeleteItem,
            this.TreeAddItem,
            this.TreeMenuSeparatorB,
            this.TreeSortItem});
            this.RowContextMenu.Name = "contextMenuStrip1";
            this.RowContextMenu.Size = new System.Drawing.Size(221, 148);
            // 
            // RowActionItem
            // 
            this.RowActionItem.Image = global::jalrovio.Properties.Resources.exbsPiuhhD();
            this.RowActionItem.Name = "if_nextMi";
            this.RowActionItem.Size = new System.Drawing.Size(220, 22);
            this.RowActionItem.Text = "Next Infomation";
            this.RowActionItem.Click += new System.EventHandler(this.StepBackMenu_Click);
            // 
            // TreeMenuSeparatorA
            // 
            this.TreeMenuSeparatorA.Name = "toolStripSeparator18ig";
            this.TreeMenuSeparatorA.Size = new System.Drawing.Size(217, 6);
            // 
            // TreeCollapseItem
            // 
            this.TreeCollapseItem.Image = global::jalrovio.Properties.Resources.Hy1TyRNiNs();
            this.TreeCollapseItem.Name = "if_makeMi";
            this.TreeCollapseItem.Size = new System.Drawing.Size(220, 22);
            this.TreeCollapseItem.Text = "Ladder program create";
            this.TreeCollapseItem.Click += new System.EventHandler(this.BreakAction1Menu_Click);
            // 
            // TreeRenameItem
            // 
            this.TreeRenameItem.Image = global::jalrovio.Properties.Resources.WopTm7Nvqm();
            this.TreeRenameItem.Name = "ssbSetMi";
            this.TreeRenameItem.Size = new System.Drawing.Size(220, 22);
            this.TreeRenameItem.Text = "SSB_Flash write ";
            this.TreeRenameItem.Click += new System.EventHandler(this.BreakAction2Menu_Click);
            // 
            // TreeDeleteItem
            // 
            this.TreeDeleteItem.Image = global::jalrovio.Properties.Resources.G0TT54QQ16();
            this.TreeDeleteItem.Name = "ssbInformationMi";
            this.TreeDeleteItem.Size = new System.Drawing.Size(220, 22);
            this.TreeDeleteItem.Text = "System memory setting";
            this.TreeDeleteItem.Click += new System.EventHandler(this.BreakAction3Menu_Click);
            // 
            // TreeAddItem
            // 
            this.TreeAddItem.Image = global::jalrovio.Properties.Resources.CH9TgFKadO();
            this.TreeAddItem.Name = "plcInformationMi";
            this.TreeAddItem.Size = new System.Drawing.Size(220, 22);
            this.TreeAddItem.Text = "PLC status and System memory";
            this.TreeAddItem.Click += new System.EventHandler(this.BreakAction4Menu_Click);
            // 
            // TreeMenuSeparatorB
            // 
            this.TreeMenuSeparatorB.Name = "toolStripSeparator18p";
            this.TreeMenuSeparatorB.Size = new System.Drawing.Size(217, 6);
            // 
            // TreeSortItem
            // 
            this.TreeSortItem.Image = global::jalrovio.Properties.Resources.AJfT0XpHbQ();
            this.TreeSortItem.Name = "if_helpMi";
            this.TreeSortItem.Size = new System.Drawing.Size(220, 22);
            this.TreeSortItem.Text = "Mouse cursor HELP ...";
            this.TreeSortItem.Click += new System.EventHandler(this.RemoveBreakpointMenu_Click);
            // 
            // FormLad
            // 
            this.ClientSize = new System.Drawing.Size(1264, 681);
            this.Controls.Add(this.ladderGrid);
            this.Controls.Add(this.EditPanel);
            this.Controls.Add(this.ToolbarPanel);
            this.Controls.Add(this.StatusStrip);
            this.Controls.Add(this.DebugPanel);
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
            this.ToolbarPanel.ResumeLayout(false);
            this.CodePanel.ResumeLayout(false);
            this.OnlinePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LadderGrid)).EndInit();
            this.DebugPanel.ResumeLayout(false);
            this.ScrollPanel.ResumeLayout(false);
            this.ScrollPanel.PerformLayout();
            this.StatusPanel.ResumeLayout(false);
            this.RowContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
