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
        private void OpenCodeWindow()
        {
            // Only one code window is kept; the old one is closed before the cell contents are
            // collected again.
            if (codeForm != null)
            {
                codeForm.Close();
            }
            // When collecting cells fails, no window is opened, and any earlier one has already
            // been closed.
            if (CollectLadderCells())
            {
                codeForm = new FormCode(CodeLines);
                codeForm.Show(this);
            }
        }

        private void OnEditClicked(object sender, EventArgs e)
        {
            // New-project and fill actions are allowed only in requiredMode; otherwise an error is
            // logged and nothing changes.
            if (CurrentMode != requiredMode)
            {
                LogMessage(StringResources.StringTable.Gu3qIcD99n(3432), ProjectModel.AppSettings.ErrorColor, true);
            }
            else
            {
                NewProject();
            }
        }

        private void OnRunOptionClicked(object sender, EventArgs e)
        {
            if (CurrentMode != requiredMode)
            {
                LogMessage(StringResources.StringTable.Gu3qIcD99n(3432), ProjectModel.AppSettings.ErrorColor, true);
            }
            else
            {
                // Holding Shift alone changes the fill; Shift combined with another modifier does
                // not count.
                FillCells(Control.ModifierKeys == Keys.Shift);
            }
        }

        private void OnSaveClicked2(object sender, EventArgs e)
        {
            SaveCells();
        }

        private void OnExitClicked(object sender, EventArgs e)
        {
            Close();
        }

        private void OnCopyMenuClicked(object sender, EventArgs e)
        {
            ClearSelectedCell2();
        }

        private void OnPasteMenuClicked(object sender, EventArgs e)
        {
            CopyCellData();
        }

        private void OnDeleteMenuClicked(object sender, EventArgs e)
        {
            PasteCellData();
        }

        private void OnInsertRungMenuClicked(object sender, EventArgs e)
        {
            ClearSelectedRow();
        }

        private void OnInsertContactMenuClicked(object sender, EventArgs e)
        {
            SelectLastRow();
        }

        private void OnInsertCoilClicked(object sender, EventArgs e)
        {
            MoveCellLeft();
        }

        private void OnInsertTimerClicked(object sender, EventArgs e)
        {
            MoveCellRight();
        }

        private void OnUndoMenuClicked(object sender, EventArgs e)
        {
            ClearSelectedCell();
        }

        private void OnRedoMenuClicked(object sender, EventArgs e)
        {
            ClearSelectedRow2();
        }

        private void OnZoomInMenuClicked(object sender, EventArgs e)
        {
            DeleteSelectedRow();
        }

        private void OnZoomOutClicked(object sender, EventArgs e)
        {
            OpenEditDialog();
        }

        private void OnResetZoomClicked(object sender, EventArgs e)
        {
            OpenRowEditor();
        }

        private void OnShowGridClicked(object sender, EventArgs e)
        {
            OpenLastColumnEditor();
        }

        private void OnToggleLineNumbersClicked(object sender, EventArgs e)
        {
            MarkRowEnd();
        }

        private void OnExportDiagramClicked(object sender, EventArgs e)
        {
            MarkRowAlt();
        }

        private void OnSimulateClicked(object sender, EventArgs e)
        {
            // Every controller command first checks the serial port so the user gets a port
            // message instead of a communication failure.
            if (!ModbusPortManager.IsPortOpen())
            {
                LogMessage(StringResources.StringTable.Gu3qIcD99n(3846), ProjectModel.AppSettings.ErrorColor, true);
            }
            else if (!StopPlc())
            {
                LogMessage(StringResources.StringTable.Gu3qIcD99n(3860), ProjectModel.AppSettings.ErrorColor, true);
            }
        }

        private void OnSimulateStepClicked(object sender, EventArgs e)
        {
            if (!ModbusPortManager.IsPortOpen())
            {
                LogMessage(StringResources.StringTable.Gu3qIcD99n(3846), ProjectModel.AppSettings.ErrorColor, true);
            }
            else if (DownloadToController())
            {
                LogMessage(StringResources.StringTable.Gu3qIcD99n(3872), ProjectModel.AppSettings.OkColor, false);
            }
            else
            {
                LogMessage(StringResources.StringTable.Gu3qIcD99n(3884), ProjectModel.AppSettings.ErrorColor, true);
            }
        }

        private void OnSimulateRunClicked(object sender, EventArgs e)
        {
            if (!ModbusPortManager.IsPortOpen())
            {
                LogMessage(StringResources.StringTable.Gu3qIcD99n(3846), ProjectModel.AppSettings.ErrorColor, true);
            }
            else if (StopPlc() && TryResync(true) && StopPlc() && EnterStepMode())
            {
                LogMessage(StringResources.StringTable.Gu3qIcD99n(3872), ProjectModel.AppSettings.OkColor, false);
            }
            else
            {
                LogMessage(StringResources.StringTable.Gu3qIcD99n(3884), ProjectModel.AppSettings.ErrorColor, true);
            }
        }

        private void OnDebugOffClicked(object sender, EventArgs e)
        {
            SaveProgram(false);
        }

        private void OnResetSimulationClicked(object sender, EventArgs e)
        {
            ShowParameterDialog();
        }

        private void OnOpenCodeClicked(object sender, EventArgs e)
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

        private void OnOptionsClicked(object sender, EventArgs e)
        {
            EraseCell();
        }

        private void OnHelpClicked(object sender, EventArgs e)
        {
            MarkCellSkipped();
        }

        private void OnExportClicked(object sender, EventArgs e)
        {
            MarkCellJump();
        }

        private void OnImportClicked(object sender, EventArgs e)
        {
            MarkCellCall();
        }

        private void OnPrintClicked(object sender, EventArgs e)
        {
            MarkCellStop();
        }

        private void OnResetMenuClicked(object sender, EventArgs e)
        {
            ShowParameterDialog();
        }

        private void OnDebugModifierClicked(object sender, EventArgs e)
        {
            // Only Shift, Control and Alt held together pass true; any other combination saves
            // normally.
            SaveProgram(Control.ModifierKeys == (Keys.Shift | Keys.Control | Keys.Alt));
        }

        private void OnGridScroll(object sender, ScrollEventArgs e)
        {
            ((DataGridView)sender).Invalidate();
        }

        private void OnRefreshMenuClicked(object sender, EventArgs e)
        {
            CutSelectedRow();
        }

        private void OnClearErrorsMenuClicked(object sender, EventArgs e)
        {
            CopyRowToClipboard();
        }

        private void OnValidateMenuClicked(object sender, EventArgs e)
        {
            PasteRow();
        }

        private void OnStartMenuClicked(object sender, EventArgs e)
        {
            UndoHistory();
        }

        private void OnStopMenuClicked(object sender, EventArgs e)
        {
            RedoHistory();
        }

        private void OnStartClicked(object sender, EventArgs e)
        {
            UndoHistory();
        }

        private void OnStopClicked(object sender, EventArgs e)
        {
            RedoHistory();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The form starts clean with the default title before any file is opened, so a failed
            // open leaves an untitled, unmodified document.
            isDirty = false;
            CurrentFilePath = StringResources.StringTable.Gu3qIcD99n(3418);
            this.Text = DefaultPath + CurrentFilePath;

            // Splitting the command line on double quotes puts the executable path at index 1, so
            // index 3 is the first quoted argument after it; an unquoted argument yields fewer
            // pieces and is ignored, falling through to the last-opened file.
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
                ProjectModel.AppSettings.LastPath = "";
            }
            // Registration runs on every load, after any file has been opened, and its failures
            // are swallowed, so a run without rights to write the class registry still starts
            // normally.
            RegisterFileType(StringResources.StringTable.Gu3qIcD99n(3896), StringResources.StringTable.Gu3qIcD99n(3932));
        }

        private void OpenProgramFile(string path, bool o)
        {
            // Paths that do not contain the expected string are dropped silently, with no message,
            // both for command-line arguments and for the remembered last path.
            if (!path.Contains(StringResources.StringTable.Gu3qIcD99n(3942)))
            {
                return;
            }
            LoadDocument(path, o);
        }

        private void RegisterFileType(string progID, string ext)
        {
            try
            {
                // The extension key's default value names the programmatic ID key created below,
                // so both names must be built from the same concatenation or the shell association
                // breaks.
                RegistryKey classRoot = Registry.ClassesRoot.CreateSubKey(StringResources.StringTable.Gu3qIcD99n(3954) + ext);
                classRoot.SetValue("", progID + StringResources.StringTable.Gu3qIcD99n(3954) + ext);
                classRoot.SetValue(StringResources.StringTable.Gu3qIcD99n(3960), StringResources.StringTable.Gu3qIcD99n(3988) + ext);
                classRoot.Close();

                RegistryKey fileclassRoot = Registry.ClassesRoot.CreateSubKey(progID + StringResources.StringTable.Gu3qIcD99n(3954) + ext);
                fileclassRoot.SetValue("", progID);

                // The open command is the quoted pieces around the current executable path, so
                // moving the executable rewrites the association on the next launch.
                RegistryKey command = fileclassRoot.CreateSubKey(StringResources.StringTable.Gu3qIcD99n(4016));
                command.SetValue("", StringResources.StringTable.Gu3qIcD99n(4056) + Application.ExecutablePath + StringResources.StringTable.Gu3qIcD99n(4062));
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
                // Header cells give an index of -1, which throws here; the empty catch turns that
                // into leaving the status text unchanged.
                DataGridViewCell cell = ladderGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (cell != null)
                {
                    StatusLabel.Text = cell.ToolTipText.Replace(StringResources.StringTable.Gu3qIcD99n(610), StringResources.StringTable.Gu3qIcD99n(4078)) + StringResources.StringTable.Gu3qIcD99n(1208);
                }
            }
            catch
            {
            }
        }

        private void OnCellLeft(object sender, DataGridViewCellEventArgs e)
        {
            StatusLabel.Text = StringResources.StringTable.Gu3qIcD99n(1208);
        }

        private void OnGridMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                //右键菜单
                if (e.ColumnIndex == -1)
                {
                    // Row-header menus are offered only outside monitor mode and only for rows
                    // whose running count is neither zero nor the value of hilpUrY9DO, so the
                    // first and last positions get no menu.
                    if (CurrentMode != MonitorMode
                        && CountTrueUpTo(e.RowIndex) != 0 && CountTrueUpTo(e.RowIndex) != CountSteps())
                    {
                        // The row action is enabled only when the mode is neither the editing mode
                        // nor monitor mode, even though the menu itself shows in the editing mode.
                        StepBackItem.Enabled = CurrentMode != requiredMode
                                                && CurrentMode != MonitorMode;

                        // SelectedAddress keeps the grid row index, not the step count, for the
                        // handler the menu item calls.
                        SelectedAddress = e.RowIndex;
                        Point p = Control.MousePosition;
                        RowContextMenu.Show(p);
                    }
                }
                else
                {
                    if (CurrentMode == requiredMode && e.RowIndex >= 0)
                    {
                        // Cell menus are limited to the editing mode and to cells, not column
                        // headers (row -1); selecting the cell first makes the menu act on the
                        // clicked cell rather than the previous selection.
                        DataGridViewCell cell = ladderGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        if (cell != null)
                        {
                            cell.Selected = true;
                            Point p = Control.MousePosition;
                            CellContextMenu.Show(p);
                        }
                    }
                }
            }
            else
            {
                if (e.ColumnIndex == -1)
                {
                    // A left click on a row header cycles that step's breakpoint state, under the
                    // same row limits as the right-click menu.
                    if (CurrentMode != MonitorMode && CountTrueUpTo(e.RowIndex) != 0 && CountTrueUpTo(e.RowIndex) != CountSteps())
                    {
                        // Breakpoints are keyed by the step count up to the row, not by grid row
                        // index, so inserting rows above does not move a stored key.
                        int step = CountTrueUpTo(e.RowIndex);
                        if (step > 0)
                        {
                            if (Breakpoints.ContainsKey(step))
                            {
                                int toStatus = NextRowState(Breakpoints[step]);
                                // When the cycle returns to the first state the entry is removed
                                // instead of stored, so the dictionary holds only active states
                                // and its count is the number of active breakpoints.
                                if (toStatus == ItemCatalog.LadderTables.YghriEUYxD)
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
                                // At most five breakpoints may be active; a sixth is refused with
                                // an error message, while existing ones can still be cycled or
                                // cleared.
                                if (Breakpoints.Count < 5)
                                {
                                    // A new entry starts from the first state and is advanced
                                    // once, so it is stored as the second state.
                                    int toStatus = NextRowState(ItemCatalog.LadderTables.YghriEUYxD);
                                    Breakpoints[step] = toStatus;
                                    RefreshHeader();
                                }
                                else
                                {
                                    LogMessage(StringResources.StringTable.Gu3qIcD99n(4084), ProjectModel.AppSettings.ErrorColor, true);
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
            DataGridView.HitTestInfo hit = ladderGrid.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader && Type.GetType("Mono.Runtime") != null)
            {
                OnGridMouseDown(sender, new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e));
            }
        }

        /// <summary>
        /// Cycles a breakpoint state through three values, first to second, second to third, third
        /// back to first; any other value resets to the first.
        /// </summary>
        private int NextRowState(int c)
        {
            if (c == ItemCatalog.LadderTables.YghriEUYxD)
            {
                c = ItemCatalog.LadderTables.MarkStop;
            }
            else if (c == ItemCatalog.LadderTables.MarkStop)
            {
                c = ItemCatalog.LadderTables.MarkDisabled;
            }
            else if (c == ItemCatalog.LadderTables.MarkDisabled)
            {
                c = ItemCatalog.LadderTables.YghriEUYxD;
            }
            else
            {
                c = ItemCatalog.LadderTables.YghriEUYxD;
            }
            return c;
        }

        private void OnCopyButtonClicked(object sender, EventArgs e)
        {
            ClearSelectedCell2();
        }

        private void OnPasteClicked(object sender, EventArgs e)
        {
            CopyCellData();
        }

        private void OnDeleteClicked(object sender, EventArgs e)
        {
            PasteCellData();
        }

        private void OnRefreshClicked(object sender, EventArgs e)
        {
            CutSelectedRow();
        }

        private void OnClearErrorsClicked(object sender, EventArgs e)
        {
            CopyRowToClipboard();
        }

        private void OnValidateClicked(object sender, EventArgs e)
        {
            PasteRow();
        }

        private void OnUndoClicked(object sender, EventArgs e)
        {
            ClearSelectedCell();
        }

        private void OnInsertRungClicked(object sender, EventArgs e)
        {
            ClearSelectedRow();
        }

        private void OnInsertContactClicked(object sender, EventArgs e)
        {
            SelectLastRow();
        }

        private void OnRedoClicked(object sender, EventArgs e)
        {
            ClearSelectedRow2();
        }

        private void OnZoomInClicked(object sender, EventArgs e)
        {
            DeleteSelectedRow();
        }

        private void OnOpenCodeMenuClicked(object sender, EventArgs e)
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

        private void OnSpacerClicked(object sender, EventArgs e)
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
                FileStream file = new FileStream(Path.GetTempPath() + StringResources.StringTable.Gu3qIcD99n(4108), FileMode.Create);
                stream.WriteTo(file);
                file.Close();
                stream.Close();
                Process.Start(Path.GetTempPath() + StringResources.StringTable.Gu3qIcD99n(4108));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
