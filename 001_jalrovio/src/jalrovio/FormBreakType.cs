/*
 * Shows a modal picker preset to one break type, given as a position in BreakTypeNames, and
 * returns the chosen position in type. The result counts only when DialogResult is OK; on Cancel,
 * type still holds the value that was passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalrovio
{
	public class FormBreakType : Form
	{
		public FormBreakType(int type)
		{
			this.InitializeComponent();
			this.type = type;
			this.comboBoxType.Items.AddRange(ItemCatalog.LadderTables.BreakTypeNames);
			// type has to be a valid position in BreakTypeNames, or setting SelectedIndex throws.
			this.comboBoxType.SelectedIndex = type;
			this.DialogResult = DialogResult.Cancel;
		}
		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Only the OK path copies the selection into type.
			this.type = this.comboBoxType.SelectedIndex;
			this.DialogResult = DialogResult.OK;
			base.Close();
		}
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			base.Close();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBreakType));
			this.comboBoxType = new ComboBox();
			this.buttonOk = new Button();
			this.buttonCancel = new Button();
			base.SuspendLayout();
			this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxType.FormattingEnabled = true;
			this.comboBoxType.Location = new System.Drawing.Point(30, 26);
			this.comboBoxType.Name = ResourceStrings.StringTable.Get(1074);
			this.comboBoxType.Size = new System.Drawing.Size(236, 20);
			this.comboBoxType.TabIndex = 0;
			this.buttonOk.Location = new System.Drawing.Point(206, 65);
			this.buttonOk.Name = ResourceStrings.StringTable.Get(810);
			this.buttonOk.Size = new System.Drawing.Size(60, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = ResourceStrings.StringTable.Get(1102);
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			this.buttonCancel.Location = new System.Drawing.Point(140, 65);
			this.buttonCancel.Name = ResourceStrings.StringTable.Get(844);
			this.buttonCancel.Size = new System.Drawing.Size(60, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = ResourceStrings.StringTable.Get(868);
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			base.ClientSize = new System.Drawing.Size(292, 118);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.buttonOk);
			base.Controls.Add(this.comboBoxType);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Icon = ((System.Drawing.Icon)resources.GetObject(ResourceStrings.StringTable.Get(406)));
			base.Name = ResourceStrings.StringTable.Get(1110);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = ResourceStrings.StringTable.Get(1140);
			base.ResumeLayout(false);
		}
		public int type;
		private System.ComponentModel.IContainer components;
		private ComboBox comboBoxType;
		private Button buttonOk;
		private Button buttonCancel;
	}
}
