/*
 * Keeps the ladder program in a DataTable whose cells hold serialized blocks, and rebuilds the
 * DataGridView from it with empty image cells that hold no values of their own. Each edit, through
 * OnFinish and UpdateCell or a full RebuildLadderGrid, pushes a copy of the table onto a capped
 * undo history. UndoHistory and RedoHistory walk that history by replacing ladderTable with a copy
 * of a stored snapshot. Two worker threads run until closeApproved is set: one refreshes debug
 * info, and one polls device status over Modbus and passes mode changes to the form through
 * Invoke. The file also starts a helper process with an encoded JSON argument and moves a pending
 * update file into place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Data;
using Newtonsoft.Json.Linq;
using App.Modbus;
using App.Encoding;
using App.Settings2;
using UiHelpers;


namespace jalrovio
{
	public partial class FormLad : Form, FormLadEdit.IEditListener
	{
		/// <summary>
		/// Packs the configuration values and the newWindow flag into compact JSON, encodes it as
		/// URL-safe Base64 and passes it as the single argument of a helper executable under the
		/// startup folder. When the process starts, the form hides and this thread blocks until the
		/// helper exits. The form is shown again afterwards in every case, including after a failed
		/// launch.
		/// </summary>
		void LaunchTool(bool newWindow)
		{
			try
			{
				JObject argsInfo = new JObject { { StringResources.StringTable.GetString(2656), UiHelper.GetOrCreateUuid() }, { StringResources.StringTable.GetString(2668), ConfigValues.SoftId }, { StringResources.StringTable.GetString(2684), ConfigValues.SoftName }, { StringResources.StringTable.GetString(2704), ConfigValues.ProcessNames }, { StringResources.StringTable.GetString(2730), ConfigValues.VerCode }, { StringResources.StringTable.GetString(2748), ConfigValues.VerName }, { StringResources.StringTable.GetString(2766), ConfigValues.HardCode }, { StringResources.StringTable.GetString(2786), ConfigValues.HardName }, { StringResources.StringTable.GetString(2806), ConfigValues.ModifyId }, { StringResources.StringTable.GetString(2826), ConfigValues.ModifyNote }, { StringResources.StringTable.GetString(2850), ConfigValues.SoftEnv }, { StringResources.StringTable.GetString(2868), newWindow }, { StringResources.StringTable.GetString(2888), ConfigValues.SplitToJsonArray() }, { StringResources.StringTable.GetString(2908), Application.ExecutablePath } };
				Process process = Process.Start(Application.StartupPath + StringResources.StringTable.GetString(2926), Base64Helper.EncodeUrlSafe(argsInfo.ToString(Newtonsoft.Json.Formatting.None)));

				if (process != null)
				{
					this.Hide();
					process.WaitForExit();
				}
			}
			catch (Exception e)
			{
				// Only a launch that the user asked for tells why it failed.
				if (newWindow)
				{
					MessageBox.Show(e.Message);
				}
			}

			this.Show();
		}

		/// <summary>
		/// Copies the file and then deletes it, rather than moving it, so that an existing target
		/// is overwritten. If the copy throws, the delete is skipped and the source stays for a
		/// later attempt; all errors are swallowed.
		/// </summary>
		void MoveUpdateFile()
		{
			if (File.Exists(StringResources.StringTable.GetString(2960)))
			{
				try
				{
					File.Copy(StringResources.StringTable.GetString(2960), StringResources.StringTable.GetString(2992), true);
					File.Delete(StringResources.StringTable.GetString(2960));
				}
				catch
				{
				}
			}
		}

		void ResetToEditMode()
		{
			// Clears the current step before returning to edit mode.
			CurrentStep = -1;
			SetState(EditMode);
		}

		/// <summary>
		/// Edit dialog callback. The new block is written into the table first, so that
		/// ApplyRowRules sees it. UpdateCell then repaints, selects the cell and records an undo
		/// snapshot, and the whole grid is invalidated afterwards because the row rules may have
		/// changed other cells.
		/// </summary>
		public void OnFinish(int rowIndex, int columnIndex, Dictionary<string, string> dict)
		{
			ladderTable.Rows[rowIndex][columnIndex] = SerializeBlock(dict);
			ApplyRowRules(rowIndex, columnIndex);
			UpdateCell(rowIndex, columnIndex, true, true, true);
			ladderGrid.Invalidate();
		}

		void InitializeControls()
		{
			object[] serialPorts = ModbusPortManager.GetPortNames();

			// With no ports found, a single placeholder item keeps the combo box non-empty, so
			// SelectedIndex 0 stays valid.
			if (serialPorts == null || serialPorts.Length == 0)
			{
				serialPorts = new object[] { StringResources.StringTable.GetString(3024) };
			}

			this.portComboBox.Items.AddRange(serialPorts);
			// The saved port is selected if it is listed, and otherwise the first entry is.
			this.portComboBox.SelectedIndex = Array.IndexOf(serialPorts, ProjectModel.AppSettings.Port) >= 0 ? Array.IndexOf(serialPorts, ProjectModel.AppSettings.Port): 0;
			this.Size = new Size(this.Size.Width, Screen.PrimaryScreen.Bounds.Height - 60);

			{
				ModelComboBox.Items.AddRange(ItemCatalog.LadderTables.ModelNames);
				ModelComboBox.SelectedIndex = ProjectModel.AppSettings.Model;

				// Sets a non-public instance property of the grid by reflection. If no such
				// property exists, the null-conditional skips the set.
				ladderGrid.GetType().GetProperty(StringResources.StringTable.GetString(3036), BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(ladderGrid, true, null);

				historyItems = new ToolStripMenuItem[5];
				{
					historyItems[0] = history0Item;
					historyItems[1] = history1Item;
					historyItems[2] = history2Item;
					historyItems[3] = history3Item;
					historyItems[4] = history4Item;
				}
			}
		}

		/// <summary>
		/// Threads created this way are foreground threads, so the process keeps running until
		/// their loops see closeApproved.
		/// </summary>
		void StartPolling()
		{
			pollThread = new Thread(PollDeviceLoop);
			pollThread.Start();
		}

		void StartRefreshThread()
		{
			monitorThread = new Thread(RefreshLoop);
			monitorThread.Start();
		}

		void RefreshLoop()
		{
			// Runs every 250 ms, and only in monitor mode. Errors are swallowed, and the sleep
			// sits in finally, so a failing LoadDebugInfo keeps the same pace.
			while (!closeApproved)
			{
				try
				{
					if (CurrentMode == MonitorMode)
					{
						LoadDebugInfo();
					}
				}
				catch
				{
				}
				finally
				{
					Thread.Sleep(250);
				}
			}
		}

		void PollDeviceLoop()
		{
			while (!closeApproved)
			{
				try
				{
					if (CurrentMode == MonitorMode)
					{
						// Reads four holding registers from unit 1, starting at 20480. Word 2 is
						// the state and word 3 is the step. Any successful read clears the failure
						// count.
						ushort[] status = ModbusPortManager.GetMaster().ReadHoldingRegisters(1, 20480, 4);
						errorCount = 0;

						if (IsRunning(status[2]))
						{
							if (IsStartCommand(status[2]))
							{
								CurrentStep = status[3];
								// Invoke runs EnterLockedMode on the form's thread and waits for
								// it, so CurrentStep is already set when it runs.
								this.Invoke(new Action(EnterLockedMode));
							}
						}
						else
						{
							this.Invoke(new Action(HandleDisconnect));
							LogMessage(StringResources.StringTable.GetString(3068), ProjectModel.AppSettings.ErrorColor, true);
							Thread.Sleep(1000);
						}
					}
				}
				catch
				{
					// Consecutive failed reads count up, and the finally block acts on the third.
					// Traced: the first failure gives 1, the second 2, and the third 3, which
					// resets the count to 0, disconnects, logs and waits one second.
					if (errorCount <= 3)
					{
						errorCount++;
					}
				}
				finally 
				{
					if (errorCount >= 3)
					{
						errorCount = 0;

						this.Invoke(new Action(HandleDisconnect));
						LogMessage(StringResources.StringTable.GetString(3088), ProjectModel.AppSettings.ErrorColor, true);
						Thread.Sleep(1000);
					}

					// This 100 ms pause applies after every iteration, whether it succeeded or
					// failed.
					Thread.Sleep(100);
				}
			}	
		}

		bool IsRunning(ushort state)
		{
			// Tests bit 15; for example, 0xA019 passes and 0x2019 does not.
			return (state & 0x8000) != 0;
		}

		bool IsStartCommand(ushort state)
		{
			// Compares the low 15 bits with a fixed code. For 0xA019 they are 0x2019, so that word
			// counts as both running and a start command.
			return (state & 0x7fff) == 0x2019;
		}

		void HandleDisconnect()
		{
			StopPlc();
		}

		void EnterLockedMode()
		{
			// Failures are swallowed here. Because Invoke carries exceptions back to the polling
			// thread, an uncaught error would otherwise be counted there as a failed read.
			try
			{
				SetState(LockedMode);
				RefreshHeader();
				SelectCurrentRung();
				LoadDebugInfo();
			}
			catch
			{
			}
		}

		void ResetInputLabels()
		{
			ContactNames.Clear();

			// Fills the list with ten empty names so that indexes 0 to 9 are valid.
			for (int i = 0; i < 10; i++)
			{
				ContactNames.Add("");
			}
		}

		void ResetOutputLabels()
		{
			CoilNames.Clear();

			for (int i = 0; i < 10; i++)
			{
				CoilNames.Add("");
			}
		}

		void BuildLadderColumns()
		{ 
			ladderGrid.CellBorderStyle = DataGridViewCellBorderStyle.None;
			ladderGrid.EnableHeadersVisualStyles = false;
			ladderGrid.RowHeadersDefaultCellStyle.BackColor = ProjectModel.AppSettings.AlternateColor;

			ladderGrid.Rows.Clear();
			ladderGrid.Columns.Clear();

			for (int i = 0; i < ladderTable.Columns.Count; i++)
			{
				DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
				// New cells show the image for the empty block until they are painted.
				imageColumn.Image = NormalBitmaps[""];
				ladderGrid.Columns.Add(imageColumn);

				// The last column is 240 wide and the others are 90.
				ladderGrid.Columns[i].Width = i == ladderTable.Columns.Count - 1 ? 240 : 90;
			};
		}

		void InsertBlankRows(int rowCount)
		{
			for (int i = 0; i < rowCount; i++)
			{
				// Each blank row is inserted at index i, so n rows land at indexes 0 to n-1, ahead
				// of the existing rows.
				InsertBlankRow(i);
			}
		}

		void InsertInitialRows()
		{
			InsertBlankRows(initialRowCount);
		}

		void CreateDataTable()
		{
			ladderTable = new DataTable();

			// There is one column per index below LadderColumnCount, named by that index. Each cell
			// holds a serialized block as bytes.
			for (int i = 0; i < LadderColumnCount; i++)
			{
				DataColumn column = new DataColumn(i.ToString(), typeof(byte[]));
				ladderTable.Columns.Add(column);
			}
		}

		void InsertBlankRow(int rowIndex)
		{
			DataRow row = ladderTable.NewRow();

			for (int i = 0; i < ladderTable.Columns.Count; i++)
			{
				// Every cell gets a serialized empty block, so the table never holds null cells.
				row[i] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(""));
			}

			ladderTable.Rows.InsertAt(row, rowIndex);
		}

		void AppendBlankRows(int rowCount)
		{
			for (int i = 0; i < rowCount; i++)
			{
				DataRow row = ladderTable.NewRow();

				for (int j = 0; j < ladderTable.Columns.Count; j++)
				{
					row[j] = SerializeBlock(ItemCatalog.LadderTables.CreateBlock(""));
				}

				ladderTable.Rows.Add(row);
			}
		}

		void ConfigureWatchGrid()
		{
			WatchGrid.EnableHeadersVisualStyles = false;
			WatchGrid.AllowUserToOrderColumns = false;
			WatchGrid.AllowUserToAddRows = false;
			WatchGrid.AllowUserToDeleteRows = false;
			WatchGrid.AllowUserToResizeColumns = false;
			WatchGrid.AllowUserToResizeRows = false;
			WatchGrid.RowHeadersDefaultCellStyle.BackColor = Color.White;
			WatchGrid.RowHeadersVisible = false;
			WatchGrid.ReadOnly = true;

			WatchGrid.Rows.Clear();
			WatchGrid.Columns.Clear();
			{
				DataGridViewTextBoxColumn column_0 = new DataGridViewTextBoxColumn();
				column_0.HeaderText = StringResources.StringTable.GetString(3106);
				column_0.SortMode = DataGridViewColumnSortMode.NotSortable;
				WatchGrid.Columns.Add(column_0);
				WatchGrid.Columns[0].Width = 120;

				DataGridViewTextBoxColumn column_1 = new DataGridViewTextBoxColumn();
				column_1.HeaderText = StringResources.StringTable.GetString(694);
				column_1.SortMode = DataGridViewColumnSortMode.NotSortable;
				WatchGrid.Columns.Add(column_1);
				WatchGrid.Columns[1].Width = 80;

				DataGridViewTextBoxColumn column_2 = new DataGridViewTextBoxColumn();
				column_2.HeaderText = StringResources.StringTable.GetString(3114);
				column_2.SortMode = DataGridViewColumnSortMode.NotSortable;
				WatchGrid.Columns.Add(column_2);
				// The third column takes the width that is left: a 500-wide grid gives 500 - 120 -
				// 80 - 1 = 299.
				WatchGrid.Columns[2].Width = WatchGrid.Width - 120 - 80 - 1;
			}
		}

		void FillWatchGrid()
		{
			ConfigureWatchGrid();

			for (int i = 0; i < WatchTable.Rows.Count; i++)
			{
				DataGridViewRow row = new DataGridViewRow();

				// As in RebuildLadderGrid: the cells go into the row before it is added, since
				// Mono's cell indexer inserts rather than replaces.
				for (int j = 0; j < WatchTable.Columns.Count; j++)
				{
					// One empty text cell is created for each WatchTable column.
					DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
					row.Cells.Add(cell);
				}

				WatchGrid.Rows.Add(row);
			}
		}

		void RebuildLadderGrid(int rowIndex, int columnIndex)
		{
			BuildLadderColumns();

			for (int i = 0; i < ladderTable.Rows.Count; i++)
			{
				DataGridViewRow row = new DataGridViewRow();
				// Rows are 75 high here, as in UndoHistory and RedoHistory.
				row.Height = 75;

				// The cells go into the row before it is added: Mono's cell indexer inserts
				// rather than replaces, which would leave stray cells past the last column.
				for (int j = 0; j < ladderTable.Columns.Count; j++)
				{
					DataGridViewImageCell cell = new DataGridViewImageCell();
					row.Cells.Add(cell);
				}

				ladderGrid.Rows.Add(row);
			}

			RefreshHeader();

			ladderGrid.ClearSelection();
			ladderGrid.Select();
			// The rowIndex and columnIndex arguments must lie within the rebuilt table.
			ladderGrid.Rows[rowIndex].Cells[columnIndex].Selected = true;

			SaveSnapshot();

			// The title gets its modified suffix only on the first change, so it is not rebuilt on
			// every edit.
			if (!isDirty)
			{
				isDirty = true;
				this.Text = MenuFilePath + CurrentFilePath + StringResources.StringTable.GetString(3120);
			}

			UpdateMenuState();
		}

		void UpdateCell(int rowIndex, int columnIndex, bool header, bool select, bool listChanged)
		{
			// The cell is reset as a new one would be: Mono's cell indexer inserts rather than
			// replaces. Without a tag it is painted again from the table.
			DataGridViewCell cell = ladderGrid.Rows[rowIndex].Cells[columnIndex];
			cell.Tag = null;
			cell.Selected = false;
			ladderGrid.InvalidateCell(cell);

			if (header)
			{
				RefreshHeader();
			}

			ladderGrid.Select();

			if (select)
			{
				ladderGrid.Rows[rowIndex].Cells[columnIndex].Selected = true;
			}

			// Only edits that change the program record a snapshot; header refreshes and
			// reselections leave the history alone.
			if (listChanged)
			{
				SaveSnapshot();
			}

			if (!isDirty)
			{
				isDirty = true;
				this.Text = MenuFilePath + CurrentFilePath + StringResources.StringTable.GetString(3120);
			}

			UpdateMenuState();
		}

		void UndoHistory()
		{
			// History can only be changed in edit mode.
			if (CurrentMode != EditMode)
			{
				LogMessage(StringResources.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);

				return;
			}
			
			// historyIndex is one-based: the current snapshot is historyTables[historyIndex - 1].
			// With three snapshots and historyIndex 3, undo sets historyIndex to 2 and loads a
			// copy of historyTables[1]. The copy keeps later edits from changing the stored entry.
			if (historyIndex > 1 &&  historyTables.Count >= historyIndex)
			{
				int rowIndex = ladderGrid.FirstDisplayedScrollingRowIndex;
				{
					BuildLadderColumns();

					historyIndex--;
					ladderTable = historyTables[historyIndex - 1].Copy();

					for (int i = 0; i < ladderTable.Rows.Count; i++)
					{
						DataGridViewRow row = new DataGridViewRow();
						row.Height = 75;

						for (int j = 0; j < ladderTable.Columns.Count; j++)
						{
							DataGridViewImageCell cell = new DataGridViewImageCell();
							row.Cells.Add(cell);
						}

						ladderGrid.Rows.Add(row);
					};

					RefreshHeader();

					ladderGrid.ClearSelection();
					ladderGrid.Select();
					// The scroll position is restored so the view does not jump after the rebuild,
					// within the rows of the restored snapshot.
					ladderGrid.FirstDisplayedScrollingRowIndex = Math.Min(rowIndex, ladderGrid.Rows.Count - 1);
					UpdateMenuState();
				};
			}
		}

		void RedoHistory()
		{
			if (CurrentMode != EditMode)
			{
				LogMessage(StringResources.StringTable.GetString(3136), ProjectModel.AppSettings.ErrorColor, true);

				return;
			}

			// With three snapshots and historyIndex 2, redo sets historyIndex to 3 and loads a
			// copy of historyTables[2]. Neither undo nor redo records a snapshot or changes the
			// dirty flag.
			if (historyTables.Count > historyIndex)
			{
				int rowIndex = ladderGrid.FirstDisplayedScrollingRowIndex;
				{
					historyIndex++;
					BuildLadderColumns();

					ladderTable = historyTables[historyIndex - 1].Copy();

					for (int i = 0; i < ladderTable.Rows.Count; i++)
					{
						DataGridViewRow row = new DataGridViewRow();
						row.Height = 75;

						for (int j = 0; j < ladderTable.Columns.Count; j++)
						{
							DataGridViewImageCell cell = new DataGridViewImageCell();
							row.Cells.Add(cell);
						}

						ladderGrid.Rows.Add(row);
					};

					RefreshHeader();

					ladderGrid.ClearSelection();
					ladderGrid.Select();
					ladderGrid.FirstDisplayedScrollingRowIndex = Math.Min(rowIndex, ladderGrid.Rows.Count - 1);
					UpdateMenuState();
				};
			}
		}

		void SaveSnapshot()
		{
			// The history is capped at HistoryLimit entries by dropping the oldest ones.
			while (historyIndex >= HistoryLimit)
			{
				historyTables.RemoveAt(0);
				historyIndex--;
			}

			// This drops any undone snapshots past the current one. With five entries and
			// historyIndex 3, entries 3 and 4 go, and the append below leaves four entries with
			// historyIndex 4, so redo is no longer possible.
			while (historyTables.Count >= historyIndex + 1)
			{
				historyTables.RemoveAt(historyIndex);
			}

			// A copy is stored, so later edits to ladderTable do not change it. Because the count
			// equals historyIndex after the trimming above, the history never holds more than
			// HistoryLimit entries.
			historyTables.Add(ladderTable.Copy());
			historyIndex++;
		}

		void UpdateMenuState()
		{
			// Undo needs an earlier snapshot, redo a later one, as UndoHistory and RedoHistory test.
			UndoItem.Enabled = historyIndex > 1;
			RedoEditItem.Enabled = historyTables.Count > historyIndex;
		}
	}
}
