/*
 * Saves and loads the ladder document as one unindented JSON string, and drives the file menu and
 * the ladder search box of FormLad. SaveDocument first calls CollectLadderCells, then packs
 * ProgramWords, commentTexts, the coilTable columns, AddressNotes, Breakpoints and WatchTable into
 * one JObject. Most of that data is stored as Base64 of little-endian bytes or of encoded text,
 * and most key names and text encodings come from the language resource. LoadDocument reverses
 * that layout section by section, hands the program words and comments to ImportLadderProgram, and
 * writes the rest back into the tables and dictionaries. A successful save and a load both end by
 * making the file current through CurrentFilePath, AppSettings.LastPath, AddToHistory, the window
 * title and a cleared isDirty flag. FindForward and FindBackward walk the grid from the selected
 * cell and stop at the first cell whose decoded block field starts with the search text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using Newtonsoft.Json.Linq;
namespace jalrovio
{
    public partial class FormLad : Form, FormLadEdit.IEditListener
    {
        /// <summary>
        /// Builds the whole document in memory and writes it in one go, returning true only when
        /// the write finished without an exception. An empty or null path means Save As: the dialog
        /// picks the name, and cancelling it returns false without logging anything. A non-empty
        /// path is written directly with FileMode.Create, which replaces any existing file. If
        /// CollectLadderCells reports failure, nothing is written and the same resource message as
        /// the wrong-mode case is logged.
        /// </summary>
        private bool SaveDocument(string path)
        {
            bool ret = false;
            // CollectLadderCells runs before the dialog, so when it fails no file dialog appears
            // at all.
            if (CollectLadderCells())
            {
                SaveFileDialog fileDlg = new SaveFileDialog();
                fileDlg.Filter = LanguageResource.JalroVioResource.GetString("FormLad_String16");
                fileDlg.AddExtension = true;

                // && binds tighter than ||, so the dialog is shown only when path is empty; with a
                // path given, no dialog is opened and the save goes straight on.
                if (string.IsNullOrEmpty(path) && fileDlg.ShowDialog() == DialogResult.OK
                || !string.IsNullOrEmpty(path))
                {
                    string fileName = string.IsNullOrEmpty(path) ? fileDlg.FileName : path;
                    try
                    {
                        using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                        {
                            // The file's text encoding is named by a resource string, as are the
                            // encodings used for each Base64 text field below.
                            using (StreamWriter writer = new StreamWriter(fileStream, System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String17"))))
                            {
                                string base64 = "";
                                byte[] bytes = null;
                                JArray jArr = null;
                                // jObj is the root object; each section object is filled and then
                                // attached under its key, and the attach order fixes the order of
                                // keys in the output.
                                JObject jObj = new JObject();
                                JObject jObjCoil = new JObject();
                                JObject jObjObj = new JObject();
                                JObject jObjHeadCfg = new JObject();
                                JObject jObjBreakpoints = new JObject();
                                JObject jObjLineNo = new JObject();

                                // The model value is stored as-is; LoadDocument reads it back as
                                // an int and uses it directly as ModelComboBox.SelectedIndex.
                                jObj.Add(LanguageResource.JalroVioResource.GetString("FormLad_String18"), ProjectModel.AppSettings.Model);

                                jArr = new JArray();
                                // Each 16-bit program word becomes two bytes, low byte first; for
                                // example 0x1234 is stored as 0x34, 0x12. LoadDocument rebuilds
                                // each word as bytes[2i] + (bytes[2i+1] << 8), so both sides must
                                // use the same order.
                                bytes = new byte[ProgramWords.Count * 2];
                                for (int i = 0; i < ProgramWords.Count; i++)
                                {
                                    bytes[i * 2] = (byte)(ProgramWords[i] & 0xff);
                                    bytes[i * 2 + 1] = (byte)((ProgramWords[i] >> 8) & 0xff);
                                }
                                base64 = System.Convert.ToBase64String(bytes);
                                jObjCoil.Add(LanguageResource.JalroVioResource.GetString("FormLad_String19"), base64);
                                // Each comment is turned into bytes with the resource-named
                                // encoding and then into Base64, so the JSON holds only ASCII
                                // strings, kept in commentTexts order.
                                for (int i = 0; i < commentTexts.Count; i++)
                                {
                                    jArr.Add(System.Convert.ToBase64String(System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String20")).GetBytes(commentTexts[i])));
                                }
                                jObjCoil.Add(LanguageResource.JalroVioResource.GetString("FormLad_String21"), jArr);
                                jObj.Add(LanguageResource.JalroVioResource.GetString("FormLad_String22"), jObjCoil);

                                // flag packs column 0 of each coilTable row into bit i. For
                                // example, rows holding 1, 0, 1 give 1 + 0 + 4 = 5, saved as the
                                // bytes 5, 0. Only two bytes are written, and loading reads bit i
                                // back into row i.
                                UInt16 flag = 0;
                                jArr = new JArray();
                                bytes = new byte[2];
                                for (int i = 0; i < coilTable.Rows.Count; i++)
                                {
                                    flag += (UInt16)(Convert.ToInt32(coilTable.Rows[i][0]) << i);
                                    // Column 1 text is stored in row order, so the array index on
                                    // load maps back to the same row.
                                    jArr.Add(System.Convert.ToBase64String(System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String23")).GetBytes(coilTable.Rows[i][1].ToString())));
                                }
                                bytes[0] = (byte)(flag & 0xff);
                                bytes[1] = (byte)((flag >> 8) & 0xff);
                                base64 = Convert.ToBase64String(bytes);
                                jObjObj.Add(LanguageResource.JalroVioResource.GetString("FormLad_String24"), base64);
                                jObjObj.Add(LanguageResource.JalroVioResource.GetString("FormLad_String25"), jArr);
                                jObj.Add(LanguageResource.JalroVioResource.GetString("FormLad_String26"), jObjObj);

                                jArr = new JArray();
                                // Column 2 of each row is stored as a 32-bit little-endian value,
                                // four bytes per row; for example 300 (0x12C) becomes 2C 01 00 00.
                                // Column 3 text goes into a parallel Base64 array with one entry
                                // per row.
                                bytes = new byte[4 * coilTable.Rows.Count];
                                for (int i = 0; i < coilTable.Rows.Count; i++)
                                {
                                    bytes[i * 4] = (byte)(Convert.ToInt32(coilTable.Rows[i][2]) & 0xff);
                                    bytes[i * 4 + 1] = (byte)((Convert.ToInt32(coilTable.Rows[i][2]) >> 8) & 0xff);
                                    bytes[i * 4 + 2] = (byte)((Convert.ToInt32(coilTable.Rows[i][2]) >> 16) & 0xff);
                                    bytes[i * 4 + 3] = (byte)((Convert.ToInt32(coilTable.Rows[i][2]) >> 24) & 0xff);
                                    jArr.Add(System.Convert.ToBase64String(System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String27")).GetBytes(coilTable.Rows[i][3].ToString())));
                                }
                                base64 = Convert.ToBase64String(bytes);
                                jObjLineNo.Add(LanguageResource.JalroVioResource.GetString("FormLad_String28"), base64);
                                jObjLineNo.Add(LanguageResource.JalroVioResource.GetString("FormLad_String29"), jArr);
                                jObj.Add(LanguageResource.JalroVioResource.GetString("FormLad_String30"), jObjLineNo);

                                // AddressNotes is copied key by key into a JObject. That object is
                                // serialized compactly, encoded, and stored as one Base64 string
                                // rather than as nested JSON.
                                foreach (KeyValuePair<string, string> kv in AddressNotes)
                                {
                                    jObjHeadCfg.Add(kv.Key, kv.Value);
                                }
                                jObj.Add(LanguageResource.JalroVioResource.GetString("FormLad_String31"), System.Convert.ToBase64String(System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String32")).GetBytes(jObjHeadCfg.ToString(Newtonsoft.Json.Formatting.None))));

                                // Breakpoint keys become strings because JSON property names must
                                // be strings; LoadDocument converts them back with
                                // Convert.ToInt32.
                                foreach (KeyValuePair<int, int> kv in Breakpoints)
                                {
                                    jObjBreakpoints.Add(kv.Key.ToString(), kv.Value);
                                }
                                jObj.Add(LanguageResource.JalroVioResource.GetString("FormLad_String33"), System.Convert.ToBase64String(System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String34")).GetBytes(jObjBreakpoints.ToString(Newtonsoft.Json.Formatting.None))));

                                // Each WatchTable row becomes an object with "name" from column 0
                                // and "mapped" from column 1, both as text. The array is stored
                                // Base64-encoded under the literal key "coil-map-group", and
                                // LoadDocument checks for that key before reading it.
                                JArray jArrGroups = new JArray();

                                // 映射组
                                foreach(DataRow dr in WatchTable.Rows)
                                {
                                    JObject jMapGroup = new JObject
                                        {
                                            {"name",dr[0].ToString() },
                                            {"mapped",dr[1].ToString() }
                                        };
                                    jArrGroups.Add(jMapGroup);
                                }
                                jObj.Add("coil-map-group", System.Convert.ToBase64String(System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String34")).GetBytes(jArrGroups.ToString(Newtonsoft.Json.Formatting.None))));

                                // The entire document is written as one unindented JSON string,
                                // and Flush pushes it to the stream before the steps below mark
                                // the document as saved.
                                writer.Write(jObj.ToString(Newtonsoft.Json.Formatting.None));
                                writer.Flush();
                                // These steps run only after the write, so a save that throws
                                // leaves CurrentFilePath, LastPath, the title and isDirty
                                // unchanged.
                                CurrentFilePath = fileName;
                                ProjectModel.AppSettings.LastPath = CurrentFilePath;
                                AddToHistory(ProjectModel.AppSettings.LastPath);
                                Text = MenuFilePath + CurrentFilePath;
                                isDirty = false;
                            }
                        }
                        // ret is set after the using blocks close, so an error while the writer or
                        // stream is disposed also lands in the catch and the method returns false.
                        ret = true;
                        LogMessage(LanguageResource.JalroVioResource.GetString("FormLad_String35"), ProjectModel.AppSettings.OkColor, false);
                    }
                    catch (System.Exception e)
                    {
                        // Any exception while building or writing is shown to the user, its stack
                        // trace goes to the console, and ret stays false.
                        LogMessage(LanguageResource.JalroVioResource.GetString("FormLad_String36"), ProjectModel.AppSettings.ErrorColor, true);
                        Console.WriteLine(e.StackTrace);
                    }
                }
            }
            else
            {
                LogMessage(LanguageResource.JalroVioResource.GetString("FormLad_String37"), ProjectModel.AppSettings.ErrorColor, true);
            }
            return ret;
        }
        /// <summary>
        /// Save As always passes an empty path, so SaveDocument opens its dialog; the command runs
        /// only while CurrentMode equals EditMode.
        /// </summary>
        private void OnSaveAsClicked(object sender, EventArgs e)
        {
            if (CurrentMode == EditMode)
            {
                SaveDocument("");
            }
            else
            {
                LogMessage(LanguageResource.JalroVioResource.GetString("FormLad_String37"), ProjectModel.AppSettings.ErrorColor, true);
            }
        }

        /// <summary>
        /// Asks about unsaved changes before showing the open dialog. The prompt appears only when
        /// CountUsedRows is above zero and isDirty is set. Yes saves to LastPath and continues only
        /// if that save succeeds, and No discards the changes. Cancel, or a failed save, keeps the
        /// current document.
        /// </summary>
        private void OpenDocument()
        {
            // The table viewer is closed first, even if the user later cancels the open.
            CloseTableViewer();

            bool isOpen = false;

            // 判断数据有没有修改过
            if (CountUsedRows() > 0)
            {
                if (isDirty == true)
                {
                    System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(this, LanguageResource.JalroVioResource.GetString("FormLad_String38"), LanguageResource.JalroVioResource.GetString("FormLad_String39"), MessageBoxButtons.YesNoCancel);
                    // With an empty LastPath, SaveDocument shows its own save dialog, and
                    // cancelling there also stops the open.
                    if ((res == DialogResult.Yes && SaveDocument(ProjectModel.AppSettings.LastPath)) || res == DialogResult.No)
                    {
                        isOpen = true;
                    }
                }
                else
                {
                    isOpen = true;
                }
            }
            else
            {
                isOpen = true;
            }

            if (isOpen == true)
            {
                OpenFileDialog fileDlg = new OpenFileDialog();
                fileDlg.Filter = LanguageResource.JalroVioResource.GetString("FormLad_String16");
                fileDlg.AddExtension = true;

                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    // showDialog is false here, so the success message is logged without a dialog;
                    // failures always show one.
                    LoadDocument(fileDlg.FileName, false);
                }
            }
        }
        /// <summary>
        /// Save writes to LastPath; when LastPath is empty, as after a failed load, SaveDocument
        /// falls back to the save dialog.
        /// </summary>
        private void OnSaveClicked(object sender, EventArgs e)
        {
            if (CurrentMode == EditMode)
            {
                SaveDocument(ProjectModel.AppSettings.LastPath);
            }
            else
            {
                LogMessage(LanguageResource.JalroVioResource.GetString("FormLad_String37"), ProjectModel.AppSettings.ErrorColor, true);
            }
        }
        private void OnOpenClicked(object sender, EventArgs e)
        {
            if (CurrentMode == EditMode)
            {
                OpenDocument();
            }
            else
            {
                LogMessage(LanguageResource.JalroVioResource.GetString("FormLad_String37"), ProjectModel.AppSettings.ErrorColor, true);
            }
        }
        /// <summary>
        /// Reads the JSON written by SaveDocument and restores each section into the form. The
        /// model, program, coil flag and line number sections are read unconditionally.
        /// AddressNotes, Breakpoints and watch groups are applied only when their keys are present.
        /// Any exception is caught, marks the load as failed and clears LastPath. showDialog only
        /// decides whether the success message appears as a dialog.
        /// </summary>
        private void LoadDocument(string path, bool showDialog = false)
        {
            bool status = true;
            try
            {
                // FileMode.Open needs an existing file; a missing file throws and is handled by
                // the catch below.
                using (FileStream fileStream = new FileStream(path, FileMode.Open))
                {
                    using (StreamReader reader = new StreamReader(fileStream))
                    {
                        byte[] bytes = null;
                        List<UInt16> coils = null;
                        List<string> comments = null;
                        JArray jArr = null;

                        JObject jObj = JObject.Parse(reader.ReadToEnd());

                        ModelComboBox.SelectedIndex = jObj.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String18")).Value<int>();

                        JObject jObjCoil = jObj.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String22")).Value<JObject>();
                        jArr = jObjCoil.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String21")).Value<JArray>();
                        bytes = System.Convert.FromBase64String(jObjCoil.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String19")).Value<string>());
                        coils = new List<ushort>();
                        comments = new List<string>();
                        // Pairs of bytes become words, so bytes.Length / 2 words are built and an
                        // odd trailing byte is ignored; for example, the bytes 34 12 give 0x1234.
                        for (int i = 0; i < bytes.Length / 2; i++)
                        {
                            coils.Add((ushort)(bytes[i * 2] + (bytes[i * 2 + 1] << 8)));
                        }
                        for (int i = 0; i < jArr.Count; i++)
                        {
                            comments.Add(System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String20")).GetString(System.Convert.FromBase64String(jArr[i].Value<string>())));
                        }
                        // ImportLadderProgram's result is ANDed into status. A false result does
                        // not stop the remaining sections from loading; it only turns the final
                        // log into the failure message.
                        status = status & ImportLadderProgram(coils, comments);

                        JObject jObjObj = jObj.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String26")).Value<JObject>();
                        jArr = jObjObj.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String25")).Value<JArray>();
                        bytes = System.Convert.FromBase64String(jObjObj.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String24")).Value<string>());
                        // Bit i of flag sets column 0 of row i to 0 or 1; with flag 5, rows 0 to 2
                        // get 1, 0, 1. Only the first two bytes are read.
                        UInt16 flag = (UInt16)(bytes[0] + (bytes[1] << 8));
                        for (int i = 0; i < coilTable.Rows.Count; i++)
                        {
                            coilTable.Rows[i][0] = (flag >> i) & 0x01;
                            // Rows beyond the stored text array get an empty string, so a file
                            // with fewer entries than coilTable rows still fills this column.
                            coilTable.Rows[i][1] = jArr.Count > i ? System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String20")).GetString(System.Convert.FromBase64String(jArr[i].Value<string>())) : "";
                        }
                        JObject jObjLineNo = jObj.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String30")).Value<JObject>();
                        jArr = jObjLineNo.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String29")).Value<JArray>();
                        bytes = System.Convert.FromBase64String(jObjLineNo.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String28")).Value<string>());
                        for (int i = 0; i < coilTable.Rows.Count; i++)
                        {
                            // Reassembles the four little-endian bytes per row written by
                            // SaveDocument. Each row needs four bytes here, so a shorter array
                            // throws and the catch marks the load failed.
                            coilTable.Rows[i][2] = bytes[i * 4] + (bytes[i * 4 + 1] << 8) + (bytes[i * 4 + 2] << 16) + (bytes[i * 4 + 3] << 24);
                            coilTable.Rows[i][3] = jArr.Count > i ? System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String20")).GetString(System.Convert.FromBase64String(jArr[i].Value<string>())) : "";
                        }
                        if(jObj.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String31")) != null)
                        {
                            foreach (KeyValuePair<string, JToken> kv in JObject.Parse(System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String20")).GetString(System.Convert.FromBase64String(jObj.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String31")).Value<string>()))))
                            {
                                // Values are assigned by key, so keys missing from the file keep
                                // their current values in AddressNotes.
                                AddressNotes[kv.Key] = kv.Value.Value<string>();
                            }
                        }
                        if (jObj.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String33")) != null)
                        {
                            // Breakpoints are merged the same way: keys are parsed back to int,
                            // and entries absent from the file stay. RefreshHeader runs only when
                            // this section is present.
                            foreach (KeyValuePair<string, JToken> kv in JObject.Parse(System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String20")).GetString(System.Convert.FromBase64String(jObj.GetValue(LanguageResource.JalroVioResource.GetString("FormLad_String33")).Value<string>()))))
                            {
                                Breakpoints[Convert.ToInt32(kv.Key)] = kv.Value.Value<int>();
                            }
                            RefreshHeader();
                        }

                        if (jObj.GetValue("coil-map-group") != null)
                        {
                            // The watch section is decoded, parsed as a JSON array, and replaces
                            // WatchTable entirely. Rows are cleared first, and each entry is then
                            // added through AddWatchRow with "mapped" converted to int. Finally
                            // the grid is refilled and repainted.
                            JArray jMapGroups = JArray.Parse(System.Text.Encoding.GetEncoding(LanguageResource.JalroVioResource.GetString("FormLad_String20")).GetString(System.Convert.FromBase64String(jObj.GetValue("coil-map-group").Value<string>())));

                            WatchTable.Rows.Clear();

                            foreach (JToken jMapGroup in jMapGroups)
                            {
                                AddWatchRow(jMapGroup["name"].ToString(), Convert.ToInt32(jMapGroup["mapped"].ToString()));
                            }

                            FillWatchGrid();
                            WatchGrid.Invalidate();
                        }



                        // Clearing historyTables and resetting historyIndex keeps entries recorded
                        // for the previous document from carrying over to this one.
                        historyTables.Clear();
                        historyIndex = 0;
                        // Like a save, a load makes the file current: LastPath, the recent
                        // history, the window title and isDirty all follow it.
                        CurrentFilePath = path;
                        ProjectModel.AppSettings.LastPath = CurrentFilePath;
                        AddToHistory(ProjectModel.AppSettings.LastPath);


                        Text = MenuFilePath + CurrentFilePath;
                        isDirty = false;
                    }
                }

            }
            catch
            {
                status = false;
                // Clearing LastPath makes the next Save open the dialog instead of writing to the
                // path that failed to load.
                ProjectModel.AppSettings.LastPath = "";
            }

            if (status == true)
            {
                LogMessage(LanguageResource.JalroVioResource.GetString("FormLad_String40"), ProjectModel.AppSettings.OkColor, showDialog);
            }
            else
            {
                LogMessage(LanguageResource.JalroVioResource.GetString("FormLad_String41"), ProjectModel.AppSettings.ErrorColor, true);
            }
        }

        private void OnFindPreviousClicked(object sender, EventArgs e)
        {
            // Search text is trimmed and uppercased before matching, and an empty box does
            // nothing.
            string id = SearchTextBox.Text.Trim().ToUpper();
            if (!string.IsNullOrEmpty(id))
            {
                FindBackward(id);
            }
        }
        private void OnFindNextClicked(object sender, EventArgs e)
        {
            string id = SearchTextBox.Text.Trim().ToUpper();
            if (!string.IsNullOrEmpty(id))
            {
                FindForward(id);
            }
        }
        /// <summary>
        /// Scans from the selected cell toward the end, row by row and left to right, and selects
        /// the first cell whose decoded block field starts with id. Cell data is read from
        /// ladderTable at the grid's row and column, so the two must keep the same shape. The scan
        /// does not wrap around.
        /// </summary>
        private void FindForward(string id)
        {
            if (ladderGrid != null && ladderGrid.Rows.Count > 0)
            {
                // The start is the first selected cell, or row 0, column 0 when nothing is
                // selected.
                int curCol = (ladderGrid.SelectedCells.Count > 0) ? ladderGrid.SelectedCells[0].ColumnIndex : 0;
                int curRow = (ladderGrid.SelectedCells.Count > 0) ? ladderGrid.SelectedCells[0].RowIndex : 0;
                for (int row = curRow; row < ladderGrid.RowCount; row++)
                {
                    for (int col = 0; col < ladderGrid.ColumnCount; col++)
                    {
                        // Skips the selected cell and everything to its left in the starting row,
                        // so the current match is not found again.
                        if (row == curRow && col <= curCol)
                            continue;

                        // A null result from DeserializeBlock counts as no match. The compared
                        // field is keyed by StringTable entry 1444, and the test is a
                        // case-sensitive prefix match against the uppercased id.
                        Dictionary<string, string> cellValue = DeserializeBlock((byte[])ladderTable.Rows[row][col]);
                        if (cellValue != null && cellValue[ResourceStrings.StringTable.GetString(1444)].StartsWith(id))
                        {
                            // Setting CurrentCell moves the selection there, and the next search
                            // starts from that cell.
                            ladderGrid.CurrentCell = ladderGrid.Rows[row].Cells[col];
                            return;
                        }

                        // This check comes after the match test inside the loop, so it fires only
                        // when the scan reaches the bottom-right cell without returning.
                        if (row == ladderGrid.RowCount - 1 && col == ladderGrid.ColumnCount - 1)
                        {
                            LogMessage(LanguageResource.JalroVioResource.GetString("FormLad_String43"), ProjectModel.AppSettings.TextColor, true);
                        }
                    }
                }
            }
        }
        private void CloseTableViewer()
        {
            // Close is called only when a viewer has been created.
            if (tableViewer != null)
                tableViewer.Close();
        }
        private void RefreshTableViewer()
        {
            // The viewer is refreshed from ladderTable only while it exists and is visible; a
            // hidden viewer is left as it was.
            if (tableViewer != null && tableViewer.Visible == true)
            {
                tableViewer.Fresh(ladderTable);
            }
        }

        private void OnSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter, so pressing Enter in the search box searches forward, the same
            // as Find Next.
            if (e.KeyChar == 13)
            {
                string id = SearchTextBox.Text.Trim().ToUpper();
                if (!string.IsNullOrEmpty(id))
                {
                    FindForward(id);
                }
            }
        }
        private void OnSearchKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+F focuses the search box and selects its text, so typing replaces the previous
            // term.
            if(e.Control == true && e.KeyCode == Keys.F)
            {
                SearchTextBox.Select();
                SearchTextBox.SelectAll();
            }
        }
        /// <summary>
        /// Mirrors FindForward: walks upward and right to left from the selected cell, skipping
        /// that cell and anything to its right in the same row. It logs a message when the scan
        /// reaches row 0, column 0 without a match.
        /// </summary>
        private void FindBackward(string id)
        {
            if (ladderGrid != null && ladderGrid.RowCount > 0)
            {
                int curCol = (ladderGrid.SelectedCells.Count > 0) ? ladderGrid.SelectedCells[0].ColumnIndex : 0;
                int curRow = (ladderGrid.SelectedCells.Count > 0) ? ladderGrid.SelectedCells[0].RowIndex : 0;
                for (int row = curRow; row >= 0; row--)
                {
                    for (int col = ladderGrid.ColumnCount - 1; col >= 0; col--)
                    {
                        if (row == curRow && col >= curCol)
                            continue;
                        Dictionary<string, string> cellValue = DeserializeBlock((byte[])ladderTable.Rows[row][col]);
                        if (cellValue != null && cellValue[ResourceStrings.StringTable.GetString(1444)].StartsWith(id))
                        {
                            ladderGrid.CurrentCell = ladderGrid.Rows[row].Cells[col];
                            return;
                        }
                        if (row == 0 && col == 0)
                        {
                            LogMessage(LanguageResource.JalroVioResource.GetString("FormLad_String44"), ProjectModel.AppSettings.TextColor, true);
                        }
                    }
                }
            }
        }
    }
}
