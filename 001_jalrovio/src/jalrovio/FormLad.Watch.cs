using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using jalrovio;
using App.Modbus;
using ProjectModel;


namespace jalrovio
{
	public partial class FormLad : Form, FormLadEdit.IEditListener
	{

		/// <summary>
		/// Builds the display text of an instruction from the category, which is the first element
		/// of the Section result. Categories that match neither table, or device categories with no
		/// case below, give "". Every key read must exist in c, since the Dictionary indexer throws
		/// KeyNotFoundException for a missing key.
		/// </summary>
		private string FormatInstruction(Dictionary<string, string> c)
		{
			string[] o = ItemCatalog.LadderTables.SplitKey(c[ResourceStrings.StringTable.GetString(1444)]);
			bool flag = Array.IndexOf(ItemCatalog.LadderTables.CategoriesWithFields, o[0]) != -1;
			string result;
			if (flag)
			{
				result = ResourceStrings.StringTable.GetString(4598) + ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1480)]);
				return result;
			}
			else
			{
				bool flag2 = Array.IndexOf(ItemCatalog.LadderTables.CategoriesWithDevices, o[0]) != -1;
				if (flag2)
				{
					bool flag3 = ResourceStrings.StringTable.GetString(4616).Equals(o[0]);
					if (flag3)
					{
						result = ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4626) + ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1500)]) + ResourceStrings.StringTable.GetString(4636);
						return result;
					}
					// These three cases repeat the first operand on both sides of the shared
					// separator before the second operand. They differ only in the joining string.
					bool flag4 = ResourceStrings.StringTable.GetString(4646).Equals(o[0]);
					if (flag4)
					{
						result = ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4656) + ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4666) + ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1500)]);
						return result;
					}
					bool flag5 = ResourceStrings.StringTable.GetString(4676).Equals(o[0]);
					if (flag5)
					{
						result = ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4656) + ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4688) + ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1500)]);
						return result;
					}
					bool flag6 = ResourceStrings.StringTable.GetString(4698).Equals(o[0]);
					if (flag6)
					{
						result = ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4656) + ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4708) + ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1500)]);
						return result;
					}
					bool flag7 = ResourceStrings.StringTable.GetString(4718).Equals(o[0]);
					if (flag7)
					{
						result = ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4656) + ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4728) + ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1500)]);
						return result;
					}
					bool flag8 = ResourceStrings.StringTable.GetString(4738).Equals(o[0]);
					if (flag8)
					{
						result = ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4748) + ItemCatalog.LadderTables.Please(c[ResourceStrings.StringTable.GetString(1500)]);
						return result;
					}
				}
			}
			result = "";
			return result;
		}

		/// <summary>
		/// Rebuilt only when debugInfo is non-null and ready and the mode key matches. Otherwise
		/// the tooltip keeps whatever text it already had.
		/// </summary>
		private void UpdateCellToolTip(DataGridViewImageCell c, Dictionary<string, string> o)
		{
			bool flag = this.debugInfo != null && this.debugInfo.isReady && ResourceStrings.StringTable.GetString(1168).Equals(o[ResourceStrings.StringTable.GetString(1468)]);
			if (flag)
			{
				c.ToolTipText = "";
				string text = o[ResourceStrings.StringTable.GetString(1778)];
				c.ToolTipText += (string.IsNullOrWhiteSpace(text) ? "" : (text + ResourceStrings.StringTable.GetString(610)));
				string contentValue = this.debugInfo.GetContentValue(o[ResourceStrings.StringTable.GetString(1444)], o[ResourceStrings.StringTable.GetString(1480)]);
				// A second operand value is read only for categories in CategoriesWithDevices.
				// Every other category leaves contentValue2 empty, so nothing is added for it.
				string contentValue2 = (Array.IndexOf(ItemCatalog.LadderTables.CategoriesWithDevices, ItemCatalog.LadderTables.SplitKey(o[ResourceStrings.StringTable.GetString(1444)])[0]) != -1) ? this.debugInfo.GetContentValue(o[ResourceStrings.StringTable.GetString(1444)], o[ResourceStrings.StringTable.GetString(1500)]) : "";
				c.ToolTipText += (string.IsNullOrWhiteSpace(contentValue) ? "" : (this.debugInfo.GetContentTitle(o[ResourceStrings.StringTable.GetString(1444)], o[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4656) + contentValue));
				// The separator follows the first value only when that value is non-empty, so a
				// tooltip never starts or ends with a stray separator after it.
				c.ToolTipText += (string.IsNullOrWhiteSpace(contentValue) ? "" : ResourceStrings.StringTable.GetString(610));
				c.ToolTipText += (string.IsNullOrWhiteSpace(contentValue2) ? "" : (this.debugInfo.GetContentTitle(o[ResourceStrings.StringTable.GetString(1444)], o[ResourceStrings.StringTable.GetString(1500)]) + ResourceStrings.StringTable.GetString(4656) + contentValue2));
			}
		}

		private void AddWatchMenu_Click(object c, EventArgs o)
		{
			this.OnAddNewWatch();
		}

		/// <summary>
		/// A watch is identified by its title and type together. Type is compared as text against
		/// column 1, so 3 matches a stored "3". A duplicate entry is dropped without any message.
		/// </summary>
		private void OnAddNewWatch()
		{
			FormAddWatch formAddWatch = new FormAddWatch("", 0);
			bool flag = formAddWatch.ShowDialog() == DialogResult.OK;
			if (flag)
			{
				bool flag2 = false;
				string b = formAddWatch.title;
				int num = formAddWatch.type;
				foreach (object obj in this.WatchTable.Rows)
				{
					DataRow dataRow = (DataRow)obj;
					bool flag3 = b.Equals(dataRow[0].ToString()) && num.ToString().Equals(dataRow[1].ToString());
					if (flag3)
					{
						flag2 = true;
						break;
					}
				}
				bool flag4 = !flag2;
				if (flag4)
				{
					this.AddWatchRow(formAddWatch.title, formAddWatch.type);
					this.FillSummaryGrid();
					this.WatchGrid.Invalidate();
				}
			}
		}

		private void DeleteWatchMenu_Click(object c, EventArgs o)
		{
			bool flag = MessageBox.Show(ResourceStrings.StringTable.GetString(4758), ResourceStrings.StringTable.GetString(948), MessageBoxButtons.YesNo) == DialogResult.Yes;
			if (flag)
			{
				// Only the row of the first selected cell is deleted, found by its grid row index
				// in the table.
				DataGridViewCell dataGridViewCell = (this.WatchGrid.SelectedCells.Count > 0) ? this.WatchGrid.SelectedCells[0] : null;
				bool flag2 = dataGridViewCell != null;
				if (flag2)
				{
					this.WatchTable.Rows[dataGridViewCell.RowIndex].Delete();
					this.FillSummaryGrid();
					this.WatchGrid.Invalidate();
				}
			}
		}

		/// <summary>
		/// Writes the display value into the cell during painting. Column 0 shows only the first
		/// Section element for choice-type watches. Column 1 maps the stored type through
		/// KindLabels, and column 2 shows a live value only while debugInfo is ready.
		/// </summary>
		private void WatchGrid_CellPainting(object c, DataGridViewCellPaintingEventArgs o)
		{
			bool flag = o.RowIndex >= 0 && o.ColumnIndex >= 0;
			if (flag)
			{
				DataGridViewTextBoxCell dataGridViewTextBoxCell = (DataGridViewTextBoxCell)this.WatchGrid.Rows[o.RowIndex].Cells[o.ColumnIndex];
				string text = this.WatchTable.Rows[o.RowIndex][o.ColumnIndex].ToString();
				bool flag2 = o.ColumnIndex == 0;
				if (flag2)
				{
					bool flag3 = Convert.ToInt32(this.WatchTable.Rows[o.RowIndex][1]) == ItemCatalog.LadderTables.KindChoice;
					if (flag3)
					{
						dataGridViewTextBoxCell.Value = ItemCatalog.LadderTables.SplitKey(text)[0];
					}
					else
					{
						dataGridViewTextBoxCell.Value = text;
					}
				}
				else
				{
					bool flag4 = o.ColumnIndex == 1;
					if (flag4)
					{
						dataGridViewTextBoxCell.Value = ItemCatalog.LadderTables.KindLabels[Convert.ToInt32(text)];
					}
					else
					{
						bool flag5 = o.ColumnIndex == 2 && this.debugInfo != null && this.debugInfo.isReady;
						if (flag5)
						{
							string key = this.WatchTable.Rows[o.RowIndex][0].ToString();
							int num = Convert.ToInt32(this.WatchTable.Rows[o.RowIndex][1]);
							bool flag6 = num == ItemCatalog.LadderTables.KindCheck;
							if (flag6)
							{
								text = (this.debugInfo.GetBit(key) ? ResourceStrings.StringTable.GetString(3512) : ResourceStrings.StringTable.GetString(4788));
							}
							else
							{
								bool flag7 = num == ItemCatalog.LadderTables.KindChoice;
								if (flag7)
								{
									ushort bits = this.debugInfo.GetBits(key);
									// A bits value of exactly 255 is shown as fixed text instead
									// of the number.
									text = ((bits == 255) ? ResourceStrings.StringTable.GetString(4798) : bits.ToString());
								}
								else
								{
									bool flag8 = num == ItemCatalog.LadderTables.KindText;
									if (flag8)
									{
										text = this.debugInfo.GetContentValue(key, "");
									}
									else
									{
										bool flag9 = num == ItemCatalog.LadderTables.KindReversedText;
										if (flag9)
										{
											// Reversed-text watches pass the key as the second
											// argument, with "" as the first.
											text = this.debugInfo.GetContentValue("", key);
										}
										else
										{
											text = "";
										}
									}
								}
							}
							dataGridViewTextBoxCell.Value = text;
						}
					}
				}
			}
		}

		private void WatchGrid_CellDoubleClick(object c, DataGridViewCellEventArgs o)
		{
			bool flag = o.RowIndex != -1;
			if (flag)
			{
				bool flag2 = o.ColumnIndex == 0 || o.ColumnIndex == 1;
				if (flag2)
				{
					DataRow dataRow = this.WatchTable.Rows[o.RowIndex];
					this.OnAddAndModifyWatch(dataRow);
					// Debug info is reloaded only in the two states in which column 2 edits are
					// allowed.
					bool flag3 = this.CurrentMode == FormLad.BranchIndex || this.CurrentMode == FormLad.LockedMode;
					if (flag3)
					{
						this.LoadDebugInfo();
					}
				}
				else
				{
					bool flag4 = o.ColumnIndex == 2;
					if (flag4)
					{
						bool flag5 = this.CurrentMode == FormLad.BranchIndex || this.CurrentMode == FormLad.LockedMode;
						if (flag5)
						{
							DataRow dataRow2 = this.WatchTable.Rows[o.RowIndex];
							this.OnModifyWatchValue(dataRow2);
						}
					}
				}
			}
		}

		/// <summary>
		/// When the dialog returns the row's own title and type unchanged, the duplicate scan
		/// matches this same row and nothing is written. A real change clears the value column so
		/// no stale reading stays under the new definition.
		/// </summary>
		private void OnAddAndModifyWatch(DataRow r)
		{
			string text = r[0].ToString();
			int num = Convert.ToInt32(r[1]);
			FormAddWatch formAddWatch = new FormAddWatch(text, num);
			bool flag = formAddWatch.ShowDialog() == DialogResult.OK;
			if (flag)
			{
				bool flag2 = false;
				text = formAddWatch.title;
				num = formAddWatch.type;
				foreach (object obj in this.WatchTable.Rows)
				{
					DataRow dataRow = (DataRow)obj;
					bool flag3 = text.Equals(dataRow[0].ToString()) && num.ToString().Equals(dataRow[1].ToString());
					if (flag3)
					{
						flag2 = true;
						break;
					}
				}
				bool flag4 = !flag2;
				if (flag4)
				{
					r[0] = text;
					r[1] = num;
					r[2] = "";
					this.FillSummaryGrid();
					this.WatchGrid.Invalidate();
				}
			}
		}

		private void OnModifyWatchValue(DataRow r)
		{
			string title = r[0].ToString();
			int num = Convert.ToInt32(r[1]);
			bool flag = this.debugInfo != null && this.debugInfo.isReady;
			if (flag)
			{
				// Modal, so LoadDebugInfo runs only after the dialog has closed.
				new FormWatchDebug(title, num, this.debugInfo).ShowDialog();
				this.LoadDebugInfo();
			}
		}

		private void ViewPanel_Paint(object c, PaintEventArgs o)
		{
		}

		private void MonitorButton_Click(object c, EventArgs o)
		{
			// Every link action checks that the port is open first. Each one reports the same
			// failure message whether the port is closed or the call returns false.
			bool flag = !ModbusPortManager.IsPortOpen();
			if (flag)
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				bool flag2 = !this.StartMonitor();
				if (flag2)
				{
					this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
				}
			}
		}

		private void ConnectButton_Click(object c, EventArgs o)
		{
			bool flag = !ModbusPortManager.IsPortOpen();
			if (flag)
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				bool flag2 = !this.EnterStepMode();
				if (flag2)
				{
					this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
				}
			}
		}

		private void StepButton_Click(object c, EventArgs o)
		{
			bool flag = !ModbusPortManager.IsPortOpen();
			if (flag)
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				bool flag2 = !this.StepOnce();
				if (flag2)
				{
					this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
				}
			}
		}

		private void StopButton_Click(object c, EventArgs o)
		{
			bool flag = !ModbusPortManager.IsPortOpen();
			if (flag)
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				// After a successful stop the connection is set up again. The result of that
				// ConnectServer call is not checked, so a failure there logs nothing.
				bool flag2 = this.StopPlc();
				if (flag2)
				{
					this.EnterStepMode();
				}
				else
				{
					this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
				}
			}
		}

		private void BreakpointsButton_Click(object c, EventArgs o)
		{
			// Any open breakpoint window is closed before a new one is made, so only one window is
			// shown. The new window works on the same breakpoint dictionary.
			bool flag = this.breakForm != null;
			if (flag)
			{
				this.breakForm.Close();
			}
			this.breakForm = new FormBreak(this, this.Breakpoints);
			this.breakForm.Show(this);
		}

		private void ClearBreakpointsMenu_Click(object c, EventArgs o)
		{
			bool flag = MessageBox.Show(ResourceStrings.StringTable.GetString(4446), ResourceStrings.StringTable.GetString(948), MessageBoxButtons.YesNo) == DialogResult.Yes;
			if (flag)
			{
				this.Breakpoints.Clear();
				this.RefreshHeader();
			}
		}

		private void BreakpointsMenu_Click(object c, EventArgs o)
		{
			bool flag = this.breakForm != null;
			if (flag)
			{
				this.breakForm.Close();
			}
			this.breakForm = new FormBreak(this, this.Breakpoints);
			this.breakForm.Show(this);
		}

		private void UsedMenu_Click(object c, EventArgs o)
		{
			// Same single-window rule for the usage window.
			bool flag = this.tableViewer != null;
			if (flag)
			{
				this.tableViewer.Close();
			}
			this.tableViewer = new FormUsed(this.ladderTable, this.RowValues);
			this.tableViewer.Show(this);
		}

		private void ClearWatchMenu_Click(object c, EventArgs o)
		{
			bool flag = MessageBox.Show(ResourceStrings.StringTable.GetString(4806), ResourceStrings.StringTable.GetString(948), MessageBoxButtons.YesNo) == DialogResult.Yes;
			if (flag)
			{
				this.WatchTable.Rows.Clear();
				this.FillSummaryGrid();
				this.WatchGrid.Invalidate();
			}
		}

		private void NewMenu_Click(object c, EventArgs o)
		{
			// New, Open and Save run only in state requiredMode. In any other state they log an
			// error and do nothing.
			bool flag = this.CurrentMode != FormLad.requiredMode;
			if (flag)
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3432), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				this.NewProject();
			}
		}

		private void OpenMenu_Click(object c, EventArgs o)
		{
			bool flag = this.CurrentMode != FormLad.requiredMode;
			if (flag)
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3432), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				this.OpenDocument();
			}
		}

		private void SaveMenu_Click(object c, EventArgs o)
		{
			bool flag = this.CurrentMode != FormLad.requiredMode;
			if (flag)
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3432), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				this.SaveDocument(ProjectModel.AppSettings.LastPath);
			}
		}

		private void ParameterMenu_Click(object c, EventArgs o)
		{
			this.ShowParameterDialog();
		}

		private void ToolMenu_Click(object c, EventArgs o)
		{
			this.LaunchTool(true);
		}

		private void CopyRowMenu_Click(object c, EventArgs o)
		{
			this.CopyRowToClipboard();
		}

		private void PasteRowMenu_Click(object c, EventArgs o)
		{
			this.PasteRow();
		}

		private void StepBackMenu_Click(object c, EventArgs o)
		{
			bool flag = !ModbusPortManager.IsPortOpen();
			if (flag)
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				// The step-back position is the count from CountTrueUpTo, the same key used for
				// breakpoints.
				bool flag2 = !this.StepBack(this.CountTrueUpTo(this.SelectedAddress));
				if (flag2)
				{
					this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
				}
			}
		}

		private void BreakAction1Menu_Click(object c, EventArgs o)
		{
			this.breakActionAdd(this.SelectedAddress, ItemCatalog.LadderTables.MarkStop);
		}

		private void BreakAction2Menu_Click(object c, EventArgs o)
		{
			this.breakActionAdd(this.SelectedAddress, ItemCatalog.LadderTables.MarkPause);
		}

		private void BreakAction3Menu_Click(object c, EventArgs o)
		{
			this.breakActionAdd(this.SelectedAddress, ItemCatalog.LadderTables.MarkWatch);
		}

		private void BreakAction4Menu_Click(object c, EventArgs o)
		{
			this.breakActionAdd(this.SelectedAddress, ItemCatalog.LadderTables.MarkDisabled);
		}

		private void RemoveBreakpointMenu_Click(object c, EventArgs o)
		{
			// Removal uses the same CountTrueUpTo key as breakActionAdd, so a count of zero or
			// below never matches a breakpoint.
			int breakAddr = this.CountTrueUpTo(this.SelectedAddress);
			bool flag = breakAddr > 0 && this.Breakpoints.ContainsKey(breakAddr);
			if (flag)
			{
				this.Breakpoints.Remove(breakAddr);
				this.RefreshHeader();
			}
		}

		/// <summary>
		/// Breakpoints are keyed by the count returned from CountTrueUpTo(addr), not by addr
		/// itself, and only a count above zero can carry one. An action of -1 removes an existing
		/// breakpoint. Any other action replaces the stored action of an existing breakpoint, or
		/// adds a new one while fewer than five exist.
		/// </summary>
		private void breakActionAdd(int addr, int action)
		{
			int breakAddr = this.CountTrueUpTo(addr);
			bool flag = breakAddr > 0;
			if (flag)
			{
				bool flag2 = this.Breakpoints.ContainsKey(breakAddr);
				if (flag2)
				{
					bool flag3 = action == -1;
					if (flag3)
					{
						this.Breakpoints.Remove(breakAddr);
						this.RefreshHeader();
					}
					else
					{
						this.Breakpoints[breakAddr] = action;
						this.RefreshHeader();
					}
				}
				else
				{
					// Five breakpoints at most. Changing the action of one already stored is
					// allowed at the limit, because that branch never reaches this count check.
					bool flag4 = this.Breakpoints.Count < 5;
					if (flag4)
					{
						this.Breakpoints[breakAddr] = action;
						this.RefreshHeader();
					}
					else
					{
						this.LogMessage(ResourceStrings.StringTable.GetString(4084), ProjectModel.AppSettings.ErrorColor, true);
					}
				}
			}
		}
	}
}
