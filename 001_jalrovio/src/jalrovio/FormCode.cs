using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalrovio
{
    /// <summary>
    /// Shows the instruction lines of the last compile, one per line. The owner refreshes it after
    /// each compile while it is open.
    /// </summary>
    public class FormCode : Form
    {
        private IContainer components = null;

        private TextBox tbCode;

        public FormCode(List<string> code)
        {
            this.InitializeComponent();
            this.FreshCode(code);
        }

        /// <summary>
        /// Replaces the shown lines with the given ones; the list is copied, so later changes to
        /// it show only on the next refresh.
        /// </summary>
        public void FreshCode(List<string> code)
        {
            this.tbCode.Lines = code.ToArray();
            this.tbCode.SelectionStart = 0;
            this.tbCode.SelectionLength = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbCode = new TextBox();
            base.SuspendLayout();
            this.tbCode.Dock = DockStyle.Fill;
            this.tbCode.Font = new Font(FontFamily.GenericMonospace, 10f);
            this.tbCode.Multiline = true;
            this.tbCode.Name = "tbCode";
            this.tbCode.ReadOnly = true;
            this.tbCode.BackColor = Color.White;
            this.tbCode.ScrollBars = ScrollBars.Both;
            this.tbCode.WordWrap = false;
            this.tbCode.TabIndex = 0;
            base.ClientSize = new Size(360, 480);
            base.Controls.Add(this.tbCode);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Name = "FormCode";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "指令代码";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
