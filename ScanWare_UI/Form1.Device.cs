using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace ScanWare_UI
{
    // The scanner link: the device choice at start, connect, About and the firmware update.
    public partial class Form1 : Form
    {
        // The scanner's USB identity, as its serial port reports it.
        private const int SCANNER_VID = 0x0483;
        private const int SCANNER_PID = 0x5740;

        // The address of the firmware release (the setting FirmwareURL): a text file whose lines
        // fill FW_Info (FW_Fetch); a relative one is in the program folder.
        private string strFW_URL;

        private Uri FW_Address(string strFile)
        {
            return new Uri(new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory), strFW_URL), strFile);
        }

        /// <summary>
        /// The device part of the start, as chosen in Form_Selector: the all-in-one scanner, with no
        /// model yet to rescan, save or print, or a handheld one that keeps only import, edit, save
        /// and print.
        /// </summary>
        private void Device_Start()
        {
            if (bGoHH == true)
            {
                EnableFinalButton_HH();
            }
            else if (bGoAiO == true)
            {
                EnableMainMenuButtonStatus(true);
                button_AiO_Click_function();
            }
        }

        private void button_AiO_Click_function()
        {
            bSWstart = true;
            Device_Connect();
        }

        private void button_Connect_Click(object sender, EventArgs e)
        {
            Device_Connect();
        }

        private void pictureBox_Connect_Click(object sender, EventArgs e)
        {
            Device_Connect();
        }

        /// <summary>
        /// Finds the scanner's port and asks the scanner who it is. The connect panel shows what
        /// is wrong: no scanner, several, or one that is busy or will not open.
        /// </summary>
        private void Device_Connect()
        {
            int iErr;
            int iPort = new DeviceManagement.ClassDeviceManagement().GetSerialPortValuebyPIDVID(SCANNER_VID, SCANNER_PID);

            if (iPort == 0)
            {
                iErr = (int)Module1.SYN3DWARERR.SW_DEVICE_PIN_NO_TURNTABLE;
            }
            else if (iPort == 0xFFFF)
            {
                iErr = (int)Module1.SYN3DWARERR.SW_DEVICE_PIN_FW_NOT_MATCH;
            }
            else
            {
                iErr = Device_ReadInfo(iPort);
            }
            iTurnTablePortNum = (iErr == (int)Module1.SYN3DWARERR.SW_DEVICE_PIN_OK) ? iPort : (int)Module1.SWARE_DEF.SW_HW_NOT_READY;
            ShowConnectStatusUI(iErr != (int)Module1.SYN3DWARERR.SW_DEVICE_PIN_OK, iErr);
        }

        /// <summary>
        /// Reads the model, name, serial number and firmware version from the status of the
        /// scanner on iPort. A port that does not open, or a scanner that is printing, is busy.
        /// </summary>
        private int Device_ReadInfo(int iPort)
        {
            int iErr = (int)Module1.SYN3DWARERR.SW_DEVICE_OPEN_NOT_READY;
            string str_msg;
            SerialCtl Ctl = new SerialCtl(iPort);

            if (Ctl._opened == true)
            {
                if (Ctl.Command_Send(0x13, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "MCH") == false)
                {
                    iErr = (int)Module1.SYN3DWARERR.SW_DEVICE_PIN_NO_TURNTABLE;
                }
                else if (SerialCtl.StrReceiveMsg.IndexOf("PRN") == -1)
                {
                    str_msg = SerialCtl.StrReceiveMsg;
                    iModelIndex = Convert.ToInt32(SerialCtl.StatusField(str_msg, "MCH_MODEL"), 16);
                    SDeviceName = SerialCtl.StatusField(str_msg, "NAME");
                    SDeviceSerialNum = SerialCtl.StatusField(str_msg, "SN");
                    SDeviceVer = SerialCtl.StatusField(str_msg, "FW");
                    iErr = (int)Module1.SYN3DWARERR.SW_DEVICE_PIN_OK;
                }
            }
            Ctl.Dispose();
            return iErr;
        }

        private void button_About_Click(object sender, EventArgs e)
        {
            DialogResult result;

            strFW_URL = Module1.cfg_PELVILIAProfile_Read("FirmwareURL");
            FW_Fetch();
            using (Form_About about = new Form_About())
            {
                about.Lang_UpdateAboutFormString(pSLanguage, iLangIndex);
                about.iLangIndex = iLangIndex;
                about.Key_Info = FW_Info;
                about.StrMachineType = SDeviceName;
                about.StrFWVersion = SDeviceVer;
                about.iTurnTablePortNum = iTurnTablePortNum;
                about.iModelIndex = iModelIndex;
                result = about.ShowDialog(this);
            }
            // The About box's firmware button closes it with Yes: update, then show the versions
            // the scanner now reports.
            if (result == DialogResult.Yes)
            {
                FW_Update();
                button_About_Click(sender, e);
            }
        }

        /// <summary>
        /// Reads the firmware release at strFW_URL into FW_Info: [0] its version, [1] the image's
        /// address (relative to strFW_URL), [2] the image's SHA-256 in lower-case hex; lines
        /// starting with '#' are comments. Without an address or a release there, FW_Info stays
        /// as it was.
        /// </summary>
        private void FW_Fetch()
        {
            string[] lines;
            try
            {
                using (WebClient web = new WebClient())
                {
                    lines = web.DownloadString(FW_Address("")).Split('\n').Where(line => !line.StartsWith("#")).ToArray();
                }
            }
            catch (Exception)
            {
                return;
            }
            for (int i = 0; i < lines.Length && i < FW_Info.Length; i++)
            {
                FW_Info[i] = lines[i].Trim();
            }
        }

        /// <summary>
        /// Fetches the firmware image, and sends it to the scanner in blocks of 256 bytes with
        /// their checksums when its SHA-256 is right and its version is newer; a damaged image is
        /// refused before anything is sent. True when the scanner took it.
        /// </summary>
        private bool FW_Update()
        {
            string strFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(FW_Info[1]));
            byte[] image;
            byte[] block = new byte[256];
            int iOffset;
            int iLen;
            bool bOK;
            SerialCtl Ctl;

            try
            {
                using (WebClient web = new WebClient())
                {
                    web.DownloadFile(FW_Address(FW_Info[1]), strFile);
                }
            }
            catch (Exception)
            {
                return false;
            }
            if (Check_FW(strFile, FW_Info[2]) == false || VerStrToInt(FW_Info[0]) <= VerStrToInt(SDeviceVer))
            {
                return false;
            }

            image = File.ReadAllBytes(strFile);
            panel_Update.Visible = true;
            panel_Update.BringToFront();
            progressBar_UTime.Maximum = image.Length;
            Ctl = new SerialCtl(iTurnTablePortNum);
            bOK = Ctl._opened;
            for (iOffset = 0; bOK == true && iOffset < image.Length; iOffset += iLen)
            {
                // The last block is padded with zeros, which leave its checksum as it is.
                iLen = Math.Min(block.Length, image.Length - iOffset);
                Array.Clear(block, 0, block.Length);
                mem_copy(block, 0, image, iOffset, iLen);
                bOK = Ctl.Command_Send(20, iOffset, checksum(block, 0, block.Length), block, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
                progressBar_UTime.Value = iOffset + iLen;
                label_UTime.Text = (100L * (iOffset + iLen) / image.Length) + " %";
                panel_Update.Refresh();
            }
            bOK = bOK && Ctl.Command_Send(21, image.Length, checksum(image, 0, image.Length), (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
            Ctl.Dispose();
            panel_Update.Visible = false;
            Device_ReadInfo(iTurnTablePortNum);
            return bOK;
        }
    }
}
