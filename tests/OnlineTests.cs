// The online jobs of jalrovio against the controller stand-in (stubs/plc/plc.py on /dev/ttyUSB5,
// which records what it received in a dump file): a program of rungs is placed through the
// editor's OnFinish, then each job runs through the handler its menu item and button call.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using R = ResourceStrings.StringTable;

public class OnlineTests
{
    // The stand-in, the main window with a program of `rungs` rungs (contact INn, output OUTn; rung
    // 1 drives TMR1 with preset K50) and END, and the port opened through the port button.
    class Online : IDisposable
    {
        const string Link = "/dev/ttyUSB5";
        readonly string dump = Path.GetTempFileName(), project = Path.GetTempFileName();
        public Process Plc;
        public Lad Lad;

        public Online(int rungs)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
            File.Delete(dump);
            Plc = Process.Start(new ProcessStartInfo("python3", "stubs/plc/plc.py " + Link + " " + dump) { UseShellExecute = false, WorkingDirectory = root });
            for (int i = 0; i < 50 && !File.Exists(Link); i++) Thread.Sleep(100);
            // LastPath points at the empty temp project, which the new window picks up at start;
            // Dispose clears it again.
            ProjectModel.AppSettings.LastPath = project;
            Lad = new Lad();
            // Selects the link in the port list so the port button below opens it.
            Ui.Run(() => ((ComboBox)Ui.Get(Lad.Form, "portComboBox")).SelectedItem = Link);
            for (int r = 0; r < rungs; r++)
            {
                // Rung r gets a contact at column 0 and an output at column 17. Only rung 1's
                // output takes the timer key with its constant operand; the others get S(1796)
                // plus r and no operand.
                Place(r, 0, R.Get(1520), R.Get(1788) + r, "");
                Place(r, 17, R.Get(1168), r == 1 ? R.Get(4568) + 1 : R.Get(1796) + r, r == 1 ? R.Get(1830) + 0 + R.Get(1156) + 50 : "");
            }
            // The row after the last rung gets the row-end mark from MarkRowAlt.
            Select(rungs, 0);
            Lad.Call("MarkRowAlt");
            Lad.Call("OnTogglePortClick", null, EventArgs.Empty);
        }

        void Place(int row, int col, string type, string key, string operand)
        {
            // A fresh block of the given type from the catalog, whose key and operand fields are
            // then filled in.
            var cell = ItemCatalog.LadderTables.CreateBlock(type);
            cell[R.Get(1444)] = key;
            cell[R.Get(1480)] = operand;
            // Calling OnFinish directly places the block at row and col without opening an editor.
            Lad.Call("OnFinish", row, col, cell);
        }

        public void Select(int row, int col)
        {
            // Clearing first leaves this one cell selected for the handlers that act on the
            // selection.
            Ui.Run(() => { Grid.ClearSelection(); Grid.Rows[row].Cells[col].Selected = true; });
        }

        public DataGridView Grid { get { return (DataGridView)Lad.Get("ladderGrid"); } }
        /// <summary>
        /// CurrentMode and CurrentStep are read by reflection at each access, so they show the
        /// form's state at that moment.
        /// </summary>
        public int Mode { get { return (int)Lad.Get("CurrentMode"); } }
        public int Step { get { return (int)Lad.Get("CurrentStep"); } }
        public string Log { get { return Ui.Run(() => ((RichTextBox)Ui.Get(Lad.Form, "LogTextBox")).Text); } }
        public bool Enabled(string control) { return Ui.Run(() => ((Control)Ui.Get(Lad.Form, control)).Enabled); }
        public void Click(string handler) { Lad.Call(handler, null, EventArgs.Empty); }

        // A click on a row header, as the grid reports it; a right click opens the row menu, which
        // is then closed.
        public void HeaderClick(int row, MouseButtons button)
        {
            // The row header's display rectangle, cut-off rows included; the click is reported 10
            // pixels inside it.
            var at = Ui.Run(() => Grid.GetRowDisplayRectangle(row, true));
            Lad.Call("OnGridHeaderClick", Grid, new MouseEventArgs(button, 1, at.X + 10, at.Y + 10, 0));
            // Closing the row menu keeps it from staying open over later steps.
            Ui.Run(() => ((ContextMenuStrip)Ui.Get(Lad.Form, "RowContextMenu")).Close());
        }

        // The highlighted step numbers in the row headers.
        public int[] Highlighted()
        {
            // A header counts as highlighted when its back colour is yellow, and its number is the
            // leading digits of its text.
            return Ui.Run(() => Grid.Rows.Cast<DataGridViewRow>().Where(r => r.HeaderCell.Style.BackColor == System.Drawing.Color.Yellow)
                .Select(r => int.Parse(new string(r.HeaderCell.Value.ToString().TakeWhile(char.IsDigit).ToArray()))).ToArray());
        }

        /// <summary>
        /// Re-read from the file at each access, so the latest frames and registers are seen.
        /// </summary>
        public JObject Dump { get { return JObject.Parse(File.ReadAllText(dump)); } }
        public int Reg(int address) { return (int)Dump["regs"][address.ToString()]; }
        /// <summary>
        /// Reads from unit 1 live over the open port, not from the dump.
        /// </summary>
        public ushort[] Read(int address, int count) { return App.Modbus.ModbusPortManager.GetMaster().ReadHoldingRegisters(1, (ushort)address, (ushort)count); }

        public static void WaitFor(Func<bool> condition)
        {
            // Up to about 10 seconds; the final assert checks again, so a success on the last try
            // still passes.
            for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(100);
            Assert.True(condition());
        }

        public void Dispose()
        {
            // Unsaved, so that the close asks the question that Lad answers.
            Ui.Set(Lad.Form, "isDirty", true);
            // Lad.Dispose answers No to the question that the unsaved flag raises on close.
            Lad.Dispose();
            App.Modbus.ModbusPortManager.ClosePort();
            // Cleared so that windows opened later do not start from this project, which is
            // deleted below.
            ProjectModel.AppSettings.LastPath = "";
            if (!Plc.HasExited) Plc.Kill();
            Plc.WaitForExit();
            File.Delete(Link);
            File.Delete(dump);
            File.Delete(project);
        }
    }

    [Fact]
    public void DownloadSendsTheParameterFrameAndTheProgramThenDebugLocksTheEditor()
    {
        using (var o = new Online(2))
        {
            o.Click("OnDownloadClicked");
            Assert.Contains(R.Get(3872), o.Log);
            JObject frames = (JObject)o.Dump["frames"];
            Assert.Equal(11, frames.Count);
            int[] param = frames["0"].ToObject<int[]>();
            // Frame 0 starts with 11 and 0 and holds 0xAA55 at word 102.
            Assert.Equal(new[] { 11, 0 }, param.Take(2));
            Assert.Equal(0xAA55, param[102]);
            var words = ((List<ushort>)o.Lad.Get("ProgramWords")).Select(w => (int)w).ToArray();
            // Frame 1 carries the compiled program words after its two leading words.
            Assert.Equal(words, frames["1"].ToObject<int[]>().Skip(2).Take(words.Length));
            // Frame 10 starts with 11 and 10, so the second word matches the frame's number, as in
            // frame 0.
            Assert.Equal(new[] { 11, 10 }, frames["10"].ToObject<int[]>().Take(2));

            o.Click("OnDownloadAndDebugClicked");
            Assert.Equal(2, o.Mode);
            // Debug disables the edit panel and the download-debug button, and enables watching
            // and stepping.
            Assert.False(o.Enabled("EditPanel") || o.Enabled("DownloadDebugButton"));
            Assert.True(o.Enabled("WatchPanel") && o.Enabled("StepOnceButton"));
            o.Click("OnStopClick");
            Assert.Equal(0, o.Mode);
            Assert.True(o.Enabled("EditPanel") && !o.Enabled("WatchPanel"));
            // After stop, register 0x5002 reads 0 on the controller, read live over the port.
            Assert.Equal(0, o.Read(0x5002, 1)[0]);
        }
    }

    [Fact]
    public void StepModeStepsStepsBackToAClickedRungAndResets()
    {
        using (var o = new Online(3))
        {
            o.Click("OnDownloadAndDebugClicked");
            // Right after download-and-debug, header 1 is highlighted while the step is 0, so
            // headers number steps from 1.
            Assert.Equal(new[] { 1 }, o.Highlighted());
            o.Click("OnStepClick");
            o.Click("OnStepClick");
            Assert.Equal(2, o.Step);
            Assert.Equal(new[] { 3 }, o.Highlighted());
            Assert.Equal(2, o.Reg(0x5004));
            o.HeaderClick(1, MouseButtons.Right);
            // Stepping back from row 1's header menu gives step 1, shown on header 2.
            o.Click("StepBackMenu_Click");
            Assert.Equal(1, o.Step);
            Assert.Equal(new[] { 2 }, o.Highlighted());
            o.Click("OnResetClick");
            Assert.Equal(0, o.Step);
            // Reset brings the step back to 0 but leaves the form in mode 2.
            Assert.Equal(2, o.Mode);
        }
    }

    [Fact]
    public void BreakpointsAreEditedAtMostFiveAndSentWithTheRunWhichLocksAtTheBreak()
    {
        using (var o = new Online(6))
        {
            // The form's own dictionary, so later changes show here without reading it again; keys
            // are header step numbers, values are marks.
            var breaks = (Dictionary<int, int>)o.Lad.Get("Breakpoints");
            // Left clicks on row 0's header take step 1 through MarkStop, then MarkDisabled, then
            // removal.
            o.HeaderClick(0, MouseButtons.Left);
            Assert.Equal(ItemCatalog.LadderTables.MarkStop, breaks[1]);
            o.HeaderClick(0, MouseButtons.Left);
            Assert.Equal(ItemCatalog.LadderTables.MarkDisabled, breaks[1]);
            o.HeaderClick(0, MouseButtons.Left);
            Assert.Empty(breaks);
            // Rows 1 to 5 take actions 1, 2, 3, 4 and 1 again, stored as 0, 1, 2, 3, 0 on steps 2
            // to 6: five breakpoints.
            string[] menu = { "BreakAction1Menu_Click", "BreakAction2Menu_Click", "BreakAction3Menu_Click", "BreakAction4Menu_Click", "BreakAction1Menu_Click" };
            for (int row = 1; row <= 5; row++)
            {
                o.HeaderClick(row, MouseButtons.Right);
                o.Click(menu[row - 1]);
            }
            Assert.Equal(new[] { 0, 1, 2, 3, 0 }, Enumerable.Range(2, 5).Select(s => breaks[s]));
            o.HeaderClick(2, MouseButtons.Right);
            // Step 3 is removed, leaving four.
            o.Click("RemoveBreakpointMenu_Click");
            // Step 1 is marked again, bringing the count back to five.
            o.HeaderClick(0, MouseButtons.Left);
            Ui.Answer(DialogResult.OK);
            // A sixth, on step 3, is refused: a box opens and S(4084) is logged.
            o.HeaderClick(2, MouseButtons.Left);
            Assert.Contains(R.Get(4084), o.Log);
            Assert.False(breaks.ContainsKey(3));

            // The breakpoint list: change step 2 to a pause, delete step 4, and clear after the run.
            o.Click("BreakpointsMenu_Click");
            // The list window is non-modal, read from breakForm; its own handlers are called
            // directly.
            var list = (Form)o.Lad.Get("breakForm");
            var grid = (DataGridView)Ui.Get(list, "dataGridView");
            // Queued for the editor that the double-click opens: sets the type to MarkPause and
            // confirms.
            Ui.Answer(f => { ((ComboBox)Ui.Get(f, "comboBoxType")).SelectedIndex = ItemCatalog.LadderTables.MarkPause; Ui.Call(f, "buttonOk_Click", null, EventArgs.Empty); });
            // List rows are found by the step number in their first cell, not by position.
            Func<int, int> rowOf = step => Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == step.ToString()).Index);
            Ui.Call(list, "dataGridView_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(0, rowOf(2), 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Assert.Equal(ItemCatalog.LadderTables.MarkPause, breaks[2]);
            Ui.Run(() => { grid.ClearSelection(); grid.Rows[rowOf(4)].Cells[0].Selected = true; });
            Ui.Answer(DialogResult.Yes);
            // Deleting step 4, confirmed with Yes, leaves steps 1, 2, 5 and 6.
            Ui.Call(list, "buttonDelete_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { 1, 2, 5, 6 }, breaks.Keys.OrderBy(k => k));

            // Compiled and downloaded, then run: the breakpoints go out and the run stops at step 1.
            o.Click("OnDownloadAndDebugClicked");
            o.Click("OnStartClick");
            // The five words from 0x5005 on are sorted before comparing, so their order on the
            // controller is not checked.
            Assert.Equal(new[] { 0, 0x0001, 0x0006, 0x1002, 0x3005 }, o.Read(0x5005, 5).Select(w => (int)w).OrderBy(w => w));
            Online.WaitFor(() => o.Mode == 3);
            // The run reaches mode 3 at step 1, the first breakpoint.
            Assert.Equal(1, o.Step);
            o.Click("StartMenu_Click");
            // Continuing stops again in mode 3 at step 2.
            Online.WaitFor(() => o.Mode == 3 && o.Step == 2);
            Ui.Answer(DialogResult.Yes);
            // Clearing from the list, confirmed with Yes, empties the dictionary while the run is
            // held.
            Ui.Call(list, "buttonClear_Click", null, EventArgs.Empty);
            Assert.Empty(breaks);

            // Back in edit mode: marks on steps 5 and 6, then both rows cut; no mark outlives its step.
            o.Click("OnStopClick");
            // Left clicks mark steps 5 and 6, on rows 4 and 5.
            o.HeaderClick(4, MouseButtons.Left);
            o.HeaderClick(5, MouseButtons.Left);
            // Row 5 is cut before row 4, so the second cut still finds its row at the same index.
            foreach (int row in new[] { 5, 4 })
            {
                o.Select(row, 0);
                o.Lad.Call("CutSelectedRow");
            }
            // After the two cuts no step 6 remains, so only the mark on step 5 is kept.
            Assert.Equal(new[] { 5 }, breaks.Keys);
        }
    }

    [Fact]
    public void WatchesAreAddedEditedAndAWrittenValueIsHeldAndReadBack()
    {
        using (var o = new Online(2))
        {
            // The form's watch table; column 0 holds each watched name.
            var watches = (DataTable)o.Lad.Get("WatchTable");
            // A bit watch of IN0, changed into a timer value watch of TMR1, and a second one of IN0.
            Ui.Answer(f => Ui.Call(f, "buttonOk_Click", null, EventArgs.Empty));
            // Accepting the add dialog's defaults gives a watch of S(1788) plus 0.
            o.Click("AddWatchButton_Click");
            Ui.Answer(f =>
            {
                ((ComboBox)Ui.Get(f, "comboBoxType")).SelectedIndex = ItemCatalog.LadderTables.KindText;
                ((ComboBox)Ui.Get(f, "comboBoxIndex")).SelectedIndex = 1;
                Ui.Call(f, "buttonOk_Click", null, EventArgs.Empty);
            });
            // Double-clicking row 0 reopens that watch, and the answer turns it into KindText with
            // index 1, the timer key plus 1.
            o.Lad.Call("WatchGrid_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            Ui.Answer(f => Ui.Call(f, "buttonOk_Click", null, EventArgs.Empty));
            // A second default add gives S(1788) plus 0 again, now after the timer watch.
            o.Click("AddWatchButton_Click");
            Assert.Equal(new[] { R.Get(4568) + 1, R.Get(1788) + 0 }, watches.Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            // In step mode the value column edits the live value, which the controller holds.
            o.Click("OnDownloadAndDebugClicked");
            Ui.Answer(f => { ((TextBox)Ui.Get(f, "tbContent")).Text = "1234"; Ui.Call(f, "okBtn_Click", null, EventArgs.Empty); });
            // In debug mode, double-clicking column 2 of row 0 opens a value box; 1234 typed there
            // is written to the controller.
            o.Lad.Call("WatchGrid_CellDoubleClick", null, new DataGridViewCellEventArgs(2, 0));
            Assert.Equal(1234, o.Reg(0x5030 + 16 + 1));
            o.Click("OnStepClick");
            var info = (jalrovio.DebugInfo)o.Lad.Get("debugInfo");
            // After one step, the debug info gives 1234 for the timer key.
            Assert.Equal("1234", info.GetContentValue(R.Get(4568) + 1, ""));
            // The flags and the timer values are separate registers: saving one keeps the other.
            info.resFtmr[0] = 7;
            // Each save must return true. resFtmr[0] was set only on the local object, so 7 still
            // being there after all three saves shows they kept the flags apart from the values.
            Assert.True(info.SaveContent() && info.SaveBit() && info.SetInfo());
            Assert.Equal(7, info.resFtmr[0]);
            Ui.Answer(DialogResult.Yes);
            o.Click("DeleteWatchButton_Click");
            Ui.Answer(DialogResult.Yes);
            o.Click("ClearWatchesButton_Click");
            // Delete and clear each ask for confirmation, answered Yes; clearing leaves the table
            // empty.
            Assert.Equal(0, watches.Rows.Count);
        }
    }

    [Fact]
    public void TheMonitorDisconnectsAControllerThatStopsRunningOrStopsAnswering()
    {
        using (var o = new Online(2))
        {
            o.Click("OnDownloadAndDebugClicked");
            o.Click("OnStartClick");
            // Start puts the form in mode 1.
            Assert.Equal(1, o.Mode);
            int answered = 0;
            // The answer counts boxes, so each disconnect is shown to raise exactly one.
            Ui.Answer(f => { f.DialogResult = DialogResult.OK; answered++; });
            Process.Start("kill", "-USR1 " + o.Plc.Id).WaitForExit();
            Online.WaitFor(() => answered == 1 && o.Log.Contains(R.Get(3068)) && o.Mode == 0);

            o.Click("OnDownloadAndDebugClicked");
            o.Click("OnStartClick");
            Ui.Answer(f => { f.DialogResult = DialogResult.OK; answered++; });
            o.Plc.Kill();
            Online.WaitFor(() => answered == 2 && o.Log.Contains(R.Get(3088)) && o.Mode == 0);
            // After the disconnect the edit panel is usable again.
            Assert.True(o.Enabled("EditPanel"));
        }
    }
}
