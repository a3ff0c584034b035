/*
 * Shows a modal dialog for choosing a watch entry by kind, device and index, and returns the
 * choice through the public title and type fields. The constructor fills the kind list, and
 * selecting a kind runs comboBoxType_SelectedIndexChanged, which refills the device list for that
 * kind. FormAddWatch_Load then applies any incoming title to the device and index lists. On OK,
 * buttonOk_Click rebuilds title and type from the three selections. Text and reversed-text devices
 * share a single "text" kind entry and are told apart only by where the device falls in the list.
 */
using System;
using System.Windows.Forms;

namespace jalrovio
{
	public class FormAddWatch : Form
	{
		public FormAddWatch(string title, int type)
		{
			this.InitializeComponent();
			// Starts as Cancel, so closing by Cancel or by the window frame reports Cancel and
			// only buttonOk_Click switches it to OK.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.title = title;
			this.type = type;
			this.comboBoxType.Items.AddRange(ItemCatalog.LadderTables.KindNames);
			this.comboBoxIndex.Items.AddRange(ItemCatalog.LadderTables.EmptyItems);
			// Reversed text has no kind entry of its own here, so it opens under the text kind,
			// whose device list also holds the reversed-text devices.
			if (type == ItemCatalog.LadderTables.KindReversedText)
			{
				this.comboBoxType.SelectedIndex = ItemCatalog.LadderTables.KindText;
			}
			else
			{
				this.comboBoxType.SelectedIndex = type;
			}
			// Has to come after the kind selection, because that selection's handler is what fills
			// the device list.
			this.comboBoxDevice.SelectedIndex = 0;
			this.comboBoxIndex.SelectedIndex = 0;
		}
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		private void buttonOk_Click(object sender, EventArgs e)
		{
			if (this.comboBoxType.SelectedIndex != -1 && this.comboBoxDevice.SelectedIndex != -1 && this.comboBoxIndex.SelectedIndex != -1)
			{
				// The title is the first space-separated word of the device item plus the index
				// item text, so a device item "X abc" with index item "3" gives "X3".
				this.title = this.comboBoxDevice.SelectedItem.ToString().Split(new char[]
				{
					' '
				})[0] + this.comboBoxIndex.SelectedItem.ToString();
				// Text devices come before reversed-text devices in the list, so with 4 text
				// devices a device index of 5 falls past them and gives KindReversedText.
				if (this.comboBoxType.SelectedIndex == ItemCatalog.LadderTables.KindText && this.comboBoxDevice.SelectedIndex >= ItemCatalog.LadderTables.TextDevices[ProjectModel.AppSettings.Model].Length)
				{
					this.type = ItemCatalog.LadderTables.KindReversedText;
				}
				else
				{
					this.type = this.comboBoxType.SelectedIndex;
				}
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				base.Close();
				return;
			}
			// Shown when any of the three lists has no selection, and the dialog stays open.
			System.Windows.Forms.MessageBox.Show(ResourceStrings.StringTable.Get(660));
		}
		private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Other kinds leave the device list and the index list's enabled state as they were.
			if (this.comboBoxType.SelectedIndex == ItemCatalog.LadderTables.KindCheck)
			{
				this.comboBoxDevice.Items.Clear();
				this.comboBoxDevice.Items.AddRange(ItemCatalog.LadderTables.ValueDevices[ProjectModel.AppSettings.Model]);
				this.comboBoxDevice.SelectedIndex = 0;
				this.comboBoxIndex.Enabled = true;
				return;
			}
			// This kind has no index, so the index is pinned to 0 and locked.
			if (this.comboBoxType.SelectedIndex == ItemCatalog.LadderTables.KindChoice)
			{
				this.comboBoxDevice.Items.Clear();
				this.comboBoxDevice.Items.AddRange(ItemCatalog.LadderTables.ChoiceDevices[ProjectModel.AppSettings.Model]);
				this.comboBoxDevice.SelectedIndex = 0;
				this.comboBoxIndex.SelectedIndex = 0;
				this.comboBoxIndex.Enabled = false;
				return;
			}
			if (this.comboBoxType.SelectedIndex == ItemCatalog.LadderTables.KindText)
			{
				this.comboBoxDevice.Items.Clear();
				this.comboBoxDevice.Items.AddRange(ItemCatalog.LadderTables.TextDevices[ProjectModel.AppSettings.Model]);
				// Reversed-text devices are appended after the text devices, which is the order
				// buttonOk_Click depends on.
				this.comboBoxDevice.Items.AddRange(ItemCatalog.LadderTables.ReversedTextDevices[ProjectModel.AppSettings.Model]);
				this.comboBoxDevice.SelectedIndex = 0;
				this.comboBoxIndex.Enabled = true;
			}
		}
		private void comboBoxDevice_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		private void comboBoxIndex_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Runs after the constructor, so the device list has already been filled for the incoming
		/// kind. SplitTitle's first part is matched against device items and its second part is
		/// read as the index position.
		/// </summary>
		private void FormAddWatch_Load(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.title))
			{
				string[] parts = ItemCatalog.LadderTables.SplitTitle(this.title);
				if (this.type == ItemCatalog.LadderTables.KindCheck)
				{
					this.comboBoxDevice.SelectedItem = parts[0];
				}
				else if (this.type == ItemCatalog.LadderTables.KindText)
				{
					this.comboBoxDevice.SelectedItem = parts[0];
				}
				else if (this.type == ItemCatalog.LadderTables.KindReversedText)
				{
					this.comboBoxDevice.SelectedItem = parts[0];
				}
				this.comboBoxIndex.SelectedIndex = Convert.ToInt32(parts[1]);
				// Falls back to the first entry when the title's device or index left nothing
				// selected.
				if (this.comboBoxDevice.SelectedIndex == -1)
				{
					this.comboBoxDevice.SelectedIndex = 0;
				}
				if (this.comboBoxIndex.SelectedIndex == -1)
				{
					this.comboBoxIndex.SelectedIndex = 0;
				}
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddWatch));
			this.labelType = new Label();
			this.comboBoxType = new ComboBox();
			this.comboBoxDevice = new ComboBox();
			this.labelDevice = new Label();
			this.comboBoxIndex = new ComboBox();
			this.labelIndex = new Label();
			this.buttonOk = new Button();
			this.buttonCancel = new Button();
			base.SuspendLayout();
			this.labelType.AutoSize = true;
			this.labelType.Location = new System.Drawing.Point(13, 13);
			this.labelType.Name = ResourceStrings.StringTable.Get(678);
			this.labelType.Size = new System.Drawing.Size(29, 12);
			this.labelType.TabIndex = 0;
			this.labelType.Text = ResourceStrings.StringTable.Get(694);
			this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxType.FormattingEnabled = true;
			this.comboBoxType.Location = new System.Drawing.Point(12, 28);
			this.comboBoxType.Name = ResourceStrings.StringTable.Get(702);
			this.comboBoxType.Size = new System.Drawing.Size(121, 20);
			this.comboBoxType.TabIndex = 1;
			this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
			this.comboBoxDevice.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxDevice.FormattingEnabled = true;
			this.comboBoxDevice.Location = new System.Drawing.Point(12, 75);
			this.comboBoxDevice.Name = ResourceStrings.StringTable.Get(720);
			this.comboBoxDevice.Size = new System.Drawing.Size(121, 20);
			this.comboBoxDevice.TabIndex = 3;
			this.comboBoxDevice.SelectedIndexChanged += new System.EventHandler(this.comboBoxDevice_SelectedIndexChanged);
			this.labelDevice.AutoSize = true;
			this.labelDevice.Location = new System.Drawing.Point(13, 60);
			this.labelDevice.Name = ResourceStrings.StringTable.Get(736);
			this.labelDevice.Size = new System.Drawing.Size(83, 12);
			this.labelDevice.TabIndex = 2;
			this.labelDevice.Text = ResourceStrings.StringTable.Get(752);
			this.comboBoxIndex.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxIndex.FormattingEnabled = true;
			this.comboBoxIndex.Location = new System.Drawing.Point(159, 75);
			this.comboBoxIndex.Name = ResourceStrings.StringTable.Get(770);
			this.comboBoxIndex.Size = new System.Drawing.Size(121, 20);
			this.comboBoxIndex.TabIndex = 5;
			this.comboBoxIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxIndex_SelectedIndexChanged);
			this.labelIndex.AutoSize = true;
			this.labelIndex.Location = new System.Drawing.Point(160, 60);
			this.labelIndex.Name = ResourceStrings.StringTable.Get(786);
			this.labelIndex.Size = new System.Drawing.Size(29, 12);
			this.labelIndex.TabIndex = 4;
			this.labelIndex.Text = ResourceStrings.StringTable.Get(802);
			this.buttonOk.Location = new System.Drawing.Point(205, 118);
			this.buttonOk.Name = ResourceStrings.StringTable.Get(810);
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 6;
			this.buttonOk.Text = ResourceStrings.StringTable.Get(836);
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			this.buttonCancel.Location = new System.Drawing.Point(124, 118);
			this.buttonCancel.Name = ResourceStrings.StringTable.Get(844);
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = ResourceStrings.StringTable.Get(868);
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			base.ClientSize = new System.Drawing.Size(303, 158);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.buttonOk);
			base.Controls.Add(this.comboBoxIndex);
			base.Controls.Add(this.labelIndex);
			base.Controls.Add(this.comboBoxDevice);
			base.Controls.Add(this.labelDevice);
			base.Controls.Add(this.comboBoxType);
			base.Controls.Add(this.labelType);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Icon = ((System.Drawing.Icon)resources.GetObject(ResourceStrings.StringTable.Get(406)));
			base.Name = ResourceStrings.StringTable.Get(876);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = ResourceStrings.StringTable.Get(904);
			base.Load += new System.EventHandler(this.FormAddWatch_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		/// <summary>
		/// Both fields carry the initial value in and the chosen value out, and they are only
		/// rewritten when the user confirms with OK.
		/// </summary>
		public string title;
		public int type;
		private System.ComponentModel.IContainer components;
		private Label labelType;
		private ComboBox comboBoxType;
		private ComboBox comboBoxDevice;
		private Label labelDevice;
		private ComboBox comboBoxIndex;
		private Label labelIndex;
		private Button buttonOk;
		private Button buttonCancel;
	}
}
