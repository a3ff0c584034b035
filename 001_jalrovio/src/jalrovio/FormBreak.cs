/*
 * Lists the breakpoints held in a dictionary that maps a key to a position in BreakTypeNames, and
 * lets the user delete one, clear them all, or double-click a row to change its type through
 * FormBreakType. The form keeps the caller's dictionary itself, so every edit lands directly in
 * the data the owning FormLad uses, and each edit is followed by formLad.RefreshHeader. The grid
 * is filled once in the constructor through FreshGrid, which can be called again to rebuild it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalrovio
{
	public class FormBreak : Form
	{
		public FormBreak(FormLad formLad, Dictionary<int, int> breakPoint)
		{
			this.InitializeComponent();
			this.formLad = formLad;
			this.breakPoint = breakPoint;
			this.FreshGrid();
		}
		/// <summary>
		/// Clears both rows and columns before adding the two fixed, read-only, unsortable columns,
		/// so repeated calls never stack extra columns.
		/// </summary>
		private void InitGrid()
		{
			this.dataGridView.EnableHeadersVisualStyles = false;
			this.dataGridView.AllowUserToOrderColumns = false;
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeColumns = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.RowHeadersDefaultCellStyle.BackColor = Color.White;
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.ReadOnly = true;
			this.dataGridView.Rows.Clear();
			this.dataGridView.Columns.Clear();
			DataGridViewTextBoxColumn keyColumn = new DataGridViewTextBoxColumn
			{
				HeaderText = ResourceStrings.StringTable.Get(916),
				ReadOnly = true,
				Width = 100,
				SortMode = DataGridViewColumnSortMode.NotSortable
			};
			this.dataGridView.Columns.Add(keyColumn);
			DataGridViewTextBoxColumn typeColumn = new DataGridViewTextBoxColumn
			{
				HeaderText = ResourceStrings.StringTable.Get(694),
				ReadOnly = true,
				Width = 200,
				SortMode = DataGridViewColumnSortMode.NotSortable
			};
			this.dataGridView.Columns.Add(typeColumn);
			this.dataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
		}
		public void FreshGrid()
		{
			this.InitGrid();
			// The first pass only creates one empty row per key, and the second pass fills them.
			// Row i therefore matches the i-th key only while the dictionary stays unchanged
			// between the two loops.
			foreach (int key in this.breakPoint.Keys)
			{
				DataGridViewRow row = new DataGridViewRow();
				this.dataGridView.Rows.Add(row);
			}
			int index = 0;
			foreach (int key in this.breakPoint.Keys)
			{
				this.dataGridView.Rows[index].Cells[0].Value = key.ToString();
				// The stored value is used directly as a position in BreakTypeNames.
				this.dataGridView.Rows[index].Cells[1].Value = ItemCatalog.LadderTables.BreakTypeNames[this.breakPoint[key]];
				index++;
			}
		}
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(ResourceStrings.StringTable.Get(922), ResourceStrings.StringTable.Get(948), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// Only the row of the first selected cell is used, and with no selection the
				// confirmation does nothing.
				DataGridViewCell dataGridViewCell = (this.dataGridView.SelectedCells.Count > 0) ? this.dataGridView.SelectedCells[0] : null;
				if (dataGridViewCell != null)
				{
					// The key is read back from the text in column 0, which FreshGrid wrote with
					// key.ToString().
					int key = Convert.ToInt32(this.dataGridView.Rows[dataGridViewCell.RowIndex].Cells[0].Value);
					this.breakPoint.Remove(key);
					this.formLad.RefreshHeader();
				}
			}
		}
		private void buttonClear_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(ResourceStrings.StringTable.Get(956), ResourceStrings.StringTable.Get(948), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				this.breakPoint.Clear();
				this.formLad.RefreshHeader();
			}
		}
		private void dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A row index of -1 means the column header was clicked, so it is ignored.
			if (e.RowIndex >= 0)
			{
				// Any failure here, such as a key that is no longer in the dictionary, is
				// swallowed and nothing changes.
				try
				{
					int key = Convert.ToInt32(this.dataGridView.Rows[e.RowIndex].Cells[0].Value);
					int breakType = this.breakPoint[key];
					using (FormBreakType formBreakType = new FormBreakType(breakType))
					{
						// The dictionary and header change only when the type dialog returns OK.
						if (formBreakType.ShowDialog() == DialogResult.OK)
						{
							breakType = formBreakType.type;
							this.breakPoint[key] = breakType;
							this.formLad.RefreshHeader();
						}
					}
				}
				catch
				{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBreak));
			this.buttonDelete = new Button();
			this.buttonClear = new Button();
			this.dataGridView = new DataGridView();
			((System.ComponentModel.ISupportInitialize)this.dataGridView).BeginInit();
			base.SuspendLayout();
			this.buttonDelete.Image = jalrovio.Properties.Resources.GetDeleteImage();
			this.buttonDelete.Location = new System.Drawing.Point(8, 10);
			this.buttonDelete.Name = ResourceStrings.StringTable.Get(978);
			this.buttonDelete.Size = new System.Drawing.Size(30, 30);
			this.buttonDelete.TabIndex = 1;
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			this.buttonClear.Image = jalrovio.Properties.Resources.GetClearImage();
			this.buttonClear.Location = new System.Drawing.Point(8, 46);
			this.buttonClear.Name = ResourceStrings.StringTable.Get(996);
			this.buttonClear.Size = new System.Drawing.Size(30, 30);
			this.buttonClear.TabIndex = 2;
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Location = new System.Drawing.Point(44, 11);
			this.dataGridView.Name = ResourceStrings.StringTable.Get(1018);
			this.dataGridView.RowTemplate.Height = 23;
			this.dataGridView.Size = new System.Drawing.Size(304, 140);
			this.dataGridView.TabIndex = 3;
			this.dataGridView.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDoubleClick);
			base.ClientSize = new System.Drawing.Size(357, 159);
			base.Controls.Add(this.dataGridView);
			base.Controls.Add(this.buttonClear);
			base.Controls.Add(this.buttonDelete);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Icon = ((System.Drawing.Icon)resources.GetObject(ResourceStrings.StringTable.Get(406)));
			base.Name = ResourceStrings.StringTable.Get(1040);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = ResourceStrings.StringTable.Get(1062);
			((System.ComponentModel.ISupportInitialize)this.dataGridView).EndInit();
			base.ResumeLayout(false);
		}
		private readonly FormLad formLad;
		/// <summary>
		/// The owner's own dictionary, shared with formLad, not a copy.
		/// </summary>
		private readonly Dictionary<int, int> breakPoint;
		private System.ComponentModel.IContainer components;
		private Button buttonDelete;
		private Button buttonClear;
		private DataGridView dataGridView;
	}
}
