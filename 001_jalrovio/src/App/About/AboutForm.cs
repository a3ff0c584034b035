/*
 * Builds a fixed-size tool-window dialog in code, then fills its two labels from the product
 * constants; its single OK button closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Settings2;

namespace App.About
{
    /// <summary>
    /// The about box: the product name and version from the program's own product record, the
    /// same values that go to the updater as its name and version name.
    /// </summary>
    public class AboutForm : Form
    {
        private IContainer components = null;

        private Label labelName;

        private Label labelVersion;

        private Button okBtn;

        public AboutForm()
        {
            this.InitializeComponent();
            // The labels exist only once InitializeComponent has run, so their texts are set after
            // it; setting them earlier would dereference null fields.
            this.labelName.Text = ConfigValues.SoftName;
            this.labelVersion.Text = "版本 " + ConfigValues.VerName;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Enter and Escape also arrive here, because okBtn is both the accept and the cancel
            // button.
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so only the base disposal runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.labelVersion = new Label();
            this.okBtn = new Button();
            base.SuspendLayout();
            this.labelName.Font = new Font(Control.DefaultFont.FontFamily, 12f, FontStyle.Bold);
            this.labelName.Location = new Point(12, 20);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(256, 24);
            this.labelName.TabIndex = 0;
            this.labelName.TextAlign = ContentAlignment.MiddleCenter;
            this.labelVersion.Location = new Point(12, 52);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(256, 20);
            this.labelVersion.TabIndex = 1;
            this.labelVersion.TextAlign = ContentAlignment.MiddleCenter;
            this.okBtn.Location = new Point(102, 86);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(75, 23);
            this.okBtn.TabIndex = 2;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new EventHandler(this.okBtn_Click);
            base.AcceptButton = this.okBtn;
            base.CancelButton = this.okBtn;
            base.ClientSize = new Size(280, 124);
            base.Controls.Add(this.okBtn);
            base.Controls.Add(this.labelVersion);
            base.Controls.Add(this.labelName);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "AboutForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关于";
            base.ResumeLayout(false);
        }
    }
}
