/*
 * Shows the prompt dialog before a scan and returns the user's choice through DialogResult. For
 * model index 0 or 3, it homes the print bed on a BackgroundWorker while a progress bar counts
 * polls, then switches to a wider layout with run and preview buttons. Other models get that
 * layout directly on load. bNext_Cancel is shared between the UI handlers and the worker loop,
 * which reads it to stop early. The result is OK from button_Run (set in the designer), Retry for
 * a preview scan, or Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ScanWare_UI
{
	partial class Form_Next
	{
		private int iCalibated;
		/// <summary>
		/// Set by either cancel button or by a failed prepare. The worker loop polls it, and
		/// RunWorkerCompleted uses it to choose between closing and showing the scan layout.
		/// </summary>
		private bool bNext_Cancel;

		// language
		private string strPrintBed;
		private string strInfo2;
		private string strInfo2_Jr3in1;

		// model
		public int iModelIndex;

		//debug
		public bool bDebug;
		public bool bSkipInfo;
		public int iThreshold;

		//port
		public int iDevicePort;
		public string SDeviceVer;
		public Form_Next()
		{
			InitializeComponent();
		}

		//language
		public void Lang_UpdateNextFormString(string[,] LangString, int iIndex)
		{
			// Any index at or past LANG_END ends the program through Module1.exit(0) instead of
			// reading the table. Column numbers are fixed positions in the string table.
			if (iIndex < (int)Module1.LANG_ID.LANG_END) {
				strPrintBed = LangString[iIndex, 202];
				Text = LangString[iIndex, 71];
				label_Info.Text = LangString[iIndex, 205];
				label_img_printbed.Text = LangString[iIndex, 138];
				label_img_turntable.Text = LangString[iIndex, 139];
				strInfo2 = LangString[iIndex, 72];
				strInfo2_Jr3in1 = LangString[iIndex, 73];
				checkBox_Skip.Text = LangString[iIndex, 75];
				button_Cancel.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_CANCEL];
				button_Cancel2.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_CANCEL];
				button_Next.Text = LangString[iIndex, 1];
				button_Run.Text = LangString[iIndex, 1];
				button_Next_PreScan.Text = LangString[iIndex, 48];
				toolTip_Next.SetToolTip(button_Next_PreScan, LangString[iIndex, 271]);
			} else {
				Module1.exit(0);
			}
		}

		//initialize
		public void SetInitialPosition()
		{
			// Sized from the client area; the designer's 480x227 client gives a 446x126 label.
			label_Info.Size = new Size(ClientSize.Width - 34, ClientSize.Height - 101);
			tableLayoutPanel2.Size = new Size(184, 30);
			tableLayoutPanel1.Size = new Size(218, 15);
			tableLayoutPanel2.Location = new Point(pictureBox1.Location.X + 66, pictureBox1.Location.Y + 63);
			tableLayoutPanel1.Location = new Point(pictureBox1.Location.X + 4, pictureBox1.Location.Y + 247);
		}

		//steps
		public void SetStepPosition()
		{
			//bottom buttons step
			int left1 = pictureBox1.Location.X;
			int top1 = pictureBox1.Location.Y;
			int width1 = pictureBox1.Size.Width;
			int height1 = pictureBox1.Size.Height;
			int width_B2 = button_Cancel2.Size.Width;
			int width_B3 = button_Next_PreScan.Size.Width;
			int width_B4 = button_Run.Size.Width;

			// Integer maths with designer sizes: picture 262x282, buttons 90, 132 and 132 wide, 34
			// high. iCancelX = 262 - 180/3 = 202, iPreScanX = 202+90+6 = 298, iRunX = 298+132+6 =
			// 436, and each button's Y is 282 - 68 = 214.
			int iCancelX = width1 - width_B2 * 2 / 3;
			int iPreScanX = iCancelX + width_B2 + 6;
			int iRunX = iPreScanX + width_B3 + 6;

			button_Cancel2.Location = new Point(iCancelX, height1 - 2 * button_Cancel2.Size.Height);
			button_Next_PreScan.Location = new Point(iPreScanX, height1 - 2 * button_Cancel2.Size.Height);
			button_Run.Location = new Point(iRunX, height1 - 2 * button_Cancel2.Size.Height);
			//form step
			int right = width1 + width_B2 + width_B3 + width_B4 + left1 * 2 + 18;
			// With the picture at (16,72) this gives 666x426. Both callers shown then overwrite
			// the size with 680x360.
			int bottom = height1 + top1 * 2;
			this.Size = new Size(right, bottom);
		}

		//debug
		private void SetScanDebug(bool bEnable)
		{
			Module1.bScanDebug = bEnable;
		}
		private void SetScanThreshold(int iValue)
		{
			Module1.iScanThreshold = iValue;
		}

		/// <summary>
		/// The threshold reaches Module1 before anything else. Model 0 or 3 without bSkipInfo
		/// leaves the prompt waiting for button_Next, whose click runs button_Run_Click.
		/// </summary>
		private void Form_Next_Load(object sender, System.EventArgs e)
		{
			button_Run.Focus();
			SetScanThreshold(iThreshold);
			bNext_Cancel = false;
			ControlBox = false;

			if (iModelIndex == 0 || iModelIndex == 3) {
				if (bSkipInfo) {
					label_Info.Text = strPrintBed;
					tableLayoutPanel3.Visible = true;
					button_Next.Visible = false;
					button_Cancel.Visible = false;
					checkBox_Skip.Visible = false;
					button_Cancel.Location = new Point(336 + 30, 181 - 27);
					progressBar_PrintBed.Visible = true;

					// RunWorkerAsync throws InvalidOperationException on a busy worker, so a
					// second start is skipped.
					if (backgroundWorker_PrintBed.IsBusy != true) {
						// Start the asynchronous operation.
						backgroundWorker_PrintBed.RunWorkerAsync();
					}
				}
			} else {
				SetStepPosition();
				label_Info.Text = strInfo2_Jr3in1;
				progressBar_PrintBed.Visible = false;
				button_Next.Visible = false;
				button_Run.Visible = true;
				button_Cancel.Visible = true;
				button_Run.Focus();
				checkBox_Skip.Visible = false;
				button_Cancel.Location = new Point(105, 182 - 28);
				button_Next_PreScan.Visible = true;
				tableLayoutPanel3.Size = new Size(375, 123 - 2);
				tableLayoutPanel3.Location = new Point(288, pictureBox1.Location.Y);
				button_Cancel.Visible = false;
				this.Size = new Size(680, 360);
				pictureBox2.Visible = true;
				label_img_turntable.Visible = true;
				tableLayoutPanel1.Visible = true;

				tableLayoutPanel3.Visible = true;
			}
		}

		private void button_Next_Click(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// Wired to button_Next in the designer. It saves the skip choice when checked, swaps the
		/// prompt for the progress view and starts homing.
		/// </summary>
		private void button_Run_Click(object sender, System.EventArgs e)
		{
			if (checkBox_Skip.Checked) {
				//save to profile
				Module1.cfg_PELVILIAProfile_Information_Save(0);
			}

			label_Info.Text = strPrintBed;
			tableLayoutPanel3.Visible = true;
			button_Next.Visible = false;
			checkBox_Skip.Visible = false;
			button_Cancel.Location = new Point(366, 154);
			button_Cancel.Visible = false;
			progressBar_PrintBed.Visible = true;

			if (backgroundWorker_PrintBed.IsBusy != true) {
				// Start the asynchronous operation.
				backgroundWorker_PrintBed.RunWorkerAsync();
			}
		}

		private void Form_Next_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets the form see these keys first. D toggles debug; plus and minus
			// change the threshold only in debug mode, kept within 0..255.
			switch (e.KeyCode) {
				case System.Windows.Forms.Keys.D:
					bDebug = !bDebug;
					SetScanDebug(bDebug);
					break;
				case System.Windows.Forms.Keys.Oemplus:
					if (bDebug && iThreshold < 255) {
						iThreshold += 1;
						SetScanThreshold(iThreshold);
					}
					break;
				case System.Windows.Forms.Keys.OemMinus:
					if (bDebug && iThreshold > 0) {
						iThreshold -= 1;
						SetScanThreshold(iThreshold);
					}
					break;
			}
		}

		/// <summary>
		/// Both cancel buttons land here. While the progress bar shows, this only raises the flag;
		/// the worker loop stops and RunWorkerCompleted closes with Cancel.
		/// </summary>
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			bNext_Cancel = true;
			if (!progressBar_PrintBed.Visible) {
				this.DialogResult = DialogResult.Cancel;
				Close();

			}
		}


		//for the busy process while calibration & getting system information
		private void backgroundWorker_PrintBed_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Runs on the worker thread and reports failure through the shared flag, not e.Result.
			if (!Next_ScanPrepare()) {
				bNext_Cancel = true;
			}
		}

		private void backgroundWorker_PrintBed_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			Module1.Sleep(3000);

			// Cancelled or failed prepare: the form closes with Cancel and the flag is cleared.
			if (bNext_Cancel) {
				Module1.Sleep(2000);
				this.DialogResult = DialogResult.Cancel;
				bNext_Cancel = false;
				Close();
			} else {
				// Success: the form shows the two-picture layout with Run and preview visible and
				// the cancel button hidden.
				SetStepPosition();
				//Info again
				label_Info.Text = strInfo2;
				progressBar_PrintBed.Visible = false;
				button_Run.Visible = true;
				button_Cancel.Visible = true;
				button_Run.Focus();
				button_Cancel.Location = new Point(105, 182 - 28);
				button_Next_PreScan.Visible = true;
				tableLayoutPanel3.Size = new Size(375, 180);
				tableLayoutPanel3.Location = new Point(288, pictureBox1.Location.Y);
				button_Cancel.Visible = false;
				this.Size = new Size(680, 360);
				pictureBox1.Visible = true;
				label_img_printbed.Visible = true;
				label_img_turntable.Visible = true;
				tableLayoutPanel1.Visible = true;
				tableLayoutPanel2.Visible = true;
				tableLayoutPanel3.Visible = true;
			}
		}

		private void backgroundWorker_PrintBed_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			// The value is the poll count 1..450, which matches the bar's Maximum of 450, not a
			// percentage.
			progressBar_PrintBed.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// Homes the print bed on the worker, one progress step per 200 ms poll for its "GO" (at
		/// most 450 polls, 90 s); false on a cancel, a timeout or a port that does not open.
		/// </summary>
		private bool Next_ScanPrepare()
		{
			SerialCtl PrintBedCtrl = new SerialCtl(iDevicePort);
			int iCtrolTime = 0;
			bool br = false;

			// If the port does not open, the loop is skipped and br stays false, so the method
			// returns false.
			if (PrintBedCtrl._opened) {
				PrintBedCtrl.Command_Send((byte)SerialCtl.PELVILIA_Cmd.CMD_ZERO_PRINTING_PLATE, 0, 0, 90000, null);
				// Stops on a cancel, on "GO" in the shared receive buffer, or after 450 polls.
				while (bNext_Cancel == false && br == false && iCtrolTime < 450) {
					Module1.Sleep(200);
					iCtrolTime += 1;
					backgroundWorker_PrintBed.ReportProgress(iCtrolTime);
					br = SerialCtl.StrReceiveMsg.IndexOf("GO") != -1;
				}
			}
			PrintBedCtrl.Dispose();
			// A cancel that arrives after "GO" still returns false.
			return br && bNext_Cancel == false;
		}

		// Retry: scan a preview first.
		private void button_Next_PreScan_Click(object sender, EventArgs e)
		{
			// Retry tells the caller to run a preview scan.
			this.DialogResult = DialogResult.Retry;
			Close();
		}
	}
}
