/*
 * Handles the oscilloscope view's mouse work and redrawing. It saves panel settings to a text
 * file, lets the user drag the two channel-offset labels, the trigger-level label and the
 * measurement cursors, and draws both channel traces onto a bitmap. Each drag handler copies the
 * current Module1.istate into istatePrevious (unless it is already "pause") and then sets "pause";
 * the MouseUp handlers clear the moving flags. refreshPlots1and2 rebuilds bmpGridAndSine from a
 * clean base bitmap, draws CH1 then CH2, then the cursors and optionally the trigger lines, and
 * invalidates panel1. Positions are kept as pixels from the grid's top-left corner: 0..512
 * vertically, with 256 as the centre row, and 0..640 horizontally.
 */
#pragma warning disable IDE0060 // Remove unused parameter

using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace CYSABEX
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Writes one setting per line as name, tab, value through VB file number 5. An empty name
		/// falls back to the default file. Any exception is caught and ignored, so a failed save
		/// shows no message and does not stop the caller.
		/// </summary>
		public void saveconfigsmon(string filename)
		{
			try
			{
				if (filename == "")
				{
					filename = "ConfigsDS8GA.TXT";
				}

				// Closing number 5 first frees the number if an earlier write left it open, since
				// FileOpen fails on a number that is already in use.
				FileSystem.FileClose(5);
				FileSystem.FileOpen(5, filename, OpenMode.Output);
				// SelectedIndex is written as a plain integer, so the saved value is only
				// meaningful while the tab order stays the same.
				FileSystem.PrintLine(5, "tabControlTriggerSource", "\t", tabControlTriggerSource.SelectedIndex);
				FileSystem.PrintLine(5, "tabControlTriggerEdge", "\t", tabControlTriggerEdge.SelectedIndex);
				FileSystem.PrintLine(5, "ScrollBarHysteresis.Value", "\t", ScrollBarHysteresis.Value);
				FileSystem.PrintLine(5, "triggerLevelmv.text", "\t", textBoxTrLevelmV.Text);
				// Casting CheckState to int writes 0 for unchecked, 1 for checked and 2 for
				// indeterminate.
				FileSystem.PrintLine(5, "EnableCH1.Value", "\t", ((int)checkBoxEnableCH1.CheckState).ToString());
				FileSystem.PrintLine(5, "EnableCH2.Value", "\t", ((int)checkBoxEnableCH2.CheckState).ToString());
				FileSystem.PrintLine(5, "VoltDivCH1.text", "\t", comboBoxVoltDivCH1.Text);
				FileSystem.PrintLine(5, "VoltDivCH2.text", "\t", comboBoxVoltDivCH2.Text);
				FileSystem.PrintLine(5, "PositionmV1", "\t", textBoxPositionmV1.Text);
				FileSystem.PrintLine(5, "PositionmV2", "\t", textBoxPositionmV2.Text);
				FileSystem.PrintLine(5, "ProbeAttenCH1", "\t", textBoxProbeAttenCH1.Text);
				FileSystem.PrintLine(5, "ProbeAttenCH2", "\t", textBoxProbeAttenCH2.Text);
				FileSystem.PrintLine(5, "TimeDiv.text", "\t", comboBoxTimeDiv.Text);
				FileSystem.PrintLine(5, "HorizDelay.text", "\t", textBoxHorizontalDelayps.Text);
				// bool.ToString writes "True" or "False" for the radio buttons.
				FileSystem.PrintLine(5, "HorizPosManual.Value", "\t", radioButtonHorizontalManual.Checked.ToString());
				FileSystem.PrintLine(5, "HorizPos10.Value", "\t", radioButtonHorizontal10.Checked.ToString());
				FileSystem.PrintLine(5, "HorizPos50.Value", "\t", radioButtonHorizontal50.Checked.ToString());
				FileSystem.PrintLine(5, "InputDelaylineCH1.Value", "\t", InputDelayLInepsCH1.ToString());
				FileSystem.PrintLine(5, "InputDelaylineCH2.Value", "\t", InputDelayLInepsCH2.ToString());
				FileSystem.PrintLine(5, "ProbePropDelayCH1.Value", "\t", ProbePropagationDelaypsCH1.ToString());
				FileSystem.PrintLine(5, "ProbePropDelayCH2.Value", "\t", ProbePropagationDelaypsCH2.ToString());

				FileSystem.PrintLine(5, "checkBoxGridEnable", "\t", ((int)checkBoxGridEnable.CheckState).ToString());
				FileSystem.PrintLine(5, "checkBoxDrawDots", "\t", ((int)checkBoxDrawDots.CheckState).ToString());
				FileSystem.PrintLine(5, "checkBoxPersistance", "\t", ((int)checkBoxPersistance.CheckState).ToString());
				FileSystem.PrintLine(5, "checkBoxAverage", "\t", ((int)checkBoxAverage.CheckState).ToString());

				FileSystem.PrintLine(5, "checkBoxDisplayTrigger", "\t", ((int)checkBoxDisplayTrigger.CheckState).ToString());
				FileSystem.PrintLine(5, "checkBoxTDRoN", "\t", ((int)checkBoxTDRoN.CheckState).ToString());
				FileSystem.PrintLine(5, "checkBoxEyeOn", "\t", ((int)checkBoxEyeOn.CheckState).ToString());

				FileSystem.PrintLine(5, "tabControlCursorChannel", "\t", tabControlCursorChannel.SelectedIndex);
				FileSystem.PrintLine(5, "tabControlCursor", "\t", tabControlCursor.SelectedIndex);
				FileSystem.PrintLine(5, "radioButtonMeasureCH1", "\t", radioButtonMeasureCH1.Checked.ToString());
				FileSystem.PrintLine(5, "radioButtonMeasureCH2", "\t", radioButtonMeasureCH2.Checked.ToString());
				FileSystem.PrintLine(5, "comboBoxMeasureType", "\t", comboBoxMeasureType.Text);
				FileSystem.PrintLine(5, "comboBoxMeasureLocation", "\t", comboBoxMeasureLocation.Text);

				// The measurement fields are written exactly as they are held, with no conversion.
				FileSystem.PrintLine(5, "measureCH1pos1", "\t", measureCH1pos1);
				FileSystem.PrintLine(5, "measureCH1pos2", "\t", measureCH1pos2);
				FileSystem.PrintLine(5, "measureCH1pos3", "\t", measureCH1pos3);
				FileSystem.PrintLine(5, "measureCH1pos4", "\t", measureCH1pos4);
				FileSystem.PrintLine(5, "measureCH2pos1", "\t", measureCH2pos1);
				FileSystem.PrintLine(5, "measureCH2pos2", "\t", measureCH2pos2);
				FileSystem.PrintLine(5, "measureCH2pos3", "\t", measureCH2pos3);
				FileSystem.PrintLine(5, "measureCH2pos4", "\t", measureCH2pos4);
				FileSystem.PrintLine(5, "enableCH1Vpp", "\t", enableCH1Vpp.ToString());
				FileSystem.PrintLine(5, "enableChh1tRise", "\t", enableChh1tRise.ToString());
				FileSystem.PrintLine(5, "enableChh1tFall", "\t", enableChh1tFall.ToString());
				FileSystem.PrintLine(5, "enableChh2tRise", "\t", enableChh2tRise.ToString());
				FileSystem.PrintLine(5, "enableChh2tFall", "\t", enableChh2tFall.ToString());
				FileSystem.PrintLine(5, "enableCH2Vpp", "\t", enableCH2Vpp.ToString());
				FileSystem.PrintLine(5, "enableCH1Frequency", "\t", enableCH1Frequency.ToString());
				FileSystem.PrintLine(5, "enableCH2Frequency", "\t", enableCH2Frequency.ToString());


				// Only CH1's colour is saved, as "R,G,B" decimal components; for example, pure
				// yellow is written as 255,255,0.
				string colorstr = ColorCH1.R + "," + ColorCH1.G + "," + ColorCH1.B;
				FileSystem.PrintLine(5, "ColorCH1", "\t", colorstr);

				// The close sits inside the try, so if an earlier PrintLine throws, the catch
				// skips it.
				FileSystem.FileClose(5);
			}
			catch
			{
			}

		}

		/// <summary>
		/// Saves to the default file every time the form closes, whatever the close reason.
		/// </summary>
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			saveconfigsmon("ConfigsDS8GA.TXT");
		}

		private void comboBoxVoltDivCH1_SelectedIndexChanged(object sender, EventArgs e)
		{

			UpdateVrticalScaleCH1();

		}


		private void comboBoxVoltDivCH2_SelectedIndexChanged(object sender, EventArgs e)
		{

			UpdateVrticalScaleCH2();

		}

		/// <summary>
		/// Only marks Module1.istate as "changes"; nothing is redrawn here.
		/// </summary>
		private void checkBoxInputViaTR1_CheckedChanged(object sender, EventArgs e)
		{

			Module1.istate = "changes";

		}

		/// <summary>
		/// The CH1 offset label follows the checkbox, then the plot is rebuilt so the trace appears
		/// or disappears at once.
		/// </summary>
		private void checkBoxEnableCH1_CheckedChanged(object sender, EventArgs e)
		{

			Module1.istate = "changes";
			if (checkBoxEnableCH1.CheckState == CheckState.Checked)
			{
				labelTextTopCH1.Visible = true;
			}
			else
			{
				labelTextTopCH1.Visible = false;
			}
			refreshPlots1and2();
		}
		/// <summary>
		/// Starts a CH1 offset drag. The current state is saved only when it is not already
		/// "pause", so a repeated press cannot overwrite the real previous state with "pause".
		/// Capturing the mouse keeps MouseMove events coming to the label after the pointer leaves
		/// it.
		/// </summary>
		private void LabelTextTopCH1_MouseDown(object sender, MouseEventArgs e)
		{

			if (e.Button == MouseButtons.Left)
			{

				ChanelMoving1 = true;
				if (Module1.istate != "pause")
				{

					Module1.istatePrevious = Module1.istate;

				}

				Module1.istate = "pause";
				labelTextTopCH1.Capture = true;


			}

		}
		/// <summary>
		/// Same drag start as CH1, for the CH2 offset label.
		/// </summary>
		private void LabelTextTopCH2_MouseDown(object sender, MouseEventArgs e)
		{

			if (e.Button == MouseButtons.Left)
			{

				ChanelMoving2 = true;
				if (Module1.istate != "pause")
				{

					Module1.istatePrevious = Module1.istate;

				}

				Module1.istate = "pause";
				labelTextTopCH2.Capture = true;
			}

		}
		/// <summary>
		/// Same drag start for the trigger-level label, setting TriggerMoving instead of a channel
		/// flag.
		/// </summary>
		private void LabelTextTriggerVertical_MouseDown(object sender, MouseEventArgs e)
		{

			if (e.Button == MouseButtons.Left)
			{

				TriggerMoving = true;
				if (Module1.istate != "pause")
				{

					Module1.istatePrevious = Module1.istate;

				}

				Module1.istate = "pause";
				labelTextTriggerVertical.Capture = true;

			}


		}
		/// <summary>
		/// Capturing the panel keeps cursor drags going to Panel1_MouseMove while the pointer is
		/// outside the panel.
		/// </summary>
		private void Panel1_MouseDown(object sender, MouseEventArgs e)
		{

			if (e.Button == MouseButtons.Left)
			{

				panel1.Capture = true;

			}

		}

		/// <summary>
		/// Runs only while the left button is held. A cursor that is already being dragged follows
		/// the pointer. If no cursor is being dragged, the first cursor within 5 pixels of the
		/// pointer is picked up. The Voltage tab moves the horizontal cursor rows
		/// (intCR1Vpos/intCR2Vpos); the Time tab moves the vertical cursor columns
		/// (intCR1Hpos/intCR2Hpos).
		/// </summary>
		private void Panel1_MouseMove(object sender, MouseEventArgs e)
		{

			if (e.Button == MouseButtons.Left)
			{

				if (tabControlCursor.SelectedTab == tabVoltage)
				{

					if (CursorMovingV1)
					{

						// Clamps to the grid height. If e.Y minus GridLocationTop is 530 the row
						// becomes 512, and -3 becomes 0.
						Module1.intCR1Vpos = e.Y - GridLocationTop;
						if (Module1.intCR1Vpos > 512)
						{
							Module1.intCR1Vpos = 512;
						}
						if (Module1.intCR1Vpos < 0)
						{
							Module1.intCR1Vpos = 0;
						}

						// intCRactive tells refreshCR what to draw: 1 or 2 for the voltage
						// cursors, 3 or 4 for the time cursors.
						Module1.intCRactive = 1;
						if (Module1.istate != "pause")
						{

							Module1.istatePrevious = Module1.istate;


						}

						Module1.istate = "pause";
						return;

					}
					else if (CursorMovingV2)
					{

						Module1.intCR2Vpos = e.Y - GridLocationTop;
						if (Module1.intCR2Vpos > 512)
						{
							Module1.intCR2Vpos = 512;
						}
						if (Module1.intCR2Vpos < 0)
						{
							Module1.intCR2Vpos = 0;
						}
						Module1.intCRactive = 2;

						if (Module1.istate != "pause")
						{

							Module1.istatePrevious = Module1.istate;

						}

						Module1.istate = "pause";
						return;

					}

					// This is the pick-up step. CR1 is tested first, so when both cursors are
					// within 5 pixels, CR1 is taken. This step caps the row at 500 and does not
					// pause; the next move event applies the 0..512 clamp and the pause.
					if (CursorMovingV1 == false && CursorMovingV2 == false)
					{

						if (Math.Abs(e.Y - GridLocationTop - Module1.intCR1Vpos) < 5)
						{
							CursorMovingV1 = true;

							Module1.intCRactive = 1;
							Module1.intCR1Vpos = e.Y - GridLocationTop;
							if (Module1.intCR1Vpos > 500)
							{
								Module1.intCR1Vpos = 500;
							}
							return;
						}
						else if (Math.Abs(e.Y - GridLocationTop - Module1.intCR2Vpos) < 5)
						{
							CursorMovingV2 = true;

							Module1.intCRactive = 2;
							Module1.intCR2Vpos = e.Y - GridLocationTop;
							if (Module1.intCR2Vpos > 500)
							{
								Module1.intCR2Vpos = 500;
							}
							return;
						}
					}

				}
				else if (tabControlCursor.SelectedTab == tabTime)
				{

					// Same follow logic for the time cursors, clamped to the 640-pixel grid width.
					if (CursorMovingH1)
					{

						Module1.intCR1Hpos = e.X - GridLocationLeft;
						if (Module1.intCR1Hpos > 640)
						{
							Module1.intCR1Hpos = 640;
						}
						if (Module1.intCR1Hpos < 0)
						{
							Module1.intCR1Hpos = 0;
						}
						Module1.intCRactive = 3;
						if (Module1.istate != "pause")
						{

							Module1.istatePrevious = Module1.istate;

						}

						Module1.istate = "pause";
						return;
					}
					else if (CursorMovingH2)
					{
						Module1.intCR2Hpos = e.X - GridLocationLeft;
						if (Module1.intCR2Hpos > 640)
						{
							Module1.intCR2Hpos = 640;
						}
						if (Module1.intCR2Hpos < 0)
						{
							Module1.intCR2Hpos = 0;
						}
						Module1.intCRactive = 4;

						if (Module1.istate != "pause")
						{

							Module1.istatePrevious = Module1.istate;

						}

						Module1.istate = "pause";
						return;

					}

					// The moving branches above return early, so reaching this point means neither
					// time cursor is being dragged. CR1 is tested before CR2.
					if (Math.Abs(e.X - GridLocationLeft - Module1.intCR1Hpos) < 5)
					{

						CursorMovingH1 = true;
						Module1.intCRactive = 3;
						Module1.intCR1Hpos = e.X - GridLocationLeft;
						if (Module1.intCR1Hpos > 640)
						{
							Module1.intCR1Hpos = 640;
						}
						if (Module1.intCR1Hpos < 0)
						{
							Module1.intCR1Hpos = 0;
						}
						return;

					}
					if (Math.Abs(e.X - GridLocationLeft - Module1.intCR2Hpos) < 5)
					{
						CursorMovingH2 = true;
						Module1.intCRactive = 4;
						Module1.intCR2Hpos = e.X - GridLocationLeft;
						if (Module1.intCR2Hpos > 640)
						{
							Module1.intCR2Hpos = 640;
						}
						if (Module1.intCR2Hpos < 0)
						{
							Module1.intCR2Hpos = 0;
						}
						return;
					}

				}


			}

		}

		/// <summary>
		/// With the label capturing the mouse, e.Y is relative to the label, so adding it shifts
		/// the offset by how far the pointer sits below the label's top. Top = GridLocationTop + p
		/// - 12, so the bracket in the CH1pos formula is 268 - pixelOffsetCharHaight - p. When that
		/// offset is 12, p = 256 gives CH1pos 2048, and p = 0 gives 2048 - fsadcinmv1/2. CH1pos is
		/// capped only at 4095.
		/// </summary>
		private void LabelTextTopCH1_MouseMove(object sender, MouseEventArgs e)
		{

			if (ChanelMoving1)
			{
				ch1PosPixels512p = ch1PosPixels512p + e.Y;
				if (ch1PosPixels512p < 0)
				{
					ch1PosPixels512p = 0;
				}
				else if (ch1PosPixels512p > 512)
				{
					ch1PosPixels512p = 512;
				}
				this.labelTextTopCH1.Top = GridLocationTop + ch1PosPixels512p - 12;
				Module1.CH1pos = Convert.ToInt32(2048 - (256 + GridLocationTop - pixelOffsetCharHaight - this.labelTextTopCH1.Top) / 256.0 * (Module1.fsadcinmv1 / 2f));
				if (Module1.CH1pos > 4095)
				{
					Module1.CH1pos = 4095;
				}
				miliVoltsPerPixel = Module1.fsadcinmv1 / 1024.0;
				pixelsPerMiliVolt = 1024.0 / Module1.fsadcinmv1;
				// The offset shown is (256 - p) * fsadcinmv1 / 1024 mV, truncated. For example,
				// fsadcinmv1 = 1000 and p = 128 gives 128 * 0.9765625 = 125.
				this.textBoxPositionmV1.Text = Convert.ToString((int)((256 - ch1PosPixels512p) * miliVoltsPerPixel));
			}
		}
		/// <summary>
		/// Same as the CH1 handler, using CH2's fields and fsadcinmv2.
		/// </summary>
		private void LabelTextTopCH2_MouseMove(object sender, MouseEventArgs e)
		{

			if (ChanelMoving2)
			{
				ch2PosPixels512p = ch2PosPixels512p + e.Y;
				if (ch2PosPixels512p < 0)
				{
					ch2PosPixels512p = 0;
				}
				else if (ch2PosPixels512p > 512)
				{
					ch2PosPixels512p = 512;
				}
				this.labelTextTopCH2.Top = GridLocationTop + ch2PosPixels512p - 12;
				Module1.CH2pos = Convert.ToInt32(2048 - (256 + GridLocationTop - pixelOffsetCharHaight - this.labelTextTopCH2.Top) / 256.0 * (Module1.fsadcinmv2 / 2f));
				if (Module1.CH2pos > 4095)
				{
					Module1.CH2pos = 4095;
				}
				miliVoltsPerPixel = Module1.fsadcinmv2 / 1024.0;
				pixelsPerMiliVolt = 1024.0 / Module1.fsadcinmv2;
				this.textBoxPositionmV2.Text = Convert.ToString((int)((256 - ch2PosPixels512p) * miliVoltsPerPixel));
			}

		}

		/// <summary>
		/// This handler also checks the live button state, so a move without the left button held
		/// does nothing even if TriggerMoving is still set.
		/// </summary>
		private void LabelTextTriggerVertical_MouseMove(object sender, MouseEventArgs e)
		{

			if (TriggerMoving && Control.MouseButtons == MouseButtons.Left)
			{

				trigPosPixels512p = trigPosPixels512p + e.Y;

				if (trigPosPixels512p < 0)
				{
					trigPosPixels512p = 0;
				}
				else if (trigPosPixels512p > 512)
				{
					trigPosPixels512p = 512;
				}


				this.labelTextTriggerVertical.Top = GridLocationTop + trigPosPixels512p - 12;

				miliVoltsPerPixel = Module1.fsadcinmv1 / 1024.0;
				pixelsPerMiliVolt = 1024.0 / Module1.fsadcinmv1;

				// The trigger text box shows the level relative to CH1's offset: the label's
				// millivolts minus ch1PosMiliVolts.
				int trigPosmV = Convert.ToInt32((256 - trigPosPixels512p) * miliVoltsPerPixel);
				this.textBoxTrLevelmV.Text = Convert.ToString(trigPosmV - ch1PosMiliVolts);

				// Same pixel-to-count formula as CH1pos, using CH1's full scale, and capped only
				// at 4095.
				trigPosCounts12b = Convert.ToInt32(2048 - (256 + GridLocationTop - pixelOffsetCharHaight - this.labelTextTriggerVertical.Top) / 256.0 * (Module1.fsadcinmv1 / 2f));
				if (trigPosCounts12b > 4095)
				{
					trigPosCounts12b = 4095;
				}

				miliVoltsPerPixel = Module1.fsadcinmv1 / 1024.0;
				pixelsPerMiliVolt = 1024.0 / Module1.fsadcinmv1;

			}

		}

		/// <summary>
		/// Releasing the button anywhere on the panel ends every cursor drag and the CH1 offset
		/// drag, and clears textBoxChangedByUser.
		/// </summary>
		private void Panel1_MouseUp(object sender, MouseEventArgs e)
		{

			this.labelTextTopCH1.Capture = false;
			this.labelTextTopCH2.Capture = false;


			CursorMovingV1 = false;
			CursorMovingV2 = false;

			CursorMovingH1 = false;
			CursorMovingH2 = false;

			ChanelMoving1 = false;
			textBoxChangedByUser = false;
		}

		/// <summary>
		/// Rebuilds the pixel offset from the label's final Top; the +12 undoes the -12 applied
		/// while dragging. It then clamps to 0..512 and rewrites the millivolt box with the same
		/// formula as MouseMove.
		/// </summary>
		private void LabelTextTopCH1_MouseUp(object sender, MouseEventArgs e)
		{

			this.labelTextTopCH1.Capture = false;

			CursorMovingV1 = false;
			ChanelMoving1 = false;

			miliVoltsPerPixel = Module1.fsadcinmv1 / 1024.0;
			ch1PosPixels512p = this.labelTextTopCH1.Top - GridLocationTop + 12;
			pixelsPerMiliVolt = 1024.0 / Module1.fsadcinmv1;

			if (ch1PosPixels512p < 0)
			{
				ch1PosPixels512p = 0;
			}
			else if (ch1PosPixels512p > 512)
			{
				ch1PosPixels512p = 512;
			}

			this.textBoxPositionmV1.Text = Convert.ToString((int)((256 - ch1PosPixels512p) * miliVoltsPerPixel));

			this.labelTextTopCH1.Capture = false;

		}

		/// <summary>
		/// Same finish as the CH1 label, using CH2's fields and fsadcinmv2.
		/// </summary>
		private void LabelTextTopCH2_MouseUp(object sender, MouseEventArgs e)
		{

			this.labelTextTopCH2.Capture = false;

			CursorMovingV1 = false;
			ChanelMoving2 = false;

			miliVoltsPerPixel = Module1.fsadcinmv2 / 1024.0;
			ch2PosPixels512p = this.labelTextTopCH2.Top - GridLocationTop + 12;
			pixelsPerMiliVolt = 1024.0 / Module1.fsadcinmv2;

			if (ch2PosPixels512p < 0)
			{
				ch2PosPixels512p = 0;
			}
			else if (ch2PosPixels512p > 512)
			{
				ch2PosPixels512p = 512;
			}

			this.textBoxPositionmV2.Text = Convert.ToString((int)((256 - ch2PosPixels512p) * miliVoltsPerPixel));
			this.labelTextTopCH2.Capture = false;
		}

		/// <summary>
		/// Ends the trigger drag and clamps the trigger row to 0..512 before
		/// updateVertTriggerPosition runs, so that call never sees a row off the grid.
		/// </summary>
		private void LabelTextTriggerVertical_MouseUp(object sender, MouseEventArgs e)
		{


			this.labelTextTriggerVertical.Capture = false;

			TriggerMoving = false;
			miliVoltsPerPixel = Module1.fsadcinmv1 / 1024.0;
			pixelsPerMiliVolt = 1024.0 / Module1.fsadcinmv1;

			if (trigPosPixels512p < 0)
			{
				trigPosPixels512p = 0;
			}
			else if (trigPosPixels512p > 512)
			{
				trigPosPixels512p = 512;
			}

			this.labelTextTriggerVertical.Capture = false;

			updateVertTriggerPosition();
		}

		/// <summary>
		/// Disposing and re-cloning the base bitmap (grid or no grid) wipes the previous traces
		/// before redrawing. Any exception, such as reading past a sample buffer, is caught and
		/// ends the redraw without invalidating the panel.
		/// </summary>
		public void refreshPlots1and2()
		{

			float x1 = 0f;
			double y1 = 0d, y2 = 0d;
			int sampleIndex = 0;

			try
			{


				if (checkBoxGridEnable.Checked)
				{
					bmpGridAndSine.Dispose();
					bmpGridAndSine = (Bitmap)this.bmpGrid.Clone();
				}
				else
				{
					bmpGridAndSine.Dispose();
					bmpGridAndSine = (Bitmap)this.bmpNoGrid.Clone();
				}

				if (checkBoxEnableCH1.CheckState == CheckState.Checked)
				{

					for (int column = 1; column <= 640; column++)
					{

						// When istate is "stoped", the samples are read shifted by hofpixels1, so
						// a stopped capture can be panned horizontally. Column 640 plus the shift
						// must still be inside bufferch1.
						sampleIndex = column;
						if (Module1.istate == "stoped")
						{
							sampleIndex = column + Module1.hofpixels1;
						}

						// Higher samples plot higher on screen. With CH1pos 2048, a sample of 2048
						// and ch1ofsetp 0, y2 is 256 (the centre row); a sample above 2048 makes
						// y2 smaller.
						y2 = 256 + (Module1.CH1pos - Module1.bufferch1[sampleIndex]) * Module1.adc12scalech1 - Module1.ch1ofsetp;
						if (y2 > 511)
						{
							y2 = 511;
						}
						if (y2 < 1)
						{
							y2 = 1;
						}
						// Columns 1..3 are not drawn but still set x1 and y1, so the first segment
						// starts from column 3. Samples at index 645 or beyond are skipped.
						if (column > 3)
						{
							if (sampleIndex < 645)
							{
								if (checkBoxDrawDots.Checked)
								{
									bmpGridAndSine.SetPixel(column + GridLocationLeft, (int)y2 + GridLocationTop, ColorCH1);
								}
								else
								{
									// In line mode each column draws a segment from the previous
									// point (x1, y1), which joins consecutive columns into a
									// continuous trace.
									using (Graphics graphics = Graphics.FromImage(bmpGridAndSine))
									{
										using Pen pen1 = new Pen(ColorCH1);
										graphics.DrawLine(pen1, Convert.ToInt32(x1 + GridLocationLeft), Convert.ToInt32(y1 + GridLocationTop), Convert.ToInt32(column + GridLocationLeft), Convert.ToInt32(y2 + GridLocationTop));
									}
								}
							}
						}
						// Stores each column's plotted row in Module1.m, after copying the old
						// value into oldm.
						Module1.oldm = Module1.m[column];
						x1 = column;
						y1 = y2;
						Module1.m[column] = Convert.ToInt32(y2);
					}
				}
				// CH2 is drawn after CH1 in fixed cyan, so where the traces overlap CH2 is on top.
				// Its rows are stored in mCH2.
				if (checkBoxEnableCH2.CheckState == CheckState.Checked)
				{

					for (int column = 1; column <= 640; column++)
					{

						sampleIndex = column;

						if (Module1.istate == "stoped")
						{
							sampleIndex = column + Module1.hofpixels2;
						}

						y2 = 256 + (Module1.CH2pos - Module1.bufferch2[sampleIndex]) * Module1.adc12scalech2 - Module1.ch2ofsetp;
						if (y2 > 511)
						{
							y2 = 511;
						}
						if (y2 < 1)
						{
							y2 = 1;
						}
						if (column > 3)
						{
							if (sampleIndex < 645)
							{

								if (checkBoxDrawDots.Checked)
								{
									bmpGridAndSine.SetPixel(column + GridLocationLeft, (int)y2 + GridLocationTop, Color.Cyan);
								}
								else
								{
									using (Graphics graphics = Graphics.FromImage(bmpGridAndSine))
									{
										using Pen pen1 = new Pen(Color.Cyan);
										graphics.DrawLine(pen1, Convert.ToInt32(x1 + GridLocationLeft), Convert.ToInt32(y1 + GridLocationTop), Convert.ToInt32(column + GridLocationLeft), Convert.ToInt32(y2 + GridLocationTop));
									}
								}

							}
						}
						Module1.oldm = Module1.mCH2[column];
						x1 = column;
						y1 = y2;
						Module1.mCH2[column] = Convert.ToInt32(y2);
					}

				}

				// Cursors and trigger lines are drawn after the traces so they sit on top.
				// Invalidate comes last so the panel paints the finished bitmap.
				refreshCR();

				if (checkBoxDisplayTrigger.Checked)
				{
					displayTrigger();
				}
				this.panel1.Invalidate();


			}
			catch
			{
			}

		}

		/// <summary>
		/// Draws a dashed horizontal line at the trigger row and a dashed vertical line at the
		/// trigger column. Each line is drawn only when its position is strictly between 0 and 640,
		/// so a value of 0 hides it.
		/// </summary>
		public void displayTrigger()
		{

			using (Graphics graphics = Graphics.FromImage(bmpGridAndSine))
			{
				Pen trigger;
				trigger = new Pen(ColorTrigger);
				trigger.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

				if ((trigPosPixels512p > 0) && (trigPosPixels512p < 640))
				{
					graphics.DrawLine(trigger, GridLocationLeft, trigPosPixels512p + GridLocationTop, GridLocationLeft + GridWidth, trigPosPixels512p + GridLocationTop);
				}
				if ((trigHorPosPixels640p > 0) && (trigHorPosPixels640p < 640))
				{
					graphics.DrawLine(trigger, trigHorPosPixels640p + GridLocationLeft, GridLocationTop, trigHorPosPixels640p + GridLocationLeft, GridLocationTop + GridHaight);
				}
			}

		}

		/// <summary>
		/// Draws both cursors of the active pair in white, then updates the delta readout. Values 1
		/// and 2 draw the same two voltage lines, and 3 and 4 the same two time lines; 0 draws
		/// nothing. Voltage lines span x from scale to 320*scale, so with intDScale 2 they cover
		/// grid columns 2..640.
		/// </summary>
		public void refreshCR()
		{
			int x1;
			int y1;
			int scale;

			try
			{
				x1 = GridLocationLeft;
				y1 = GridLocationTop;
				scale = Module1.intDScale;

				if (Module1.intCRactive == 0)
				{

					return;

				}
				else if (Module1.intCRactive == 1)
				{
					using (Graphics graphics = Graphics.FromImage(bmpGridAndSine))
					{
						Pen pen1 = new Pen(System.Drawing.Color.White);
						graphics.DrawLine(pen1, scale + x1, Module1.intCR2Vpos + y1, 320 * scale + x1, Module1.intCR2Vpos + y1); //:	CR2:CR2 
						graphics.DrawLine(pen1, scale + x1, Module1.intCR1Vpos + y1, 320 * scale + x1, Module1.intCR1Vpos + y1); //:	CR1:CR1 
						deltacursorvert();
					}

				}
				else if (Module1.intCRactive == 2)
				{
					using (Graphics graphics = Graphics.FromImage(bmpGridAndSine))
					{
						Pen pen1 = new Pen(System.Drawing.Color.White);
						graphics.DrawLine(pen1, scale + x1, Module1.intCR2Vpos + y1, 320 * scale + x1, Module1.intCR2Vpos + y1); //:	CR2:CR2 
						graphics.DrawLine(pen1, scale + x1, Module1.intCR1Vpos + y1, 320 * scale + x1, Module1.intCR1Vpos + y1); //:	CR1:CR1 
						deltacursorvert();
					}

				}
				else if (Module1.intCRactive == 3)
				{
					using (Graphics graphics = Graphics.FromImage(bmpGridAndSine))
					{
						Pen pen1 = new Pen(System.Drawing.Color.White);
						graphics.DrawLine(pen1, (Module1.intCR2Hpos) + x1, y1, (Module1.intCR2Hpos) + x1, 512 + y1); //:	CR2:CR2 
						graphics.DrawLine(pen1, (Module1.intCR1Hpos) + x1, y1, (Module1.intCR1Hpos) + x1, 512 + y1); //:	CR1:CR1 
						deltacursorhor();
					}

				}
				else if (Module1.intCRactive == 4)
				{

					using (Graphics graphics = Graphics.FromImage(bmpGridAndSine))
					{
						Pen pen1 = new Pen(System.Drawing.Color.White);
						graphics.DrawLine(pen1, (Module1.intCR2Hpos) + x1, y1, (Module1.intCR2Hpos) + x1, 512 + y1); //:	CR2:CR2 
						graphics.DrawLine(pen1, (Module1.intCR1Hpos) + x1, y1, (Module1.intCR1Hpos) + x1, 512 + y1); //:	CR1:CR1
						deltacursorhor();
					}

				}

			}
			catch
			{
			}

		}


		/// <summary>
		/// Selecting any cursor tab makes the voltage cursors the active pair.
		/// </summary>
		private void tabControlCursor_Selected(object sender, TabControlEventArgs e)
		{
			Module1.intCRactive = 1;
		}

		/// <summary>
		/// A tab other than CH1 or CH2 leaves cursorselect unchanged. The delta label turns yellow
		/// for CH1 or cyan for CH2 on the Voltage tab. The OFF tab sets intCRactive to 0, which
		/// stops refreshCR drawing cursors, and hides the label.
		/// </summary>
		private void tabControlCursorChannel_SelectedIndexChanged(object sender, EventArgs e)
		{

			if (tabControlCursorChannel.SelectedTab == tabCH1)
			{
				Module1.cursorselect = 1;
			}

			if (tabControlCursorChannel.SelectedTab == tabCH2)
			{
				Module1.cursorselect = 2;
			}

			Module1.intCRactive = 1;
			labelDeltaCursor.Visible = true;

			if (tabControlCursor.SelectedTab == tabVoltage)
			{
				Module1.intCRactive = 1;
				labelDeltaCursor.Visible = true;
				if (Module1.cursorselect == 1)
				{
					labelDeltaCursor.ForeColor = Color.Yellow;
				}
				else if (Module1.cursorselect == 2)
				{
					labelDeltaCursor.ForeColor = Color.Cyan;
				}
			}

			if (tabControlCursor.SelectedTab == tabOFF)
			{
				Module1.intCRactive = 0;
				labelDeltaCursor.Visible = false;
			}

		}
	}
}
