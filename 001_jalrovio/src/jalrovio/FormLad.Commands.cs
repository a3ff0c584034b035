/*
 * Carries out the ladder editor's commands: cell and row edits, starting a new project, saving,
 * downloading to a controller over Modbus, and importing decoded instruction words into the grid.
 * Every edit command refuses to run outside EditMode and logs an error-coloured message instead.
 * It acts on the first selected grid cell, writes serialized blocks into the backing ladderTable
 * at the same row and column indices, and then refreshes the view with UpdateCell or
 * RebuildLadderGrid. Downloading runs SaveProgram first and sends nothing unless that succeeds.
 * Importing turns the word buffer into block dictionaries and then lays them out rung by rung.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Modbus.Device;
using App.Modbus;

namespace jalrovio {
    public partial class FormLad : Form, FormLadEdit.IEditListener {

        private void ClearSelectedCell() {
            if (CurrentMode != EditMode) {
                LogMessage(StringResources.StringTable.Get(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            int row, col;
            // Only SelectedCells[0] is used, so with several cells selected just one of them is
            // cleared.
            DataGridViewImageCell curInfo = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (null != curInfo) {
                row = curInfo.RowIndex;
                col = curInfo.ColumnIndex;
                ladderTable.Rows[row][col] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(""));
                // The cell is reset to a block created from an empty name rather than being set to
                // null, so later deserialization still finds a block there.
                UpdateCell(row, col, true, true, true);
            }
        }

        /// <summary>
        /// Resets every column of the selected row, not only the selected cell.
        /// </summary>
        private void ClearSelectedRowCells() {
            if (CurrentMode != EditMode) {
                LogMessage(StringResources.StringTable.Get(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            int row, col;
            DataGridViewImageCell curInfo = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (null != curInfo) {
                row = curInfo.RowIndex;
                col = curInfo.ColumnIndex;
                for (int i = 0; i < ladderTable.Columns.Count; i++) {
                    ladderTable.Rows[row][i] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(""));
                    // Cells inside the loop are refreshed with all three flags false; the single
                    // update with true flags happens once, after the loop, on the cell the user
                    // had selected.
                    UpdateCell(row, i, false, false, false);
                }
                UpdateCell(row, col, true, true, true);
            }
        }

        private void HandleDeleteClick(object sender, EventArgs e) {
            DeleteSelectedRow();
        }

        private void DeleteSelectedRow() {
            if (CurrentMode != EditMode) {
                LogMessage(StringResources.StringTable.Get(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            int row, col;
            DataGridViewImageCell curInfo = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (null != curInfo) {
                row = curInfo.RowIndex;
                col = curInfo.ColumnIndex;
                // DataRow.Delete marks the row as deleted, and the grid is then rebuilt from the
                // table. The selection moves one row up, so deleting row 5 selects row 4, while
                // deleting row 0 keeps row 0 selected.
                ladderTable.Rows[row].Delete();
                RebuildLadderGrid(row > 0 ? row - 1 : row, col);
            }
        }

        private void NewProject() {
            CloseTableViewer();
            bool fNew = false;
            // Nothing is reset when CountUsedRows returns 0, because fNew stays false in that
            // case.
            if (CountUsedRows() > 0) { 
                if (isDirty) {
                    DialogResult yn = MessageBox.Show(this, StringResources.StringTable.Get(3370), StringResources.StringTable.Get(948), MessageBoxButtons.YesNoCancel);
                    // Because && binds tighter than ||, this reads as (Yes and the save succeeded)
                    // or No. A failed save or Cancel therefore leaves the current project
                    // untouched.
                    if (DialogResult.Yes == yn && SaveDocument(ProjectModel.AppSettings.LastPath) || DialogResult.No == yn) {
                        fNew = true;
                    } 
                } else {
                    fNew = true;
                }
            }
            if (fNew) {
                ResetInputLabels();
                // The data table is created before rows are inserted into it, and the coil table
                // is built before it is filled, so each step has its table ready.
                CreateDataTable();
                InsertInitialRows();
                BuildCoilTable();
                FillCoilRows();

                Breakpoints.Clear();

                RefreshHeader();
                WatchTable.Rows.Clear();

                FillWatchGrid();
                // The history list is emptied and its index is set back to 0 together, so the
                // index never points past the empty list.
                historyTables.Clear();

                historyIndex = 0;

                RebuildLadderGrid(0, 0);
                isDirty = false;
                CurrentFilePath = StringResources.StringTable.Get(3418);
                this.Text = MenuFilePath + CurrentFilePath;
                ProjectModel.AppSettings.LastPath = "";
            }
        }

        /// <summary>
        /// Moves the selected block one column left by copying it over the left neighbour, which
        /// overwrites that neighbour rather than swapping with it. The vacated cell gets a block
        /// created from string 3290, and column 0 cannot move. For example, moving from column 3
        /// writes column 2, resets column 3 and selects column 2.
        /// </summary>
        private void MoveCellLeft() {
            if (CurrentMode != EditMode) {
                LogMessage(StringResources.StringTable.Get(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            int row, col;
            DataGridViewImageCell curInfo = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (null != curInfo && curInfo.ColumnIndex > 0) {
                row = curInfo.RowIndex;
                col = curInfo.ColumnIndex;
                ladderTable.Rows[row][col - 1] = ladderTable.Rows[row][col];
                ladderTable.Rows[row][col] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.Get(3290)));
                UpdateCell(row, col, false, false, false);
                UpdateCell(row, col - 1, true, true, true);
            }
        }

        /// <summary>
        /// Mirrors MoveCellLeft: the block is copied over the right neighbour, so the last column
        /// (Columns.Count - 1) cannot move.
        /// </summary>
        private void MoveCellRight() {
            if (CurrentMode != EditMode) {
                LogMessage(StringResources.StringTable.Get(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            int row, col;
            DataGridViewImageCell curInfo = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (null != curInfo && curInfo.ColumnIndex < ladderTable.Columns.Count - 1) {
                row = curInfo.RowIndex;
                col = curInfo.ColumnIndex;
                ladderTable.Rows[row][col + 1] = ladderTable.Rows[row][col];
                ladderTable.Rows[row][col] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.Get(3290)));
                UpdateCell(row, col, false, false, false);
                UpdateCell(row, col + 1, true, true, true);
            }
        }

        /// <summary>
        /// Stops and returns false when CollectLadderCells fails, without saving. Otherwise it
        /// refreshes the code window only if that window is open, optionally copies the code built
        /// from clipboardLines, and returns the result of SaveDocument.
        /// </summary>
        private bool SaveProgram(bool copyToClipboard) {
            if (CollectLadderCells()) {
                if (null != codeForm && codeForm.Visible) {
                    codeForm.FreshCode(CodeLines);
                }
                LogMessage(StringResources.StringTable.Get(3458), ProjectModel.AppSettings.OkColor, false);
                if (copyToClipboard) {
                    Clipboard.SetText(ItemCatalog.LadderTables.GetCode(clipboardLines));
                    LogMessage(StringResources.StringTable.Get(3470), ProjectModel.AppSettings.TextColor, false);
                }
                return SaveDocument(ProjectModel.AppSettings.LastPath);
            }
            return false; 
        }

        /// <summary>
        /// Returns true only when the save succeeded and every register write completed. An
        /// exception at any point leaves sent false, and any frames written before it stay written.
        /// </summary>
        private bool DownloadToController() {
            bool sent = false;
            if (SaveProgram(false)) {
                try {
                    // The instruction words are padded with zeros up to the model's word count so
                    // every block below can be filled with FrameWords words without reading past
                    // the end.
                    List<ushort> words = new List<ushort>(ProgramWords);
                    for (var i = ProgramWords.Count; i < ProjectModel.AppSettings.ProgramWordLimits[ProjectModel.AppSettings.Model]; i++) {
                        words.Add(0);
                    }
                    // Each frame is 103 registers. Word 0 holds the frame count, word 1 holds the
                    // frame index (0 for this parameter frame), the words from 2 upward hold the
                    // coil data and the mask, and word 102 holds MagicCode.
                    ushort[] param = new ushort[103];
                    for (int i = 0; i < param.Length; i++) {
                        param[i] = 0;
                    }
                    // Word 0 of every frame carries the total frame count: one parameter frame
                    // plus one frame per full FrameWords block. With a count of 1000 and FrameWords
                    // 100 this gives 11.
                    param[0] = (ushort)(ProjectModel.AppSettings.ProgramWordLimits[ProjectModel.AppSettings.Model] / ProjectModel.AppSettings.FrameWords + 1);
                    param[1] = 0;
                    param[102] = ProjectModel.AppSettings.MagicCode;
                    for (int i = 0; i < ProjectModel.AppSettings.ParamRows; i++) {
                        // The value in column 2 of each coil row is split high half first:
                        // 0x00012345 becomes 0x0001 then 0x2345. Row i occupies words 2+2i and
                        // 3+2i, so row 1 fills words 4 and 5.
                        param[2 + i * 2] = (ushort)((Convert.ToInt32(coilTable.Rows[i][2]) >> 16) & 0xffff);
                        param[2 + i * 2 + 1] = (ushort)(Convert.ToInt32(coilTable.Rows[i][2]) & 0xffff);
                    }
                    ushort col_order = 0;
                    // Column 0 of each row becomes one bit of a mask, row i at bit i; rows 0 and 2
                    // set gives 0b101 = 5. The shift only fits a ushort while ParamRows stays at
                    // 16 or below.
                    for (int i = 0; i < ProjectModel.AppSettings.ParamRows; i++) {
                        col_order += (ushort)(Convert.ToInt32(coilTable.Rows[i][0]) << i);
                    }
                    // The mask follows the last pair, so with ParamRows 16 it lands in word 34.
                    // All pairs and the mask must stay below word 102.
                    param[2 + 2 * ProjectModel.AppSettings.ParamRows] = col_order;

                    // All frames go to unit 1 at the same start register chosen by the model.
                    // Frame order is carried only by word 1.
                    ModbusPortManager.GetMaster().WriteMultipleRegisters(1, ProjectModel.AppSettings.DownloadRegisters[ProjectModel.AppSettings.Model], param);
                    // Integer division drops any remainder, so words beyond the last full
                    // FrameWords block are not sent even though the frame count in word 0 includes
                    // them.
                    for (int i = 0; i < ProjectModel.AppSettings.ProgramWordLimits[ProjectModel.AppSettings.Model] / ProjectModel.AppSettings.FrameWords; i++) {
                        ushort[] frame = new ushort[103];
                        for (int j = 0; j < frame.Length; j++) {
                            frame[j] = 0;
                        }
                        frame[0] = (ushort)(ProjectModel.AppSettings.ProgramWordLimits[ProjectModel.AppSettings.Model] / ProjectModel.AppSettings.FrameWords + 1);
                        // Program frames are numbered from 1, following the parameter frame's 0.
                        frame[1] = (ushort)(i + 1);
                        frame[102] = ProjectModel.AppSettings.MagicCode;
                        for (int k = 0; k < ProjectModel.AppSettings.FrameWords; k++) {
                            // Frame i carries words i*FrameWords up to i*FrameWords+FrameWords-1
                            // in slots 2 onward. With FrameWords 100, frame i=2 carries words 200
                            // to 299 in slots 2 to 101, which is the largest block that fits
                            // before word 102.
                            frame[k + 2] = words[i * ProjectModel.AppSettings.FrameWords + k];
                        }
                        ModbusPortManager.GetMaster().WriteMultipleRegisters(1, ProjectModel.AppSettings.DownloadRegisters[ProjectModel.AppSettings.Model], frame);
                    }
                    sent = true;
                } catch { }
            }
            return sent;
        }

        private void OnPortChanged(object sender, EventArgs e) {
            ProjectModel.AppSettings.Port = portComboBox.Text;
        }

        /// <summary>
        /// The modal dialog receives coilTable itself, so its edits land directly in the table that
        /// DownloadToController later reads.
        /// </summary>
        private void ShowParameterDialog() {
            if (CurrentMode != EditMode) {
                LogMessage(StringResources.StringTable.Get(3432), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            new FormParam(coilTable).ShowDialog();
        }

        /// <summary>
        /// Maps one of the two base instruction strings (1520, 1528) to its variant for index 1 or
        /// index 2. Any other input or index is returned unchanged.
        /// </summary>
        private string ConvertInstructionVariant(string input, int index) {
            string result = input;
            switch (index) {
            case 1:
                if (StringResources.StringTable.Get(1520).Equals(input)) {
                    result = StringResources.StringTable.Get(3492);
                } else if (StringResources.StringTable.Get(1528).Equals(input)) {
                    result = StringResources.StringTable.Get(3498);
                }
                break;
            case 2:
                if (StringResources.StringTable.Get(1520).Equals(input)) {
                    result = StringResources.StringTable.Get(3506);
                } else if (StringResources.StringTable.Get(1528).Equals(input)) {
                    result = StringResources.StringTable.Get(3512);
                }
                break;
            }
            return result;
        }

        /// <summary>
        /// Reverses ConvertInstructionVariant: any member of a base string's family maps back to
        /// that base string. For example, ConvertInstructionVariant(Get(1528), 2) gives Get(3512),
        /// and this method turns that back into Get(1528).
        /// </summary>
        private string NormalizeInstruction(string input) {
            string result = input;
            if (StringResources.StringTable.Get(1520).Equals(input) || StringResources.StringTable.Get(3492).Equals(input) || StringResources.StringTable.Get(3506).Equals(input)) {
                result = StringResources.StringTable.Get(1520);
            } else if (StringResources.StringTable.Get(1528).Equals(input) || StringResources.StringTable.Get(3498).Equals(input) || StringResources.StringTable.Get(3512).Equals(input)) {
                result = StringResources.StringTable.Get(1528);
            }
            return result;
        }

        /// <summary>
        /// Classifies a string by family: base strings give ContactIndex, index-1 variants give
        /// CoilIndex, index-2 variants give BranchIndex, and anything else gives 0.
        /// </summary>
        private int GetInstructionKind(string input) {
            int type = 0;
            if (StringResources.StringTable.Get(1520).Equals(input) || StringResources.StringTable.Get(1528).Equals(input)) {
                type = ContactIndex;
            } else if (StringResources.StringTable.Get(3492).Equals(input) || StringResources.StringTable.Get(3498).Equals(input)) {
                type = CoilIndex;
            } else if (StringResources.StringTable.Get(3506).Equals(input) || StringResources.StringTable.Get(3512).Equals(input)) {
                type = BranchIndex;
            }
            return type;
        }

        /// <summary>
        /// Scans the first count columns of the row from right to left and returns the rightmost
        /// block whose type is in EditableElements. It returns null when none matches or when count
        /// is 0. With count 3 it checks columns 2, 1 and 0.
        /// </summary>
        private Dictionary<string, string> FindInstructionInRow(int row, int count) {
            Dictionary<string, string> found = null;
            for (int i = 0; i < count; i++) {
                Dictionary<string, string> item = DeserializeBlock((byte[])ladderTable.Rows[row][count - i - 1]);
                if (Array.IndexOf(ItemCatalog.LadderTables.EditableElements, item[StringResources.StringTable.Get(1468)]) != -1) {
                    found = item;
                    break;
                }
            }
            return found;
        }

        private bool ImportLadderProgram(List<ushort> buf, List<string> comments) {
            int start_row = 0;
            int start_col = 0;
            int cur_row = 0;
            int cur_col = 0;
            int max_row = 0;

            List<Dictionary<string, string>> new_code = new List<Dictionary<string, string>>();
            int goto_row = -1;
            // The loop ends only once buf is empty, so each ReadCode call has to consume words
            // from it.
            while (buf.Count > 0) {
                new_code.Add(ItemCatalog.LadderTables.ReadCode(buf));
            }
            // Comments are attached only when there is exactly one per decoded block; on any count
            // mismatch all of them are dropped.
            if (new_code.Count > 0 && null != comments && new_code.Count == comments.Count) {
                for (int i = 0; i < new_code.Count; i++) {
                    new_code[i][StringResources.StringTable.Get(1778)] = comments[i];
                }
            }
            CurrentFilePath = StringResources.StringTable.Get(3418);
            this.Text = MenuFilePath + CurrentFilePath;
            // The current ladder is replaced by a fresh table of initialRowCount blank rows under
            // the untitled path.
            CreateDataTable();
            InsertBlankRows(initialRowCount);
            for (int i = 0; i < new_code.Count; i++) {
                Dictionary<string, string> code = new_code[i];
                string type = code[StringResources.StringTable.Get(1468)];
                // The last column is reserved for step blocks. A non-step block that reaches it is
                // not placed, and goto_row keeps the last row where this happened.
                if (cur_col >= ladderTable.Columns.Count - 1 && Array.IndexOf(ItemCatalog.LadderTables.StepTypes, type) == -1) {
                    goto_row = cur_row;
                } else { 
                    if (Array.IndexOf(ItemCatalog.LadderTables.BitCodes, type) != -1) {
                        code[StringResources.StringTable.Get(1468)] = NormalizeInstruction(type);
                        int i_type = GetInstructionKind(type);
                        // start_row is the rung's first row, max_row is its lowest branch row, and
                        // cur_row/cur_col is the next write position. A contact is written there
                        // and both columns advance.
                        if (ContactIndex == i_type) {
                            ladderTable.Rows[cur_row][cur_col] = SerializeBlock(code);
                            cur_col++;
                            start_col = cur_col;
                        } else if (BranchIndex == i_type) {
                            // Opening a branch from the rung's first row: with start_row 0,
                            // max_row 0 and cur_col 2, row 0 column 2 gets block 3302. Row 1 then
                            // gets the code in column 0 and block 3324 in column 2, and max_row
                            // becomes 1.
                            if (cur_row == start_row) {
                                start_col = cur_col + 1;
                                ladderTable.Rows[cur_row][cur_col] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.Get(3302)));
                                cur_row = max_row + 1;
                                for (int j = start_row + 1; j < max_row + 1; j++) {
                                    ladderTable.Rows[j][cur_col] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.Get(3348)));
                                }
                                ladderTable.Rows[cur_row][0] = SerializeBlock(code);
                                ladderTable.Rows[cur_row][cur_col] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.Get(3324)));
                                ApplyRowRules(cur_row, cur_col);
                            } else {
                                // A further branch puts block 3332 at (max_row, cur_col) and opens
                                // the next row below it in the same way.
                                cur_row = max_row;
                                ladderTable.Rows[cur_row][cur_col] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.Get(3332)));
                                cur_row++;
                                ladderTable.Rows[cur_row][0] = SerializeBlock(code);
                                ladderTable.Rows[cur_row][cur_col] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.Get(3324)));
                                ApplyRowRules(cur_row, cur_col);
                            }
                            max_row = Math.Max(max_row, cur_row);
                        } else if (CoilIndex == i_type) {
                            // A coil always goes back to the rung's first row at start_col, then
                            // advances both columns.
                            cur_row = start_row;
                            cur_col = start_col;
                            ladderTable.Rows[cur_row][cur_col] = SerializeBlock(code);
                            cur_col++;
                            start_col++;
                        }
                    } else if (Array.IndexOf(ItemCatalog.LadderTables.StepTypes, type) != -1) {
                        // A step closes the rung in the last column of start_row. The next rung
                        // starts on the row after max_row with every position reset to column 0.
                        ladderTable.Rows[start_row][ladderTable.Columns.Count - 1] = SerializeBlock(code);
                        ApplyRowRules(start_row, ladderTable.Columns.Count - 1);
                        start_row = max_row + 1;
                        start_col = 0;
                        cur_row = start_row;
                        max_row = start_row;
                        cur_col = 0;
                        // Reaching the step whose type equals string 3360 ends the import, and any
                        // blocks after it are ignored.
                        if (StringResources.StringTable.Get(3360).Equals(type)) {
                            break;
                        }
                    }
                    
                    // Keeps at least 10 spare rows below the write position. With 100 rows,
                    // reaching row 90 appends 50, giving 150, and the grid is rebuilt so it
                    // matches the enlarged table.
                    if (cur_row >= ladderTable.Rows.Count - 10) {
                        AppendBlankRows(50);
                        RebuildLadderGrid(0, 0);
                    }
                }
            }
            // If any block was skipped, the grid opens at the last row where that happened and an
            // error is logged; otherwise it opens at the top. Either way the method returns true.
            if (goto_row >= 0) {
                RebuildLadderGrid(goto_row, 0);
                LogMessage(StringResources.StringTable.Get(3520), ProjectModel.AppSettings.ErrorColor, true);
            } else {
                RebuildLadderGrid(0, 0);
            }
            return true;
        }
    }
}
