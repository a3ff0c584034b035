/*
 * Drives the main window's handlers end to end: each test builds a ladder through the same
 * select-a-cell-then-call-the-handler steps the window uses. It then compiles, opens the code
 * window, saves and reopens a project, starts a new one or exports the grid image, and checks the
 * log, code lines, tables and written files. Each instance gets its own temporary folder, which
 * the constructor creates and Dispose deletes. Dispose also closes the window and puts back the
 * shared settings that saving and NewProject change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProjectModel;
using Xunit;
using R = ResourceStrings.StringTable;

// Compile, code window, project file and image export, through FormLad's own handlers.
public class ProjectTests : IDisposable
{
    readonly Lad lad = new Lad();
    /// <summary>
    /// The GUID suffix gives every test instance its own folder, so repeated runs never share saved
    /// files.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "projtests" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Captured at construction so Dispose can reassign this same list after saving or opening has
    /// changed the history.
    /// </summary>
    readonly List<string> history = AppSettings.History;

    public ProjectTests() { Directory.CreateDirectory(dir); }

    public void Dispose()
    {
        lad.Dispose();
        // Cleared so a later test never saves into this folder after it is deleted.
        AppSettings.LastPath = "";
        AppSettings.History = history;
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// The comment defaults to empty, so callers that only need a contact or coil can omit it.
    /// </summary>
    static Dictionary<string, string> Cell(int type, string instruction, string comment = "")
    {
        var cell = ItemCatalog.LadderTables.CreateBlock(R.Get(type));
        cell[R.Get(1444)] = instruction;
        cell[R.Get(1778)] = comment;
        return cell;
    }

    DataGridView Grid { get { return (DataGridView)lad.Get("ladderGrid"); } }
    /// <summary>
    /// Skips blank lines, so a trailing newline in the log doesn't hide the latest message; Last
    /// throws if every line is blank.
    /// </summary>
    string LastLog { get { return Ui.Run(() => ((RichTextBox)lad.Get("LogTextBox")).Lines.Last(l => l != "")); } }

    // Places with the program's own handler on the selected cell.
    void Place(int row, int col, string handler)
    {
        // Clearing first leaves exactly one selected cell, the one the handler acts on.
        Ui.Run(() => { Grid.ClearSelection(); Grid.Rows[row].Cells[col].Selected = true; });
        lad.Call(handler);
    }

    // LD X0 | branch | LDI X1 ... OUT Y0, with the branch OR X2 below; then END.
    void BuildLadder()
    {
        lad.Call("OnFinish", 0, 0, Cell(1520, R.Get(1788) + "0", "start"));
        Place(0, 1, "MarkCellSkipped");
        lad.Call("OnFinish", 0, 2, Cell(1528, R.Get(1788) + "1"));
        lad.Call("OnFinish", 0, 17, Cell(1168, R.Get(1796) + "0", "lamp"));
        lad.Call("OnFinish", 1, 0, Cell(1520, R.Get(1788) + "2", "manual"));
        Place(1, 1, "MarkCellStop");
        Place(2, 0, "MarkRowAlt");
    }

    /// <summary>
    /// Flattens the table row by row into one string per cell, made of the block's values joined
    /// with / in key order. Two ladders therefore compare equal exactly when every cell holds the
    /// same entries, whatever order the dictionaries use.
    /// </summary>
    string[] Cells()
    {
        var table = (DataTable)lad.Get("ladderTable");
        return Ui.Run(() => table.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray)
            .Select(b => string.Join("/", ((Dictionary<string, string>)lad.Call("DeserializeBlock", (byte[])b)).OrderBy(kv => kv.Key).Select(kv => kv.Value)))
            .ToArray());
    }

    [Fact]
    public void CompileLogsSuccessOrTheBrokenRuleAndSelectsItsCell()
    {
        BuildLadder();
        AppSettings.LastPath = Path.Combine(dir, "a." + R.Get(3942));
        Assert.True((bool)lad.Call("SaveProgram", false));
        Assert.Contains(R.Get(3458), Ui.Run(() => ((RichTextBox)lad.Get("LogTextBox")).Text));
        // The branch under row 0 is emitted as OR right after the first load, before the next
        // series contact, then the output and END follow.
        Assert.Equal(new[] { "LD #17880", "OR #17882", "ANI #17881", "#17960", "END" }, (List<string>)lad.Get("CodeLines"));

        // Each broken ladder: its change, the message, and the cell it selects (or none).
        var broken = new (Action change, int message, int row, int col)[]
        {
            (() => Place(2, 0, "ClearSelectedRowCells"), 3780, -1, 0),               // no END
            (() => { Place(0, 17, "ClearSelectedCell"); Place(3, 0, "MarkRowAlt"); }, 3704, 0, 17), // contacts, no output
            (() => { lad.Call("OnFinish", 0, 17, Cell(1168, R.Get(1796) + "0")); lad.Call("OnFinish", 3, 0, Cell(1520, R.Get(1788) + "3")); }, 3746, 3, 17), // END not alone
            (() => { Place(3, 0, "ClearSelectedRowCells"); Place(3, 0, "MarkRowAlt"); Place(1, 1, "MarkCellJump"); }, 3582, 0, 1), // branch not closed
            (() => { Place(1, 1, "MarkCellStop"); AppSettings.ProgramWordLimits[0] = 8; }, 3550, -1, 0), // too many words
        };
        try
        {
            foreach (var b in broken)
            {
                b.change();
                Ui.Answer(DialogResult.OK);
                Assert.False((bool)lad.Call("SaveProgram", false));
                // Only the start of the last log line is compared, so any text after the message
                // doesn't matter.
                Assert.StartsWith(R.Get(b.message), LastLog);
                if (b.row >= 0)
                {
                    Assert.True(Ui.Run(() => Grid.Rows[b.row].Cells[b.col].Selected));
                }
            }
        }
        finally
        {
            // The word limit is shared settings, so it is set back to 1000 even when an assertion
            // above fails.
            AppSettings.ProgramWordLimits[0] = 1000;
        }
    }

    [Fact]
    public void EachBranchInstructionKeepsItsOwnComment()
    {
        lad.Call("OnFinish", 0, 0, Cell(1520, R.Get(1788) + "0", "start"));
        Place(0, 1, "MarkCellSkipped");
        lad.Call("OnFinish", 0, 17, Cell(1168, R.Get(1796) + "0", "lamp"));
        lad.Call("OnFinish", 1, 0, Cell(1520, R.Get(1788) + "1", "manual"));
        Place(1, 1, "MarkCellJump");
        lad.Call("OnFinish", 2, 0, Cell(1520, R.Get(1788) + "2", "auto"));
        Place(2, 1, "MarkCellStop");
        Place(3, 0, "MarkRowAlt");
        // The comments come out in instruction order: the three branch contacts, then the
        // output's, then an empty entry.
        Assert.True((bool)lad.Call("CollectLadderCells"));
        Assert.Equal(new[] { "start", "manual", "auto", "lamp", "" }, (List<string>)lad.Get("commentTexts"));
    }

    [Fact]
    public void CodeWindowListsTheLinesAndRefreshesAfterACompile()
    {
        BuildLadder();
        lad.Call("OpenCodeWindow");
        Form code = (Form)lad.Get("codeForm");
        Assert.Equal((List<string>)lad.Get("CodeLines"), ((TextBox)Ui.Get(code, "tbCode")).Lines);

        // The window is already open when this contact is added, so seeing its AND line afterwards
        // shows that a compile refreshes an open code window.
        lad.Call("OnFinish", 0, 3, Cell(1520, R.Get(1788) + "4"));
        AppSettings.LastPath = Path.Combine(dir, "a." + R.Get(3942));
        lad.Call("SaveProgram", false);
        Assert.Contains("AND #17884", ((TextBox)Ui.Get(code, "tbCode")).Lines);
        Ui.Run(() => code.Close());
    }

    [Fact]
    public void SavedProjectOpensToTheSameLadderTablesAndNotes()
    {
        BuildLadder();
        var coil = (DataTable)lad.Get("coilTable");
        // One value is above 65535, to check that large numbers survive the save.
        Ui.Run(() => { coil.Rows[1][0] = 1; coil.Rows[1][1] = "3"; coil.Rows[2][2] = 70000; coil.Rows[2][3] = "5"; });
        var notes = (Dictionary<string, string>)lad.Get("AddressNotes");
        notes["#17880"] = "pump";
        string[] before = Cells();

        string path = Path.Combine(dir, "two." + R.Get(3942));
        Ui.AnswerFile(path);
        Assert.True((bool)lad.Call("SaveDocument", ""));
        // Copied so the list the program holds can't alter the expected words later.
        var words = new List<ushort>((List<ushort>)lad.Get("ProgramWords"));
        lad.Call("NewProject");
        // Changing the same dictionary instance after NewProject shows that opening writes the
        // saved note back into it.
        notes["#17880"] = "fan";
        Assert.NotEqual(before, Cells());

        Ui.AnswerFile(path);
        lad.Call("OpenDocument");
        Assert.Equal(before, Cells());
        coil = (DataTable)lad.Get("coilTable");
        // Reopened coil rows come back as strings, with unset cells as "0" or empty.
        Assert.Equal(new object[] { "1", "3", "0", "" }, coil.Rows[1].ItemArray);
        Assert.Equal(new object[] { "0", "", "70000", "5" }, coil.Rows[2].ItemArray);
        Assert.Equal("pump", notes["#17880"]);
        Assert.True((bool)lad.Call("CollectLadderCells"));
        Assert.Equal(words, (List<ushort>)lad.Get("ProgramWords"));
        // Saving and opening leave the project's path at the head of the history.
        Assert.Equal(path, AppSettings.History[0]);
    }

    [Fact]
    public void NewProjectAsksToSaveUnsavedChanges()
    {
        string path = Path.Combine(dir, "new." + R.Get(3942));
        AppSettings.LastPath = path;
        BuildLadder();
        Ui.Answer(DialogResult.Cancel);
        // Cancel aborts the new project, so the ladder keeps its rows.
        lad.Call("NewProject");
        Assert.True((int)lad.Call("CountUsedRows") > 0);

        Ui.Answer(DialogResult.Yes);
        // Yes saves to LastPath first, then clears the ladder and resets LastPath.
        lad.Call("NewProject");
        Assert.True(File.Exists(path));
        Assert.Equal(0, (int)lad.Call("CountUsedRows"));
        Assert.Equal("", AppSettings.LastPath);

        BuildLadder();
        // Deleted first, so an absent file afterwards proves that No skips the save.
        File.Delete(path);
        Ui.Answer(DialogResult.No);
        lad.Call("NewProject");
        Assert.False(File.Exists(path));
        Assert.Equal(0, (int)lad.Call("CountUsedRows"));
    }

    [Fact]
    public void ExportWritesTheLadderAsAPng()
    {
        BuildLadder();
        string path = Path.Combine(dir, "ladder.png");
        Ui.AnswerFile(path);
        lad.Call("SaveGridImage", false);
        // Only the four-byte start of the PNG signature is checked.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(path).Take(4));
    }
}
