/*
 * Runs a scanner calibration wizard over a serial port and a camera. Run locks the scanner panel
 * and homes the print plate or the laser on the BackgroundWorker (mode 1). If that succeeds, steps
 * 1-4 show how to place the board, step 5 is the turntable page, and step 6 starts the timed run
 * (mode 3) on the same worker. When a run's work completes it only raises bCali_Complete; the 50
 * ms timer then judges the turn time and opens the end page, offering re-runs before a final
 * failure. iCali_Mode routes the worker, its progress and the cancel buttons, and the worker loops
 * poll bCali_Cancel to see a cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ScanWare_UI.Properties;

namespace ScanWare_UI
{
    public partial class Form_Calibrate : Form
    {
        /// <summary>
        /// Models 1, 2 and 5 home the print plate with a fixed wait instead of waiting for the
        /// laser's reply; models 0 and 3 get the first tip-2 text and the plain pictures, the
        /// others the R tip and the "-jr" pictures.
        /// </summary>
        public int iModelIndex;
        public int iImageIndex;
        /// <summary>
        /// Index into CameraService.AvailableCameras of the camera the run captures from; an index
        /// past the list skips the capture, but the run still goes on.
        /// </summary>
        public int iCameraIndR ;
        public int iCameraIndL ;
        public bool bHintIgnore;
        public bool bCrash;
        public bool flag_Log_cali;


        /// <summary>
        /// Each serial command opens its own SerialCtl on this port and disposes it afterwards.
        /// </summary>
        public int iDevicePort;                    //使用的COM Port
        public bool bIsNewCameraModule;

        public Form_Calibrate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called from Dispose(true) in the designer part: it stops the camera capture before the
        /// container's components are disposed.
        /// </summary>
        private void ReleaseResources()
        {
            Cal_CameraClose();
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Copies row iIndex of the language table into the Str fields and the control texts. It
        /// must run before the form loads, because Load and every page build their text from these
        /// fields, and a null field would concatenate as empty.
        /// </summary>
        public void Lang_UpdateCalibrateFormString(string[,] LangString,int iIndex)
        {
            StrBtn_CaliNow = LangString[iIndex, 45];
            StrTitle_Prepare = LangString[iIndex, 193];//"校正準備"
            StrContent_Prepare = LangString[iIndex, 194];//"即將開始校正..."
            StrContent_PrintBed = LangString[iIndex, 202];
            StrContent_TurnTable = LangString[iIndex, 228];

            this.button_Cancel.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_CANCEL];

            this.button_Run.Text = LangString[iIndex, 45];
            this.checkBox_Skip.Text = LangString[iIndex, 75];

            //--校正光源步驟
            StrTitle_Step = LangString[iIndex, 195];
            StrContent_Tip1 = LangString[iIndex, 183];//"正面朝上"
            StrContent_Tip2 = LangString[iIndex, 184];//"正面朝上，開口朝右"
            StrContent_R_Tip2 = LangString[iIndex, 185] ;//開口朝右
            StrContent_Tip3 = LangString[iIndex, 186];//"將校正面朝上放在轉盤中心"
            StrContent_Tip4 = LangString[iIndex, 187];//"雷射線朝CCD方向"
            this.StrBtn_Next = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_NEXT];//"設定完成"
            this.button_Back.Text = LangString[iIndex, 47];//回上一頁
            this.button_Next.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_NEXT];
            this.button_CancelGoing.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_CANCEL];

            //--正在校正
            StrTitle_Cali_ing = LangString[iIndex, 117];//"正在校正"
            StrContent_Scan = LangString[iIndex, 182];//"正在校正中..."
            this.label_RemainTime.Text = LangString[iIndex, 129];//"預估剩餘時間"
            this.button_CaliingCancel.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_CANCEL];
            StrMinutes = LangString[iIndex, 135];//"分鐘"
            StrMinute = LangString[iIndex, 136];
            StrFewSeconds = LangString[iIndex, 137];

            //--確認旋轉平台是否正常轉動
            this.button_TB_Next.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_NEXT];
            this.button_TB_Cancel.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_CANCEL];

            //--校正結束
            StrContent_ScanFinish = LangString[iIndex, 196];//"請取下校正板"
            StrContent_Tip5 = LangString[iIndex, 188];
            this.button_EndCancel.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_CANCEL];
            this.button_EndReCali.Text = LangString[iIndex, 46];

            this.StrTurntable_Cali_ing = LangString[iIndex, 201];//"轉盤定位中,請稍後..."，但錯誤訊息需要

            //--錯誤訊息
            StrTitle_CaliFail = LangString[iIndex, 133];
            StrTitle_CaliEnd = LangString[iIndex , 132];
            StrTitle_CaliCanceled = LangString[iIndex, 134];
            StrContent_CaliFail = LangString[iIndex, 180];//"校正環境有強烈干擾或未將掃描器放在固定的平面上，請將環境光干擾排除且重新固定掃描器機身後再進行校正。"
            StrContent_CaliEnd = LangString[iIndex, 190];//"正完成!!"
            StrContent_CaliCanceled = LangString[iIndex, 181];//"校正已取消。"
            this.button_End.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_OK];
            
            //--錯誤代碼內容
            StrErrCameraR = LangString[iIndex, 237];
            StrErrCameraL = LangString[iIndex, 238];
            StrErrTurntable = LangString[iIndex, 239];
            StrErrLaserR = LangString[iIndex, 240];
            StrErrLaserL = LangString[iIndex, 241];
            StrErrCalibration = LangString[iIndex, 242];
            StrErrSD = LangString[iIndex, 243];
        }

        public string StrBtn_CaliNow;
        public string StrTitle_Prepare;
        public string StrContent_Prepare;
        public string StrContent_PrintBed;
        public string StrContent_TurnTable;

        public string StrTitle_Step;
        public string StrContent_Tip1;
        public string StrContent_Tip2;
        public string StrContent_R_Tip2 ;
        public string StrContent_Tip3;
        public string StrContent_Tip4;
        public string StrBtn_Next;
       
        public string StrTitle_Cali_ing;
        public string StrContent_Scan;
        public string StrMinutes;
        public string StrMinute ;
        public string StrFewSeconds ;

        public string StrContent_ScanFinish;
        public string StrContent_Tip5;
        public string StrTurntable_Cali_ing;
       
        public string StrTitle_CaliFail;
        public string StrTitle_CaliEnd;
        public string StrTitle_CaliCanceled;
        public string StrContent_CaliFail;
        public string StrContent_CaliEnd;
        public string StrContent_CaliCanceled;
        
        public string StrErrCameraR;
        public string StrErrCameraL;
        public string StrErrTurntable;
        public string StrErrLaserR;
        public string StrErrLaserL;
        public string StrErrCalibration;
        public string StrErrSD;
        public string StrCaliCancel;


        #region 校正開始按鈕及相關函數

        /// <summary>
        /// 0 on the start page and steps 1-5, 1 while homing, 3 during the run; DoWork,
        /// ProgressChanged, RunWorkerCompleted, the timer and the cancel handlers branch on it.
        /// </summary>
        int iCali_Mode;
        /// <summary>
        /// Set by the cancel buttons on the UI thread and polled by the worker loops, which stop at
        /// their next pass.
        /// </summary>
        bool bCali_Cancel;
        /// <summary>
        /// Raised by RunWorkerCompleted after a run; the timer judges the result only once it is
        /// set.
        /// </summary>
        bool bCali_Complete;
        /// <summary>
        /// Count of failed runs already retried. Load sets it to 0, so at 0 or 1 the end page
        /// offers a re-run and at 2 the failure is final, three runs in all.
        /// </summary>
        int iCali_ErrCount;
        int iCali_ErrCode;
        /// <summary>
        /// Page shown by Form_CalibrationStep, 1 to 6 as the code uses it; Next and Back move it by
        /// one, and a re-run reuses it (6).
        /// </summary>
        int iCali_Step;                    //從1~4，上一步：-1，下一步+1
        /// <summary>
        /// Seconds a run may take, set to 150 at step 6: it bounds the worker's wait and caps
        /// progressBar_Calib.
        /// </summary>
        int iCalibrationTime;            //紀錄校正時間
        /// <summary>
        /// Seconds between sending the turn and its "SF" reply; it stays 0 if the turn was never
        /// sent or got no reply in time.
        /// </summary>
        double dTurntableCorrectTime;

        /// <summary>
        /// Homes the print plate or the laser before calibration. Runs on the worker thread,
        /// reports one step per 200 ms poll, and returns false on cancel, timeout, a port that does
        /// not open or a reply without "SF".
        /// </summary>
        bool Cal_CalibrationPrepare()
        {
            // Counts 200 ms polls and doubles as the progress value.
            int iCtrolTime = 0;
            bool br = false;
            int iPollMax = 0;

            SerialCtl MoveLaserCtrl = new SerialCtl(iDevicePort);
            // 195 polls make a 39 s wait and 450 polls a 90 s one; 450 is also
            // progressBar_PrintBed's maximum.
            if (iModelIndex == 1 || iModelIndex == 2 || iModelIndex == 5)
            {
                iPollMax = 195;
            }
            else
            {
                iPollMax = 450;
            }

            // If the port does not open, no command goes out and br stays false, but the loop
            // still runs its polls.
            if (MoveLaserCtrl._opened)
            {
                if (iModelIndex == 1 || iModelIndex == 2 || iModelIndex == 5)
                {
                    br = MoveLaserCtrl.Command_Send((byte)SerialCtl.PELVILIA_Cmd.CMD_ZERO_PRINTING_PLATE, 0, 0, 60000 , null);     //印台定位動作
                }
                else
                {
                    br = MoveLaserCtrl.Command_Send((byte)SerialCtl.PELVILIA_Cmd.CMD_ZERO_LASER, 0, 0, 90000, null);                     //雷射定位 
                }
            }

            while (true)
            {
                if (bCali_Cancel) //定位過程中可直接取消
                {
                    br = false;
                    break;
                }

                Module1.Sleep(200);

                // Print-plate models never read a reply: they wait all 195 polls and keep the
                // Command_Send result.
                if (iModelIndex == 1 || iModelIndex == 2 || iModelIndex == 5)
                {
                    iCtrolTime += 1;
                    backgroundWorker_Calibration.ReportProgress(iCtrolTime);

                    if (iCtrolTime >= iPollMax)                          //完成印台定位
                    {
                        break;
                    }
                }
                else
                {
                    // Laser models poll the shared SerialCtl.StrReceiveMsg; an empty reply counts
                    // one poll toward the 90 s timeout.
                    if (SerialCtl.StrReceiveMsg == null || SerialCtl.StrReceiveMsg.Equals(String.Empty))
                    {     
                        iCtrolTime += 1;
                        backgroundWorker_Calibration.ReportProgress(iCtrolTime);   //每隔0.2秒回傳進度
                        if (iCtrolTime >= iPollMax)                          //等待逾時
                        {
                            br = false;
                            break;
                        }
                    }
                    else
                    {
                        // Any reply ends the wait; one without "SF" makes it a failure, and one
                        // with "SF" keeps the Command_Send result.
                        if (SerialCtl.StrReceiveMsg.IndexOf("SF") == -1)
                        {
                            br = false;
                        }

                        break;  //當定位完成跳出
                    }
                }
            }

            // Without a cancel, the last report fills the bar to iPollMax; a cancel, during the
            // wait or after it, returns false.
            if (bCali_Cancel)
            {
                br = false;
            }
            else
            {
                backgroundWorker_Calibration.ReportProgress(iPollMax);   //回報最後進度
            }
            MoveLaserCtrl.Dispose();
            return br;
        }
        /// <summary>
        /// true sends LCM1 before the homing, false sends LCM0 when an end page opens; each call
        /// waits 200 ms for "SF", and the result is not checked.
        /// </summary>
        private void Cal_CalibrationLCM_Lock(bool bLock) //關閉雷射功能，解決關閉視窗速度太慢的問題
        {
            SerialCtl LaserCtrl = new SerialCtl(iDevicePort);

            if (LaserCtrl._opened)
            {
                if (bLock)
                {
                    LaserCtrl.Command_Send((byte)SerialCtl.PELVILIA_Cmd.CMD_SWITCH_LCM1, 0, 0, 200, "SF");
                }
                else
                {
                    LaserCtrl.Command_Send((byte)SerialCtl.PELVILIA_Cmd.CMD_SWITCH_LCM0, 0, 0, 200, "SF");
                }
            }
            LaserCtrl.Dispose();
        }
        /// <summary>
        /// Sent after every run, whatever its outcome; no reply is awaited, and the result is
        /// always true.
        /// </summary>
        private bool Cal_TurntableClose()      //要求關閉轉盤
        {
            SerialCtl MoveLaserCtrl = new SerialCtl(iDevicePort);
            MoveLaserCtrl.Command_Send((byte)SerialCtl.PELVILIA_Cmd.CMD_TURNTABLE_CLOSE, 0, 0, 100, null);
            MoveLaserCtrl.Dispose();
            return true;
        }


        /// <summary>
        /// Runs every 50 ms during a run. The time left is iCalibrationTime minus the elapsed time:
        /// at 100 s, 150 - 100 = 50 shows "&lt; 1" minute; at 145 s it shows a few seconds; past
        /// 150 s the negative rest also shows a few seconds.
        /// </summary>
        private void timer_Calibration_Tick(object sender, EventArgs e)
        {
            double value = CalibrateTimeEnd();

            if (iCalibrationTime - value > 240)
            {
                label_Time.Text = "> 4" + StrMinutes;
            }
            else if (iCalibrationTime - value < 10)
            {
                label_Time.Text = StrFewSeconds;
            }
            else if (iCalibrationTime - value < 60)
            {
                label_Time.Text = "< 1" + StrMinute;
            }
            else if (iCalibrationTime - value < 120)
            {
                label_Time.Text = "< 2" + StrMinutes;
            }
            else if (iCalibrationTime - value < 180)
            {
                label_Time.Text = "< 3" + StrMinutes;
            }
            else if (iCalibrationTime - value < 240)
            {
                label_Time.Text = "< 4" + StrMinutes;
            }
    

            // The value is capped at iCalibrationTime (150), below the bar's maximum of 280, so a
            // late tick cannot overflow it.
            if (value >= iCalibrationTime)
            {
                progressBar_Calib.Value = iCalibrationTime;
            }
            else
            {
                progressBar_Calib.Value = (int)value;
            }

            // Judged only after the worker has finished the run; the timer stops first, so the end
            // page opens once.
            if (iCali_Mode == 3 && bCali_Complete)   //總流程控制器
            {
                timer_Calibration.Enabled = false;
                progressBar_Calib.Value = iCalibrationTime;
                if (bCali_Cancel)                       //使用者已取消校正
                {
                    this.button_EndCancel.Visible = false;
                    this.button_EndReCali.Visible = false;
                    this.button_End.Visible = true;
                    Cal_CalibrationLCM_Lock(false);
                    Form_CalibrationEnd(1);
                }
                else if (dTurntableCorrectTime <= 144.5 && dTurntableCorrectTime >= 143.5)
                {
                    this.button_EndCancel.Visible = false;
                    this.button_EndReCali.Visible = false;
                    this.button_End.Visible = true;
                    Cal_CalibrationLCM_Lock(false);
                    Form_CalibrationEnd(0);
                }
                else if (iCali_ErrCount >= 2)    //校正結果不在(143.5~144.5)之間且已重試，跳校正失敗訊息
                {
                    this.button_EndCancel.Visible = false;
                    this.button_EndReCali.Visible = false;
                    this.button_End.Visible = true;
                    Cal_CalibrationLCM_Lock(false);
                    // 20515 maps to StrErr[5], the calibration message.
                    iCali_ErrCode = 20515;   //校正板不在轉盤正確的位置下，建議將板子取出重新校正。
                    Form_CalibrationEnd(2);
                }
                else
                {
                    // Retry offer: the panel lock stays on, and Re-calibrate replaces OK at the
                    // same spot so step 6 can run again.
                    iCali_ErrCount = iCali_ErrCount + 1;
                    this.button_EndCancel.Visible = true;
                    this.button_EndReCali.Visible = true;
                    this.button_End.Visible = false;
                    iCali_ErrCode = 20515;   //校正板不在轉盤正確的位置下，建議將板子取出重新校正。
                    Form_CalibrationEnd(2);
                }
            }
        }
        /// <summary>
        /// Only the homing reports progress; during the run the timer moves the bar instead.
        /// </summary>
        private void backgroundWorker_Calibration_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (iCali_Mode != 1) { return; }
            progressBar_PrintBed.Value = e.ProgressPercentage; //動態進度傳值
        }
        #endregion



        /// <summary>
        /// Shared by the Cancel buttons of the step, turntable, running and end pages. In mode 0
        /// the cancelled page opens at once; in mode 3 the flag stops the worker loop, and the
        /// timer then shows the cancelled page.
        /// </summary>
        private void button_CancelGoing_Click(object sender, EventArgs e)
        {
            if (Module1.ErrMessageShow(270) == DialogResult.Yes)//是否取消校正訊息
            {
                bCali_Cancel = true;
                this.button_CaliingCancel.Enabled = false;
                if (iCali_Mode == 0)
                {
                    Cal_CalibrationLCM_Lock(false);
                    Form_CalibrationEnd(1);
                }
            }
        }

        /// <summary>
        /// Saves the profile with 0 when "don't show again" was ticked on the start page, then puts
        /// the button back at its place; its DialogResult of OK is passed to the form.
        /// </summary>
        private void button_End_Click(object sender, EventArgs e)
        {
            if (this.checkBox_Skip.Checked)
            {
                Module1.cfg_PELVILIAProfile_Information_Save(0);
            }            
            this.button_End.Location = new System.Drawing.Point(362, 136);
        }

        /// <summary>
        /// In mode 0 this closes the form with Cancel. During the homing (mode 1) it only sets the
        /// flag: Cal_CalibrationPrepare returns false, and RunWorkerCompleted opens the cancelled
        /// page.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)   //在第一畫面取消校正
        {
            bCali_Cancel = true;
            if (iCali_Mode == 0)
            {
                this.button_Cancel.Enabled = false;
                this.DialogResult = DialogResult.Cancel;
                this.Close();//校正第一階段取消關閉頁面
            }
        }

        private void button_Next_Click(object sender, EventArgs e)  //下一步
        {
            // Next on step 4 gives 5, the turntable page; that page's own Next gives 6 and starts
            // the run.
            iCali_Step++; //校正的執行sTEP 自增1         
            Form_CalibrationStep(iCali_Step);
        }

        private void button_Back_Click(object sender, EventArgs e)
        {
            // Back is hidden on step 1, so this never takes the step below 1.
            iCali_Step--; //校正的執行sTEP 自減1 
            Form_CalibrationStep(iCali_Step);
        }
        private void button_TB_Next_Click(object sender, EventArgs e)
        {
            iCali_Step = iCali_Step + 1;
            Form_CalibrationStep(iCali_Step);
        }

        private void button_EndReCali_Click(object sender, EventArgs e)
        {
            // Re-runs the current step, 6 after a failed run, which resets the flags and restarts
            // the timer and the worker.
            bCali_Complete = false;
            Form_CalibrationStep(iCali_Step);
        }

		// The run: the right camera watches the board while the turntable makes one full turn,
		// timed from the start of the run (CalibrateTimeEnd).
		private WebCamManagement.ClassWebCamManagement WebCam = new WebCamManagement.ClassWebCamManagement();
		/// <summary>
		/// Restarted at step 6 on the UI thread and read by both the timer and the worker.
		/// </summary>
		private System.Diagnostics.Stopwatch swCalibration = new System.Diagnostics.Stopwatch();

		private void Cal_CameraClose()
		{
			WebCam.CloseCapture();
		}

		/// <summary>
		/// Seconds since the calibration run started.
		/// </summary>
		private double CalibrateTimeEnd()
		{
			return swCalibration.Elapsed.TotalSeconds;
		}

		/// <summary>
		/// The end page: 0 done, 1 cancelled, 2 failed with iCali_ErrCode (20510-20516: right
		/// camera, left camera, turntable, right laser, left laser, calibration, SD card).
		/// </summary>
		private void Form_CalibrationEnd(int iEndType)
		{
			// Indexed by iCali_ErrCode - 20510: 20513 gives StrErr[3] and 20515 gives StrErr[5]. A
			// code outside 20510-20516 falls outside the array.
			string[] StrErr = { StrErrCameraR, StrErrCameraL, StrErrTurntable, StrErrLaserR, StrErrLaserL, StrErrCalibration, StrErrSD };

			panel_Cali_Prepare.Visible = false;
			panel_Step.Visible = false;
			panel_Turntable.Visible = false;
			panel_Calibrating.Visible = false;
			panel_End.Visible = true;
			// label_End covers the area of the end buttons, so it is sent behind them.
			label_End.SendToBack();
			this.ClientSize = new Size(504, 192);
			if (iEndType == 0)
			{
				label_End.Text = StrTitle_CaliEnd + "\r\n\r\n" + StrContent_CaliEnd + "\r\n" + StrContent_ScanFinish;
			}
			else if (iEndType == 1)
			{
				label_End.Text = StrTitle_CaliCanceled + "\r\n\r\n" + StrContent_CaliCanceled;
			}
			else
			{
				label_End.Text = StrTitle_CaliFail + "\r\n\r\n" + StrContent_CaliFail + "\r\n" + iCali_ErrCode + " " + StrErr[iCali_ErrCode - 20510];
			}
		}

		/// <summary>
		/// Steps 1-4 show how to place the board, 5 asks for the turntable, 6 runs the calibration.
		/// </summary>
		private void Form_CalibrationStep(int iStep)
		{
			// Tip 2 depends on the model; index iStep - 1 maps steps 1-4 to the four tips.
			string[] StrTip = { StrContent_Tip1, (iModelIndex == 0 || iModelIndex == 3) ? StrContent_Tip2 : StrContent_R_Tip2, StrContent_Tip3, StrContent_Tip4 };

			iCali_Step = iStep;
			panel_Cali_Prepare.Visible = false;
			panel_End.Visible = false;
			panel_Step.Visible = iStep <= 4;
			panel_Turntable.Visible = iStep == 5;
			panel_Calibrating.Visible = iStep >= 6;
			// Steps 1-4 need the larger window for the 564x294 step panel; the other pages use
			// 504x192.
			this.ClientSize = (iStep <= 4) ? new Size(588, 318) : new Size(504, 192);
			if (iStep <= 4)
			{
				// Mode 0 lets Cancel end at once. The picture index is iStep - 1, or iStep + 2 for
				// the "-jr" set: model 1 at step 3 takes 3 + 2 = 5, and step 1 always takes 0.
				iCali_Mode = 0;
				label_Step.Text = StrTitle_Step + "\r\n\r\n" + StrTip[iStep - 1];
				// Models other than 0 and 3 take the "-jr" pictures of steps 2-4.
				pictureBox_Info.BackgroundImage = imageList_CaliBoard.Images[(iStep == 1 || iModelIndex == 0 || iModelIndex == 3) ? iStep - 1 : iStep + 2];
				button_Back.Visible = iStep > 1;
			}
			else if (iStep == 5)
			{
				label_Turntable.Text = StrContent_TurnTable;
			}
			else
			{
				// Each run resets the cancel and completion flags, zeroes the bar and restarts the
				// stopwatch before the worker starts, so the timer and the worker measure from the
				// same start.
				iCali_Mode = 3;
				iCalibrationTime = 150;
				bCali_Cancel = false;
				bCali_Complete = false;
				label_Calibrating.Text = StrTitle_Cali_ing + "\r\n\r\n" + StrContent_Scan;
				button_CaliingCancel.Enabled = true;
				progressBar_Calib.Value = 0;
				swCalibration.Restart();
				timer_Calibration.Enabled = true;
				// Reached only from pages that open after the previous work has completed, so the
				// worker is free again.
				backgroundWorker_Calibration.RunWorkerAsync();
			}
		}

		/// <summary>
		/// The start page is visible by default; Load only resets the mode, the retry count and the
		/// flag, and fills the page's text.
		/// </summary>
		private void Form_Calibrate_Load(object sender, EventArgs e)
		{
			iCali_Mode = 0;
			iCali_ErrCount = 0;
			bCali_Cancel = false;
			label_Prepare.Text = StrTitle_Prepare + "\r\n\r\n" + StrContent_Prepare;
		}

		/// <summary>
		/// Locks the scanner's panel and homes the print plate or the laser (Cal_CalibrationPrepare)
		/// on the worker; Cancel stays at hand meanwhile.
		/// </summary>
		private void button_Run_Click(object sender, EventArgs e)
		{
			// Mode 1 routes DoWork to the homing and lets ProgressChanged drive
			// progressBar_PrintBed.
			iCali_Mode = 1;
			label_Prepare.Text = StrTitle_Prepare + "\r\n\r\n" + ((iModelIndex == 1 || iModelIndex == 2 || iModelIndex == 5) ? StrContent_PrintBed : StrTurntable_Cali_ing);
			button_Run.Enabled = false;
			checkBox_Skip.Visible = false;
			button_Cancel.Visible = true;
			progressBar_PrintBed.Visible = true;
			// The lock goes on before the homing and is released when an end page opens, except on
			// the retry offer.
			Cal_CalibrationLCM_Lock(true);
			backgroundWorker_Calibration.RunWorkerAsync();
		}

		private void backgroundWorker_Calibration_DoWork(object sender, DoWorkEventArgs e)
		{
			SerialCtl TurnTableCtrl;

			// Mode 1 hands the homing result to RunWorkerCompleted through e.Result.
			if (iCali_Mode == 1)
			{
				e.Result = Cal_CalibrationPrepare();
				return;
			}

			// Reset so that a run whose turn never answers ends with 0, which the timer judges as
			// failed.
			dTurntableCorrectTime = 0;
			if (iCameraIndR < Touchless.Vision.Camera.CameraService.AvailableCameras.Count)
			{
				WebCam.StartCapture(Touchless.Vision.Camera.CameraService.AvailableCameras[iCameraIndR], 640, 480);
			}
			TurnTableCtrl = new SerialCtl(iDevicePort);
			// The turn is sent only if command 15 answers "SF" within BDC_TIMEOUT; otherwise the
			// run ends at once with 0.
			if (TurnTableCtrl.Command_Send(15, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF"))
			{
				double dStart = CalibrateTimeEnd();
				TurnTableCtrl.Command_Send(13, 360, 0, 0, null);
				// The turn's reply is polled so that a cancel stops the turntable where it is.
				while (bCali_Cancel == false && CalibrateTimeEnd() < iCalibrationTime)
				{
					// Polls the shared reply every 10 ms; the loop also ends once the stopwatch
					// passes iCalibrationTime (150 s).
					Module1.Sleep(10);
					if (SerialCtl.StrReceiveMsg.IndexOf("SF") != -1)
					{
						dTurntableCorrectTime = CalibrateTimeEnd() - dStart;
						break;
					}
				}
			}
			// This cleanup runs after every run, cancelled or not, before RunWorkerCompleted
			// fires.
			TurnTableCtrl.Dispose();
			Cal_TurntableClose();
			Cal_CameraClose();
		}

		/// <summary>
		/// After the homing: the steps, or the end page; after the run the timer shows the result.
		/// </summary>
		private void backgroundWorker_Calibration_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A run only raises the flag; the timer, still ticking, opens the end page.
			if (iCali_Mode != 1)
			{
				bCali_Complete = true;
			}
			else if ((bool)e.Result)
			{
				Form_CalibrationStep(1);
			}
			else
			{
				Cal_CalibrationLCM_Lock(false);
				// 20513 maps to StrErr[3]; a false result after a cancel shows the cancelled page
				// instead.
				iCali_ErrCode = 20513;
				Form_CalibrationEnd(bCali_Cancel ? 1 : 2);
			}
		}
	}
}
