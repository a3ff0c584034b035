/*
 * Builds instruction and tooltip text for ladder cells, keeps a list of watched items, and handles
 * the toolbar and menu commands for watches, debugging, breakpoints and files. Watch rows live in
 * WatchTable, with column 0 holding the key, column 1 the integer type and column 2 the value. The
 * grid is rebuilt from that table by FillWatchGrid, and painting reads WatchTable.Rows at the
 * grid's row index, so both must keep the same row order. Live values come from debugInfo once it
 * reports isReady. Breakpoints are stored in a dictionary keyed by the count that GetStepNumber
 * returns, with at most five entries.
 */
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
		/// case below, give "". Every key read must exist in block, since the Dictionary indexer throws
		/// KeyNotFoundException for a missing key.
		/// </summary>
		private string FormatInstruction(Dictionary<string, string> block)
		{
			string[] keyParts = ItemCatalog.LadderTables.SplitKey(block[ResourceStrings.StringTable.GetString(1444)]);
			// CategoriesWithFields is tested before CategoriesWithDevices, so a category listed in
			// both tables gets this single-operand format.
			if (Array.IndexOf(ItemCatalog.LadderTables.CategoriesWithFields, keyParts[0]) != -1)
			{
				// A fixed resource prefix is followed by the text of the operand stored under the
				// first operand key.
				return ResourceStrings.StringTable.GetString(4598) + ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1480)]);
			}
			else
			{
				if (Array.IndexOf(ItemCatalog.LadderTables.CategoriesWithDevices, keyParts[0]) != -1)
				{
					// The device categories are compared one at a time against resource strings,
					// and the first match decides the format.
					if (ResourceStrings.StringTable.GetString(4616).Equals(keyParts[0]))
					{
						// The format is the first operand, a separator, the second operand, then a
						// closing resource string.
						return ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4626) + ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1500)]) + ResourceStrings.StringTable.GetString(4636);
					}
					if (ResourceStrings.StringTable.GetString(4646).Equals(keyParts[0]))
					{
						// The first operand appears twice here, with the second operand last. The
						// three cases that follow build the same shape and differ only in the
						// resource string placed before the second operand.
						return ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4656) + ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4666) + ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1500)]);
					}
					if (ResourceStrings.StringTable.GetString(4676).Equals(keyParts[0]))
					{
						return ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4656) + ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4688) + ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1500)]);
					}
					if (ResourceStrings.StringTable.GetString(4698).Equals(keyParts[0]))
					{
						return ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4656) + ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4708) + ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1500)]);
					}
					if (ResourceStrings.StringTable.GetString(4718).Equals(keyParts[0]))
					{
						return ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4656) + ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4728) + ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1500)]);
					}
					if (ResourceStrings.StringTable.GetString(4738).Equals(keyParts[0]))
					{
						// This case joins the two operands with a single separator and appends
						// nothing after them.
						return ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4748) + ItemCatalog.LadderTables.OperandText(block[ResourceStrings.StringTable.GetString(1500)]);
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Rebuilt only when debugInfo is non-null and ready and the mode key matches. Otherwise
		/// the tooltip keeps whatever text it already had.
		/// </summary>
		private void UpdateCellToolTip(DataGridViewImageCell cell, Dictionary<string, string> block)
		{
			// Because && short-circuits, the mode key is read from block only once debugInfo
			// exists and is ready. A block without that key therefore throws only in that state.
			if (this.debugInfo != null && this.debugInfo.isReady && ResourceStrings.StringTable.GetString(1168).Equals(block[ResourceStrings.StringTable.GetString(1468)]))
			{
				// The text is cleared first because every later line appends with +=; without
				// this, each update would stack onto the previous tooltip.
				cell.ToolTipText = "";
				string text = block[ResourceStrings.StringTable.GetString(1778)];
				// The note text and its separator are added only when the note is not blank.
				cell.ToolTipText += (string.IsNullOrWhiteSpace(text) ? "" : (text + ResourceStrings.StringTable.GetString(610)));
				string contentValue = this.debugInfo.GetContentValue(block[ResourceStrings.StringTable.GetString(1444)], block[ResourceStrings.StringTable.GetString(1480)]);
				// Only device categories read a value for the second operand. Every other category
				// leaves contentValue2 empty, so the last segment is skipped.
				string contentValue2 = (Array.IndexOf(ItemCatalog.LadderTables.CategoriesWithDevices, ItemCatalog.LadderTables.SplitKey(block[ResourceStrings.StringTable.GetString(1444)])[0]) != -1) ? this.debugInfo.GetContentValue(block[ResourceStrings.StringTable.GetString(1444)], block[ResourceStrings.StringTable.GetString(1500)]) : "";
				cell.ToolTipText += (string.IsNullOrWhiteSpace(contentValue) ? "" : (this.debugInfo.GetContentTitle(block[ResourceStrings.StringTable.GetString(1444)], block[ResourceStrings.StringTable.GetString(1480)]) + ResourceStrings.StringTable.GetString(4656) + contentValue));
				// This separator depends only on the first value. When the second value is empty,
				// the tooltip ends with the separator.
				cell.ToolTipText += (string.IsNullOrWhiteSpace(contentValue) ? "" : ResourceStrings.StringTable.GetString(610));
				cell.ToolTipText += (string.IsNullOrWhiteSpace(contentValue2) ? "" : (this.debugInfo.GetContentTitle(block[ResourceStrings.StringTable.GetString(1444)], block[ResourceStrings.StringTable.GetString(1500)]) + ResourceStrings.StringTable.GetString(4656) + contentValue2));
			}
		}

		private void AddWatchButton_Click(object sender, EventArgs e)
		{
			this.OnAddNewWatch();
		}

		private void OnAddNewWatch()
		{
			// The dialog opens with an empty title and type 0.
			FormAddWatch formAddWatch = new FormAddWatch("", 0);
			if (formAddWatch.ShowDialog() == DialogResult.OK)
			{
				bool found = false;
				string title = formAddWatch.title;
				int type = formAddWatch.type;
				foreach (DataRow dataRow in this.WatchTable.Rows)
				{
					// A duplicate needs both an equal key (case-sensitive) and an equal type,
					// compared as strings. The same key with a different type is still added as a
					// new row.
					if (title.Equals(dataRow[0].ToString()) && type.ToString().Equals(dataRow[1].ToString()))
					{
						found = true;
						break;
					}
				}
				// A duplicate entry is dropped without any message.
				if (!found)
				{
					this.AddWatchRow(formAddWatch.title, formAddWatch.type);
					// FillWatchGrid rebuilds the grid rows from WatchTable. Invalidate forces a
					// repaint so that CellPainting fills in the display values.
					this.FillWatchGrid();
					this.WatchGrid.Invalidate();
				}
			}
		}

		private void DeleteWatchButton_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(ResourceStrings.StringTable.GetString(4758), ResourceStrings.StringTable.GetString(948), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// Only the first selected cell counts, and its grid row index is used directly as
				// the WatchTable row index.
				DataGridViewCell dataGridViewCell = (this.WatchGrid.SelectedCells.Count > 0) ? this.WatchGrid.SelectedCells[0] : null;
				if (dataGridViewCell != null)
				{
					// DataRow.Delete removes a row added since the last AcceptChanges at once. Any
					// other row stays in Rows, marked Deleted, until changes are accepted.
					this.WatchTable.Rows[dataGridViewCell.RowIndex].Delete();
					this.FillWatchGrid();
					this.WatchGrid.Invalidate();
				}
			}
		}

		/// <summary>
		/// Writes the display value into the cell during painting. Column 0 shows only the first
		/// Section element for choice-type watches. Column 1 maps the stored type through
		/// KindLabels, and column 2 shows a live value only while debugInfo is ready.
		/// </summary>
		private void WatchGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Header cells have index -1 and are left to default painting.
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				// The cell's Value is rewritten on every paint from WatchTable, so the table is
				// the source of truth and the grid only mirrors it.
				DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)this.WatchGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
				string text = this.WatchTable.Rows[e.RowIndex][e.ColumnIndex].ToString();
				if (e.ColumnIndex == 0)
				{
					// For choice-type watches, column 0 shows only the first part of the split key
					// instead of the full stored key.
					if (Convert.ToInt32(this.WatchTable.Rows[e.RowIndex][1]) == ItemCatalog.LadderTables.KindChoice)
					{
						cell.Value = ItemCatalog.LadderTables.SplitKey(text)[0];
					}
					else
					{
						cell.Value = text;
					}
				}
				else
				{
					if (e.ColumnIndex == 1)
					{
						// The stored type is used as an index into KindLabels, so it must lie
						// within that array's bounds.
						cell.Value = ItemCatalog.LadderTables.KindLabels[Convert.ToInt32(text)];
					}
					else
					{
						// When debugInfo is missing or not ready, column 2 is not touched and
						// keeps whatever value the cell already holds.
						if (e.ColumnIndex == 2 && this.debugInfo != null && this.debugInfo.isReady)
						{
							string key = this.WatchTable.Rows[e.RowIndex][0].ToString();
							int type = Convert.ToInt32(this.WatchTable.Rows[e.RowIndex][1]);
							if (type == ItemCatalog.LadderTables.KindCheck)
							{
								// A check-type watch reads a single bit and shows one of two
								// resource strings.
								text = (this.debugInfo.GetBit(key) ? ResourceStrings.StringTable.GetString(3512) : ResourceStrings.StringTable.GetString(4788));
							}
							else
							{
								if (type == ItemCatalog.LadderTables.KindChoice)
								{
									ushort bits = this.debugInfo.GetBits(key);
									// A read of 255 is shown as a fixed resource string. Any other
									// value is shown as its decimal number, so 12 displays "12".
									text = ((bits == 255) ? ResourceStrings.StringTable.GetString(4798) : bits.ToString());
								}
								else
								{
									if (type == ItemCatalog.LadderTables.KindText)
									{
										// A text watch passes the key as the first argument with
										// an empty second one. The reversed kind passes them the
										// other way round.
										text = this.debugInfo.GetContentValue(key, "");
									}
									else
									{
										if (type == ItemCatalog.LadderTables.KindReversedText)
										{
											text = this.debugInfo.GetContentValue("", key);
										}
										else
										{
											// An unknown type shows an empty value.
											text = "";
										}
									}
								}
							}
							cell.Value = text;
						}
					}
				}
			}
		}

		private void WatchGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex != -1)
			{
				// Double-clicking columns 0 or 1 edits the watch definition. Column 2 edits the
				// live value, and only in step or locked mode.
				if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
				{
					DataRow row = this.WatchTable.Rows[e.RowIndex];
					this.OnModifyWatch(row);
					if (this.CurrentMode == FormLad.StepMode || this.CurrentMode == FormLad.LockedMode)
					{
						// Debug info is reloaded so that the edited watch gets a current value
						// right away.
						this.LoadDebugInfo();
					}
				}
				else
				{
					if (e.ColumnIndex == 2)
					{
						if (this.CurrentMode == FormLad.StepMode || this.CurrentMode == FormLad.LockedMode)
						{
							DataRow row = this.WatchTable.Rows[e.RowIndex];
							this.OnModifyWatchValue(row);
						}
					}
				}
			}
		}

		/// <summary>
		/// The dialog opens prefilled with the row's key and type. An edited pair that matches any
		/// existing row, including this row itself, changes nothing.
		/// </summary>
		private void OnModifyWatch(DataRow row)
		{
			string title = row[0].ToString();
			int type = Convert.ToInt32(row[1]);
			FormAddWatch formAddWatch = new FormAddWatch(title, type);
			if (formAddWatch.ShowDialog() == DialogResult.OK)
			{
				bool found = false;
				title = formAddWatch.title;
				type = formAddWatch.type;
				foreach (DataRow dataRow in this.WatchTable.Rows)
				{
					if (title.Equals(dataRow[0].ToString()) && type.ToString().Equals(dataRow[1].ToString()))
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					row[0] = title;
					row[1] = type;
					// The value column is cleared so the old value is not shown for the new key.
					row[2] = "";
					this.FillWatchGrid();
					this.WatchGrid.Invalidate();
				}
			}
		}

		private void OnModifyWatchValue(DataRow row)
		{
			string title = row[0].ToString();
			int type = Convert.ToInt32(row[1]);
			// Mode alone is not enough: debugInfo must also be ready before the dialog opens.
			if (this.debugInfo != null && this.debugInfo.isReady)
			{
				new FormWatchDebug(title, type, this.debugInfo).ShowDialog();
				// After the modal dialog closes, debug info is reloaded so the grid shows any
				// change made in the dialog.
				this.LoadDebugInfo();
			}
		}

		private void ToolbarPanel_Paint(object sender, PaintEventArgs e)
		{
		}

		private void StartMenu_Click(object sender, EventArgs e)
		{
			// Every debug command follows this pattern: one resource message is logged when the
			// port is closed, and another when the command returns false.
			if (!ModbusPortManager.IsPortOpen())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				if (!this.StartMonitor())
				{
					this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
				}
			}
		}

		private void StepModeMenu_Click(object sender, EventArgs e)
		{
			if (!ModbusPortManager.IsPortOpen())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				if (!this.EnterStepMode())
				{
					this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
				}
			}
		}

		private void StepMenu_Click(object sender, EventArgs e)
		{
			if (!ModbusPortManager.IsPortOpen())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				if (!this.StepOnce())
				{
					this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
				}
			}
		}

		private void ResetMenu_Click(object sender, EventArgs e)
		{
			if (!ModbusPortManager.IsPortOpen())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				// After a successful stop the connection is set up again. The result of that
				// EnterStepMode call is not checked, so a failure there logs nothing.
				if (this.StopPlc())
				{
					this.EnterStepMode();
				}
				else
				{
					this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
				}
			}
		}

		private void BreakpointsButton_Click(object sender, EventArgs e)
		{
			// Any open breakpoint window is closed first, so this form has only one at a time.
			// Show(this) makes the new window owned by this form.
			if (this.breakForm != null)
			{
				this.breakForm.Close();
			}
			this.breakForm = new FormBreak(this, this.Breakpoints);
			this.breakForm.Show(this);
		}

		private void ClearBreakpointsMenu_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(ResourceStrings.StringTable.GetString(4446), ResourceStrings.StringTable.GetString(948), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// RefreshHeader is called after clearing so the header stops showing the removed
				// breakpoint marks.
				this.Breakpoints.Clear();
				this.RefreshHeader();
			}
		}

		private void BreakpointsMenu_Click(object sender, EventArgs e)
		{
			// This handler repeats the toolbar breakpoint button's behavior for the menu item.
			if (this.breakForm != null)
			{
				this.breakForm.Close();
			}
			this.breakForm = new FormBreak(this, this.Breakpoints);
			this.breakForm.Show(this);
		}

		private void UsedMenu_Click(object sender, EventArgs e)
		{
			if (this.tableViewer != null)
			{
				// As with the breakpoint window, any earlier usage viewer is closed before a new
				// one opens on the current ladder table and address notes.
				this.tableViewer.Close();
			}
			this.tableViewer = new FormUsed(this.ladderTable, this.AddressNotes);
			this.tableViewer.Show(this);
		}

		private void ClearWatchesButton_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(ResourceStrings.StringTable.GetString(4806), ResourceStrings.StringTable.GetString(948), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// Rows.Clear removes every row outright, unlike Delete, which can leave rows
				// marked Deleted.
				this.WatchTable.Rows.Clear();
				this.FillWatchGrid();
				this.WatchGrid.Invalidate();
			}
		}

		private void NewButton_Click(object sender, EventArgs e)
		{
			// New, Open and Save run only in state EditMode. In any other state they log an
			// error and do nothing.
			if (this.CurrentMode != FormLad.EditMode)
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3432), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				this.NewProject();
			}
		}

		private void OpenButton_Click(object sender, EventArgs e)
		{
			if (this.CurrentMode != FormLad.EditMode)
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3432), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				this.OpenDocument();
			}
		}

		private void SaveButton_Click(object sender, EventArgs e)
		{
			if (this.CurrentMode != FormLad.EditMode)
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3432), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				// The document is saved to the last path stored in application settings.
				this.SaveDocument(ProjectModel.AppSettings.LastPath);
			}
		}

		private void ParameterButton_Click(object sender, EventArgs e)
		{
			this.ShowParameterDialog();
		}

		private void ToolMenu_Click(object sender, EventArgs e)
		{
			this.LaunchTool(true);
		}

		private void CopyRowButton_Click(object sender, EventArgs e)
		{
			this.CopyRowToClipboard();
		}

		private void PasteRowButton_Click(object sender, EventArgs e)
		{
			this.PasteRow();
		}

		private void StepBackMenu_Click(object sender, EventArgs e)
		{
			if (!ModbusPortManager.IsPortOpen())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
			}
			else
			{
				// The step-back position is the count from GetStepNumber, the same key used for
				// breakpoints.
				if (!this.StepBack(this.GetStepNumber(this.SelectedRowIndex)))
				{
					this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
				}
			}
		}

		private void BreakAction1Menu_Click(object sender, EventArgs e)
		{
			// Each of the four action menu items passes a different mark. None of them passes
			// MarkNone, so removing a breakpoint goes through RemoveBreakpointMenu_Click.
			this.SetBreakpointAction(this.SelectedRowIndex, ItemCatalog.LadderTables.MarkStop);
		}

		private void BreakAction2Menu_Click(object sender, EventArgs e)
		{
			this.SetBreakpointAction(this.SelectedRowIndex, ItemCatalog.LadderTables.MarkPause);
		}

		private void BreakAction3Menu_Click(object sender, EventArgs e)
		{
			this.SetBreakpointAction(this.SelectedRowIndex, ItemCatalog.LadderTables.MarkWatch);
		}

		private void BreakAction4Menu_Click(object sender, EventArgs e)
		{
			this.SetBreakpointAction(this.SelectedRowIndex, ItemCatalog.LadderTables.MarkDisabled);
		}

		private void RemoveBreakpointMenu_Click(object sender, EventArgs e)
		{
			// Removal uses the same GetStepNumber key as SetBreakpointAction, so a count of zero or
			// below never matches a breakpoint.
			int step = this.GetStepNumber(this.SelectedRowIndex);
			// The ContainsKey test means RefreshHeader runs only when a breakpoint was actually
			// removed.
			if (step > 0 && this.Breakpoints.ContainsKey(step))
			{
				this.Breakpoints.Remove(step);
				this.RefreshHeader();
			}
		}

		/// <summary>
		/// Breakpoints are keyed by the count returned from GetStepNumber(row), not by row
		/// itself, and only a count above zero can carry one. An action of MarkNone removes an
		/// existing breakpoint. Any other action replaces the stored action of an existing
		/// breakpoint, or adds a new one while fewer than five exist.
		/// </summary>
		private void SetBreakpointAction(int row, int action)
		{
			int step = this.GetStepNumber(row);
			if (step > 0)
			{
				if (this.Breakpoints.ContainsKey(step))
				{
					if (action == ItemCatalog.LadderTables.MarkNone)
					{
						this.Breakpoints.Remove(step);
						this.RefreshHeader();
					}
					else
					{
						// Replacing the action of an existing breakpoint does not count toward the
						// limit of five.
						this.Breakpoints[step] = action;
						this.RefreshHeader();
					}
				}
				else
				{
					// The limit counts every stored breakpoint. With five present, only steps that
					// already hold one can still change.
					if (this.Breakpoints.Count < 5)
					{
						this.Breakpoints[step] = action;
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
