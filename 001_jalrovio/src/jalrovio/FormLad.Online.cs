/*
 * Drives a ladder program on a controller over Modbus from the ladder editor form. It runs the
 * program freely, single-steps it, steps it back or stops it, and repaints the ladder grid with
 * live bit states. Every PLC action writes a fixed command block starting at holding register
 * 20480 on unit 1, and the stepping actions then read four registers back to learn the state and
 * step. SetState keeps CurrentMode and the toolbar buttons in step with each other. StopPlc is the
 * common fallback: it returns the form to edit mode and clears debugInfo and the cell tags so the
 * grid repaints without live state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using App.Modbus;
using Checksum;
using UiHelpers;

namespace jalrovio
{
	public partial class FormLad : Form, FormLadEdit.IEditListener
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnClearBreakpointsClick(object sender, EventArgs e)
		{
			// The breakpoints are cleared only when the user answers Yes. The header is then
			// refreshed so it shows the empty set.
			if (MessageBox.Show(ResourceStrings.StringTable.GetString(4446), ResourceStrings.StringTable.GetString(948), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				this.Breakpoints.Clear();
				this.RefreshHeader();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStartClick(object sender, EventArgs e)
		{
			// Each PLC click handler checks that the port is open before talking to the
			// controller. Every handler reports the same two error strings: one for a closed port
			// and one for a failed command.
			if (!ModbusPortManager.IsPortOpen())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
				return;
			}
			if (!this.StartMonitor())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStepModeClick(object sender, EventArgs e)
		{
			if (!ModbusPortManager.IsPortOpen())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
				return;
			}
			if (!this.EnterStepMode())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStepClick(object sender, EventArgs e)
		{
			if (!ModbusPortManager.IsPortOpen())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
				return;
			}
			if (!this.StepOnce())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnResetClick(object sender, EventArgs e)
		{
			if (!ModbusPortManager.IsPortOpen())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
				return;
			}
			// StopPlc leaves the form in EditMode, which is one of the modes EnterStepMode
			// accepts, so a reset always tries to re-enter step mode at step zero.
			if (this.StopPlc())
			{
				this.EnterStepMode();
				return;
			}
			this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool StartMonitor()
		{
			bool result = false;
			// Only StepMode and LockedMode can switch to free running. In any other mode the
			// method returns true without writing anything.
			if (this.CurrentMode == FormLad.StepMode || this.CurrentMode == FormLad.LockedMode)
			{
				try
				{
					this.CurrentStep = -1;
					// Breakpoint registers are written before the run command, so the controller
					// has them when it starts.
					this.WriteForcedBits();
					// The all-ones value in register 20484 is written here, where the stepping
					// paths write a step index.
					ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 20484, new ushort[]
					{
						ushort.MaxValue
					});
					ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 20480, new ushort[]
					{
						42330,
						29074,
						0,
						0
					});
					this.SetState(FormLad.MonitorMode);
					result = true;
				}
				catch
				{
					this.StopPlc();
				}
			}
			else
			{
				return true;
			}
			if (!result)
			{
				this.StopPlc();
			}
			this.RefreshHeader();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool TryResync(bool forceDownload)
		{
			try
			{
				if ((!forceDownload && this.VerifyProgramChecksum()) || this.DownloadToController())
				{
					this.WriteForcedBits();
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Switches from MonitorMode or EditMode into stepping. It succeeds only if the
		/// controller's readback shows it running with the expected command in reply[2]. On success
		/// CurrentStep is 0 and debug info is reloaded; on any failure StopPlc runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool EnterStepMode()
		{
			bool result = false;
			if (this.CurrentMode == FormLad.MonitorMode || this.CurrentMode == FormLad.EditMode)
			{
				try
				{
					this.CurrentStep = -1;
					// The state is switched before the writes, so if the PLC does not answer,
					// StopPlc sends the form back to EditMode.
					this.SetState(FormLad.StepMode);
					ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 20480, new ushort[]
					{
						23205,
						8217
					});
					// A one-element ushort array defaults to zero, so this writes step 0 to
					// register 20484.
					ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 20484, new ushort[1]);
					ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 20480, new ushort[]
					{
						42330,
						29074,
						0,
						0
					});
					// The readback has four words. Word 2 carries the run and command status, and
					// word 3 carries the step the controller reports.
					ushort[] reply = ModbusPortManager.GetMaster().ReadHoldingRegisters(1, 20480, 4);
					if (this.IsRunning(reply[2]))
					{
						if (this.IsStartCommand(reply[2]))
						{
							this.CurrentStep = 0;
							this.RefreshHeader();
							this.SelectCurrentRung();
							result = true;
						}
					}
					else
					{
						// HandleDisconnect goes through Invoke so that it runs on the form's UI
						// thread. The one-second sleep blocks the caller before the method falls
						// through to StopPlc.
						base.Invoke(new Action(this.HandleDisconnect));
						this.LogMessage(ResourceStrings.StringTable.GetString(3068), ProjectModel.AppSettings.ErrorColor, true);
						Thread.Sleep(1000);
					}
				}
				catch
				{
					this.StopPlc();
				}
			}
			else
			{
				return true;
			}
			if (result)
			{
				this.LoadDebugInfo();
			}
			else
			{
				this.StopPlc();
			}
			this.RefreshHeader();
			return result;
		}

		/// <summary>
		/// The buttons are disabled first and SetState then sets the buttons for edit mode. The
		/// finally block runs whether or not the write succeeds: it drops debugInfo and clears the
		/// cell tags, so NeedsRepaint sees empty tags and every cell is redrawn without live state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool StopPlc()
		{
			bool result;
			try
			{
				this.StartMonitorButton.Enabled = false;
				this.StepModeButton.Enabled = false;
				this.StepOnceButton.Enabled = false;
				this.ResetButton.Enabled = false;
				this.CurrentStep = 0;
				this.SetState(FormLad.EditMode);
				ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 20480, new ushort[]
				{
					13226,
					2064,
					0,
					0,
					0
				});
				result = true;
			}
			catch
			{
				// A failed stop write is signalled with CurrentStep -1, whereas a successful stop
				// sets it to 0.
				this.CurrentStep = -1;
				result = false;
			}
			finally
			{
				this.debugInfo = null;
				this.ClearCellTags();
				this.ladderGrid.Invalidate();
				this.WatchGrid.Invalidate();
				this.RefreshHeader();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool StepOnce()
		{
			bool result = false;
			if (this.CurrentMode == FormLad.StepMode || this.CurrentMode == FormLad.LockedMode)
			{
				try
				{
					this.SetState(FormLad.StepMode);
					// The requested step wraps at the step count. With CountSteps() of 10 and
					// CurrentStep 9, the step becomes 10, which wraps to 0.
					this.CurrentStep++;
					if (this.CurrentStep >= this.CountSteps())
					{
						this.CurrentStep = 0;
					}
					ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 20484, new ushort[]
					{
						(ushort)this.CurrentStep
					});
					ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 20480, new ushort[]
					{
						42330,
						29074,
						0,
						0
					});
					ushort[] reply = ModbusPortManager.GetMaster().ReadHoldingRegisters(1, 20480, 4);
					if (this.IsRunning(reply[2]))
					{
						if (this.IsStartCommand(reply[2]))
						{
							// CurrentStep takes the step the controller reports, not the one
							// requested, so the two can differ.
							this.CurrentStep = reply[3];
							this.RefreshHeader();
							this.SelectCurrentRung();
							result = true;
						}
					}
					else
					{
						base.Invoke(new Action(this.HandleDisconnect));
						this.LogMessage(ResourceStrings.StringTable.GetString(3068), ProjectModel.AppSettings.ErrorColor, true);
						Thread.Sleep(1000);
					}
				}
				catch
				{
					this.StopPlc();
				}
			}
			else
			{
				return true;
			}
			if (result)
			{
				this.LoadDebugInfo();
			}
			else
			{
				this.StopPlc();
			}
			this.RefreshHeader();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool StepBack(int step)
		{
			bool result = false;
			if (this.CurrentMode == FormLad.StepMode || this.CurrentMode == FormLad.LockedMode)
			{
				try
				{
					this.SetState(FormLad.StepMode);
					// From step zero, stepping back wraps to the last index used by StepOnce.
					if (step == 0)
					{
						step = this.CountSteps() - 1;
					}
					else
					{
						step--;
					}
					ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 20484, new ushort[]
					{
						(ushort)step
					});
					ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 20480, new ushort[]
					{
						42330,
						29074,
						0,
						0
					});
					ushort[] reply = ModbusPortManager.GetMaster().ReadHoldingRegisters(1, 20480, 4);
					if (this.IsRunning(reply[2]))
					{
						if (this.IsStartCommand(reply[2]))
						{
							this.CurrentStep = reply[3];
							this.RefreshHeader();
							this.SelectCurrentRung();
							result = true;
						}
					}
					else
					{
						base.Invoke(new Action(this.HandleDisconnect));
						this.LogMessage(ResourceStrings.StringTable.GetString(3068), ProjectModel.AppSettings.ErrorColor, true);
						Thread.Sleep(1000);
					}
				}
				catch
				{
					this.StopPlc();
				}
			}
			else
			{
				return true;
			}
			if (result)
			{
				this.LoadDebugInfo();
			}
			else
			{
				this.StopPlc();
			}
			this.RefreshHeader();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SelectCurrentRung()
		{
			// At step 0 the first row is selected. For any other step, FindStepRow locates the
			// row, and the row after it is selected before the step's own row. The selection is
			// cleared afterwards.
			if (this.CurrentStep == 0)
			{
				this.ladderGrid.CurrentCell = this.ladderGrid.Rows[0].Cells[0];
			}
			else
			{
				this.ladderGrid.CurrentCell = this.ladderGrid.Rows[this.FindStepRow(this.CurrentStep) + 1].Cells[0];
				this.ladderGrid.CurrentCell = this.ladderGrid.Rows[this.FindStepRow(this.CurrentStep)].Cells[0];
			}
			this.ladderGrid.CurrentCell = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetState(int state)
		{
			this.CurrentMode = state;
			// StepMode and LockedMode enable the same buttons and differ only in the label.
			// Neither touches the breakpoint controls, so those keep whatever MonitorMode or
			// SetEditModeState left them with.
			if (state == FormLad.EditMode)
			{
				this.SetEditModeState(false);
				this.ModeLabel.Text = ResourceStrings.StringTable.GetString(4472);
				return;
			}
			if (state == FormLad.MonitorMode)
			{
				this.SetEditModeState(true);
				this.ModeLabel.Text = ResourceStrings.StringTable.GetString(4486);
				// While running freely, only Step mode and Reset can be pressed, and all four
				// breakpoint controls are disabled.
				this.StartMonitorButton.Enabled = false;
				this.StepModeButton.Enabled = true;
				this.StepOnceButton.Enabled = false;
				this.ResetButton.Enabled = true;
				this.BreakpointsButton.Enabled = false;
				this.ClearBreakpointsButton.Enabled = false;
				this.BreakpointsItem.Enabled = false;
				this.ClearBreakpointsItem.Enabled = false;
				return;
			}
			if (state == FormLad.StepMode)
			{
				this.SetEditModeState(true);
				this.ModeLabel.Text = ResourceStrings.StringTable.GetString(4500);
				this.StartMonitorButton.Enabled = true;
				this.StepModeButton.Enabled = false;
				this.StepOnceButton.Enabled = true;
				this.ResetButton.Enabled = true;
				return;
			}
			if (state == FormLad.LockedMode)
			{
				this.SetEditModeState(true);
				this.ModeLabel.Text = ResourceStrings.StringTable.GetString(4514);
				this.StartMonitorButton.Enabled = true;
				this.StepModeButton.Enabled = false;
				this.StepOnceButton.Enabled = true;
				this.ResetButton.Enabled = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStopClick(object sender, EventArgs e)
		{
			if (!ModbusPortManager.IsPortOpen())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3846), ProjectModel.AppSettings.ErrorColor, true);
				return;
			}
			if (!this.StopPlc())
			{
				this.LogMessage(ResourceStrings.StringTable.GetString(3860), ProjectModel.AppSettings.ErrorColor, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool VerifyProgramChecksum()
		{
			// Register 0 of the reply is compared with the CRC of the program, and register 1 with
			// the step count. Both must match for the controller's program to count as current.
			ushort[] reply = ModbusPortManager.GetMaster().ReadHoldingRegisters(1, 20480, 2);
			ushort[] words = this.ProgramWords.ToArray();
			// The buffer is sized from the configured program length in words, two bytes per word,
			// so every word of ProgramWords must fit; words past the end of ProgramWords stay
			// zero and still feed the CRC.
			byte[] bytes = new byte[ProjectModel.AppSettings.ProgramWordLimits[ProjectModel.AppSettings.Offset] * 2];
			for (int i = 0; i < words.Length; i++)
			{
				// Each word is stored low byte first. The word 0x1234 becomes the bytes 0x34 and
				// 0x12.
				bytes[i * 2] = (byte)(words[i] & 255);
				bytes[i * 2 + 1] = (byte)(words[i] >> 8 & 255);
			}
			return this.CountSteps() == reply[1] && Crc16.ComputeCrc16(bytes) == reply[0];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool WriteForcedBits()
		{
			// Up to five breakpoints are sent, taken in the dictionary's key order. Unused slots
			// stay zero. Each register holds the value in bits 12 and up, ORed with the key. For
			// key 7 with value 2, the register is (2 << 12) | 7 = 8199. The two fields stay apart
			// only while the key is below 4096, and the cast keeps the low 16 bits.
			ushort[] registers = new ushort[5];
			List<int> keys = this.Breakpoints.Keys.ToList<int>();
			for (int i = 0; i < Math.Min(this.Breakpoints.Count, 5); i++)
			{
				int key = keys[i];
				registers[i] = (ushort)((this.Breakpoints[keys[i]] << 12) | key);
			}
			ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 20485, registers);
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetForcedMap()
		{
			// A new dictionary is assigned rather than the old one being cleared, so any other
			// reference to the old dictionary keeps its entries.
			this.Breakpoints = new Dictionary<int, int>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LogMessage(string message, Color color, bool showDialog)
		{
			UiHelper.AppendColoredLine(this.LogTextBox, message, color);
			if (showDialog)
			{
				UiHelper.ShowMessage(this, message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTogglePortClick(object sender, EventArgs e)
		{
			if (ModbusPortManager.IsPortOpen())
			{
				ModbusPortManager.ClosePort();
				this.PortStateLabel.ForeColor = ProjectModel.AppSettings.ErrorColor;
				this.LogMessage(ResourceStrings.StringTable.GetString(4528), ProjectModel.AppSettings.TextColor, false);
				return;
			}
			// The port opens at 115200 baud. Only a failed open also shows a dialog; closing and a
			// successful open are only logged.
			if (ModbusPortManager.OpenPort(ProjectModel.AppSettings.Port, 115200, 2))
			{
				this.PortStateLabel.ForeColor = ProjectModel.AppSettings.OkColor;
				this.LogMessage(ResourceStrings.StringTable.GetString(4540), ProjectModel.AppSettings.OkColor, false);
				return;
			}
			this.PortStateLabel.ForeColor = ProjectModel.AppSettings.ErrorColor;
			this.LogMessage(ResourceStrings.StringTable.GetString(4552), ProjectModel.AppSettings.ErrorColor, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearLog()
		{
			UiHelper.ClearRichText(this.LogTextBox);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool NeedsRepaint(DataGridViewImageCell cell)
		{
			// The cell tag stores the debugUpdate value the cell was last painted at. A cell
			// repaints when debugInfo has a newer update, or when the tag is null or empty, in
			// which case it is reset to 0. Any exception from the conversion counts as not needing
			// a repaint.
			try
			{
				if (this.debugInfo != null && Convert.ToInt64(cell.Tag) < this.debugInfo.debugUpdate)
				{
					cell.Tag = this.debugInfo.debugUpdate;
					return true;
				}
				if (cell.Tag == null || string.IsNullOrEmpty(cell.Tag.ToString()))
				{
					cell.Tag = 0;
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Header cells report index -1 and are skipped.
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			DataGridViewImageCell cell = (DataGridViewImageCell)this.ladderGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
			if (this.NeedsRepaint(cell))
			{
				cell.Style.BackColor = ProjectModel.AppSettings.HighlightColor;
				// The cell's element is stored as a serialized byte array at the same row and
				// column of ladderTable, and is decoded into a key/value map.
				Dictionary<string, string> block = this.DeserializeBlock((byte[])this.ladderTable.Rows[e.RowIndex][e.ColumnIndex]);
				string[] keyParts = ItemCatalog.LadderTables.SplitKey(block[ResourceStrings.StringTable.GetString(1444)]);
				bool isOn = false;
				// Live state is drawn only when ShowLiveState is set and debugInfo is ready;
				// otherwise every element is drawn off.
				if (this.ShowLiveState && this.debugInfo != null && this.debugInfo.isReady)
				{
					if (ResourceStrings.StringTable.GetString(1168).Equals(block[ResourceStrings.StringTable.GetString(1468)]))
					{
						int rowIndex = this.GetStepNumber(e.RowIndex);
						int lineInfo = this.debugInfo.GetLineInfo(rowIndex);
						bool isInverted = Array.IndexOf<string>(ItemCatalog.LadderTables.InvertedPrefixes, keyParts[0]) != -1;
						if (ResourceStrings.StringTable.GetString(4568).Equals(keyParts[0]) || ResourceStrings.StringTable.GetString(4580).Equals(keyParts[0]))
						{
							isOn = this.debugInfo.GetBit(block[ResourceStrings.StringTable.GetString(1444)]);
						}
						else
						{
							// Uses the line info of the rung this row belongs to. For lineInfo 1,
							// a normal contact is on and an inverted one is off; for lineInfo 2,
							// both are on.
							isOn = ((lineInfo != 0 && !isInverted) || (lineInfo == 2 && isInverted));
						}
					}
					else if (ResourceStrings.StringTable.GetString(1520).Equals(block[ResourceStrings.StringTable.GetString(1468)]) || ResourceStrings.StringTable.GetString(1528).Equals(block[ResourceStrings.StringTable.GetString(1468)]))
					{
						bool bit = this.debugInfo.GetBit(block[ResourceStrings.StringTable.GetString(1444)]);
						bool isFirstKind = ResourceStrings.StringTable.GetString(1520).Equals(block[ResourceStrings.StringTable.GetString(1468)]);
						// For the first of the two element kinds, the element is on when its bit
						// is set; for the second, when its bit is clear.
						isOn = (bit == isFirstKind);
					}
				}
				cell.ToolTipText = block[ResourceStrings.StringTable.GetString(1778)];
				Bitmap image = GetButtonBitmap(block, isOn);
				this.DrawCellText(image, block);
				this.UpdateCellToolTip(cell, block);
				cell.Value = image;
			}
		}

		/// <summary>
		/// Draws text onto the given bitmap in place and returns the same bitmap. The three fonts
		/// are disposed after the Graphics object is released.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Bitmap DrawCellText(Bitmap image, Dictionary<string, string> element)
		{
			Font font = new Font(ResourceStrings.StringTable.GetString(1246), 12f, FontStyle.Regular);
			Font instructionFont = new Font(ResourceStrings.StringTable.GetString(1246), 9f, FontStyle.Regular);
			Font tooltipFont = new Font(ResourceStrings.StringTable.GetString(1246), 9f, FontStyle.Regular);
			Brush black = Brushes.Black;
			Brush darkGray = Brushes.DarkGray;
			using (Graphics graphics = Graphics.FromImage(image))
			{
				if (ResourceStrings.StringTable.GetString(1168).Equals(element[ResourceStrings.StringTable.GetString(1468)]))
				{
					string[] keyParts = ItemCatalog.LadderTables.SplitKey(element[ResourceStrings.StringTable.GetString(1444)]);
					// Inverted elements get an extra marker string at x=10, to the left of the
					// key.
					if (Array.IndexOf<string>(ItemCatalog.LadderTables.InvertedPrefixes, keyParts[0]) != -1)
					{
						graphics.DrawString(ResourceStrings.StringTable.GetString(4592), font, black, 10f, 48f);
					}
					graphics.DrawString(element[ResourceStrings.StringTable.GetString(1444)], font, black, 25f, 48f);
					// The description is cut to 20 by UiHelper.TruncateByByteWidth and drawn in
					// gray.
					graphics.DrawString(UiHelper.TruncateByByteWidth(element[ResourceStrings.StringTable.GetString(1778)], 20), tooltipFont, darkGray, 75f, 50f);
					graphics.DrawString(this.FormatInstruction(element), instructionFont, black, 38f, 24f);
				}
				else
				{
					SizeF textSize = graphics.MeasureString(element[ResourceStrings.StringTable.GetString(1444)], font);
					// Other elements have their key centred horizontally. With an image 100 wide
					// and text 40 wide, x = (100 - 40 - 1) / 2 = 29.5.
					graphics.DrawString(element[ResourceStrings.StringTable.GetString(1444)], font, black, (image.Width - textSize.Width - 1f) / 2f, 48f);
				}
			}
			font.Dispose();
			instructionFont.Dispose();
			tooltipFont.Dispose();
			return image;
		}
	}
}
