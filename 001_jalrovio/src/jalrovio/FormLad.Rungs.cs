/*
 * Keeps the ladder grid's rows, headers and cells in step with ladderTable, whose last column in
 * each row holds a serialized string dictionary; the value under the type key from string 1468
 * decides whether that row is a step. RefreshHeader, GetStepNumber, CountSteps and FindStepRow
 * each rescan the rows this way, so step numbers are always derived and never stored. The editing
 * handlers write a freshly serialized block into the selected cell and then call UpdateCell or
 * RebuildLadderGrid, and some refuse to act outside EditMode. Blocks and tables round-trip through
 * BinaryFormatter, and every read goes through LadderDataBinder. Separate helpers create the coil
 * and watch tables, whose columns are named by index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace jalrovio
{
    public partial class FormLad : Form, FormLadEdit.IEditListener
    {
        // The bold font of the row headers, made once and shared by every header.
        private Font headerFont;

        /// <summary>
        /// Calls TrimMarks first, so Breakpoints holds no step past the current count before
        /// headers are numbered. It then walks every row and deserializes its last-column block
        /// each time. Non-step rows get an empty header, and their style colors are left as they
        /// were.
        /// </summary>
        public void RefreshHeader()
        {
            // Counts step rows only, so numbering skips other rows: rows step, plain, step get the
            // headers "1", "", "2" (plus any suffix).
            int step = 0;
            TrimMarks();
            for (int row = 0; row < ladderTable.Rows.Count; row++)
            {
                // Indexing the dictionary with the type key throws KeyNotFoundException if a block
                // lacks that entry, and this stops the whole refresh.
                Dictionary<string, string> block = DeserializeBlock((byte[])ladderTable.Rows[row][ladderTable.Columns.Count - 1]);
                bool isStep = Array.IndexOf(ItemCatalog.LadderTables.StepTypes, block[StringResources.StringTable.GetString(1468)]) != -1;
                DataGridViewRowHeaderCell header = ladderGrid.Rows[row].HeaderCell;
                header.Style.Font = headerFont ?? (headerFont = new Font(StringResources.StringTable.GetString(1246), 12f, FontStyle.Bold));
                if (!isStep)
                {
                    header.Value = "";
                    continue;
                }

                step++;
                // CountSteps is called again for each step row and walks the full table each time.
                int nextStep = CurrentStep + 1;
                if (nextStep > CountSteps())
                {
                    nextStep = 1;
                }
                // Highlight the step that runs next, or the current step while in LockedMode.
                // Outside EditMode that is CurrentStep + 1, wrapped to 1 past the end: with 5
                // steps and CurrentStep 5, step 1 is highlighted.
                if ((CurrentMode != EditMode && nextStep == step) || (CurrentMode == LockedMode && CurrentStep == step))
                {
                    header.Style.BackColor = Color.Yellow;
                }
                else
                {
                    header.Style.BackColor = ProjectModel.AppSettings.AlternateColor;
                }

                // These defaults are the appearance of a step with no Breakpoints entry, or with a
                // mark value that matches none of the four below.
                Color foreColor = Color.Black;
                string suffix = StringResources.StringTable.GetString(610);
                string toolTip = StringResources.StringTable.GetString(3280);
                int mark;
                // Stop, pause and watch marks show in red, and a disabled mark shows in gray. Stop
                // and disabled share the suffix from string 3162 and differ only in color and
                // tooltip.
                if (Breakpoints.TryGetValue(step, out mark))
                {
                    if (mark == ItemCatalog.LadderTables.MarkStop)
                    {
                        foreColor = Color.Red;
                        suffix = StringResources.StringTable.GetString(3162);
                        toolTip = StringResources.StringTable.GetString(3172);
                    }
                    else if (mark == ItemCatalog.LadderTables.MarkPause)
                    {
                        foreColor = Color.Red;
                        suffix = StringResources.StringTable.GetString(3186);
                        toolTip = StringResources.StringTable.GetString(3196);
                    }
                    else if (mark == ItemCatalog.LadderTables.MarkWatch)
                    {
                        foreColor = Color.Red;
                        suffix = StringResources.StringTable.GetString(3220);
                        toolTip = StringResources.StringTable.GetString(3230);
                    }
                    else if (mark == ItemCatalog.LadderTables.MarkDisabled)
                    {
                        foreColor = Color.Gray;
                        suffix = StringResources.StringTable.GetString(3162);
                        toolTip = StringResources.StringTable.GetString(3266);
                    }
                }
                header.Style.ForeColor = foreColor;
                // The header text is the step number followed by the suffix picked above.
                header.Value = step.ToString() + suffix;
                header.ToolTipText = toolTip;
            }
            // Mono repaints no header cell for a new value or style: repaint the headers once.
            ladderGrid.Invalidate();
            // breakForm is only refreshed while it exists, after every header has been set.
            if (breakForm != null)
            {
                breakForm.FreshGrid();
            }
        }

        /// <summary>
        /// Returns the 1-based step number of lastRow when that row is a step, and 0 otherwise.
        /// isStep keeps only the last row's result, while count counts every step row from 0
        /// through lastRow. Example: with rows step, plain, step, lastRow 2 gives 2 and lastRow 1
        /// gives 0. A negative lastRow skips the loop and gives 0.
        /// </summary>
        private int GetStepNumber(int lastRow)
        {
            bool isStep = false;
            int count = 0;
            for (int row = 0; row <= lastRow; row++)
            {
                Dictionary<string, string> block = DeserializeBlock((byte[])ladderTable.Rows[row][ladderTable.Columns.Count - 1]);
                isStep = Array.IndexOf(ItemCatalog.LadderTables.StepTypes, block[StringResources.StringTable.GetString(1468)]) != -1;
                if (isStep)
                {
                    count++;
                }
            }
            if (!isStep)
            {
                return 0;
            }
            return count;
        }

        /// <summary>
        /// Counts the rows whose last-column block type is in StepTypes. An empty table gives 0.
        /// </summary>
        private int CountSteps()
        {
            int count = 0;
            for (int row = 0; row < ladderTable.Rows.Count; row++)
            {
                Dictionary<string, string> block = DeserializeBlock((byte[])ladderTable.Rows[row][ladderTable.Columns.Count - 1]);
                if (Array.IndexOf(ItemCatalog.LadderTables.StepTypes, block[StringResources.StringTable.GetString(1468)]) != -1)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Maps a 1-based step number to its row index by counting step rows in order. With rows
        /// step, plain, step, step 2 gives row 2. A step below 1 or above the step count gives -1.
        /// </summary>
        private int FindStepRow(int step)
        {
            int count = 0;
            for (int row = 0; row < ladderTable.Rows.Count; row++)
            {
                Dictionary<string, string> block = DeserializeBlock((byte[])ladderTable.Rows[row][ladderTable.Columns.Count - 1]);
                if (Array.IndexOf(ItemCatalog.LadderTables.StepTypes, block[StringResources.StringTable.GetString(1468)]) != -1)
                {
                    count++;
                    if (step == count)
                    {
                        return row;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Drops Breakpoints entries whose step no longer exists. The keys are copied first, as
        /// the collection may not change while it is being enumerated.
        /// </summary>
        private void TrimMarks()
        {
            int stepCount = CountSteps();
            foreach (int key in new List<int>(Breakpoints.Keys))
            {
                // Only keys above the step count are dropped, so a key of zero or below stays in
                // Breakpoints.
                if (key > stepCount)
                {
                    Breakpoints.Remove(key);
                }
            }
        }

        /// <summary>
        /// The coil table has four text columns named "0" to "3". InsertEmptyRow fills columns 0
        /// and 2 with "0", as FormParam's reset does, and leaves 1 and 3 empty.
        /// </summary>
        private void BuildCoilTable()
        {
            // Each call replaces coilTable with a new table that has no rows, so FillCoilRows and
            // InsertEmptyRow need this to have run first.
            coilTable = new DataTable();
            for (int i = 0; i < 4; i++)
            {
                coilTable.Columns.Add(new DataColumn(i.ToString()));
            }
        }

        /// <summary>
        /// Adds AppSettings.ParamRows blank rows. Each one is inserted at its own index, so they
        /// end up in order. Zero or a negative dimension adds none.
        /// </summary>
        private void FillCoilRows()
        {
            for (int i = 0; i < ProjectModel.AppSettings.ParamRows; i++)
            {
                InsertEmptyRow(i);
            }
        }

        /// <summary>
        /// DataRowCollection.InsertAt adds the row at the end when index is past the current count,
        /// so the rows that follow shift down by one.
        /// </summary>
        private void InsertEmptyRow(int index)
        {
            DataRow row = coilTable.NewRow();
            row[0] = "0";
            row[1] = "";
            row[2] = "0";
            row[3] = "";
            coilTable.Rows.InsertAt(row, index);
        }

        /// <summary>
        /// The watch table has three columns: name, type and a third left empty when the row is
        /// added.
        /// </summary>
        private void BuildWatchTable()
        {
            WatchTable = new DataTable();
            for (int i = 0; i < 3; i++)
            {
                WatchTable.Columns.Add(new DataColumn(i.ToString()));
            }
        }

        /// <summary>
        /// The columns are created without a data type, so they are string columns and the int type
        /// is stored as its text form.
        /// </summary>
        private void AddWatchRow(string name, int type)
        {
            DataRow row = WatchTable.NewRow();
            row[0] = name;
            row[1] = type;
            row[2] = "";
            WatchTable.Rows.Add(row);
        }

        /// <summary>
        /// Writes the whole dictionary with BinaryFormatter. The bytes are what ladderTable cells
        /// hold and what DeserializeBlock reads back.
        /// </summary>
        private byte[] SerializeBlock(Dictionary<string, string> block)
        {
            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, block);
            byte[] data = stream.GetBuffer();
            stream.Close();
            return data;
        }

        /// <summary>
        /// The binder is set before Deserialize, so each type name in the stream passes through
        /// LadderDataBinder.BindToType. The cast throws InvalidCastException if the object read is
        /// not a Dictionary&lt;string, string&gt;.
        /// </summary>
        private Dictionary<string, string> DeserializeBlock(byte[] data)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new LadderDataBinder();
            MemoryStream stream = new MemoryStream(data);
            Dictionary<string, string> block = (Dictionary<string, string>)formatter.Deserialize(stream);
            stream.Close();
            return block;
        }

        /// <summary>
        /// Same as SerializeBlock, for a whole DataTable instead of one block.
        /// </summary>
        private byte[] SerializeTable(DataTable table)
        {
            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, table);
            byte[] data = stream.GetBuffer();
            stream.Close();
            return data;
        }

        /// <summary>
        /// Uses the same binder as DeserializeBlock, so a table's stream may name only the types in
        /// AllowedTypes.
        /// </summary>
        private DataTable DeserializeTable(byte[] data)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new LadderDataBinder();
            MemoryStream stream = new MemoryStream(data);
            DataTable table = (DataTable)formatter.Deserialize(stream);
            stream.Close();
            return table;
        }

        /// <summary>
        /// Resolves type names from the stream against a fixed list. Only FullName is compared, and
        /// the assembly name is ignored. Any other name throws SerializationException, which ends
        /// the Deserialize call.
        /// </summary>
        private sealed class LadderDataBinder : SerializationBinder
        {
            private static readonly Type[] AllowedTypes =
            {
                typeof(Dictionary<string, string>),
                typeof(KeyValuePair<string, string>),
                typeof(KeyValuePair<string, string>[]),
                EqualityComparer<string>.Default.GetType(),
                typeof(DataTable),
                typeof(SerializationFormat),
                typeof(string),
                typeof(byte[])
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type allowed in AllowedTypes)
                {
                    if (allowed.FullName == typeName)
                    {
                        return allowed;
                    }
                }
                throw new SerializationException("Unexpected type in ladder data: " + typeName);
            }
        }

        /// <summary>
        /// Editing actions are refused, with an error message, unless the screen is in
        /// EditMode. EraseCell and the Mark methods do not check the mode.
        /// </summary>
        private void AppendRow()
        {
            // Outside EditMode, the message from string 3136 is logged in ErrorColor and nothing
            // changes.
            if (CurrentMode != EditMode)
            {
                LogMessage(StringResources.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            // Adds one row and then rebuilds the grid, passing the new last row index and column
            // 0.
            AppendBlankRows(1);
            RebuildLadderGrid(ladderTable.Rows.Count - 1, 0);
        }

        /// <summary>
        /// The mode check happens in InsertRowAtSelection.
        /// </summary>
        private void OnInsertRungButtonClicked(object sender, EventArgs e)
        {
            InsertRowAtSelection();
        }

        private void InsertRowAtSelection()
        {
            if (CurrentMode != EditMode)
            {
                LogMessage(StringResources.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            // Takes the first selected cell and casts it to an image cell. With nothing selected
            // the method does nothing and logs no message.
            DataGridViewImageCell cell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (cell != null)
            {
                int row = cell.RowIndex;
                // The blank row goes in at the selected row's index, so the selected row and every
                // row after it move down by one before the grid is rebuilt.
                InsertBlankRow(row);
                RebuildLadderGrid(row, cell.ColumnIndex);
            }
        }

        /// <summary>
        /// Fills the empty cells of a row around the block at (row, column). Empty cells get the
        /// block from string 3290. If that block's type is a step type, every cell in the row whose
        /// type is empty is filled. If its type is in BlockElements, only the cells to its left are
        /// filled, so for column 3 that means columns 0 to 2. Any other type changes nothing. Cells
        /// that already have a type are never overwritten.
        /// </summary>
        private void ApplyRowRules(int row, int column)
        {
            string typeKey = StringResources.StringTable.GetString(1468);
            Dictionary<string, string> block = DeserializeBlock((byte[])ladderTable.Rows[row][column]);
            if (Array.IndexOf(ItemCatalog.LadderTables.StepTypes, block[typeKey]) != -1)
            {
                for (int col = 0; col < ladderTable.Columns.Count; col++)
                {
                    if (string.IsNullOrEmpty(DeserializeBlock((byte[])ladderTable.Rows[row][col])[typeKey]))
                    {
                        ladderTable.Rows[row][col] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(3290)));
                        UpdateCell(row, col, false, false, false);
                    }
                }
                return;
            }
            if (Array.IndexOf(ItemCatalog.LadderTables.BlockElements, block[typeKey]) != -1)
            {
                for (int col = 0; col < column; col++)
                {
                    if (string.IsNullOrEmpty(DeserializeBlock((byte[])ladderTable.Rows[row][col])[typeKey]))
                    {
                        ladderTable.Rows[row][col] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(3290)));
                        UpdateCell(row, col, false, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// OpenEditDialog does the mode check.
        /// </summary>
        private void OnEditDialogClicked(object sender, EventArgs e)
        {
            OpenEditDialog();
        }

        private void OpenEditDialog()
        {
            if (CurrentMode != EditMode)
            {
                LogMessage(StringResources.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            DataGridViewImageCell cell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (cell != null)
            {
                // Opens FormLadEdit modally on the selected cell, with this form as its edit
                // listener and a template block built from string 1520. The method returns only
                // after the dialog closes.
                new FormLadEdit(ladderTable, cell.RowIndex, cell.ColumnIndex, this, ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(1520)), ContactNames, CoilNames).ShowDialog();
            }
        }

        /// <summary>
        /// OpenLastColumnEditor does the mode check.
        /// </summary>
        private void OnLastColumnEditClicked(object sender, EventArgs e)
        {
            OpenLastColumnEditor();
        }

        private void OpenLastColumnEditor()
        {
            if (CurrentMode != EditMode)
            {
                LogMessage(StringResources.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            DataGridViewImageCell cell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (cell != null)
            {
                // Uses the selected row but always the table's last column, with a template block
                // built from string 1168.
                new FormLadEdit(ladderTable, cell.RowIndex, ladderTable.Columns.Count - 1, this, ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(1168)), ContactNames, CoilNames).ShowDialog();
            }
        }

        /// <summary>
        /// EraseCell runs in any mode.
        /// </summary>
        private void OnEraseClicked(object sender, EventArgs e)
        {
            EraseCell();
        }

        /// <summary>
        /// Writes the block from string 3290 into the selected cell, the same block ApplyRowRules
        /// uses for empty cells, and updates that cell. With no selection nothing happens.
        /// </summary>
        private void EraseCell()
        {
            DataGridViewImageCell cell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (cell != null)
            {
                ladderTable.Rows[cell.RowIndex][cell.ColumnIndex] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(3290)));
                UpdateCell(cell.RowIndex, cell.ColumnIndex, true, true, false);
            }
        }

        private void OnFillBlankClicked(object sender, EventArgs e)
        {
            MarkCellSkipped();
        }

        /// <summary>
        /// Same steps as EraseCell, with the block from string 3302.
        /// </summary>
        private void MarkCellSkipped()
        {
            DataGridViewImageCell cell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (cell != null)
            {
                ladderTable.Rows[cell.RowIndex][cell.ColumnIndex] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(3302)));
                UpdateCell(cell.RowIndex, cell.ColumnIndex, true, true, false);
            }
        }

        private void OnMarkStopClicked(object sender, EventArgs e)
        {
            MarkCellStop();
        }

        /// <summary>
        /// Same steps as EraseCell, with the block from string 3324.
        /// </summary>
        private void MarkCellStop()
        {
            DataGridViewImageCell cell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (cell != null)
            {
                ladderTable.Rows[cell.RowIndex][cell.ColumnIndex] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(3324)));
                UpdateCell(cell.RowIndex, cell.ColumnIndex, true, true, false);
            }
        }

        private void OnMarkJumpClicked(object sender, EventArgs e)
        {
            MarkCellJump();
        }

        /// <summary>
        /// Same steps as EraseCell, with the block from string 3332.
        /// </summary>
        private void MarkCellJump()
        {
            DataGridViewImageCell cell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (cell != null)
            {
                ladderTable.Rows[cell.RowIndex][cell.ColumnIndex] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(3332)));
                UpdateCell(cell.RowIndex, cell.ColumnIndex, true, true, false);
            }
        }

        private void OnMarkCallClicked(object sender, EventArgs e)
        {
            MarkCellCall();
        }

        /// <summary>
        /// Same steps as EraseCell, with the block from string 3348.
        /// </summary>
        private void MarkCellCall()
        {
            DataGridViewImageCell cell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (cell != null)
            {
                ladderTable.Rows[cell.RowIndex][cell.ColumnIndex] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(3348)));
                UpdateCell(cell.RowIndex, cell.ColumnIndex, true, true, false);
            }
        }

        private void OnMarkRowClicked(object sender, EventArgs e)
        {
            MarkRowEnd();
        }

        /// <summary>
        /// Writes the block from string 1236 into the selected row's last column. It then
        /// overwrites every other column with the 3290 block, whatever those cells held, so in a
        /// 5-column table columns 0 to 3 are cleared. The last column is updated last, with all
        /// three flags set.
        /// </summary>
        private void MarkRowEnd()
        {
            DataGridViewImageCell cell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (cell != null)
            {
                int row = cell.RowIndex;
                int lastColumn = ladderTable.Columns.Count - 1;
                ladderTable.Rows[row][lastColumn] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(1236)));
                for (int col = 0; col < ladderTable.Columns.Count; col++)
                {
                    if (col != lastColumn)
                    {
                        ladderTable.Rows[row][col] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(3290)));
                        UpdateCell(row, col, false, false, false);
                    }
                }
                UpdateCell(row, lastColumn, true, true, true);
            }
        }

        private void OnMarkRowAltClicked(object sender, EventArgs e)
        {
            MarkRowAlt();
        }

        /// <summary>
        /// Same steps as MarkRowEnd, except the last column gets the block from string 3360.
        /// </summary>
        private void MarkRowAlt()
        {
            DataGridViewImageCell cell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (cell != null)
            {
                int row = cell.RowIndex;
                int lastColumn = ladderTable.Columns.Count - 1;
                ladderTable.Rows[row][lastColumn] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(3360)));
                for (int col = 0; col < ladderTable.Columns.Count; col++)
                {
                    if (col != lastColumn)
                    {
                        ladderTable.Rows[row][col] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(3290)));
                        UpdateCell(row, col, false, false, false);
                    }
                }
                UpdateCell(row, lastColumn, true, true, true);
            }
        }

        /// <summary>
        /// OpenRowEditor does the mode check.
        /// </summary>
        private void OnEditSelectedClicked(object sender, EventArgs e)
        {
            OpenRowEditor();
        }

        /// <summary>
        /// Same steps as OpenEditDialog, with a template block built from string 1528.
        /// </summary>
        private void OpenRowEditor()
        {
            if (CurrentMode != EditMode)
            {
                LogMessage(StringResources.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);
                return;
            }
            DataGridViewImageCell cell = ladderGrid.SelectedCells.Count > 0 ? (DataGridViewImageCell)ladderGrid.SelectedCells[0] : null;
            if (cell != null)
            {
                new FormLadEdit(ladderTable, cell.RowIndex, cell.ColumnIndex, this, ItemCatalog.LadderTables.CreateBlock(StringResources.StringTable.GetString(1528)), ContactNames, CoilNames).ShowDialog();
            }
        }

        /// <summary>
        /// Has no body, so it adds no drawing of its own.
        /// </summary>
        private void OnGridPaint(object sender, PaintEventArgs e)
        {
        }
    }
}
