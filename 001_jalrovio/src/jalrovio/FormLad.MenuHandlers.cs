/*
 * Event handlers for the ladder editor form's menus, toolbar, grid mouse events and form load.
 * Most handlers pass straight to editing, clipboard, history or download methods of the form. Some
 * first check CurrentMode or whether the Modbus port is open, and log a colored message when a
 * check or call fails. Right-clicks on the grid open row or cell context menus, storing the
 * clicked row in SelectedRowIndex. Left-clicks on a row header cycle a breakpoint mark per step in
 * the shared Breakpoints dictionary. Loading the form opens a program from the command line or the
 * last saved path, then writes a file-type association to the registry.
 */
using App.About;
using App.Modbus;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace jalrovio
{
    public partial class FormLad : Form, FormLadEdit.IEditListener
    {
        /// <summary>
        /// Any open code window is closed first, so this method leaves at most one code window
        /// alive. A new window is built from CodeLines only when CollectLadderCells returns true;
        /// on failure the old window stays closed and nothing replaces it.
        /// </summary>
        private void OpenCodeWindow()
        {
            if (codeForm != null)
            {
                codeForm.Close();
            }
            if (CollectLadderCells())
            {
                codeForm = new FormCode(CodeLines);
                // Passing this as owner makes the code window an owned form, so it stays above the
                // ladder form and minimizes with it.
                codeForm.Show(this);
            }
        }

        private void OnNewClicked(object sender, EventArgs e)
        {
            // New-project and fill actions are allowed only in EditMode; otherwise an error is
            // logged and nothing changes.
            if (CurrentMode != EditMode)
            {
                LogMessage(StringResources.StringTable.GetString(3432), ProjectModel.AppSettings.ErrorColor, true);
            }
            else
            {
                NewProject();
            }
        }

        private void OnExportImageClicked(object sender, EventArgs e)
        {
            if (CurrentMode != EditMode)
            {
                LogMessage(StringResources.StringTable.GetString(3432), ProjectModel.AppSettings.ErrorColor, true);
            }
            else
            {
                // The comparison is exact equality, so true is passed only when Shift alone is
                // held; Shift plus Ctrl gives false.
                SaveGridImage(Control.ModifierKeys == Keys.Shift);
            }
        }

        private void OnPrintClicked(object sender, EventArgs e)
        {
            PrintGrid();
        }

        private void OnExitClicked(object sender, EventArgs e)
        {
            Close();
        }

        private void OnCutCellMenuClicked(object sender, EventArgs e)
        {
            CutSelectedCell();
        }

        private void OnCopyCellMenuClicked(object sender, EventArgs e)
        {
            CopyCellData();
        }

        private void OnPasteCellMenuClicked(object sender, EventArgs e)
        {
            PasteCellData();
        }

        private void OnInsertRungMenuClicked(object sender, EventArgs e)
        {
            InsertRowAtSelection();
        }

        private void OnAppendRungMenuClicked(object sender, EventArgs e)
        {
            AppendRow();
        }

        private void OnMoveCellLeftClicked(object sender, EventArgs e)
        {
            MoveCellLeft();
        }

        private void OnMoveCellRightClicked(object sender, EventArgs e)
        {
            MoveCellRight();
        }

        private void OnClearCellMenuClicked(object sender, EventArgs e)
        {
            ClearSelectedCell();
        }

        private void OnClearRowMenuClicked(object sender, EventArgs e)
        {
            ClearSelectedRowCells();
        }

        private void OnDeleteRowMenuClicked(object sender, EventArgs e)
        {
            DeleteSelectedRow();
        }

        private void OnOpenEditDialogMenuClicked(object sender, EventArgs e)
        {
            OpenEditDialog();
        }

        private void OnOpenRowEditorMenuClicked(object sender, EventArgs e)
        {
            OpenRowEditor();
        }

        private void OnOpenLastColumnEditorMenuClicked(object sender, EventArgs e)
        {
            OpenLastColumnEditor();
        }

        private void OnMarkRowEndMenuClicked(object sender, EventArgs e)
        {
            MarkRowEnd();
        }

        private void OnMarkRowAltMenuClicked(object sender, EventArgs e)
        {
            MarkRowAlt();
        }

        private void OnStopPlcMenuClicked(object sender, EventArgs e)
        {
            // The port check comes first, so StopPlc is never called on a closed port, and the two
            // failures log different messages.
            if (!ModbusPortManager.IsPortOpen())
            {
                LogMessage(StringResources.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
            }
            else if (!StopPlc())
            {
                LogMessage(StringResources.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
            }
        }

        private void OnDownloadClicked(object sender, EventArgs e)
        {
            // There are three outcomes: closed port, successful download logged in OkColor with
            // false as the last argument, or failed download logged in ErrorColor with true.
            if (!ModbusPortManager.IsPortOpen())
            {
                LogMessage(StringResources.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
            }
            else if (DownloadToController())
            {
                LogMessage(StringResources.StringTable.GetString(3872), ProjectModel.AppSettings.OkColor, false);
            }
            else
            {
                LogMessage(StringResources.StringTable.GetString(3884), ProjectModel.AppSettings.ErrorColor, true);
            }
        }

        private void OnDownloadAndDebugClicked(object sender, EventArgs e)
        {
            if (!ModbusPortManager.IsPortOpen())
            {
                LogMessage(StringResources.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
            }
            else if (StopPlc() && TryResync(true) && StopPlc() && EnterStepMode())
            {
                LogMessage(StringResources.StringTable.GetString(3872), ProjectModel.AppSettings.OkColor, false);
            }
            else
            {
                LogMessage(StringResources.StringTable.GetString(3884), ProjectModel.AppSettings.ErrorColor, true);
            }
        }

        private void OnSaveProgramMenuClicked(object sender, EventArgs e)
        {
            // The menu entry always passes false; only the toolbar handler below can pass true.
            SaveProgram(false);
        }

        private void OnParametersMenuClicked(object sender, EventArgs e)
        {
            ShowParameterDialog();
        }

        private void OnOpenCodeMenuClicked(object sender, EventArgs e)
        {
            OpenCodeWindow();
        }

        private void OnBlankClicked(object sender, EventArgs e)
        {
        }

        private void OnAboutClicked(object sender, EventArgs e)
        {
            new AboutForm().ShowDialog();
        }

        private void OnEraseCellMenuClicked(object sender, EventArgs e)
        {
            EraseCell();
        }

        private void OnMarkCellSkippedMenuClicked(object sender, EventArgs e)
        {
            MarkCellSkipped();
        }

        private void OnMarkCellJumpMenuClicked(object sender, EventArgs e)
        {
            MarkCellJump();
        }

        private void OnMarkCellCallMenuClicked(object sender, EventArgs e)
        {
            MarkCellCall();
        }

        private void OnMarkCellStopMenuClicked(object sender, EventArgs e)
        {
            MarkCellStop();
        }

        private void OnParametersClicked(object sender, EventArgs e)
        {
            ShowParameterDialog();
        }

        private void OnSaveProgramClicked(object sender, EventArgs e)
        {
            // True is passed only when exactly Shift, Ctrl and Alt are all held together, for
            // example Ctrl+Alt alone gives false.
            SaveProgram(Control.ModifierKeys == (Keys.Shift | Keys.Control | Keys.Alt));
        }

        private void OnGridScroll(object sender, ScrollEventArgs e)
        {
            ((DataGridView)sender).Invalidate();
        }

        private void OnCutRowMenuClicked(object sender, EventArgs e)
        {
            CutSelectedRow();
        }

        private void OnCopyRowMenuClicked(object sender, EventArgs e)
        {
            CopyRowToClipboard();
        }

        private void OnPasteRowMenuClicked(object sender, EventArgs e)
        {
            PasteRow();
        }

        private void OnUndoMenuClicked(object sender, EventArgs e)
        {
            UndoHistory();
        }

        private void OnRedoMenuClicked(object sender, EventArgs e)
        {
            RedoHistory();
        }

        private void OnUndoClicked(object sender, EventArgs e)
        {
            UndoHistory();
        }

        private void OnRedoClicked(object sender, EventArgs e)
        {
            RedoHistory();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The form starts clean with the default file name and title, which OpenProgramFile
            // replaces if a file loads.
            isDirty = false;
            CurrentFilePath = StringResources.StringTable.GetString(3418);
            this.Text = MenuFilePath + CurrentFilePath;

            // Splitting on quotes puts the first quoted argument at index 3, for example "app.exe"
            // "prog.ext" splits into five pieces with prog.ext at index 3. An unquoted argument
            // leaves only three pieces, so the last path is used instead.
            var paramList = Environment.CommandLine.Split('"');
            if (paramList.Length > 3)
            {
                OpenProgramFile(paramList[3], false);
            }
            else if (!string.IsNullOrEmpty(ProjectModel.AppSettings.LastPath) && File.Exists(ProjectModel.AppSettings.LastPath))
            {
                OpenProgramFile(ProjectModel.AppSettings.LastPath, false);
            }
            else
            {
                // An empty or vanished last path is cleared, so the next start does not try it
                // again.
                ProjectModel.AppSettings.LastPath = "";
            }
            // Registration runs on every load, after any file has been opened, and any registry
            // failure is swallowed inside.
            RegisterFileType(StringResources.StringTable.GetString(3896), StringResources.StringTable.GetString(3932));
        }

        private void OpenProgramFile(string path, bool showDialog)
        {
            // This is a substring test anywhere in the path, not an extension check. A path
            // lacking that resource text is ignored with no message, and the title keeps the
            // default name.
            if (!path.Contains(StringResources.StringTable.GetString(3942)))
            {
                return;
            }
            LoadDocument(path, showDialog);
        }

        /// <summary>
        /// Writes two HKEY_CLASSES_ROOT keys: one named from ext whose default value names the
        /// class key, and the class key itself with a command subkey whose default value wraps
        /// Application.ExecutablePath. Any exception, such as missing permission to write
        /// HKEY_CLASSES_ROOT, is caught and ignored, so registration may silently not happen.
        /// </summary>
        private void RegisterFileType(string progID, string ext)
        {
            try
            {
                RegistryKey classRoot = Registry.ClassesRoot.CreateSubKey(StringResources.StringTable.GetString(3954) + ext);
                // An empty value name sets the key's default value.
                classRoot.SetValue("", progID + StringResources.StringTable.GetString(3954) + ext);
                classRoot.SetValue(StringResources.StringTable.GetString(3960), StringResources.StringTable.GetString(3988) + ext);
                classRoot.Close();

                RegistryKey fileclassRoot = Registry.ClassesRoot.CreateSubKey(progID + StringResources.StringTable.GetString(3954) + ext);
                fileclassRoot.SetValue("", progID);

                RegistryKey command = fileclassRoot.CreateSubKey(StringResources.StringTable.GetString(4016));
                // The command string is built from resource text before and after the executable
                // path.
                command.SetValue("", StringResources.StringTable.GetString(4056) + Application.ExecutablePath + StringResources.StringTable.GetString(4062));
                command.Close();
                fileclassRoot.Close();
            }
            catch (Exception)
            {

            }
        }

        private void OnCellEntered(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header position has index -1, so Rows[-1] or Cells[-1] throws; the empty catch
                // turns that into no status change.
                DataGridViewCell cell = ladderGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (cell != null)
                {
                    // The status bar shows the cell's tooltip with one resource text replaced by
                    // another, plus the same suffix OnCellLeft writes alone.
                    StatusLabel.Text = cell.ToolTipText.Replace(StringResources.StringTable.GetString(610), StringResources.StringTable.GetString(4078)) + StringResources.StringTable.GetString(1208);
                }
            }
            catch
            {
            }
        }

        private void OnCellLeft(object sender, DataGridViewCellEventArgs e)
        {
            // The status bar returns to the plain suffix text when the pointer leaves a cell.
            StatusLabel.Text = StringResources.StringTable.GetString(1208);
        }

        private void OnGridMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                //右键菜单
                if (e.ColumnIndex == -1)
                {
                    // Row-header menus are offered only outside monitor mode and only for rows
                    // whose running count is neither zero nor the value of CountSteps, so the
                    // first and last positions get no menu.
                    if (CurrentMode != MonitorMode
                        && GetStepNumber(e.RowIndex) != 0 && GetStepNumber(e.RowIndex) != CountSteps())
                    {
                        // Monitor mode is already excluded by the outer test, so this item is
                        // effectively enabled in any mode except EditMode.
                        StepBackItem.Enabled = CurrentMode != EditMode
                                                && CurrentMode != MonitorMode;

                        // SelectedRowIndex keeps the grid row index, not the step count, for the
                        // handler the menu item calls.
                        SelectedRowIndex = e.RowIndex;
                        RowContextMenu.Show(Control.MousePosition);
                    }
                }
                else
                {
                    if (CurrentMode == EditMode && e.RowIndex >= 0)
                    {
                        // Cell menus are limited to the editing mode and to cells, not column
                        // headers (row -1); selecting the cell first makes the menu act on the
                        // clicked cell rather than the previous selection.
                        DataGridViewCell cell = ladderGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        if (cell != null)
                        {
                            cell.Selected = true;
                            CellContextMenu.Show(Control.MousePosition);
                        }
                    }
                }
            }
            else
            {
                // A left-click on a row header cycles that step's breakpoint mark, with the same
                // guards as the right-click row menu.
                if (e.ColumnIndex == -1)
                {
                    if (CurrentMode != MonitorMode && GetStepNumber(e.RowIndex) != 0 && GetStepNumber(e.RowIndex) != CountSteps())
                    {
                        int step = GetStepNumber(e.RowIndex);
                        // The positive check also rules out negative step numbers, which the outer
                        // test lets through.
                        if (step > 0)
                        {
                            if (Breakpoints.ContainsKey(step))
                            {
                                // An existing mark advances one state. Reaching MarkNone removes
                                // the key, so the dictionary holds only marked steps.
                                int toStatus = NextRowState(Breakpoints[step]);
                                if (toStatus == ItemCatalog.LadderTables.MarkNone)
                                {
                                    Breakpoints.Remove(step);
                                }
                                else
                                {
                                    Breakpoints[step] = toStatus;
                                }
                                RefreshHeader();
                            }
                            else
                            {
                                // At most five steps can be marked. A sixth new step logs an
                                // error, but already marked steps can still be cycled or cleared.
                                if (Breakpoints.Count < 5)
                                {
                                    // A new entry starts at NextRowState(MarkNone), which is
                                    // MarkStop. Worked example for step 7: first click gives
                                    // MarkStop, second MarkDisabled, third MarkNone, which removes
                                    // the entry.
                                    Breakpoints[step] = NextRowState(ItemCatalog.LadderTables.MarkNone);
                                    RefreshHeader();
                                }
                                else
                                {
                                    LogMessage(StringResources.StringTable.GetString(4084), ProjectModel.AppSettings.ErrorColor, true);
                                }
                            }
                        }
                    }
                }
            }
        }

        // Mono raises no CellMouseClick for a row header (.NET does, with column -1): hand it on.
        private void OnGridHeaderClick(object sender, MouseEventArgs e)
        {
            // Type.GetType of Mono.Runtime returns non-null only under Mono, so on .NET the row
            // header click is not handled a second time.
            DataGridView.HitTestInfo hit = ladderGrid.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader && Type.GetType("Mono.Runtime") != null)
            {
                // The synthesized arguments use column -1 and the hit row, and carry the original
                // mouse button, so the left or right branch in OnGridMouseDown applies as usual.
                OnGridMouseDown(sender, new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e));
            }
        }

        /// <summary>
        /// Returns the next mark in the cycle MarkNone, MarkStop, MarkDisabled, then back to
        /// MarkNone. Any unknown value also maps to MarkNone, which OnGridMouseDown treats as
        /// removal.
        /// </summary>
        private int NextRowState(int state)
        {
            if (state == ItemCatalog.LadderTables.MarkNone)
            {
                state = ItemCatalog.LadderTables.MarkStop;
            }
            else if (state == ItemCatalog.LadderTables.MarkStop)
            {
                state = ItemCatalog.LadderTables.MarkDisabled;
            }
            else if (state == ItemCatalog.LadderTables.MarkDisabled)
            {
                state = ItemCatalog.LadderTables.MarkNone;
            }
            else
            {
                state = ItemCatalog.LadderTables.MarkNone;
            }
            return state;
        }

        private void OnCutCellClicked(object sender, EventArgs e)
        {
            CutSelectedCell();
        }

        private void OnCopyCellClicked(object sender, EventArgs e)
        {
            CopyCellData();
        }

        private void OnPasteCellClicked(object sender, EventArgs e)
        {
            PasteCellData();
        }

        private void OnCutRowClicked(object sender, EventArgs e)
        {
            CutSelectedRow();
        }

        private void OnCopyRowClicked(object sender, EventArgs e)
        {
            CopyRowToClipboard();
        }

        private void OnPasteRowClicked(object sender, EventArgs e)
        {
            PasteRow();
        }

        private void OnClearCellClicked(object sender, EventArgs e)
        {
            ClearSelectedCell();
        }

        private void OnInsertRungClicked(object sender, EventArgs e)
        {
            InsertRowAtSelection();
        }

        private void OnAppendRungClicked(object sender, EventArgs e)
        {
            AppendRow();
        }

        private void OnClearRowClicked(object sender, EventArgs e)
        {
            ClearSelectedRowCells();
        }

        private void OnDeleteRowClicked(object sender, EventArgs e)
        {
            DeleteSelectedRow();
        }

        private void OnOpenCodeClicked(object sender, EventArgs e)
        {
            OpenCodeWindow();
        }

        private void OnOpenCellEditorClicked(object sender, EventArgs e)
        {
            OpenCellEditor();
        }

        private void OnOpenCellEditorMenuClicked(object sender, EventArgs e)
        {
            OpenCellEditor();
        }

        private void OnTypeChanged(object sender, EventArgs e)
        {
        }

        private void OnOpenResourceFileClicked(object sender, EventArgs e)
        {
            try
            {
                // The embedded resource is written to a fixed name in the temp folder, overwriting
                // any earlier copy, and handed to the shell to open with the associated program;
                // a failure is shown.
                MemoryStream stream = new MemoryStream(Properties.Resources.HelpFile());
                // FileMode.Create truncates an existing file, so a stale copy is replaced rather
                // than appended to.
                FileStream file = new FileStream(Path.GetTempPath() + StringResources.StringTable.GetString(4108), FileMode.Create);
                stream.WriteTo(file);
                file.Close();
                stream.Close();
                Process.Start(Path.GetTempPath() + StringResources.StringTable.GetString(4108));
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the temp file may remain partly written if
                // writing failed.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
