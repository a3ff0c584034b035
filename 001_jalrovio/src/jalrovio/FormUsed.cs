/*
 * Shows, for the category picked in listBoxModel, which slots listed in listBoxType are used by
 * any cell of a ladder table, and lets the user keep a note per category and slot. The constructor
 * fills the category list, wires the selection handlers and selects the first category, which runs
 * Fresh. Each non-null table cell holds a binary-serialized string dictionary; Fresh reads one
 * field from it, splits it into category and slot, and marks "1" in listBoxUsed at that slot.
 * Notes live in the caller's dictionary, which is read and written in place under the key model
 * text + type text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace jalrovio
{
    public class FormUsed : Form
    {
        private DataTable table;

        private readonly Dictionary<string, string> note;

        private IContainer components = null;

        private Panel panel;
        private ListBox listBoxType;
        private ListBox listBoxModel;
        private ListBox listBoxUsed;
        private TextBox tbNote;

        public FormUsed(DataTable ladderTable, Dictionary<string, string> note)
        {
            this.InitializeComponent();
            this.table = ladderTable;
            this.note = note;
            this.setModules();
            this.listBoxModel.SelectedIndexChanged += new EventHandler(this.UsedRecord_SelectedIndexChanged);
            this.listBoxType.SelectedIndexChanged += new EventHandler(this.UsedRecord_SelectedIndexChanged);
            // Runs after the handlers are wired so that the selection change calls Fresh and
            // GetNote; it needs at least one category code, because index 0 on an empty list
            // throws.
            this.listBoxModel.SelectedIndex = 0;
        }

        private void UsedRecord_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.listBoxModel))
            {
                this.Fresh(this.table);
                this.GetNote();
            }
            else if (sender.Equals(this.listBoxType))
            {
                this.GetNote();
            }
        }

        public void Fresh(DataTable ladderTable)
        {
            this.table = ladderTable;
            this.listBoxType.Items.Clear();
            this.listBoxUsed.Items.Clear();
            this.tbNote.Text = "";
            // With no selected category or an empty table, all three right-hand views stay empty.
            if (this.listBoxModel.SelectedIndex >= 0 && this.table.Rows.Count > 0)
            {
                this.listBoxType.Items.AddRange(ItemCatalog.LadderTables.EmptyItems);
                // Selecting the first slot fires the listBoxType handler, which loads that slot's
                // note.
                this.listBoxType.SelectedIndex = 0;
                string selectedCategory = ItemCatalog.LadderTables.CategoryNames[ProjectModel.AppSettings.Model][this.listBoxModel.SelectedIndex];
                // One blank row per slot, so that rows line up with listBoxType and the index
                // assignment below has a row to write to.
                for (int i = 0; i < ItemCatalog.LadderTables.EmptyItems.Length; i++)
                {
                    this.listBoxUsed.Items.Add("");
                }
                for (int i = 0; i < this.table.Rows.Count; i++)
                {
                    for (int j = 0; j < this.table.Columns.Count; j++)
                    {
                        // Any value other than null or DBNull must be a byte[]; the cast and
                        // DeserializeCell throw otherwise.
                        if (this.table.Rows[i][j] != null && this.table.Rows[i][j] != DBNull.Value)
                        {
                            Dictionary<string, string> cell = this.DeserializeCell((byte[])this.table.Rows[i][j]);
                            // The record must hold the key, or the indexer throws; only entries
                            // whose first split part equals the selected category's name count.
                            if (cell != null && selectedCategory.Equals(ItemCatalog.LadderTables.SplitKey(cell[ResourceStrings.StringTable.Get(1444)])[0]))
                            {
                                // Marks the slot given by the second field of the instruction; a value
                                // outside the slot count throws.
                                this.listBoxUsed.Items[Convert.ToInt32(ItemCatalog.LadderTables.SplitKey(cell[ResourceStrings.StringTable.Get(1444)])[1])] = "1";
                            }
                        }
                    }
                }
            }
        }

        private void GetNote()
        {
            // Both lookup and store use the plain concatenation, e.g. model "AB" with slot "3"
            // gives key "AB3".
            this.tbNote.Text = this.note.ContainsKey(this.listBoxModel.Text + this.listBoxType.Text)
                ? this.note[this.listBoxModel.Text + this.listBoxType.Text]
                : "";
        }

        private void setModules()
        {
            this.listBoxModel.Items.AddRange(ItemCatalog.LadderTables.CategoryCodes[ProjectModel.AppSettings.Model]);
        }

        private Dictionary<string, string> DeserializeCell(byte[] data)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new RecordBinder();
            MemoryStream stream = new MemoryStream(data);
            Dictionary<string, string> record = (Dictionary<string, string>)formatter.Deserialize(stream);
            stream.Close();
            return record;
        }

        /// <summary>
        /// Limits deserialization to the string dictionary and the types it writes: its key/value
        /// pairs, their array, strings and the default string comparer it stores.
        /// </summary>
        private sealed class RecordBinder : SerializationBinder
        {
            private static readonly Type[] Allowed = new Type[]
            {
                typeof(Dictionary<string, string>),
                typeof(KeyValuePair<string, string>),
                typeof(KeyValuePair<string, string>[]),
                typeof(string),
                EqualityComparer<string>.Default.GetType()
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // A name that does not resolve, or resolves outside the list, raises
                // SerializationException, which propagates out of Fresh.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || Array.IndexOf(Allowed, type) < 0)
                {
                    throw new SerializationException("Unexpected type in record: " + typeName);
                }
                return type;
            }
        }

        private void tb_Note_TextChanged(object sender, EventArgs e)
        {
            // Empty text is never stored, so the clearing in Fresh leaves the saved note intact.
            if (!string.IsNullOrEmpty(this.tbNote.Text))
            {
                this.note[this.listBoxModel.Text + this.listBoxType.Text] = this.tbNote.Text;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// listBoxUsed is disabled and shares item height 16 with listBoxType, so it only displays
        /// a marker next to each slot row.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormUsed));
            this.panel = new Panel();
            this.listBoxUsed = new ListBox();
            this.listBoxType = new ListBox();
            this.listBoxModel = new ListBox();
            this.tbNote = new TextBox();
            this.panel.SuspendLayout();
            base.SuspendLayout();
            this.panel.BorderStyle = BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.listBoxUsed);
            this.panel.Controls.Add(this.listBoxType);
            this.panel.Controls.Add(this.listBoxModel);
            this.panel.Font = new Font("宋体", 12f);
            this.panel.Location = new Point(12, 12);
            this.panel.Name = "panel";
            this.panel.Size = new Size(332, 379);
            this.panel.TabIndex = 3;
            this.listBoxUsed.Enabled = false;
            this.listBoxUsed.FormattingEnabled = true;
            this.listBoxUsed.ItemHeight = 16;
            this.listBoxUsed.Location = new Point(261, 3);
            this.listBoxUsed.Name = "listBoxUsed";
            this.listBoxUsed.Size = new Size(66, 372);
            this.listBoxUsed.TabIndex = 2;
            this.listBoxType.FormattingEnabled = true;
            this.listBoxType.ItemHeight = 16;
            this.listBoxType.Location = new Point(209, 3);
            this.listBoxType.Name = "listBoxType";
            this.listBoxType.Size = new Size(46, 372);
            this.listBoxType.TabIndex = 1;
            this.listBoxModel.Font = new Font("宋体", 12f);
            this.listBoxModel.FormattingEnabled = true;
            this.listBoxModel.ItemHeight = 16;
            this.listBoxModel.Location = new Point(3, 3);
            this.listBoxModel.Name = "listBoxModel";
            this.listBoxModel.Size = new Size(200, 372);
            this.listBoxModel.TabIndex = 0;
            this.tbNote.Font = new Font("宋体", 12f);
            this.tbNote.Location = new Point(12, 397);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tb_Note";
            this.tbNote.Size = new Size(332, 51);
            this.tbNote.TabIndex = 4;
            this.tbNote.TextChanged += new EventHandler(this.tb_Note_TextChanged);
            base.ClientSize = new Size(356, 460);
            base.Controls.Add(this.tbNote);
            base.Controls.Add(this.panel);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "FormUsedRecord";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Tools.GetFormString(80);
            base.TopMost = true;
            this.panel.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
