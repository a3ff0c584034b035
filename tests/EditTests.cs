/*
 * Drives the real main window through the Lad and Ui helpers. A test selects grid cells, queues an
 * answer for the next modal window and then clicks a designer-created control, or calls a private
 * handler directly. Results are checked by decoding the bound DataTable's cell bytes back into
 * key/value dictionaries, so the assertions see what the form stored, not what it painted. An
 * answer must be queued before the click that opens its window, because the click blocks until
 * that window closes. Expected values come from the resource string table by index, not from
 * literals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The editing jobs of the main window, each reached through the control that the designer wires
// to it (menu item, panel button, context item) or through its grid and search-box handlers.
public class EditTests
{
    // The user settings are shared by every run: a remembered file would be opened at start.
    public EditTests()
    {
        // The path is written only when one is set. Clearing it keeps each new Lad from opening a
        // file named by an earlier run; OnlineTests sets this path for its own windows.
        if (ProjectModel.AppSettings.LastPath != "") ProjectModel.AppSettings.LastPath = "";
    }

    /// <summary>
    /// Resource text by its table index, used on both sides of the comparisons.
    /// </summary>
    static string S(int n) { return ResourceStrings.StringTable.Get(n); }

    /// <summary>
    /// The grid's backing table, where each cell holds a serialized block as a byte array.
    /// </summary>
    static DataTable Table(Lad lad) { return (DataTable)lad.Get("ladderTable"); }
    static DataGridView Grid(Lad lad) { return (DataGridView)lad.Get("ladderGrid"); }
    /// <summary>
    /// Index of the table's last column, which the assertions read for what LastColumnEditorItem
    /// and the row marks store there.
    /// </summary>
    static int Last(Lad lad) { return Table(lad).Columns.Count - 1; }

    static Dictionary<string, string> Cell(Lad lad, int row, int col)
    {
        // Decodes through the form's own private DeserializeBlock, so the test reads cells exactly
        // as the form does; the cast throws if the table value is not a byte array.
        return (Dictionary<string, string>)lad.Call("DeserializeBlock", (byte[])Table(lad).Rows[row][col]);
    }

    /// <summary>
    /// The element type is the value under the key S(1468). Empty cells give an empty string here,
    /// which several assertions expect.
    /// </summary>
    static string Type(Lad lad, int row, int col) { return Cell(lad, row, col)[S(1468)]; }

    static void Select(Lad lad, int row, int col)
    {
        DataGridView grid = Grid(lad);
        // Clearing the selection first leaves exactly one selected cell for the next action to
        // work on.
        Ui.Run(() => { grid.ClearSelection(); grid.Rows[row].Cells[col].Selected = true; });
    }

    // Clicks a designer-created menu item or button of the form.
    static void Click(Lad lad, string control)
    {
        // Fetched by reflection through Ui.Get; the click itself is then run on the UI thread.
        object c = lad.Get(control);
        // Menu and context items are ToolStripItems; anything else is cast to Button, so a control
        // of another type throws InvalidCastException.
        Ui.Run(() => { if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else ((Button)c).PerformClick(); });
    }

    /// <summary>
    /// Reads the log box on the UI thread, to check messages the form writes there.
    /// </summary>
    static string Log(Lad lad) { return Ui.Run(() => ((RichTextBox)lad.Get("LogTextBox")).Text); }

    // Answers the cell editor that the next action opens: act runs on it, then OK is clicked.
    static void Edit(Action<Form> act)
    {
        // Only queues the answer. The caller clicks afterwards: that click opens the editor
        // modally and does not return until OK closes it, so queuing after the click would hang.
        Ui.Answer(f => { act(f); ((Button)Ui.Get(f, "okButton")).PerformClick(); });
    }

    /// <summary>
    /// Setting SelectedIndex picks an entry as a user would; an index past the items throws.
    /// </summary>
    static void Pick(Form editor, string list, int index) { ((ListBox)Ui.Get(editor, list)).SelectedIndex = index; }

    // Draws two rungs: X0 (1520), X1 (1528) and an output in the last column on row 0; a contact
    // under a branch on rows 1-2 closed by a row end on row 1.
    static void Draw(Lad lad)
    {
        // Each step selects the target first, then queues any editor answer, then clicks. An empty
        // act accepts the editor's defaults.
        Select(lad, 0, 0); Edit(f => { }); Click(lad, "EditDialogItem");
        // Index 1 in the index list makes this contact's key end in 1, which the first test
        // asserts.
        Select(lad, 0, 1); Edit(f => Pick(f, "categoryIndexListBox", 1)); Click(lad, "RowEditorButton");
        // The editor is opened from column 2, but LastColumnEditorItem stores the element in the
        // table's last column; the first test then expects S(3290) at column 2.
        Select(lad, 0, 2); Edit(f => { }); Click(lad, "LastColumnEditorItem");
        Select(lad, 1, 0); Click(lad, "MarkRowEndButton");
        Select(lad, 1, 1); Click(lad, "MarkCellSkippedItem");
        // Index 2 gives the contact under the branch a third number, so three numbers are in use
        // when the index list is drawn later.
        Select(lad, 2, 0); Edit(f => Pick(f, "categoryIndexListBox", 2)); Click(lad, "EditDialogButton");
        Select(lad, 2, 1); Click(lad, "MarkCellStopItem");
    }

    [Fact]
    public void EachElementIsPlacedFromItsMenuItemOrButtonAndRowRulesFillTheWires()
    {
        using (var lad = new Lad())
        {
            // The title before any edit, read so the suffix added by the edits can be checked.
            string title = Ui.Run(() => lad.Form.Text);
            Draw(lad);
            int last = Last(lad);
            // Column 2 received no element directly; its S(3290) is what the form puts between the
            // contacts and the output.
            Assert.Equal(new[] { S(1520), S(1528), S(3290) }, new[] { Type(lad, 0, 0), Type(lad, 0, 1), Type(lad, 0, 2) });
            Assert.Equal(S(1168), Type(lad, 0, last));
            Assert.Equal(S(1788) + "1", Cell(lad, 0, 1)[S(1444)]);
            Assert.Equal(S(1236), Type(lad, 1, last));
            Assert.Equal(S(3302), Type(lad, 1, 1));
            Assert.Equal(S(3324), Type(lad, 2, 1));
            // Even on a row holding only marks, the grid row keeps one cell per table column, that
            // is last + 1.
            Assert.Equal(last + 1, Ui.Run(() => Grid(lad).Rows[1].Cells.Count));
            // Row 2 ends in a stop mark rather than a row end, and its last column stays empty,
            // unlike rows 0 and 1.
            Assert.Equal("", Type(lad, 2, last));
            // The remaining pieces, on row 3: END, then the wire and the two other branch pieces.
            Select(lad, 3, 4); Click(lad, "MarkRowAltButton");
            // MarkRowAltButton was clicked from column 4, yet its element is stored in the last
            // column.
            Assert.Equal(S(3360), Type(lad, 3, last));
            // Erasing the empty column 0 leaves S(3290), the same value the gap on row 0 got,
            // rather than an empty string.
            Select(lad, 3, 0); Click(lad, "EraseCellButton");
            Select(lad, 3, 1); Click(lad, "MarkCellJumpButton");
            Select(lad, 3, 2); Click(lad, "MarkCellCallButton");
            Assert.Equal(new[] { S(3290), S(3332), S(3348) }, new[] { Type(lad, 3, 0), Type(lad, 3, 1), Type(lad, 3, 2) });
            // The title is the original plus S(3120) once, so many edits do not add the suffix
            // more than once.
            Assert.Equal(title + S(3120), Ui.Run(() => lad.Form.Text));
        }
    }

    [Fact]
    public void DoubleClickEditsTheCellAndAnEmptyConstantIsRefused()
    {
        using (var lad = new Lad())
        {
            Draw(lad);
            int last = Last(lad);
            // The index list shows the numbers that cells already use (X0, X1, X2) in crimson.
            int[] marked = null;
            // Row 5 is empty, so the editor opens on a cell that holds nothing.
            Select(lad, 5, 0);
            // Renders the index list into a bitmap and records which of its first four entries
            // hold a strongly red pixel (R above 150 and G below 80), then cancels so nothing is
            // written.
            Ui.Answer(f =>
            {
                Pick(f, "categoryListBox", 0);
                ListBox list = (ListBox)Ui.Get(f, "categoryIndexListBox");
                using (var image = new System.Drawing.Bitmap(list.Width, list.Height))
                {
                    list.DrawToBitmap(image, new System.Drawing.Rectangle(0, 0, list.Width, list.Height));
                    // Entry i counts as marked if any pixel inside its item rectangle passes the
                    // colour test; with X0, X1 and X2 placed by Draw, only entry 3 is expected to
                    // stay unmarked.
                    marked = Enumerable.Range(0, 4).Where(i =>
                    {
                        var r = list.GetItemRectangle(i);
                        return Enumerable.Range(r.Left, r.Width).Any(x => Enumerable.Range(r.Top, r.Height).Any(y =>
                            image.GetPixel(x, y).R > 150 && image.GetPixel(x, y).G < 80));
                    }).ToArray();
                }
                ((Button)Ui.Get(f, "cancelButton")).PerformClick();
            });
            // The answer above was queued before this click because the editor opens modally.
            Click(lad, "EditDialogItem");
            Assert.Equal(new[] { 0, 1, 2 }, marked);
            // Targets the output in the last column of row 0.
            Select(lad, 0, last);
            string[] shown = null;
            // A timer output with the constant field: the editor shows the stored cell, OK writes it back.
            Edit(f =>
            {
                // Category 8 with index 3 gives the key S(4568) plus 3; field 0 and the constant
                // 25 build the operand.
                Pick(f, "categoryListBox", 8);
                Pick(f, "categoryIndexListBox", 3);
                Pick(f, "firstFieldListBox", 0);
                ((TextBox)Ui.Get(f, "firstValueTextBox")).Text = "25";
                ((TextBox)Ui.Get(f, "commentTextBox")).Text = "灯";
            });
            // Calls the grid's double-click handler directly; DataGridViewCellEventArgs takes the
            // column first, so this is column last of row 0.
            lad.Call("OnCellDoubleClick", Grid(lad), new DataGridViewCellEventArgs(last, 0));
            Dictionary<string, string> cell = Cell(lad, 0, last);
            // The operand is stored as S(1830), the field index 0, S(1156) and the typed 25
            // joined; the comment is stored exactly as typed.
            Assert.Equal(new[] { S(4568) + "3", S(1830) + "0" + S(1156) + "25", "灯" }, new[] { cell[S(1444)], cell[S(1480)], cell[S(1778)] });
            // FormatInstruction renders the same cell as text: S(4598) followed by the constant.
            Assert.Equal(S(4598) + "25", lad.Call("FormatInstruction", cell));

            bool refused = false;
            // The second opening reads back what the editor shows, then tries OK with the constant
            // field emptied.
            Ui.Answer(f =>
            {
                shown = new[] { ((ListBox)Ui.Get(f, "categoryListBox")).Text, ((ListBox)Ui.Get(f, "categoryIndexListBox")).Text,
                    ((TextBox)Ui.Get(f, "firstValueTextBox")).Text, ((TextBox)Ui.Get(f, "commentTextBox")).Text };
                ((TextBox)Ui.Get(f, "firstValueTextBox")).Text = "";
                // Queued from inside the editor's answer, so it catches the message box that the
                // refused OK raises over the editor. Answering it closes only that box.
                Ui.Answer(box => { refused = true; box.DialogResult = DialogResult.OK; });
                ((Button)Ui.Get(f, "okButton")).PerformClick();
                // The editor is still visible after OK, which is how the refusal is seen; cancel
                // then closes it without writing.
                Assert.True(f.Visible);
                ((Button)Ui.Get(f, "cancelButton")).PerformClick();
            });
            lad.Call("OnCellDoubleClick", Grid(lad), new DataGridViewCellEventArgs(last, 0));
            // The category list shows its entry's text, not the index 8; the other fields show the
            // values stored by the first edit.
            Assert.Equal(new[] { "定时", "3", "25", "灯" }, shown);
            Assert.True(refused);
            // The stored operand still holds the first edit's 25, so the refused OK wrote nothing.
            Assert.Equal(S(1830) + "0" + S(1156) + "25", Cell(lad, 0, last)[S(1480)]);
        }
    }

    [Fact]
    public void CellsAndRowsAreClearedCutCopiedPastedInsertedDeletedAndMoved()
    {
        using (var lad = new Lad())
        {
            Draw(lad);
            int last = Last(lad);
            // Row count after Draw, the baseline for the row operations below.
            int rows = Table(lad).Rows.Count;
            // Pasting with nothing copied changes nothing.
            Select(lad, 5, 0); Click(lad, "PasteItem"); Click(lad, "PasteRowItem");
            // With nothing copied yet, neither paste item changes the empty cell.
            Assert.Equal("", Type(lad, 5, 0));
            // Cell: copy and paste, cut and paste, clear (Del), move left and right (Ctrl+arrows).
            Select(lad, 0, 0); Click(lad, "CopyItem");
            Select(lad, 5, 0); Click(lad, "ContextPasteItem");
            Assert.Equal(S(1520), Type(lad, 5, 0));
            Select(lad, 0, 1); Click(lad, "CutItem");
            Assert.Equal("", Type(lad, 0, 1));
            Select(lad, 5, 3); Click(lad, "PasteItem");
            // The cut contact keeps its key, S(1788) plus 1, in its new place.
            Assert.Equal(S(1788) + "1", Cell(lad, 5, 3)[S(1444)]);
            Select(lad, 5, 0); Click(lad, "ClearCellItem");
            Assert.Equal("", Type(lad, 5, 0));
            // The moved cell stays the selected one, so the keys can be pressed again.
            Select(lad, 5, 3); Click(lad, "MoveCellLeftItem"); Click(lad, "MoveCellLeftItem");
            // Trace: the cut contact sits at column 3 of row 5; two left moves put it at column 1,
            // and columns 2 and 3 then hold S(3290).
            Assert.Equal(new[] { S(1528), S(3290), S(3290) }, new[] { Type(lad, 5, 1), Type(lad, 5, 2), Type(lad, 5, 3) });
            Click(lad, "MoveCellRightItem");
            // One right move takes it to column 2, leaving S(3290) at column 1. No Select came in
            // between, so the selection followed the cell.
            Assert.Equal(new[] { S(3290), S(1528) }, new[] { Type(lad, 5, 1), Type(lad, 5, 2) });
            // Row: copy and paste over another row, cut, insert a blank row, append, clear, delete.
            Select(lad, 0, 0); Click(lad, "CopyRowButton");
            Select(lad, 6, 0); Click(lad, "PasteRowButton");
            // The pasted row brings its last-column output along.
            Assert.Equal(S(1168), Type(lad, 6, last));
            Select(lad, 6, 0); Click(lad, "CutRowItem");
            // Cutting removes the row from the table, so the count drops by one instead of the row
            // being blanked.
            Assert.Equal(rows - 1, Table(lad).Rows.Count);
            Select(lad, 0, 0); Click(lad, "InsertRowButton");
            // The blank row goes in above the selection, pushing the old row 0 down to row 1.
            Assert.Equal(new[] { "", S(1520) }, new[] { Type(lad, 0, 0), Type(lad, 1, 0) });
            Select(lad, 0, 0); Click(lad, "ContextPasteRowItem");
            // The row cut earlier is still held, so this paste fills the blank row, last column
            // included.
            Assert.Equal(S(1168), Type(lad, 0, last));
            Select(lad, 0, 0); Click(lad, "ClearRowItem");
            // Clearing empties the row but keeps it in the table.
            Assert.Equal("", Type(lad, 0, last));
            Click(lad, "AppendRowItem");
            // Counting from the baseline: the cut took one row away, the insert added one and the
            // append added one, giving rows + 1.
            Assert.Equal(rows + 1, Table(lad).Rows.Count);
            Select(lad, 0, 0); Click(lad, "DeleteRowButton");
            Assert.Equal(S(1520), Type(lad, 0, 0));
            // Deleting the cleared row brings the first contact back to row 0 and the count back
            // to the baseline.
            Assert.Equal(rows, Table(lad).Rows.Count);
            // Cutting the last row selects the new last row.
            Select(lad, rows - 1, 0); Click(lad, "CutRowItem");
            // Only the row count is asserted after cutting the last row.
            Assert.Equal(rows - 1, Table(lad).Rows.Count);
        }
    }

    [Fact]
    public void UndoAndRedoWalkTheHistoryUpToItsCap()
    {
        using (var lad = new Lad())
        {
            // This test places a single contact itself and does not use Draw.
            Select(lad, 0, 0); Edit(f => { }); Click(lad, "EditDialogItem");
            Select(lad, 0, 0); Click(lad, "ClearCellItem");
            // Undo restores the contact that the clear removed.
            Click(lad, "UndoItem");
            Assert.Equal(S(1520), Type(lad, 0, 0));
            Click(lad, "RedoButton");
            Assert.Equal("", Type(lad, 0, 0));
            // After redoing the one undone step nothing is left to redo, so the redo menu item is
            // disabled.
            Assert.False(Ui.Run(() => ((ToolStripMenuItem)lad.Get("RedoEditItem")).Enabled));
            // Past the cap the oldest states are dropped, and undo still steps back.
            int cap = (int)typeof(jalrovio.FormLad).GetField("HistoryLimit", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            // cap further clears plus one edit push more than cap states through the history.
            for (int i = 0; i < cap; i++)
            {
                Select(lad, 1, 0); Click(lad, "ContextClearCellItem");
            }
            Select(lad, 2, 0); Edit(f => { }); Click(lad, "EditDialogButton");
            // historyTables is read as a non-generic IList; after all those edits it holds exactly
            // cap states.
            Assert.Equal(cap, ((System.Collections.IList)lad.Get("historyTables")).Count);
            Click(lad, "UndoButton");
            // One undo on a full history still reverts the latest edit.
            Assert.Equal("", Type(lad, 2, 0));
            Click(lad, "RedoEditItem");
            Assert.Equal(S(1520), Type(lad, 2, 0));
            // Redo and undo to a state with fewer rows, scrolled to the last row: the view stays
            // inside the grid.
            int rows = Table(lad).Rows.Count;
            // The cut leaves rows - 1 rows, and the undo brings the count back to rows.
            Select(lad, 0, 0); Click(lad, "CutRowItem");
            Click(lad, "UndoButton");
            // Scrolls so that the first shown row is the last row of the longer table before
            // moving to the shorter state.
            Ui.Run(() => Grid(lad).FirstDisplayedScrollingRowIndex = rows - 1);
            Click(lad, "RedoEditItem");
            // The redone cut leaves rows - 1 rows, so the first shown row becomes rows - 2, the
            // new last row, instead of an index past the end.
            Assert.Equal(rows - 2, Ui.Run(() => Grid(lad).FirstDisplayedScrollingRowIndex));
            // The append makes rows rows again, so index rows - 1 is once more the last row.
            Click(lad, "AppendRowItem");
            Ui.Run(() => Grid(lad).FirstDisplayedScrollingRowIndex = rows - 1);
            Click(lad, "UndoButton");
            // Undoing the append leaves rows - 1 rows, and the view is pulled back to the last
            // row, rows - 2.
            Assert.Equal(rows - 2, Ui.Run(() => Grid(lad).FirstDisplayedScrollingRowIndex));
        }
    }

    [Fact]
    public void FindGoesForwardAndBackwardFromTheSearchBox()
    {
        using (var lad = new Lad())
        {
            Draw(lad);
            TextBox box = (TextBox)lad.Get("SearchTextBox");
            Ui.Run(() => box.Text = "x");
            // Ctrl+F goes to the search box handler while the box holds the single letter x; a
            // selection length of 1 means all of that text was selected.
            lad.Call("OnSearchKeyDown", lad.Form, new KeyEventArgs(Keys.Control | Keys.F));
            Assert.Equal(1, Ui.Run(() => box.SelectionLength));
            Ui.Run(() => box.Text = " " + S(1788) + " ");
            Select(lad, 0, 0);
            // Enter searches forward from the selected cell (0,0). The hits are then asserted in
            // row-major order: (0,1), the last column of row 0, then (2,0).
            lad.Call("OnSearchKeyPress", box, new KeyPressEventArgs('\r'));
            // Reads the first selected cell's row and column on the UI thread after each step.
            Func<int[]> at = () => Ui.Run(() => { var c = Grid(lad).SelectedCells[0]; return new[] { c.RowIndex, c.ColumnIndex }; });
            Assert.Equal(new[] { 0, 1 }, at());
            Click(lad, "FindNextButton");
            Assert.Equal(new[] { 0, Last(lad) }, at());
            Click(lad, "FindNextButton");
            Assert.Equal(new[] { 2, 0 }, at());
            // No hit is left after (2,0). The box this opens is answered with OK in advance, and
            // the log gains FormLad_String43.
            Ui.Answer(DialogResult.OK);
            Click(lad, "FindNextButton");
            Assert.Contains("FormLad_String43", Log(lad));
            Select(lad, 2, 0);
            // Backward from (2,0), the previous hit is the last column of row 0, so row 1 is
            // passed over.
            Click(lad, "FindPreviousButton");
            Assert.Equal(new[] { 0, Last(lad) }, at());
        }
    }

    [Fact]
    public void ParameterDialogWritesTheTableAndUsedSlotsKeepTheirNotes()
    {
        using (var lad = new Lad())
        {
            Draw(lad);
            // Ticks column 1, enters 7 in column 2 and 12 in column 4 of the parameter grid's row
            // 1, then presses update.
            Ui.Answer(f =>
            {
                DataGridView g = (DataGridView)Ui.Get(f, "paramGridView");
                g.Rows[1].Cells[1].Value = true;
                g.Rows[1].Cells[2].Value = "7";
                g.Rows[1].Cells[4].Value = "12";
                ((Button)Ui.Get(f, "updateBtn")).PerformClick();
            });
            Click(lad, "ExtraParameterButton");
            DataTable coil = (DataTable)lad.Get("coilTable");
            // The first three items of coilTable row 1 then read 1, 7 and 12: the tick is stored
            // as 1, and the value from grid column 4 comes third.
            Assert.Equal(new[] { "1", "7", "12" }, coil.Rows[1].ItemArray.Take(3).Select(v => v.ToString()));
            string[] shown = null;
            Ui.Answer(f =>
            {
                shown = new[] { ((DataGridView)Ui.Get(f, "paramGridView")).Rows[1].Cells[2].Value.ToString() };
                ((Button)Ui.Get(f, "cancelBtn")).PerformClick();
            });
            // ParameterItem opens the same dialog, which shows the stored 7; cancel closes it
            // without writing.
            Click(lad, "ParameterItem");
            Assert.Equal(new[] { "7" }, shown);

            // UsageItem opens a non-modal viewer, so no answer is queued and the window is read
            // from the tableViewer field.
            Click(lad, "UsageItem");
            Form used = (Form)lad.Get("tableViewer");
            Func<string[]> slots = () => Ui.Run(() => ((ListBox)Ui.Get(used, "listBoxUsed")).Items.Cast<string>().ToArray());
            // The first three entries of the used list read 1 and the fourth is empty.
            Assert.Equal(new[] { "1", "1", "1" }, slots().Take(3));
            Assert.Equal("", slots()[3]);
            // A note typed for entry 2 of the type list.
            Ui.Run(() => { ((ListBox)Ui.Get(used, "listBoxType")).SelectedIndex = 2; ((TextBox)Ui.Get(used, "tbNote")).Text = "备用"; });
            // The viewer is fetched again after the second click; selecting entry 2 there shows
            // the note typed before.
            Click(lad, "UsageItem");
            used = (Form)lad.Get("tableViewer");
            Ui.Run(() => ((ListBox)Ui.Get(used, "listBoxType")).SelectedIndex = 2);
            Assert.Equal("备用", Ui.Run(() => ((TextBox)Ui.Get(used, "tbNote")).Text));
            // Closed on the UI thread before the main window is disposed.
            Ui.Run(() => used.Close());
        }
    }

    [Fact]
    public void EditJobsAreRefusedWithTheirMessageOutsideEditMode()
    {
        using (var lad = new Lad())
        {
            Draw(lad);
            // Row 0's raw cell bytes before the locked attempts, compared element by element
            // afterwards.
            byte[][] before = Table(lad).Rows[0].ItemArray.Cast<byte[]>().ToArray();
            // SetState(2) leaves edit mode, so each job below is tried while locked.
            lad.Call("SetState", 2);
            int boxes = 0;
            // Seven jobs, one box expected from each; the answer is queued before each click
            // because the box is modal.
            foreach (string c in new[] { "ClearCellItem", "CutItem", "CutRowItem", "AppendRowItem", "UndoItem", "EditDialogItem", "ParameterItem" })
            {
                Select(lad, 0, 0);
                Ui.Answer(f => { boxes++; f.DialogResult = DialogResult.OK; });
                Click(lad, c);
            }
            // One box per job, so none of the seven went ahead without one.
            Assert.Equal(7, boxes);
            // Row 0 is byte for byte as before, so none of the jobs wrote to the table.
            Assert.Equal(before, Table(lad).Rows[0].ItemArray.Cast<byte[]>().ToArray());
            // The log holds both S(3136) and S(3432), so the refusals do not all use one message.
            Assert.Contains(S(3136), Log(lad));
            Assert.Contains(S(3432), Log(lad));
            // Returns to state 0 before disposing, so the close runs in edit mode as in the other
            // tests.
            lad.Call("SetState", 0);
        }
    }
}
