/*
 * Builds a small dialog from a ladder cell and a DebugInfo. The constructor takes the cell's key
 * and two operand strings from the cell dictionary, reads the bit and operand values through
 * DebugInfo, and keeps the read values as the baseline for later comparison. Flags record which of
 * the three rows found a value, and LayoutRows stacks only those rows. On OK, Checkinput validates
 * the edited numbers, then SaveEdit writes back only values that differ from the baseline and
 * calls SaveBit or SaveContent after the matching setters. Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalrovio
{
    /// <summary>
    /// Edits the live values behind one ladder cell in step or break mode: the bit its instruction
    /// names, and the content values of its operands, read and written the same way as the cell's
    /// tooltip and FormWatchDebug do.
    /// </summary>
    public class FormDebugEdit : Form
    {
        private readonly DebugInfo debugInfo;

        private readonly string key;

        private readonly string data1;

        private readonly string data2;

        // Which rows have a value; Visible can't tell before the dialog is shown.
        private bool hasBit;

        private bool hasContent1;

        private bool hasContent2;

        private bool bitValue;

        private string contentValue1 = "";

        private string contentValue2 = "";

        private IContainer components = null;

        private Label labelTitle;

        private Label labelBit;

        private CheckBox cbBit;

        private Label labelContent1;

        private TextBox tbContent1;

        private Label labelContent2;

        private TextBox tbContent2;

        private Button okBtn;

        private Button cancelBtn;

        public FormDebugEdit(Dictionary<string, string> cell, DebugInfo debugInfo)
        {
            this.InitializeComponent();
            this.debugInfo = debugInfo;
            // Indexing throws KeyNotFoundException if the cell lacks any of the three keys; these
            // reads sit outside the try, so in that case the dialog is never built.
            this.key = cell[ResourceStrings.StringTable.Get(1444)];
            this.data1 = cell[ResourceStrings.StringTable.Get(1480)];
            this.data2 = cell[ResourceStrings.StringTable.Get(1500)];
            this.labelTitle.Text = this.key;
            // The bit row's caption is the kind label at KindCheck.
            this.labelBit.Text = ItemCatalog.LadderTables.KindLabels[ItemCatalog.LadderTables.KindCheck];
            // A throw from any read below is swallowed: rows already flagged stay shown, later
            // ones stay hidden, and the dialog still opens.
            try
            {
                // Only an instruction that names a bit word gets the check box, read with GetBit
                // as the cell picture reads it.
                string[] names = ItemCatalog.LadderTables.SplitKey(this.key);
                if (Array.IndexOf(ItemCatalog.LadderTables.BitFlagKeys[ProjectModel.AppSettings.Offset], names[0]) != -1
                    || Array.IndexOf(ItemCatalog.LadderTables.BitValueKeys[ProjectModel.AppSettings.Offset], names[0]) != -1)
                {
                    // The read state is kept apart from the check box so SaveEdit can tell a real
                    // toggle from no change.
                    this.bitValue = debugInfo.GetBit(this.key);
                    this.cbBit.Checked = this.bitValue;
                    this.hasBit = true;
                }
                // The first operand's value is shown when it has one; the second only for
                // two-operand categories, as in the cell's tooltip.
                this.contentValue1 = debugInfo.GetContentValue(this.key, this.data1);
                if (!string.IsNullOrWhiteSpace(this.contentValue1))
                {
                    this.labelContent1.Text = debugInfo.GetContentTitle(this.key, this.data1);
                    this.tbContent1.Text = this.contentValue1;
                    this.hasContent1 = true;
                }
                if (Array.IndexOf(ItemCatalog.LadderTables.CategoriesWithDevices, names[0]) != -1)
                {
                    this.contentValue2 = debugInfo.GetContentValue(this.key, this.data2);
                    if (!string.IsNullOrWhiteSpace(this.contentValue2))
                    {
                        this.labelContent2.Text = debugInfo.GetContentTitle(this.key, this.data2);
                        this.tbContent2.Text = this.contentValue2;
                        this.hasContent2 = true;
                    }
                }
            }
            catch
            {
            }
            // Must run after the flags are set, because before that all three are false and every
            // row would be hidden.
            this.LayoutRows();
        }

        /// <summary>
        /// Stacks the rows that have a value, with the buttons below them.
        /// </summary>
        private void LayoutRows()
        {
            // Rows start at 47 and are 30 apart. With only the first content row shown, its box
            // sits at 47, its label at 50, the buttons at 87 and the client height becomes 123.
            // With all three rows, the buttons land at 147 and the height at 183.
            int y = 47;
            Control[][] rows = new Control[][]
            {
                new Control[] { this.labelBit, this.cbBit },
                new Control[] { this.labelContent1, this.tbContent1 },
                new Control[] { this.labelContent2, this.tbContent2 }
            };
            bool[] shown = new bool[] { this.hasBit, this.hasContent1, this.hasContent2 };
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i][0].Visible = shown[i];
                rows[i][1].Visible = shown[i];
                if (shown[i])
                {
                    // Labels sit 3 pixels below their control so their text lines up with the text
                    // in the box.
                    rows[i][0].Top = y + 3;
                    rows[i][1].Top = y;
                    y += 30;
                }
            }
            this.okBtn.Top = y + 10;
            this.cancelBtn.Top = y + 10;
            // The width stays as designed; the height leaves 13 pixels below the 23-pixel buttons.
            base.ClientSize = new Size(base.ClientSize.Width, y + 46);
        }

        /// <summary>
        /// Closes only after both the check and the save pass; on failure the dialog stays open
        /// with the entered values kept.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // Validation comes first so that nothing is written while any edited value is
            // rejected.
            if (!this.Checkinput())
            {
                MessageBox.Show(Tools.GetFormString(71));
                return;
            }
            if (!this.SaveEdit())
            {
                MessageBox.Show(Tools.GetFormString(73));
                return;
            }
            base.Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// False for hidden rows, so their blank text boxes never count as edits. The compare is
        /// exact, so a value retyped with spaces, such as " 5" against "5", counts as changed; it
        /// is then trimmed before it is checked and written.
        /// </summary>
        private bool Changed(bool shown, TextBox box, string value)
        {
            return shown && !box.Text.Equals(value);
        }

        private bool Checkinput()
        {
            // Only changed values need a number; unchanged ones are written back as they were read.
            return (!this.Changed(this.hasContent1, this.tbContent1, this.contentValue1) || UiHelpers.UiHelper.IsDigits(this.tbContent1.Text.Trim()))
                && (!this.Changed(this.hasContent2, this.tbContent2, this.contentValue2) || UiHelpers.UiHelper.IsDigits(this.tbContent2.Text.Trim()));
        }

        /// <summary>
        /// Writes only what was changed, so two operands that share one value never overwrite each
        /// other with the old value.
        /// </summary>
        private bool SaveEdit()
        {
            // With nothing changed, result stays true and the dialog closes without any call to
            // DebugInfo.
            bool result = true;
            try
            {
                // SaveBit runs only after SetBit accepts the value, and a bit failure skips both
                // content writes.
                if (this.hasBit && this.cbBit.Checked != this.bitValue)
                {
                    result = this.debugInfo.SetBit(this.key, this.cbBit.Checked);
                    if (result)
                    {
                        result &= this.debugInfo.SaveBit();
                    }
                }
                // Set once any operand was written, so SaveContent runs a single time after both
                // setters and never when no operand changed.
                bool content = false;
                if (result && this.Changed(this.hasContent1, this.tbContent1, this.contentValue1))
                {
                    result = this.debugInfo.SetContentValue(this.key, this.data1, this.tbContent1.Text.Trim());
                    content = true;
                }
                if (result && this.Changed(this.hasContent2, this.tbContent2, this.contentValue2))
                {
                    result = this.debugInfo.SetContentValue(this.key, this.data2, this.tbContent2.Text.Trim());
                    content = true;
                }
                if (result && content)
                {
                    result &= this.debugInfo.SaveContent();
                }
            }
            catch
            {
                // Writes already saved stay in place: a bit saved before a failing content write
                // is not undone, and okBtn_Click keeps the dialog open.
                result = false;
            }
            return result;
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
        /// LayoutRows later overrides these designer positions for the row tops, the buttons and
        /// the client height.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.labelBit = new Label();
            this.cbBit = new CheckBox();
            this.labelContent1 = new Label();
            this.tbContent1 = new TextBox();
            this.labelContent2 = new Label();
            this.tbContent2 = new TextBox();
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            base.SuspendLayout();
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font(Control.DefaultFont.FontFamily, 10f, FontStyle.Bold);
            this.labelTitle.Location = new Point(28, 16);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TabIndex = 0;
            this.labelBit.AutoSize = true;
            this.labelBit.Location = new Point(28, 50);
            this.labelBit.Name = "labelBit";
            this.labelBit.TabIndex = 1;
            this.cbBit.AutoSize = true;
            this.cbBit.Location = new Point(130, 47);
            this.cbBit.Name = "cbBit";
            this.cbBit.TabIndex = 2;
            this.cbBit.Text = "启";
            this.cbBit.UseVisualStyleBackColor = true;
            this.labelContent1.AutoSize = true;
            this.labelContent1.Location = new Point(28, 80);
            this.labelContent1.Name = "labelContent1";
            this.labelContent1.TabIndex = 3;
            this.tbContent1.Location = new Point(130, 77);
            this.tbContent1.Name = "tbContent1";
            this.tbContent1.Size = new Size(100, 21);
            this.tbContent1.TabIndex = 4;
            this.tbContent1.TextAlign = HorizontalAlignment.Center;
            this.labelContent2.AutoSize = true;
            this.labelContent2.Location = new Point(28, 110);
            this.labelContent2.Name = "labelContent2";
            this.labelContent2.TabIndex = 5;
            this.tbContent2.Location = new Point(130, 107);
            this.tbContent2.Name = "tbContent2";
            this.tbContent2.Size = new Size(100, 21);
            this.tbContent2.TabIndex = 6;
            this.tbContent2.TextAlign = HorizontalAlignment.Center;
            this.okBtn.Location = new Point(155, 140);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(75, 23);
            this.okBtn.TabIndex = 7;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new EventHandler(this.okBtn_Click);
            this.cancelBtn.Location = new Point(74, 140);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(75, 23);
            this.cancelBtn.TabIndex = 8;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new EventHandler(this.cancelBtn_Click);
            base.ClientSize = new Size(260, 180);
            base.Controls.Add(this.cancelBtn);
            base.Controls.Add(this.okBtn);
            base.Controls.Add(this.tbContent2);
            base.Controls.Add(this.labelContent2);
            base.Controls.Add(this.tbContent1);
            base.Controls.Add(this.labelContent1);
            base.Controls.Add(this.cbBit);
            base.Controls.Add(this.labelBit);
            base.Controls.Add(this.labelTitle);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormDebugEdit";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "实时数据";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
