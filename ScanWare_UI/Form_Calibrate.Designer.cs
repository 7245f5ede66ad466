namespace ScanWare_UI
{
    partial class Form_Calibrate
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private System.Windows.Forms.Label label_Calibrating;

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanWare_UI.Form_Calibrate));
            this.checkBox_Skip = new System.Windows.Forms.CheckBox();
            this.pictureBox_Info = new System.Windows.Forms.PictureBox();
            this.label_Step = new System.Windows.Forms.Label();
            this.progressBar_Calib = new System.Windows.Forms.ProgressBar();
            this.label_Prepare = new System.Windows.Forms.Label();
            this.label_Time = new System.Windows.Forms.Label();
            this.label_RemainTime = new System.Windows.Forms.Label();
            this.button_CancelGoing = new System.Windows.Forms.Button();
            this.timer_Calibration = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker_Calibration = new System.ComponentModel.BackgroundWorker();
            this.button_Next = new System.Windows.Forms.Button();
            this.imageList_CaliBoard = new System.Windows.Forms.ImageList(this.components);
            this.button_Run = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_Calibrating = new System.Windows.Forms.Label();
            this.button_End = new System.Windows.Forms.Button();
            this.panel_Cali_Prepare = new System.Windows.Forms.Panel();
            this.progressBar_PrintBed = new System.Windows.Forms.ProgressBar();
            this.panel_End = new System.Windows.Forms.Panel();
            this.button_EndCancel = new System.Windows.Forms.Button();
            this.button_EndReCali = new System.Windows.Forms.Button();
            this.label_End = new System.Windows.Forms.Label();
            this.panel_Step = new System.Windows.Forms.Panel();
            this.button_Back = new System.Windows.Forms.Button();
            this.panel_Calibrating = new System.Windows.Forms.Panel();
            this.button_CaliingCancel = new System.Windows.Forms.Button();
            this.panel_Turntable = new System.Windows.Forms.Panel();
            this.button_TB_Cancel = new System.Windows.Forms.Button();
            this.button_TB_Next = new System.Windows.Forms.Button();
            this.label_Turntable = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Info)).BeginInit();
            this.panel_Cali_Prepare.SuspendLayout();
            this.panel_End.SuspendLayout();
            this.panel_Step.SuspendLayout();
            this.panel_Calibrating.SuspendLayout();
            this.panel_Turntable.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_Skip
            // 
            this.checkBox_Skip.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.checkBox_Skip.Location = new System.Drawing.Point(11, 130);
            this.checkBox_Skip.Name = "checkBox_Skip";
            this.checkBox_Skip.Size = new System.Drawing.Size(209, 41);
            this.checkBox_Skip.TabIndex = 5;
            this.checkBox_Skip.Text = "No mostrar esta sugerencia de nuevo.";
            this.checkBox_Skip.UseVisualStyleBackColor = true;
            // 
            // pictureBox_Info
            // 
            this.pictureBox_Info.BackColor = System.Drawing.Color.White;
            this.pictureBox_Info.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Info.Location = new System.Drawing.Point(8, 7);
            this.pictureBox_Info.Name = "pictureBox_Info";
            this.pictureBox_Info.Size = new System.Drawing.Size(217, 279);
            this.pictureBox_Info.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Info.TabIndex = 6;
            this.pictureBox_Info.TabStop = false;
            // 
            // label_Step
            // 
            this.label_Step.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Step.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_Step.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Step.Location = new System.Drawing.Point(244, 37);
            this.label_Step.Name = "label_Step";
            this.label_Step.Size = new System.Drawing.Size(295, 131);
            this.label_Step.TabIndex = 7;
            this.label_Step.Text = "1. 請先隨機掃描校正板\r\n2. 將校正面平貼於校正板上\r\n3. 將步驟2.之校正板置於轉盤中心\r\n4. 注意掃描過程沒有強烈干擾\r\n5. 關於前面的所有頁面";
            // 
            // progressBar_Calib
            // 
            this.progressBar_Calib.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.progressBar_Calib.Location = new System.Drawing.Point(14, 85);
            this.progressBar_Calib.Maximum = 280;
            this.progressBar_Calib.Name = "progressBar_Calib";
            this.progressBar_Calib.Size = new System.Drawing.Size(440, 30);
            this.progressBar_Calib.Step = 1;
            this.progressBar_Calib.TabIndex = 22;
            // 
            // label_Prepare
            // 
            this.label_Prepare.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Prepare.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_Prepare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Prepare.Location = new System.Drawing.Point(7, 7);
            this.label_Prepare.Name = "label_Prepare";
            this.label_Prepare.Size = new System.Drawing.Size(479, 80);
            this.label_Prepare.TabIndex = 23;
            this.label_Prepare.Text = "正使用進行校正, 請勿關閉掃描器電源或等待片刻...";
            this.label_Prepare.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Time
            // 
            this.label_Time.AutoSize = true;
            this.label_Time.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.label_Time.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Time.Location = new System.Drawing.Point(168, 118);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(65, 25);
            this.label_Time.TabIndex = 27;
            this.label_Time.Text = "00:00";
            this.label_Time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_RemainTime
            // 
            this.label_RemainTime.AutoSize = true;
            this.label_RemainTime.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.label_RemainTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_RemainTime.Location = new System.Drawing.Point(13, 118);
            this.label_RemainTime.Name = "label_RemainTime";
            this.label_RemainTime.Size = new System.Drawing.Size(181, 25);
            this.label_RemainTime.TabIndex = 26;
            this.label_RemainTime.Text = "Tiempo estimado";
            // 
            // button_CancelGoing
            // 
            this.button_CancelGoing.BackColor = System.Drawing.Color.Silver;
            this.button_CancelGoing.BackgroundImage = global::ScanWare_UI.Properties.Resources.Btn_level2_confirm;
            this.button_CancelGoing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_CancelGoing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_CancelGoing.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_CancelGoing.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_CancelGoing.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_CancelGoing.Location = new System.Drawing.Point(236, 250);
            this.button_CancelGoing.Name = "button_CancelGoing";
            this.button_CancelGoing.Size = new System.Drawing.Size(82, 36);
            this.button_CancelGoing.TabIndex = 28;
            this.button_CancelGoing.Text = "取消";
            this.button_CancelGoing.UseVisualStyleBackColor = false;
            this.button_CancelGoing.Click += new System.EventHandler(this.button_CancelGoing_Click);
            // 
            // timer_Calibration
            // 
            this.timer_Calibration.Interval = 50;
            this.timer_Calibration.Tick += new System.EventHandler(this.timer_Calibration_Tick);
            // 
            // backgroundWorker_Calibration
            // 
            this.backgroundWorker_Calibration.WorkerReportsProgress = true;
            this.backgroundWorker_Calibration.WorkerSupportsCancellation = true;
            this.backgroundWorker_Calibration.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Calibration_DoWork);
            this.backgroundWorker_Calibration.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_Calibration_ProgressChanged);
            this.backgroundWorker_Calibration.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Calibration_RunWorkerCompleted);
            // 
            // button_Next
            // 
            this.button_Next.BackColor = System.Drawing.Color.Silver;
            this.button_Next.BackgroundImage = global::ScanWare_UI.Properties.Resources.Btn_level1_confirm;
            this.button_Next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Next.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Next.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_Next.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_Next.Location = new System.Drawing.Point(412, 250);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new System.Drawing.Size(145, 36);
            this.button_Next.TabIndex = 29;
            this.button_Next.Text = "Calibration Now";
            this.button_Next.UseVisualStyleBackColor = false;
            this.button_Next.Click += new System.EventHandler(this.button_Next_Click);
            // 
            // imageList_CaliBoard
            // 
            this.imageList_CaliBoard.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_CaliBoard.ImageStream")));
            this.imageList_CaliBoard.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_CaliBoard.Images.SetKeyName(0, "calibrateBoard_v2_screen-01.png");
            this.imageList_CaliBoard.Images.SetKeyName(1, "calibrateBoard_v2_screen-02.png");
            this.imageList_CaliBoard.Images.SetKeyName(2, "calibrateBoard_v2_screen-03.png");
            this.imageList_CaliBoard.Images.SetKeyName(3, "calibrateBoard_v2_screen-04.png");
            this.imageList_CaliBoard.Images.SetKeyName(4, "calibrateBoard_v2_screen-02-jr.png");
            this.imageList_CaliBoard.Images.SetKeyName(5, "calibrateBoard_v2_screen-03-jr.png");
            this.imageList_CaliBoard.Images.SetKeyName(6, "calibrateBoard_v2_screen-04-jr.png");
            // 
            // button_Run
            // 
            this.button_Run.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Run.BackColor = System.Drawing.SystemColors.Control;
            this.button_Run.BackgroundImage = global::ScanWare_UI.Properties.Resources.Btn_level1_confirm;
            this.button_Run.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Run.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Run.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Run.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_Run.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_Run.Location = new System.Drawing.Point(337, 138);
            this.button_Run.Name = "button_Run";
            this.button_Run.Size = new System.Drawing.Size(145, 36);
            this.button_Run.TabIndex = 8;
            this.button_Run.Text = "立即校正";
            this.button_Run.UseVisualStyleBackColor = false;
            this.button_Run.Click += new System.EventHandler(this.button_Run_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Cancel.BackColor = System.Drawing.Color.Silver;
            this.button_Cancel.BackgroundImage = global::ScanWare_UI.Properties.Resources.Btn_level2_confirm;
            this.button_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Cancel.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_Cancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_Cancel.Location = new System.Drawing.Point(251, 138);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(82, 36);
            this.button_Cancel.TabIndex = 9;
            this.button_Cancel.Text = "Cancelar";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Visible = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label_Calibrating
            // 
            this.label_Calibrating.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Calibrating.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_Calibrating.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Calibrating.Location = new System.Drawing.Point(6, 6);
            this.label_Calibrating.Name = "label_Calibrating";
            this.label_Calibrating.Size = new System.Drawing.Size(473, 73);
            this.label_Calibrating.TabIndex = 31;
            this.label_Calibrating.Text = "正使用進行校正, 請勿關閉掃描器電源或等待片刻...";
            this.label_Calibrating.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_End
            // 
            this.button_End.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_End.BackColor = System.Drawing.Color.Silver;
            this.button_End.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_End.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_End.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_End.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_End.Location = new System.Drawing.Point(362, 136);
            this.button_End.Name = "button_End";
            this.button_End.Size = new System.Drawing.Size(112, 36);
            this.button_End.TabIndex = 32;
            this.button_End.Text = "確認";
            this.button_End.UseVisualStyleBackColor = false;
            this.button_End.Click += new System.EventHandler(this.button_End_Click);
            // 
            // panel_Cali_Prepare
            // 
            this.panel_Cali_Prepare.Controls.Add(this.progressBar_PrintBed);
            this.panel_Cali_Prepare.Controls.Add(this.label_Prepare);
            this.panel_Cali_Prepare.Controls.Add(this.button_Cancel);
            this.panel_Cali_Prepare.Controls.Add(this.button_Run);
            this.panel_Cali_Prepare.Controls.Add(this.checkBox_Skip);
            this.panel_Cali_Prepare.Location = new System.Drawing.Point(6, 6);
            this.panel_Cali_Prepare.Name = "panel_Cali_Prepare";
            this.panel_Cali_Prepare.Size = new System.Drawing.Size(496, 186);
            this.panel_Cali_Prepare.TabIndex = 33;
            // 
            // progressBar_PrintBed
            // 
            this.progressBar_PrintBed.Location = new System.Drawing.Point(11, 95);
            this.progressBar_PrintBed.Maximum = 450;
            this.progressBar_PrintBed.Name = "progressBar_PrintBed";
            this.progressBar_PrintBed.Size = new System.Drawing.Size(454, 29);
            this.progressBar_PrintBed.Step = 1;
            this.progressBar_PrintBed.TabIndex = 24;
            this.progressBar_PrintBed.Visible = false;
            // 
            // panel_End
            // 
            this.panel_End.Controls.Add(this.button_EndCancel);
            this.panel_End.Controls.Add(this.button_EndReCali);
            this.panel_End.Controls.Add(this.label_End);
            this.panel_End.Controls.Add(this.button_End);
            this.panel_End.Location = new System.Drawing.Point(12, 12);
            this.panel_End.Name = "panel_End";
            this.panel_End.Size = new System.Drawing.Size(480, 220);
            this.panel_End.TabIndex = 34;
            this.panel_End.Visible = false;
            // 
            // button_EndCancel
            // 
            this.button_EndCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EndCancel.BackColor = System.Drawing.Color.Silver;
            this.button_EndCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_EndCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_EndCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_EndCancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_EndCancel.Location = new System.Drawing.Point(257, 136);
            this.button_EndCancel.Name = "button_EndCancel";
            this.button_EndCancel.Size = new System.Drawing.Size(99, 36);
            this.button_EndCancel.TabIndex = 35;
            this.button_EndCancel.Text = "取消";
            this.button_EndCancel.UseVisualStyleBackColor = false;
            this.button_EndCancel.Visible = false;
            this.button_EndCancel.Click += new System.EventHandler(this.button_CancelGoing_Click);
            // 
            // button_EndReCali
            // 
            this.button_EndReCali.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EndReCali.BackColor = System.Drawing.Color.Silver;
            this.button_EndReCali.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_EndReCali.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_EndReCali.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_EndReCali.Location = new System.Drawing.Point(362, 136);
            this.button_EndReCali.Name = "button_EndReCali";
            this.button_EndReCali.Size = new System.Drawing.Size(112, 36);
            this.button_EndReCali.TabIndex = 34;
            this.button_EndReCali.Text = "校正";
            this.button_EndReCali.UseVisualStyleBackColor = false;
            this.button_EndReCali.Visible = false;
            this.button_EndReCali.Click += new System.EventHandler(this.button_EndReCali_Click);
            // 
            // label_End
            // 
            this.label_End.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_End.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_End.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_End.Location = new System.Drawing.Point(7, 9);
            this.label_End.Name = "label_End";
            this.label_End.Size = new System.Drawing.Size(467, 164);
            this.label_End.TabIndex = 33;
            this.label_End.Text = "正使用進行校正, 請勿關閉掃描器電源或等待片刻...";
            this.label_End.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Step
            // 
            this.panel_Step.Controls.Add(this.button_Back);
            this.panel_Step.Controls.Add(this.pictureBox_Info);
            this.panel_Step.Controls.Add(this.label_Step);
            this.panel_Step.Controls.Add(this.button_CancelGoing);
            this.panel_Step.Controls.Add(this.button_Next);
            this.panel_Step.Location = new System.Drawing.Point(12, 12);
            this.panel_Step.Name = "panel_Step";
            this.panel_Step.Size = new System.Drawing.Size(564, 294);
            this.panel_Step.TabIndex = 35;
            this.panel_Step.Visible = false;
            // 
            // button_Back
            // 
            this.button_Back.BackColor = System.Drawing.Color.Silver;
            this.button_Back.BackgroundImage = global::ScanWare_UI.Properties.Resources.Btn_level2_confirm;
            this.button_Back.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Back.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Back.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Back.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_Back.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_Back.Location = new System.Drawing.Point(324, 250);
            this.button_Back.Name = "button_Back";
            this.button_Back.Size = new System.Drawing.Size(82, 36);
            this.button_Back.TabIndex = 32;
            this.button_Back.Text = "Back";
            this.button_Back.UseVisualStyleBackColor = false;
            this.button_Back.Visible = false;
            this.button_Back.Click += new System.EventHandler(this.button_Back_Click);
            // 
            // panel_Calibrating
            // 
            this.panel_Calibrating.Controls.Add(this.button_CaliingCancel);
            this.panel_Calibrating.Controls.Add(this.progressBar_Calib);
            this.panel_Calibrating.Controls.Add(this.label_Time);
            this.panel_Calibrating.Controls.Add(this.label_RemainTime);
            this.panel_Calibrating.Controls.Add(this.label_Calibrating);
            this.panel_Calibrating.Location = new System.Drawing.Point(12, 12);
            this.panel_Calibrating.Name = "panel_Calibrating";
            this.panel_Calibrating.Size = new System.Drawing.Size(480, 180);
            this.panel_Calibrating.TabIndex = 36;
            this.panel_Calibrating.Visible = false;
            // 
            // button_CaliingCancel
            // 
            this.button_CaliingCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_CaliingCancel.BackColor = System.Drawing.Color.Silver;
            this.button_CaliingCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_CaliingCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_CaliingCancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_CaliingCancel.Location = new System.Drawing.Point(351, 141);
            this.button_CaliingCancel.Name = "button_CaliingCancel";
            this.button_CaliingCancel.Size = new System.Drawing.Size(105, 36);
            this.button_CaliingCancel.TabIndex = 32;
            this.button_CaliingCancel.Text = "稍後";
            this.button_CaliingCancel.UseVisualStyleBackColor = false;
            this.button_CaliingCancel.Click += new System.EventHandler(this.button_CancelGoing_Click);
            // 
            // panel_Turntable
            // 
            this.panel_Turntable.Controls.Add(this.button_TB_Cancel);
            this.panel_Turntable.Controls.Add(this.button_TB_Next);
            this.panel_Turntable.Controls.Add(this.label_Turntable);
            this.panel_Turntable.Location = new System.Drawing.Point(12, 12);
            this.panel_Turntable.Name = "panel_Turntable";
            this.panel_Turntable.Size = new System.Drawing.Size(480, 180);
            this.panel_Turntable.TabIndex = 35;
            this.panel_Turntable.Visible = false;
            // 
            // button_TB_Cancel
            // 
            this.button_TB_Cancel.BackColor = System.Drawing.Color.Silver;
            this.button_TB_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_TB_Cancel.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_TB_Cancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_TB_Cancel.Location = new System.Drawing.Point(239, 136);
            this.button_TB_Cancel.Name = "button_TB_Cancel";
            this.button_TB_Cancel.Size = new System.Drawing.Size(82, 36);
            this.button_TB_Cancel.TabIndex = 34;
            this.button_TB_Cancel.Text = "取消";
            this.button_TB_Cancel.UseVisualStyleBackColor = false;
            this.button_TB_Cancel.Click += new System.EventHandler(this.button_CancelGoing_Click);
            // 
            // button_TB_Next
            // 
            this.button_TB_Next.BackColor = System.Drawing.Color.Silver;
            this.button_TB_Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_TB_Next.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_TB_Next.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_TB_Next.Location = new System.Drawing.Point(324, 136);
            this.button_TB_Next.Name = "button_TB_Next";
            this.button_TB_Next.Size = new System.Drawing.Size(145, 36);
            this.button_TB_Next.TabIndex = 35;
            this.button_TB_Next.Text = "Next";
            this.button_TB_Next.UseVisualStyleBackColor = false;
            this.button_TB_Next.Click += new System.EventHandler(this.button_TB_Next_Click);
            // 
            // label_Turntable
            // 
            this.label_Turntable.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Turntable.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_Turntable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Turntable.Location = new System.Drawing.Point(5, 5);
            this.label_Turntable.Name = "label_Turntable";
            this.label_Turntable.Size = new System.Drawing.Size(477, 111);
            this.label_Turntable.TabIndex = 33;
            this.label_Turntable.Text = "正使用進行校正, 請勿關閉掃描器電源或等待片刻...";
            this.label_Turntable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form_Calibrate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(504, 192);
            this.Controls.Add(this.panel_Cali_Prepare);
            this.Controls.Add(this.panel_Turntable);
            this.Controls.Add(this.panel_Step);
            this.Controls.Add(this.panel_Calibrating);
            this.Controls.Add(this.panel_End);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Calibrate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "校正提示";
            this.Load += new System.EventHandler(this.Form_Calibrate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Info)).EndInit();
            this.panel_Cali_Prepare.ResumeLayout(false);
            this.panel_End.ResumeLayout(false);
            this.panel_Step.ResumeLayout(false);
            this.panel_Calibrating.ResumeLayout(false);
            this.panel_Calibrating.PerformLayout();
            this.panel_Turntable.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_Skip;
        private System.Windows.Forms.PictureBox pictureBox_Info;
        private System.Windows.Forms.Label label_Step;
        private System.Windows.Forms.ProgressBar progressBar_Calib;
        private System.Windows.Forms.Label label_Prepare;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.Label label_RemainTime;
        private System.Windows.Forms.Button button_CancelGoing;
        private System.Windows.Forms.Timer timer_Calibration;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Calibration;
        private System.Windows.Forms.Button button_Next;
        private System.Windows.Forms.Button button_Run;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.ImageList imageList_CaliBoard;
        private System.Windows.Forms.Button button_End;
        private System.Windows.Forms.Panel panel_Cali_Prepare;
        private System.Windows.Forms.ProgressBar progressBar_PrintBed;
        private System.Windows.Forms.Panel panel_End;
        private System.Windows.Forms.Label label_End;
        private System.Windows.Forms.Panel panel_Step;
        private System.Windows.Forms.Button button_Back;
        private System.Windows.Forms.Panel panel_Calibrating;
        private System.Windows.Forms.Button button_CaliingCancel;
        private System.Windows.Forms.Panel panel_Turntable;
        private System.Windows.Forms.Button button_TB_Cancel;
        private System.Windows.Forms.Button button_TB_Next;
        private System.Windows.Forms.Label label_Turntable;
        private System.Windows.Forms.Button button_EndCancel;
        private System.Windows.Forms.Button button_EndReCali;

        
    }
}
