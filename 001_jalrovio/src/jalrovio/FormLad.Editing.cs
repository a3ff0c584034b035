/*
 * Checks the ladder grid and turns it into program output, and handles editing, closing, printing
 * and image export for the form. CollectLadderCells runs the row checks in ValidateRungs first.
 * Only if they pass does it clear and refill four lists (ProgramWords, CodeLines, clipboardLines
 * and commentTexts) from the same cells, and it stops at the first step whose value under key 1468
 * matches string 3360. Cut, copy and paste move single cells through copiedCell and whole rows
 * through clipboardRow. They write serialized bytes back into ladderTable and redraw with
 * UpdateCell or RebuildLadderGrid. Double-click picks an editor by CurrentMode, and closing,
 * printing and image export use CountUsedRows to see how far the table is filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace jalrovio
{
    public partial class FormLad : Form, FormLadEdit.IEditListener
    {
        // 组建方法
        private bool CollectLadderCells()
        {
            // Returns true only after a 3360 step is reached and the program word count fits the
            // model limit. Every other exit returns false, including a failed structure check, a
            // bad branch or a table with no 3360 step. Any exception thrown while reading or
            // indexing cells lands in the catch block, which logs string 3622.
            try
            {
                // The structure check runs first, so the four output lists are cleared only when
                // the whole ladder passes. If it fails, the lists keep their previous contents and
                // the method falls through to return false.
                if (CheckLadderStructure())
                {
                    // 清空数据
                    ProgramWords.Clear();
                    // CodeLines and commentTexts get exactly one entry per emitted element, while
                    // ProgramWords and clipboardLines take a whole range each time. Only the first
                    // two stay index-aligned with each other.
                    CodeLines.Clear();
                    clipboardLines.Clear();
                    commentTexts.Clear();
                    for (int row = 0; row < ladderTable.Rows.Count; row++)
                    {
                        // This stores the row where the current rung starts. The branch search
                        // below moves branchRow down while row stays on this row.
                        int branchRow = row;
                        // Only the first editable element met in a row is converted with
                        // ContactIndex. Every later editable element in that row uses CoilIndex,
                        // and the flag is reset for each new row the outer loop visits.
                        bool firstContact = true;
                        for (int col = 0; col < ladderTable.Columns.Count; col++)
                        {
                            // DeserializeBlock turns each cell's serialized bytes into a string
                            // dictionary. Key 1468 is read with the indexer, so a dictionary
                            // without that key throws KeyNotFoundException and ends in the catch
                            // block.
                            Dictionary<String, String> map = DeserializeBlock((byte[])ladderTable.Rows[row][col]);
                            // A cell whose 1468 value is in none of EditableElements, StepTypes or
                            // OutputElements adds nothing and is skipped.
                            if (Array.IndexOf(ItemCatalog.LadderTables.EditableElements,
                                    map[ResourceStrings.StringTable.GetString(1468)]) != -1)
                            {
                                if (firstContact)
                                {
                                    firstContact = false;
                                    ProgramWords.AddRange(ItemCatalog.LadderTables.GetInstructions(map,
                                        ConvertInstructionVariant(map[ResourceStrings.StringTable.GetString(1468)], ContactIndex)));
                                    CodeLines.Add(ItemCatalog.LadderTables.GetSymbol(map,
                                        ConvertInstructionVariant(map[ResourceStrings.StringTable.GetString(1468)], ContactIndex)));
                                    clipboardLines.AddRange(ItemCatalog.LadderTables.GetSymList(map,
                                        ConvertInstructionVariant(map[ResourceStrings.StringTable.GetString(1468)], ContactIndex)));
                                    commentTexts.Add(map[ResourceStrings.StringTable.GetString(1778)]);
                                }
                                else
                                {
                                    ProgramWords.AddRange(ItemCatalog.LadderTables.GetInstructions(map,
                                        ConvertInstructionVariant(map[ResourceStrings.StringTable.GetString(1468)], CoilIndex)));
                                    CodeLines.Add(ItemCatalog.LadderTables.GetSymbol(map,
                                        ConvertInstructionVariant(map[ResourceStrings.StringTable.GetString(1468)], CoilIndex)));
                                    clipboardLines.AddRange(ItemCatalog.LadderTables.GetSymList(map,
                                        ConvertInstructionVariant(map[ResourceStrings.StringTable.GetString(1468)], CoilIndex)));
                                    commentTexts.Add(map[ResourceStrings.StringTable.GetString(1778)]);
                                }
                            }
                            else if (Array.IndexOf(ItemCatalog.LadderTables.StepTypes,
                                         map[ResourceStrings.StringTable.GetString(1468)]) != -1)
                            {
                                // Step elements are emitted with an empty variant string instead
                                // of one built by ConvertInstructionVariant.
                                ProgramWords.AddRange(ItemCatalog.LadderTables.GetInstructions(map, ""));
                                CodeLines.Add(ItemCatalog.LadderTables.GetSymbol(map, ""));
                                clipboardLines.AddRange(ItemCatalog.LadderTables.GetSymList(map, ""));
                                commentTexts.Add(map[ResourceStrings.StringTable.GetString(1778)]);
                                // A 3360 step ends collection, and the words gathered so far are
                                // checked against the limit for the current model. With a limit of
                                // 1000, 1001 words logs strings 3550 and 3566 around the limit and
                                // returns false, while exactly 1000 returns true.
                                if (ResourceStrings.StringTable.GetString(3360).Equals(map[ResourceStrings.StringTable.GetString(1468)]))
                                {
                                    if (ProgramWords.Count > ProjectModel.AppSettings.ProgramWordLimits[ProjectModel.AppSettings.Model])
                                    {
                                        LogMessage(string.Concat(ResourceStrings.StringTable.GetString(3550),
                                                ProjectModel.AppSettings.ProgramWordLimits[ProjectModel.AppSettings.Model].ToString(),
                                                ResourceStrings.StringTable.GetString(3566)),
                                            ProjectModel.AppSettings.ErrorColor, true);
                                        return false;
                                    }
                                    return true;
                                }
                                // Any other step closes the rung. Setting row to branchRow and
                                // breaking makes the outer loop's increment resume below the last
                                // row the branch search visited. For a rung at row 2 whose branch
                                // closed at row 4, the next rung is read from row 5. Without a
                                // branch, branchRow still equals row, so the next row simply
                                // follows.
                                row = branchRow;
                                break;
                            }
                            else if (Array.IndexOf(ItemCatalog.LadderTables.OutputElements,
                                         map[ResourceStrings.StringTable.GetString(1468)]) != -1)
                            {
                                // A 3302 output opens a branch, and the search walks down this
                                // same column one row at a time. It emits the instruction for each
                                // 3332 row, passes over 3348 rows without output, and stops after
                                // the 3324 row that closes the branch.
                                if (ResourceStrings.StringTable.GetString(3302).Equals(map[ResourceStrings.StringTable.GetString(1468)]))
                                {
                                    bool searching = true;
                                    while (searching)
                                    {
                                        // branchRow is incremented before the read, so the first
                                        // row checked is the one below the current one. If no
                                        // closing cell is found before the last row, the row index
                                        // goes out of range and the exception is caught below.
                                        branchRow++;
                                        Dictionary<String, String> branchCell = DeserializeBlock((byte[])ladderTable.Rows[branchRow][col]);
                                        if (ResourceStrings.StringTable.GetString(3332).Equals(branchCell[ResourceStrings.StringTable.GetString(1468)]))
                                        {
                                            // When FindInstructionInRow returns null, nothing is
                                            // emitted for this row, but the search still moves on
                                            // to the next one.
                                            Dictionary<String, String> midInstruction = FindInstructionInRow(branchRow, col);
                                            if (midInstruction != null)
                                            {
                                                ProgramWords.AddRange(ItemCatalog.LadderTables.GetInstructions(midInstruction,
                                                    ConvertInstructionVariant(midInstruction[ResourceStrings.StringTable.GetString(1468)], BranchIndex)));
                                                CodeLines.Add(ItemCatalog.LadderTables.GetSymbol(midInstruction,
                                                    ConvertInstructionVariant(midInstruction[ResourceStrings.StringTable.GetString(1468)], BranchIndex)));
                                                clipboardLines.AddRange(ItemCatalog.LadderTables.GetSymList(midInstruction,
                                                    ConvertInstructionVariant(midInstruction[ResourceStrings.StringTable.GetString(1468)], BranchIndex)));
                                                commentTexts.Add(midInstruction[ResourceStrings.StringTable.GetString(1778)]);
                                            }
                                        }
                                        else if (!ResourceStrings.StringTable.GetString(3348).Equals(branchCell[ResourceStrings.StringTable.GetString(1468)]))
                                        {
                                            // Only a 3324 cell ends the loop. Because it is the
                                            // closing row, its own instruction is emitted before
                                            // searching stops.
                                            if (ResourceStrings.StringTable.GetString(3324).Equals(branchCell[ResourceStrings.StringTable.GetString(1468)]))
                                            {
                                                Dictionary<String, String> closingInstruction = FindInstructionInRow(branchRow, col);
                                                if (closingInstruction != null)
                                                {
                                                    ProgramWords.AddRange(ItemCatalog.LadderTables.GetInstructions(closingInstruction,
                                                        ConvertInstructionVariant(closingInstruction[ResourceStrings.StringTable.GetString(1468)], BranchIndex)));
                                                    CodeLines.Add(ItemCatalog.LadderTables.GetSymbol(closingInstruction,
                                                        ConvertInstructionVariant(closingInstruction[ResourceStrings.StringTable.GetString(1468)], BranchIndex)));
                                                    clipboardLines.AddRange(ItemCatalog.LadderTables.GetSymList(closingInstruction,
                                                        ConvertInstructionVariant(closingInstruction[ResourceStrings.StringTable.GetString(1468)], BranchIndex)));
                                                    commentTexts.Add(closingInstruction[ResourceStrings.StringTable.GetString(1778)]);
                                                }
                                                searching = false;
                                            }
                                            else
                                            {
                                                // Any other cell in the branch column breaks the
                                                // branch. The cell that opened it, on the rung's own
                                                // row, is selected, and string 3582 is logged.
                                                ladderGrid.Rows[row].Cells[col].Selected = true;
                                                LogMessage(ResourceStrings.StringTable.GetString(3582),
                                                    ProjectModel.AppSettings.ErrorColor, true);
                                                return false;
                                            }
                                        }
                                    }
                                }
                                else if (!ResourceStrings.StringTable.GetString(3290).Equals(map[ResourceStrings.StringTable.GetString(1468)]))
                                {
                                    // Output elements other than 3302 and 3290 are rejected here.
                                    // A 3290 cell passes with no output and no error.
                                    ladderGrid.Rows[row].Cells[col].Selected = true;
                                    LogMessage(ResourceStrings.StringTable.GetString(3610),
                                        ProjectModel.AppSettings.ErrorColor, true);
                                    return false;
                                }
                            }
                        }
                    }
                }
                // Reached when the structure check fails or the table ends without a 3360 step, so
                // no program is produced.
                return false;
            }
            catch (Exception)
            {
                LogMessage(ResourceStrings.StringTable.GetString(3622), ProjectModel.AppSettings.ErrorColor, true);
                return false;
            }
        }

        // 判断线路合法性
        private bool CheckLadderStructure()
        {
            // Delegates to ValidateRungs and leaves the four output lists untouched.
            return ValidateRungs();
        }

        /// <summary>
        /// Scans rows from the top and counts, per row, each kind of cell it meets. It returns true
        /// as soon as a row holding a 3360 step passes its checks, so rows below that one are never
        /// validated. Each failure selects a grid cell and logs one error string before returning
        /// false.
        /// </summary>
        private bool ValidateRungs()
        {
            // endCount lives outside the row loop, but the early return below means it is nonzero
            // only at the end of the row where the first 3360 step appears.
            int endCount = 0;
            for (int row = 0; row < ladderTable.Rows.Count; row++)
            {
                int contactCount = 0;
                int branchCount = 0;
                int blockCount = 0;
                int outputCount = 0;
                int specialOutputCount = 0;
                int exclusiveOutputCount = 0;
                for (int col = 0; col < ladderTable.Columns.Count; col++)
                {
                    Dictionary<String, String> map = DeserializeBlock((byte[])ladderTable.Rows[row][col]);
                    // The tests form one else-if chain, so each cell adds to at most one of
                    // contactCount, branchCount, blockCount and outputCount. The special,
                    // exclusive and end counters are extra tags on step cells.
                    if (Array.IndexOf(ItemCatalog.LadderTables.EditableElements,
                            map[ResourceStrings.StringTable.GetString(1468)]) != -1)
                    {
                        contactCount++;
                    }
                    else if (ResourceStrings.StringTable.GetString(3302).Equals(map[ResourceStrings.StringTable.GetString(1468)]))
                    {
                        branchCount++;
                    }
                    else if (Array.IndexOf(ItemCatalog.LadderTables.BlockElements,
                                 map[ResourceStrings.StringTable.GetString(1468)]) != -1)
                    {
                        // ApplyRowRules is called at the position of every block and step cell
                        // before that cell is counted.
                        ApplyRowRules(row, col);
                        blockCount++;
                    }
                    else if (Array.IndexOf(ItemCatalog.LadderTables.StepTypes,
                                 map[ResourceStrings.StringTable.GetString(1468)]) != -1)
                    {
                        ApplyRowRules(row, col);
                        outputCount++;
                        if (ResourceStrings.StringTable.GetString(3360).Equals(map[ResourceStrings.StringTable.GetString(1468)]))
                        {
                            endCount++;
                        }
                        if (ResourceStrings.StringTable.GetString(1168).Equals(map[ResourceStrings.StringTable.GetString(1468)]))
                        {
                            specialOutputCount++;
                        }
                        if (ResourceStrings.StringTable.GetString(1236).Equals(map[ResourceStrings.StringTable.GetString(1468)]))
                        {
                            exclusiveOutputCount++;
                        }
                    }
                    // These checks run after every cell, not once per row, so an error is flagged
                    // at the first cell where the running counts break a rule. With contacts at
                    // columns 0 and 3 and a block at column 1, column 3 is flagged, because
                    // contactCount reaches 2 there. A row with a block allows at most one contact
                    // and no branch, second block or step.
                    if (blockCount > 0)
                    {
                        if (contactCount > 1)
                        {
                            ladderGrid.Rows[row].Cells[col].Selected = true;
                            LogMessage(ResourceStrings.StringTable.GetString(3634), ProjectModel.AppSettings.ErrorColor, true);
                            return false;
                        }
                        if (blockCount > 1 || branchCount > 0)
                        {
                            ladderGrid.Rows[row].Cells[col].Selected = true;
                            LogMessage(ResourceStrings.StringTable.GetString(3660), ProjectModel.AppSettings.ErrorColor, true);
                            return false;
                        }
                        if (outputCount > 0)
                        {
                            ladderGrid.Rows[row].Cells[col].Selected = true;
                            LogMessage(ResourceStrings.StringTable.GetString(3682), ProjectModel.AppSettings.ErrorColor, true);
                            return false;
                        }
                    }
                }
                // The row-end rules select the last column. A row with contacts but no block and
                // no step is rejected with string 3704.
                if (blockCount == 0 && outputCount == 0 && contactCount > 0)
                {
                    ladderGrid.Rows[row].Cells[ladderTable.Columns.Count - 1].Selected = true;
                    LogMessage(ResourceStrings.StringTable.GetString(3704), ProjectModel.AppSettings.ErrorColor, true);
                    return false;
                }
                // A 1168 step needs at least one contact in its own row.
                if (specialOutputCount > 0 && contactCount == 0)
                {
                    ladderGrid.Rows[row].Cells[ladderTable.Columns.Count - 1].Selected = true;
                    LogMessage(ResourceStrings.StringTable.GetString(3724), ProjectModel.AppSettings.ErrorColor, true);
                    return false;
                }
                // A 3360 or 1236 step must stand alone: any contact, branch or 1168 step in the
                // same row is rejected. Empty rows pass every check, because all their counts stay
                // at zero.
                if (endCount > 0 || exclusiveOutputCount > 0)
                {
                    if (contactCount > 0 || branchCount > 0 || specialOutputCount > 0)
                    {
                        ladderGrid.Rows[row].Cells[ladderTable.Columns.Count - 1].Selected = true;
                        LogMessage(ResourceStrings.StringTable.GetString(3746), ProjectModel.AppSettings.ErrorColor, true);
                        return false;
                    }
                }
                if (endCount > 0)
                {
                    return true;
                }
            }
            // Reaching the end of the table means no row held a 3360 step, and string 3780 reports
            // it.
            if (endCount == 0)
            {
                LogMessage(ResourceStrings.StringTable.GetString(3780), ProjectModel.AppSettings.ErrorColor, true);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 剪切选中单元格中的数据
        /// </summary>
        private void CutSelectedCell()
        {
            // All clipboard and edit actions work only in EditMode. In any other mode they log
            // string 3136 and return.
            if (CurrentMode != EditMode)
            {
                LogMessage(ResourceStrings.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            // Only the first selected cell is used, and the cast assumes grid cells are
            // DataGridViewImageCell instances.
            DataGridViewImageCell selectedCell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (selectedCell != null)
            {
                // The scroll position is saved before the edit and restored after the redraw, so
                // the same row stays at the top of the view.
                int firstDisplayedRow = ladderGrid.FirstDisplayedScrollingRowIndex;
                // The removed cell becomes copiedCell for a later PasteCellData. Its table slot is
                // then replaced by a serialized block built from an empty string, and UpdateCell
                // redraws that position.
                this.copiedCell = DeserializeBlock((byte[])ladderTable.Rows[selectedCell.RowIndex][selectedCell.ColumnIndex]);
                this.ladderTable.Rows[selectedCell.RowIndex][selectedCell.ColumnIndex] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(""));
                UpdateCell(selectedCell.RowIndex, selectedCell.ColumnIndex, true, true, true);
                // 刷新界面
                ladderGrid.FirstDisplayedScrollingRowIndex = firstDisplayedRow;
            }
        }
        /// <summary>
        /// 剪切选中的整行
        /// </summary>
        private void CutSelectedRow()
        {
            if (CurrentMode != EditMode)
            {
                LogMessage(ResourceStrings.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            DataGridViewImageCell selectedCell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (selectedCell != null)
            {
                int firstDisplayedRow = ladderGrid.FirstDisplayedScrollingRowIndex;
                // NewRow returns a row with the table's schema that is not attached to the table,
                // so clipboardRow still exists after RemoveAt below. Cloning the ItemArray gives
                // it its own array of cell values.
                this.clipboardRow = ladderTable.NewRow();
                this.clipboardRow.ItemArray = (object[])ladderTable.Rows[selectedCell.RowIndex].ItemArray.Clone();
                // Removing the row shifts every later row up by one. The grid is then rebuilt from
                // the selected position, or from the new last row when the last one was cut.
                this.ladderTable.Rows.RemoveAt(selectedCell.RowIndex);
                // For example, with 10 rows and the last one (index 9) cut, 9 rows remain and the
                // rebuild starts at Min(9, 8) = 8.
                RebuildLadderGrid(Math.Min(selectedCell.RowIndex, ladderTable.Rows.Count - 1), selectedCell.ColumnIndex);
                // 刷新界面
                ladderGrid.FirstDisplayedScrollingRowIndex = firstDisplayedRow;
            }
        }

        /// <summary>
        /// 复制选中单元格的数据
        /// </summary>
        private void CopyCellData()
        {
            if (CurrentMode != EditMode)
            {
                LogMessage(ResourceStrings.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            DataGridViewImageCell selectedCell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (selectedCell != null)
            {
                // Unlike cut, copy leaves the table and grid unchanged and only reads the cell
                // into copiedCell.
                this.copiedCell = DeserializeBlock((byte[])ladderTable.Rows[selectedCell.RowIndex][selectedCell.ColumnIndex]);
            }
        }
        /// <summary>
        /// 复制选中的整行
        /// </summary>
        private void CopyRowToClipboard()
        {
            if (CurrentMode != EditMode)
            {
                LogMessage(ResourceStrings.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            DataGridViewImageCell selectedCell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (selectedCell != null)
            {
                // Fills the same clipboardRow that CutSelectedRow uses, so PasteRow takes
                // whichever of a row cut or row copy came last.
                this.clipboardRow = ladderTable.NewRow();
                this.clipboardRow.ItemArray = (object[])ladderTable.Rows[selectedCell.RowIndex].ItemArray.Clone();
            }
        }
        /// <summary>
        /// 替换选中的单元格
        /// </summary>
        private void PasteCellData()
        {
            if (CurrentMode != EditMode)
            {
                LogMessage(ResourceStrings.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            DataGridViewImageCell selectedCell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (selectedCell != null)
            {
                // A paste happens only when copiedCell has a non-empty value under key 1468. If
                // nothing was copied yet, or the copied cell was empty, the target stays as it is.
                // The same copiedCell is serialized again on each paste, so one copy can be pasted
                // many times.
                if (this.copiedCell != null && this.copiedCell.ContainsKey(ResourceStrings.StringTable.GetString(1468)))
                {
                    if (!String.IsNullOrEmpty(this.copiedCell[ResourceStrings.StringTable.GetString(1468)]))
                    {
                        int firstDisplayedRow = ladderGrid.FirstDisplayedScrollingRowIndex;
                        this.ladderTable.Rows[selectedCell.RowIndex][selectedCell.ColumnIndex]
                            = SerializeBlock(this.copiedCell);
                        UpdateCell(selectedCell.RowIndex, selectedCell.ColumnIndex, true, true, true);
                        // 刷新界面
                        ladderGrid.FirstDisplayedScrollingRowIndex = firstDisplayedRow;
                    }
                }
            }
        }
        /// <summary>
        /// 粘贴复制的整行
        /// </summary>
        private void PasteRow()
        {
            if (CurrentMode != EditMode)
            {
                LogMessage(ResourceStrings.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            DataGridViewImageCell selectedCell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (selectedCell != null && this.clipboardRow != null)
            {
                int firstDisplayedRow = ladderGrid.FirstDisplayedScrollingRowIndex;
                // The selected row is overwritten in place rather than inserted, so the row count
                // does not change. The clipboard array is cloned again, so the pasted row and
                // clipboardRow never share one array and repeated pastes keep working.
                this.ladderTable.Rows[selectedCell.RowIndex].ItemArray = (object[])clipboardRow.ItemArray.Clone();
                RebuildLadderGrid(selectedCell.RowIndex, selectedCell.ColumnIndex);
                // 刷新界面
                ladderGrid.FirstDisplayedScrollingRowIndex = firstDisplayedRow;
            }
        }
        /// <summary>
        /// 实时数据界面弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCellDoubleClick(Object sender, DataGridViewCellEventArgs e)
        {
            // A negative ColumnIndex is a row-header click and is ignored. Both editors act on the
            // first selected cell, not on the row and column in e. In any mode other than
            // EditMode, StepMode or LockedMode, a double-click does nothing.
            if (CurrentMode == EditMode)
            {
                if (e.ColumnIndex >= 0)
                {
                    this.OpenCellEditor();
                }
            }
            else if (CurrentMode == StepMode || CurrentMode == LockedMode)
            {
                if (e.ColumnIndex >= 0)
                {
                    this.OpenDebugEditor();
                }
            }
        }
        /// <summary>
        /// 实时模式下双击单元编辑实时数据
        /// </summary>
        private void OpenDebugEditor()
        {
            DataGridViewImageCell selectedCell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            // The debug editor opens only when debugInfo exists and reports isReady, and only for
            // cells whose 1468 value is in DebugEditable.
            if (selectedCell != null && debugInfo != null && debugInfo.isReady)
            {
                Dictionary<String, String> map = DeserializeBlock((byte[])ladderTable.Rows[selectedCell.RowIndex][selectedCell.ColumnIndex]);
                if (Array.IndexOf(ItemCatalog.LadderTables.DebugEditable, map[ResourceStrings.StringTable.GetString(1468)]) != -1)
                {
                    // ShowDialog blocks until the dialog closes, so LoadDebugInfo runs after any
                    // change made in it.
                    new FormDebugEdit(map, debugInfo).ShowDialog();
                    // 更新界面元素状态
                    LoadDebugInfo();
                }
            }
        }

        /// <summary>
        /// 双击调出编辑框
        /// </summary>
        private void OpenCellEditor()
        {
            if (CurrentMode != EditMode)
            {
                LogMessage(ResourceStrings.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            DataGridViewImageCell selectedCell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (selectedCell != null)
            {
                Dictionary<String, String> map = DeserializeBlock((byte[])ladderTable.Rows[selectedCell.RowIndex][selectedCell.ColumnIndex]);
                if (Array.IndexOf(ItemCatalog.LadderTables.ClickApplicableElements, map[ResourceStrings.StringTable.GetString(1468)]) != -1)
                {
                    // FormLadEdit receives the table, the cell position, this form as its
                    // IEditListener, and ContactNames and CoilNames. It opens only for values in
                    // ClickApplicableElements.
                    new FormLadEdit(ladderTable, selectedCell.RowIndex, selectedCell.ColumnIndex, this,
                        map, ContactNames, CoilNames).ShowDialog();
                }
            }
        }
        /// <summary>
        /// 界面退出之前的确认操作，防止文件丢失
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormClosing(Object sender, FormClosingEventArgs e)
        {
            bool closing = true;
            // The save prompt appears only when the table holds at least one element and isDirty
            // is set; otherwise the form closes without asking.
            if (CountUsedRows() > 0 && isDirty)
            {
                DialogResult result = MessageBox.Show(this, ResourceStrings.StringTable.GetString(3798),
                    ResourceStrings.StringTable.GetString(948), MessageBoxButtons.YesNoCancel);
                // Yes closes the form only if SaveDocument to LastPath returns true. No closes
                // without saving. Cancel, or a failed save, keeps the form open by setting
                // e.Cancel.
                closing = (result == DialogResult.Yes && SaveDocument(ProjectModel.AppSettings.LastPath))
                    || result == DialogResult.No;
            }

            if (closing)
            {
                closeApproved = true;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void SaveGridImage(bool show)
        {
            // Only the rows up to the last used one are handed to GridPrinter, and nothing happens
            // on an empty table. show is passed through unchanged.
            int usedRows = CountUsedRows();
            if (usedRows > 0)
            {
                new GridPrinting.GridPrinter(this, ladderGrid, ladderTable, usedRows, coilTable, show).SaveAsImage();
            }
        }

        private void PrintGrid()
        {
            // Printing uses the same used-row count as the image export but always passes false
            // for the show argument.
            int usedRows = CountUsedRows();
            if (usedRows > 0)
            {
                new GridPrinting.GridPrinter(this, ladderGrid, ladderTable, usedRows, coilTable, false).ShowPrintDialog();
            }
        }

        /// <summary>
        /// 统计已使用的行数
        /// </summary>
        /// <returns></returns>
        private int CountUsedRows()
        {
            // count ends as one past the index of the last row with any non-empty cell, not the
            // number of non-empty rows: with elements only in rows 0 and 4, the result is 5. The
            // break skips only the rest of that row's columns, so later rows are still scanned and
            // can raise count.
            int count = 0;
            for (int i = 0; i < ladderTable.Rows.Count; i++)
            {
                for (int j = 0; j < ladderTable.Columns.Count; j++)
                {
                    Dictionary<String, String> map = DeserializeBlock((byte[])ladderTable.Rows[i][j]);
                    if (!String.IsNullOrEmpty(map[ResourceStrings.StringTable.GetString(1468)]))
                    {
                        count = i + 1;
                        break;
                    }
                }
            }
            return count;
        }
    }
}
