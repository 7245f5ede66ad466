using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace ScanWare_UI
{
	public partial class Form_About : Form
	{
        public Form_About()
        {
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                timer_refresh_UI.Start();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

		public void Lang_UpdateAboutFormString(string[,] LangString, int iIndex)
		{
			if (iIndex < (int)Module1.LANG_ID.LANG_END)
			{
				Text = LangString[iIndex, 7];
				groupBox_Software.Text = LangString[iIndex, 125];
				label_SoftwareStr.Text = LangString[iIndex, 122];
				button_Software.Text = LangString[iIndex, 41];
				groupBox_Print.Text = LangString[iIndex, 126];
				label_StrPrintModel.Text = LangString[iIndex, 114];
				label_FirmwareStr.Text = LangString[iIndex, 122];
				button_Print.Text = LangString[iIndex, 42];
				groupBox_Copyright.Text = LangString[iIndex, 123];
				button_Online.Text = LangString[iIndex, 43];
				button_Close.Text = LangString[iIndex, 16];
			}
			else
			{
				Module1.exit(0);
			}
		}

        public string ReceiveCmdMsg(int iNum)
        {
            string str_msg = null;

            int iPoll = 0;

            SerialCtl objSerialCtl = new SerialCtl(iNum);
            if (objSerialCtl._opened == true)
            {
                if (iModelIndex == 0)
                {
                    objSerialCtl.Command_Send(0x13, 0, 0, 100, null);

                }
                else
                {
                    objSerialCtl.Command_Query_v3("a", 200);
                }

                while (true)
                {
                    Module1.Sleep(200);
                    str_msg = SerialCtl.StrReceiveMsg;
                    if (str_msg == null || str_msg.Equals(string.Empty))
                    {

                        iPoll = iPoll + 1;

                        if (iPoll > 10)
                        {
                            break;
                        } 
                    }
                    else
                    {
                        break;
                    }
                }

            }
            else
            {
                str_msg = "";
            }

            objSerialCtl.Dispose();
            return str_msg;

        }

        public bool CheckMachineBusy(int iport)
        {
            string str_msg = null;
            int i = 0;
            int section = 0;
            int section1 = 0;
            bool result = false;
            string PrintModel = null;
            

            SerialCtl objSerialCtl = new SerialCtl(iport);
            if (objSerialCtl._opened == true)
            {
                objSerialCtl.Command_Send(0x13, 0, 0, 100, null);
                while (true)
                {
                    Module1.Sleep(200);

                    if (SerialCtl.StrReceiveMsg == null || SerialCtl.StrReceiveMsg.Equals(string.Empty))
                    {
                        i = i + 1;
                        if (i >= 10)
                        {
                            break;
                        }
                    }
                    else
                    {
                        str_msg = SerialCtl.StrReceiveMsg;
                        section1 = str_msg.IndexOf("PRN");
                        if (section1 == -1)
                        {
                            section = str_msg.IndexOf("MCH");
                            if (section != -1 && str_msg.Length >= section + 12)
                                PrintModel = str_msg.Substring(section + 10, "0x".Length);

                           result = false;
                        }
                        else
                        {
                           result = true;
                        }
                        break;
                        
                    }
                }
            }
            objSerialCtl.Dispose();

            return result;
        }

         public int GetIntVersion(string Str)
         {
            string NewStr = "";
            string[] stringArray = Str.Split('.');
            int i = 0;

            while (i < stringArray.Length)
            {
               

                // Three digits a part, so that 1.10.0 and 11.0.0 stay apart.
                NewStr = NewStr + stringArray[i].PadLeft(3, '0');
                i = i + 1;
            }

            return Convert.ToInt32(NewStr);
         
         }

        public bool CheckFWver(string sCur_Ver, string sLast_Ver)
        {
            int Cur = GetIntVersion(sCur_Ver);
            int Last = GetIntVersion(sLast_Ver);

            return Cur == Last;
        }  

        private void InitializeComponent()
        {

            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Form_About));
            this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
            this.groupBox_Software = new global::System.Windows.Forms.GroupBox();
            this.label_SoftwareVer = new global::System.Windows.Forms.Label();
            this.button_Software = new global::System.Windows.Forms.Button();
            this.label_SoftwareStr = new global::System.Windows.Forms.Label();
            this.groupBox_Print = new global::System.Windows.Forms.GroupBox();
            this.label_PrintVer = new global::System.Windows.Forms.Label();
            this.label_FirmwareStr = new global::System.Windows.Forms.Label();
            this.label_PrintModel = new global::System.Windows.Forms.Label();
            this.button_Print = new global::System.Windows.Forms.Button();
            this.label_StrPrintModel = new global::System.Windows.Forms.Label();
            this.groupBox_Copyright = new global::System.Windows.Forms.GroupBox();
            this.label7 = new global::System.Windows.Forms.Label();
            this.button_Close = new global::System.Windows.Forms.Button();
            this.button_Online = new global::System.Windows.Forms.Button();
            this.XYZware = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.label5 = new global::System.Windows.Forms.Label();
            this.timer_refresh_UI = new global::System.Windows.Forms.Timer(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_Software.SuspendLayout();
            this.groupBox_Print.SuspendLayout();
            this.groupBox_Copyright.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new global::System.Drawing.Point(41, 13);
            this.pictureBox1.Margin = new global::System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new global::System.Drawing.Size(128, 128);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_Software
            // 
            this.groupBox_Software.Controls.Add(this.label_SoftwareVer);
            this.groupBox_Software.Controls.Add(this.button_Software);
            this.groupBox_Software.Controls.Add(this.label_SoftwareStr);
            this.groupBox_Software.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox_Software.Location = new global::System.Drawing.Point(13, 149);
            this.groupBox_Software.Margin = new global::System.Windows.Forms.Padding(4);
            this.groupBox_Software.Name = "groupBox_Software";
            this.groupBox_Software.Padding = new global::System.Windows.Forms.Padding(4);
            this.groupBox_Software.Size = new global::System.Drawing.Size(403, 78);
            this.groupBox_Software.TabIndex = 1;
            this.groupBox_Software.TabStop = false;
            this.groupBox_Software.Text = "Software";
            // 
            // label_SoftwareVer
            // 
            this.label_SoftwareVer.AutoSize = true;
            this.label_SoftwareVer.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_SoftwareVer.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.label_SoftwareVer.Location = new global::System.Drawing.Point(152, 22);
            this.label_SoftwareVer.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SoftwareVer.Name = "label_SoftwareVer";
            this.label_SoftwareVer.Size = new global::System.Drawing.Size(49, 17);
            this.label_SoftwareVer.TabIndex = 2;
            this.label_SoftwareVer.Text = "1.0.0.3";
            // 
            // button_Software
            // 
            this.button_Software.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.button_Software.Location = new global::System.Drawing.Point(189, 43);
            this.button_Software.Margin = new global::System.Windows.Forms.Padding(4);
            this.button_Software.Name = "button_Software";
            this.button_Software.Size = new global::System.Drawing.Size(206, 25);
            this.button_Software.TabIndex = 1;
            this.button_Software.Text = "Update";
            this.button_Software.UseVisualStyleBackColor = true;
            this.button_Software.Click += new global::System.EventHandler(this.button_Software_Click);
            // 
            // label_SoftwareStr
            // 
            this.label_SoftwareStr.AutoSize = true;
            this.label_SoftwareStr.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_SoftwareStr.Location = new global::System.Drawing.Point(21, 22);
            this.label_SoftwareStr.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SoftwareStr.Name = "label_SoftwareStr";
            this.label_SoftwareStr.Size = new global::System.Drawing.Size(54, 17);
            this.label_SoftwareStr.TabIndex = 0;
            this.label_SoftwareStr.Text = "Version";
            // 
            // groupBox_Print
            // 
            this.groupBox_Print.Controls.Add(this.label_PrintVer);
            this.groupBox_Print.Controls.Add(this.label_FirmwareStr);
            this.groupBox_Print.Controls.Add(this.label_PrintModel);
            this.groupBox_Print.Controls.Add(this.button_Print);
            this.groupBox_Print.Controls.Add(this.label_StrPrintModel);
            this.groupBox_Print.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox_Print.Location = new global::System.Drawing.Point(13, 235);
            this.groupBox_Print.Margin = new global::System.Windows.Forms.Padding(4);
            this.groupBox_Print.Name = "groupBox_Print";
            this.groupBox_Print.Padding = new global::System.Windows.Forms.Padding(4);
            this.groupBox_Print.Size = new global::System.Drawing.Size(403, 115);
            this.groupBox_Print.TabIndex = 2;
            this.groupBox_Print.TabStop = false;
            this.groupBox_Print.Text = "Printer";
            // 
            // label_PrintVer
            // 
            this.label_PrintVer.AutoSize = true;
            this.label_PrintVer.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_PrintVer.Location = new global::System.Drawing.Point(152, 53);
            this.label_PrintVer.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_PrintVer.Name = "label_PrintVer";
            this.label_PrintVer.Size = new global::System.Drawing.Size(92, 17);
            this.label_PrintVer.TabIndex = 4;
            this.label_PrintVer.Text = "AAA.BBB.CCC";
            // 
            // label_FirmwareStr
            // 
            this.label_FirmwareStr.AutoSize = true;
            this.label_FirmwareStr.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_FirmwareStr.Location = new global::System.Drawing.Point(21, 53);
            this.label_FirmwareStr.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_FirmwareStr.Name = "label_FirmwareStr";
            this.label_FirmwareStr.Size = new global::System.Drawing.Size(102, 17);
            this.label_FirmwareStr.TabIndex = 3;
            this.label_FirmwareStr.Text = "Version                ";
            // 
            // label_PrintModel
            // 
            this.label_PrintModel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label_PrintModel.AutoSize = true;
            this.label_PrintModel.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_PrintModel.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.label_PrintModel.Location = new global::System.Drawing.Point(151, 25);
            this.label_PrintModel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_PrintModel.Name = "label_PrintModel";
            this.label_PrintModel.Size = new global::System.Drawing.Size(96, 17);
            this.label_PrintModel.TabIndex = 2;
            this.label_PrintModel.Text = "Da Vinci F 1.0S";
            // 
            // button_Print
            // 
            this.button_Print.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.button_Print.Location = new global::System.Drawing.Point(189, 82);
            this.button_Print.Margin = new global::System.Windows.Forms.Padding(4);
            this.button_Print.Name = "button_Print";
            this.button_Print.Size = new global::System.Drawing.Size(206, 25);
            this.button_Print.TabIndex = 1;
            this.button_Print.Text = "Update";
            this.button_Print.UseVisualStyleBackColor = true;
            this.button_Print.Visible = false;
            this.button_Print.Click += new global::System.EventHandler(this.button_Print_Click);
            // 
            // label_StrPrintModel
            // 
            this.label_StrPrintModel.AutoSize = true;
            this.label_StrPrintModel.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_StrPrintModel.Location = new global::System.Drawing.Point(21, 25);
            this.label_StrPrintModel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_StrPrintModel.Name = "label_StrPrintModel";
            this.label_StrPrintModel.Size = new global::System.Drawing.Size(103, 17);
            this.label_StrPrintModel.TabIndex = 0;
            this.label_StrPrintModel.Text = "Printer Model    ";
            // 
            // groupBox_Copyright
            // 
            this.groupBox_Copyright.Controls.Add(this.label7);
            this.groupBox_Copyright.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(3)), true);
            this.groupBox_Copyright.Location = new global::System.Drawing.Point(13, 358);
            this.groupBox_Copyright.Margin = new global::System.Windows.Forms.Padding(4);
            this.groupBox_Copyright.Name = "groupBox_Copyright";
            this.groupBox_Copyright.Padding = new global::System.Windows.Forms.Padding(4);
            this.groupBox_Copyright.Size = new global::System.Drawing.Size(403, 85);
            this.groupBox_Copyright.TabIndex = 3;
            this.groupBox_Copyright.TabStop = false;
            this.groupBox_Copyright.Text = "Copyrights";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label7.Location = new global::System.Drawing.Point(21, 25);
            this.label7.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(301, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "Copyright @XYZprinting, Inc. All Rights Reserved\r\n";
            // 
            // button_Close
            // 
            this.button_Close.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.button_Close.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_Close.Location = new global::System.Drawing.Point(316, 463);
            this.button_Close.Margin = new global::System.Windows.Forms.Padding(4);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new global::System.Drawing.Size(100, 25);
            this.button_Close.TabIndex = 5;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new global::System.EventHandler(this.button_Close_Click);
            // 
            // button_Online
            // 
            this.button_Online.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.button_Online.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_Online.Location = new global::System.Drawing.Point(148, 463);
            this.button_Online.Margin = new global::System.Windows.Forms.Padding(4);
            this.button_Online.Name = "button_Online";
            this.button_Online.Size = new global::System.Drawing.Size(160, 25);
            this.button_Online.TabIndex = 6;
            this.button_Online.Text = "Online User Guide";
            this.button_Online.UseVisualStyleBackColor = true;
            this.button_Online.Click += new global::System.EventHandler(this.button_Online_Click);
            // 
            // XYZware
            // 
            this.XYZware.AutoSize = true;
            this.XYZware.Font = new global::System.Drawing.Font("Microsoft JhengHei", 26.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.XYZware.Location = new global::System.Drawing.Point(194, 37);
            this.XYZware.Name = "XYZware";
            this.XYZware.Size = new global::System.Drawing.Size(87, 45);
            this.XYZware.TabIndex = 7;
            this.XYZware.Text = "PELVILIA";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new global::System.Drawing.Font("Microsoft JhengHei", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new global::System.Drawing.Point(333, 51);
            this.label2.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(24, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "TM";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new global::System.Drawing.Font("Microsoft JhengHei", 18F, ((global::System.Drawing.FontStyle)((global::System.Drawing.FontStyle.Bold | global::System.Drawing.FontStyle.Italic))), global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label5.ForeColor = global::System.Drawing.Color.Fuchsia;
            this.label5.Location = new global::System.Drawing.Point(267, 51);
            this.label5.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(68, 31);
            this.label5.TabIndex = 9;
            this.label5.Text = "Scan";
            // 
            // timer_refresh_UI
            // 
            this.timer_refresh_UI.Interval = 500;
            this.timer_refresh_UI.Tick += new global::System.EventHandler(this.timer_refresh_UI_Tick);
            // 
            // Form_About
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new global::System.Drawing.Size(429, 496);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.XYZware);
            this.Controls.Add(this.button_Online);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.groupBox_Copyright);
            this.Controls.Add(this.groupBox_Print);
            this.Controls.Add(this.groupBox_Software);
            this.Controls.Add(this.pictureBox1);
            this.Font = new global::System.Drawing.Font("Microsoft JhengHei", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new global::System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_About";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About XYZware";
            this.Load += new global::System.EventHandler(this.Form_About_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_Software.ResumeLayout(false);
            this.groupBox_Software.PerformLayout();
            this.groupBox_Print.ResumeLayout(false);
            this.groupBox_Print.PerformLayout();
            this.groupBox_Copyright.ResumeLayout(false);
            this.groupBox_Copyright.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public void SetPrintModelString(string SLabelString)
        {
            label_PrintModel.Text = SLabelString;
        }

        public void SetPrintVersionString(string SLabelString)
        {
            label_PrintVer.Text = SLabelString;
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            timer_refresh_UI.Stop();
        }

        private void timer_refresh_UI_Tick(object sender, EventArgs e)
        {
           
        }

		public string StrSW_URL;

		public string StrFW_URL;

		public string fw_aes128;

		public string[] Key_Info;

		public string StrMachineType;

		public string StrFWVersion;

		public int iTurnTablePortNum;

		public int iModelIndex;

		public int iLangIndex;

		private PictureBox pictureBox1;

		private GroupBox groupBox_Software;

		private Label label_SoftwareVer;

		private Button button_Software;

		private Label label_SoftwareStr;

		private GroupBox groupBox_Print;

		private Label label_PrintVer;

		private Label label_FirmwareStr;

		private Label label_PrintModel;

		private Button button_Print;

		private Label label_StrPrintModel;

		private GroupBox groupBox_Copyright;

		private Label label7;

		private Button button_Close;

		private Button button_Online;

		private Label XYZware;

		private Label label2;

		private Label label5;

		private IContainer components;

		private Timer timer_refresh_UI;

		/// <summary>
		/// Shows the software version, and the model and firmware version the scanner reports; a
		/// busy scanner is not asked and keeps what the main window read. The firmware button shows
		/// when the release in Key_Info has another version.
		/// </summary>
		private void Form_About_Load(object sender, EventArgs e)
		{
			string str_msg;

			label_SoftwareVer.Text = typeof(Form_About).Assembly.GetName().Version.ToString();
			if (CheckMachineBusy(iTurnTablePortNum) == false)
			{
				str_msg = ReceiveCmdMsg(iTurnTablePortNum);
				if (str_msg.IndexOf("MCH") != -1)
				{
					StrMachineType = SerialCtl.StatusField(str_msg, "NAME");
					StrFWVersion = SerialCtl.StatusField(str_msg, "FW");
				}
			}
			SetPrintModelString(StrMachineType);
			SetPrintVersionString(StrFWVersion);
			button_Print.Visible = StrFWVersion != null && Key_Info != null && Key_Info[0] != null && CheckFWver(StrFWVersion, Key_Info[0]) == false;
		}

		private void button_Online_Click(object sender, EventArgs e)
		{
			Module1.cfg_PELVILIAProfile_Open("GuideURL");
		}

		// Yes tells the main window to update the firmware.
		private void button_Print_Click(object sender, EventArgs e)
		{
			timer_refresh_UI.Stop();
			DialogResult = DialogResult.Yes;
		}

		private void button_Software_Click(object sender, EventArgs e)
		{
			Module1.cfg_PELVILIAProfile_Open("SoftwareURL");
		}
	}
}
