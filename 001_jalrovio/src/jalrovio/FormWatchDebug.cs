/*
 * Dialog that edits one named debug entry through DebugInfo, using one input control chosen by the
 * entry kind: a checkbox for a bit, a drop-down for a slot choice, a text box for the two text
 * kinds. The constructor shows only the matching control and loads its current value. OK
 * validates, then writes with a Set method followed by the matching Save method, and closes only
 * if both succeed; otherwise a message is shown and the dialog stays open. The two text kinds
 * differ only in whether the name goes in the first or second argument of GetContentValue and
 * SetContentValue, with the other left empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalrovio
{
    public class FormWatchDebug : Form
    {
        private readonly string name;

        private readonly int type;

        private readonly DebugInfo debugInfo;

        private IContainer components = null;

        private Label labelTitle;

        private Label labelName;

        private CheckBox cbSingle;

        private TextBox tbContent;

        private Button okBtn;

        private Button cancelBtn;

        private ComboBox cbMultiple;

        public FormWatchDebug(string title, int type, DebugInfo debugInfo)
        {
            this.InitializeComponent();
            this.name = title;
            this.type = type;
            this.debugInfo = debugInfo;
            // The slot labels come first, then one extra item that stands for the stored value
            // 255.
            this.cbMultiple.Items.AddRange(ItemCatalog.LadderTables.EmptyItems);
            this.cbMultiple.Items.Add(Tools.GetFormString(14));
            this.labelTitle.Text = ItemCatalog.LadderTables.KindLabels[type];
            this.labelName.Text = title;
            if (type == ItemCatalog.LadderTables.KindCheck)
            {
                this.cbSingle.Visible = true;
                this.tbContent.Visible = false;
                this.cbMultiple.Visible = false;
                this.cbSingle.Checked = debugInfo.GetBit(title);
            }
            else if (type == ItemCatalog.LadderTables.KindChoice)
            {
                this.cbSingle.Visible = false;
                this.tbContent.Visible = false;
                this.cbMultiple.Visible = true;
                ushort bits = debugInfo.GetBits(title);
                // 255 selects the extra last item; any other value is used directly as the index
                // and must be below the item count, or the assignment throws.
                this.cbMultiple.SelectedIndex = ((bits == 255) ? (this.cbMultiple.Items.Count - 1) : bits);
            }
            else if (type == ItemCatalog.LadderTables.KindText)
            {
                this.cbSingle.Visible = false;
                this.tbContent.Visible = true;
                this.cbMultiple.Visible = false;
                this.tbContent.Text = debugInfo.GetContentValue(title, "");
            }
            else if (type == ItemCatalog.LadderTables.KindReversedText)
            {
                this.cbSingle.Visible = false;
                this.tbContent.Visible = true;
                this.cbMultiple.Visible = false;
                this.tbContent.Text = debugInfo.GetContentValue("", title);
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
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

        private bool Checkinput()
        {
            bool result = true;
            try
            {
                // Only the text kinds show tbContent; digits are checked on the trimmed text,
                // while SaveEdit stores the text as typed.
                if (this.tbContent.Visible && !UiHelpers.UiHelper.IsDigits(this.tbContent.Text.Trim()))
                {
                    result = false;
                }
            }
            catch
            {
                // Any exception during the check counts as invalid input.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Saving runs only after the Set call succeeds, and &amp;= keeps a failure from either
        /// step; a type matching none of the four kinds writes nothing and returns true.
        /// </summary>
        private bool SaveEdit()
        {
            bool result = true;
            try
            {
                if (this.type == ItemCatalog.LadderTables.KindCheck)
                {
                    result = this.debugInfo.SetBit(this.name, this.cbSingle.Checked);
                    if (result)
                    {
                        result &= this.debugInfo.SaveBit();
                    }
                }
                else if (this.type == ItemCatalog.LadderTables.KindChoice)
                {
                    ushort backValue = 255;
                    // No selection or the last, extra item both store 255; e.g. with 8 slot
                    // labels, index 8 stores 255 and index 3 stores 3.
                    if (this.cbMultiple.SelectedIndex == -1 || this.cbMultiple.SelectedIndex == this.cbMultiple.Items.Count - 1)
                    {
                        backValue = 255;
                    }
                    else
                    {
                        backValue = (ushort)this.cbMultiple.SelectedIndex;
                    }
                    result = this.debugInfo.SetBits(this.name, backValue);
                    if (result)
                    {
                        result &= this.debugInfo.SaveBit();
                    }
                }
                else if (this.type == ItemCatalog.LadderTables.KindText)
                {
                    result = this.debugInfo.SetContentValue(this.name, "", this.tbContent.Text);
                    if (result)
                    {
                        result &= this.debugInfo.SaveContent();
                    }
                }
                else if (this.type == ItemCatalog.LadderTables.KindReversedText)
                {
                    result = this.debugInfo.SetContentValue("", this.name, this.tbContent.Text);
                    if (result)
                    {
                        result &= this.debugInfo.SaveContent();
                    }
                }
            }
            catch
            {
                // Exceptions from DebugInfo become false, so okBtn_Click shows the save-failure
                // message.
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
        /// tbContent and cbMultiple share one location; the constructor keeps only one of them
        /// visible.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormWatchDebug));
            this.labelTitle = new Label();
            this.labelName = new Label();
            this.cbSingle = new CheckBox();
            this.tbContent = new TextBox();
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            this.cbMultiple = new ComboBox();
            base.SuspendLayout();
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new Point(28, 22);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(41, 12);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "label1";
            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(93, 22);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(41, 12);
            this.labelName.TabIndex = 1;
            this.labelName.Text = "label2";
            this.cbSingle.AutoSize = true;
            this.cbSingle.Location = new Point(169, 21);
            this.cbSingle.Name = "cbSingle";
            this.cbSingle.Size = new Size(36, 16);
            this.cbSingle.TabIndex = 2;
            this.cbSingle.Text = "启";
            this.cbSingle.UseVisualStyleBackColor = true;
            this.tbContent.Location = new Point(30, 47);
            this.tbContent.Name = "tbContent";
            this.tbContent.Size = new Size(175, 21);
            this.tbContent.TabIndex = 4;
            this.tbContent.TextAlign = HorizontalAlignment.Center;
            this.okBtn.Location = new Point(130, 83);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(75, 23);
            this.okBtn.TabIndex = 5;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new EventHandler(this.okBtn_Click);
            this.cancelBtn.Location = new Point(49, 83);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(75, 23);
            this.cancelBtn.TabIndex = 6;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new EventHandler(this.cancelBtn_Click);
            this.cbMultiple.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMultiple.FormattingEnabled = true;
            this.cbMultiple.Location = new Point(30, 47);
            this.cbMultiple.Name = "cbMultiple";
            this.cbMultiple.Size = new Size(121, 20);
            this.cbMultiple.TabIndex = 7;
            base.ClientSize = new Size(240, 126);
            base.Controls.Add(this.cbMultiple);
            base.Controls.Add(this.cancelBtn);
            base.Controls.Add(this.okBtn);
            base.Controls.Add(this.tbContent);
            base.Controls.Add(this.cbSingle);
            base.Controls.Add(this.labelName);
            base.Controls.Add(this.labelTitle);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "FormWatchDebug";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = Tools.GetFormString(70);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
