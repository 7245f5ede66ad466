/*
 * Runs the main window of a 3D scanner program: it loads translated UI strings from XML files into
 * a language table, shows the device connection state, and drives turntable hardware over a serial
 * link. Most turntable helpers open a SerialCtl on a port, send numbered commands with the
 * BDC_TIMEOUT argument, dispose the controller and turn the outcome into 1 or 0. Meshes, point
 * clouds and viewers live as unmanaged pointers on Module1 and on this form, and the cleanup
 * helpers free them and set them to null so a second call finds nothing left to free. Label text
 * comes from pSLanguage, so Lang_LoadStringFromFile has to run before any Lang_ setter. The
 * firmware helpers hash a file with SHA-256, flatten dotted version strings into integers, copy
 * byte ranges and sum them.
 */
using System;
using System.Threading;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace ScanWare_UI
{
    public partial class Form1 : Form
    {
        private PictureBox pictureBox_Scan;
        private Button button_Import;
        private Button button_Setting;
        private Button button_About;
        private ImageList imageList_Type;
        private ToolTip toolTip_main;
        private Label label_TypeSelect;
        private Button button_TypeCancel;
        private System.ComponentModel.IContainer components;
        private Button button_TypeSubmit;
        private System.Windows.Forms.Timer timer_Scan;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Scan;
        private System.Windows.Forms.Timer timer_BoxMove;
        private PictureBox pictureBox_PointCloud;
        private ProgressBar progressBar_Scan;
        private Button button_Cancel;
        private Label label_Percent;
        private Label label_ElapsedTime;
        private Label label_Time;
        private PictureBox pictureBox2;
        private Panel panel6;
        private Button button_Print;
        private Button button_Save;
        private Button button_Rescan;
        private Button button_Smooth;
        private Button button_View;
        private Button button_Info;
        private Button button_Delete;
        private SaveFileDialog saveFileDialog_Mesh;
        private OpenFileDialog openFileDialog_Import;
        private Button button_Scan;
        private Button button_Light;
        private Button button_Normal;
        private Button button_Dark;
        private Button button_Auto;
        private Label label_Title_Color;
        private Label label_SmoothStr;
        private Label label_SmoothIdx;
        private TrackBar trackBar_Smooth;
        private Button button_SmoothRestore;
        private PictureBox pictureBox_Viedo;
        private Label label_CTime;
        private Label label_Face;
        private Label label_Vertice;
        private Label label_Volume;
        private Label label_Width;
        private Label label_Length;
        private Label label_Height;
        private Label label_strCTime;
        private Label label_strFace;
        private Label label_strVertice;
        private Label label_strVolume;
        private Label label_strWidth;
        private Label label_strLength;
        private Label label_strHeight;
        private Label label_strInfo;
        private Button button_OK;
        private Panel panel_InfoGroup;
        private Label label4;
        private Button button_Quality;
        private Button button_ResoS;
        private Button button_ResoM;
        private Button button_ResoL;
        private Button button_ViewHead;
        private Button button_ViewBottom;
        private Button button_ViewFront;
        private Button button_ViewBehind;
        private Button button_ViewLeft;
        private Button button_ViewRight;
        private Button button_ViewRestore;
        private Panel panel_Loading;
        private Label label_Loading;
        private PictureBox pictureBox_Loading;
        private Panel panel_Connect;
        private Button button_Erase;
        private Panel panel_ColorType;
        private Panel panel_Info2;
        private Label label2;
        private Label label_CTime2;
        private Label label_Face2;
        private Label label_Volume2;
        private Label label_Vertice2;
        private Button button_OK2;
        private Label label_strHeight2;
        private Label label_Width2;
        private Label label_strLength2;
        private Label label_Length2;
        private Label label_strWidth2;
        private Label label_Height2;
        private Label label_strVolume2;
        private Label label_strCTime2;
        private Label label_strVertice2;
        private Label label_strFace2;
        private Panel panel_Update;
        private Label label_UTitle;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape_Update;
        private Label label_UTime;
        private Label label_UTimeString;
        private ProgressBar progressBar_UTime;
        private Label label_UContent;
        private Label label_ViewBottom;
        private Label label_Quality;
        private Label label_ResoM;
        private Label label_ConnectMulti;
        private PictureBox pictureBox_Connect;
        private Button button_Connect;
        private Label label_Connect;
        private Label label_Erase;
        private Label label_ViewRestore;
        private Label label_Info;
        private Label label_Delete;
        private Label label_ViewFront;
        private Label label_SmoothRestore;
        private Label label_ConTitleMulti;
        private Panel panel_quality_info;
        private PictureBox pictureBox_fail;
        private Label label14;
        private Label label13;
        private Label label8;
        private Label label10;
        private Label label9;
        private Label label_Mean_Square_Error;
        private PictureBox pictureBox_pass;
        private Label label_Average_Radius_Error;
        private Label label_CSA;
        private Label label_ConTitle;
        private Label label_LiveView;
        private Label label_InProcess;
        private Label label_ConTitleBusy;
        private Label label_View;
        private Label label_ResoS;
        private Label label_ResoL;
        private CheckBox show_quality_result;
        private System.Windows.Forms.Timer timer_redraw;
        private ImageList imageList1;
        private Panel Panel_Prescan;
        private Button button_Prescan_Go;
        private Button button_Prescan_Cancel;
        private Label label_Prescan_Content;
        private Label label_Prescan_Title;
        private Label label_pseudo;
        private Label label_EraseUndo;
        private Button button_EraseUndo;
        private Label label_EraseRedo;
        private Button button_EraseRedo;
        private Label label_EraseDone;
        private Button button_EraseDone;
        private Label label_EraseDo;
        private Button button_EraseDo;
        private Panel panel_RescanSelect2;
        private Label label_SelcetRescan2;
        private Button button_Rescan2;
        private Button button_MergeScan2;
        private Label label_rescanOpt2;
        private Button button_ScanBall_OK;
        private Label label_Quality_Hight;
        private Label label_str_Quality_Hight;
        private Panel panel_NewColorType;
        private Button button_NewColorOK;
        private Button button2;
        private PictureBox pictureBox_MShelp;
        private Label label_skipall;
        private Button button_FlowNext;
        private PictureBox pictureBox_EraseHelp;
        private PictureBox pictureBox_smoothHelp;
        private Label label_newDark;
        private Label label_newNormal;
        private Label label_newLight;
        private Label label_newAuto;
        private Panel panel_newMainFormTitle;
        private Label label_newTitle;
        private Button button_formMin;
        private Button button_formMax;
        private Button button_formClose;
        private System.ComponentModel.BackgroundWorker backgroundWorker_SHOW_FACE;
        private PictureBox pictureBox_leftbar;
        private PictureBox pictureBox_buttonbar;
        private Button button_ms;
        private Button button_objColor;
        private Button button_bSkipAll;
        private Panel panel_SmoothPanel;
        private PictureBox pictureBox_SmoothDot;
        private PictureBox pictureBox_SmoothMark;
        private PictureBox pictureBox_SmoothBar;
        private Panel panel_mainMenuPanel;
        private Label label_Smooth;
        private PictureBox pictureBox_Turntable;
        private Label label_NoTurntable_Title;
        private Label label_NoTurnTable;
        private Panel Panel_Method;
        private Button button_complete;
        private Button button_quick;
        private Label label_SelectMethod_Content;
        private Label label_SelectMethod_Title;
        private Button button_SelectMethod_Close;
        private System.ComponentModel.BackgroundWorker backgroundWorker_FAST_FACE;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private Label label_CSA_version;
        private Panel panel_GDPR;
        private LinkLabel linkLabel_GDPR1;
        private Button button_GDPR_Allow;
        private Button button_GDPR_Disable;
        private LinkLabel linkLabel_GDPR2;

        public string strArgument = null;

        public string FW_AES128;
        private WebCamManagement.ClassWebCamManagement WebCam = new WebCamManagement.ClassWebCamManagement();
        // The scan captures the top camera (objCameraR) through WebCam, the bottom one (objCameraL) through this.
        private WebCamManagement.ClassWebCamManagement WebCamBtm = new WebCamManagement.ClassWebCamManagement();

        /// <summary>
        /// Opaque camera handles that the capture code fills in. They stay null until a camera has
        /// been bound.
        /// </summary>
        private object objCameraR = null;
        private object objCameraL = null;
        public Cursor MyCur;
        private int iScanTotalCameraNum = 2;
        private int iScanErrHandle = 0;
        /// <summary>
        /// Scan progress flags shared by the scan timer, the background workers and the button
        /// handlers. Each one is read and written only as a plain field, with no locking.
        /// </summary>
        private bool bScanStartFlag = false;
        private bool bScanScaned = false;
        private bool bScanTaskCanceling = false;
        private bool bScanFastFlag = false;
        private bool bIsMergeScan = false;
        private bool bIsScanSuccess = false;
        private string strScanCameraTop = null;
        private string strScanCameraBtm = null;
        private int iScanCameraTopIdx = 0;
        private int iScanCameraBtmIdx = 0;
        private int iScanTotalFrame = 0;
        private double dScanTimeStart = 0;

        private int iVideoRotateStep = 36;
        public int iFormStep = 0;
        public int iCurrX = 0;
        public int iCurrY = 0;
        public  bool bMainFormMoveFlag = false;
        public bool bSkipAll = false;
        public bool bOBJcolor = false;
        private bool bIsNewCameraModule = false;
        public bool FirstSearch;
        public bool Form_TipsFirstShow = true;
        public bool flag_Log_scan = false;
        private string sNowSettingCamera = null;
       
        private int iResolution = 0;
        private double dHeight = 0.0;
        private double dLength = 0.0;
        private double dWidth = 0.0;
        private int iVolume = 0;
        private int iVertice = 0;
        private int iFace = 0;
        private int iYear = 0;
        private int iMonth = 0;
        private int iDay = 0;
        private bool bEditEraseOpen = false;

        //  to calculate mouse point coordinate in 3d engine
        private float MouseDownPoint3f_x = 0;
        private float MouseDownPoint3f_y = 0;
        private float MouseDownPoint3f_z = 0;

        private bool bMouseDown = false;
        private int iMouseDown_X = 0;
        private int iMouseDown_Y = 0;

        private int iMouseDrawIndex = 0;
        public EraseHelpInfo eraseDlg;
        public SmoothHelpInfo smoothDlg;
        public int i_smdot_CurX;
        public int i_smdot_CurY;
        public bool b_smdot_Move;
        public int iLeftMost;
        private string strConnectNo;
        private string strConnectMulti;
        private string strConnectBusy;
        private string strNoTurnTableCon;
        public bool bMainHide = false;
        public bool bGoHH = false;
        public bool bGoAiO = false;
        public string strSW_URL;
        public bool bSWstart = false;

        //  language tag
        string[,] pSLanguage;
        public string[] FW_Info = new string[9];

        //  3depth engine
        string SDeviceName;   // model name
        string SDeviceVer;    // firmware version
        string SDeviceSerialNum; // SN
        double dradius_average_error;
        double dradius_mean_square_error;

        //  ball measure
        double ball_length;
        double ball_width;
        double ball_height;
        double ball_radius;

        // merge function
        unsafe dImageXYZ* PointCloud1 = null;
        unsafe dImageXYZ* PointCloud2 = null;

        uint uiPointNum1 = 0;
        uint uiPointNum2 = 0;
        //  pseudo color & gray
        bool RawFlag = false;

        bool bHandscan = false;
        Thread LoadingThread;
        private int iModelIndex = 0;
        private int iFormMode;
        private int iColorType;
        int iTurnTablePortNum = 0;
        private int iDisplayImageType;
        //  flags
        //  scan progress
        bool bAlgProcessing = false;
        bool bModelSaved = false;

        bool bColorTypeCheck = false;
        private DialogResult ColorType;
        private bool bScaningCrash = false;

        //  hold 
        bool bHoldWare = false;

        /// <summary>
        /// Signature for a parameterless UI refresh, so that work running off the UI thread can
        /// marshal the refresh back to the form through myDelegate.
        /// </summary>
        delegate void RefreshUI();
        RefreshUI myDelegate;

        public Form1()
        {
            // The designer creates every control here, so the visibility changes below must come
            // after this call or they would hit null fields.
            InitializeComponent();
            label_CSA_version.Visible = false;
            // The GDPR panel starts both disabled and hidden, so its buttons take no input until
            // other code shows it.
            panel_GDPR.Enabled = false;
            panel_GDPR.Visible = false;
        }

        //  language functions
        public void Lang_LoadStringFromFile(string pcFilePath)
        {
            int i;
            int iLang;
            System.IO.FileInfo xml_file;
            string[] sFilePath;

            // Every call allocates a new table and drops strings loaded earlier. Rows are indexed
            // by LANG_ID and columns by Lang_Tag, and a language whose file is absent keeps a row
            // of nulls. The table is sized 9 by 273.
            pSLanguage = new string[9, 273];
            //  read all xml file
            sFilePath = System.IO.Directory.GetFiles(pcFilePath, "*.xml");

            //  set string 
            for (i = 0; i < sFilePath.Length; i++)
            {
                xml_file = new System.IO.FileInfo(sFilePath[i]);

                // File names are matched exactly and case-sensitively, so a file named "EN.xml"
                // would fall through to the LANG_END branch and be ignored.
                if (xml_file.Name.Equals("en.xml"))
                {
                    iLang = (int)Module1.LANG_ID.LANG_ENGLISH;
                    Console.WriteLine("en.xml reader is created...");
                }
                else if (xml_file.Name.Equals("es.xml"))
                {
                    iLang = (int)Module1.LANG_ID.LANG_ESPANOL;

                    Console.WriteLine("es.xml reader is created...");
                }
                else if (xml_file.Name.Equals("jp.xml"))
                {
                    iLang = (int)Module1.LANG_ID.LANG_日本語;
                    Console.WriteLine("jp.xml reader is created...");
                }
                else if (xml_file.Name.Equals("tw.xml"))
                {
                    iLang = (int)Module1.LANG_ID.LANG_Traditional;
                    Console.WriteLine("tw.xml reader is created...");
                }
                else if (xml_file.Name.Equals("zh.xml"))
                {
                    iLang = (int)Module1.LANG_ID.LANG_Simple;
                    Console.WriteLine("zh.xml reader is created...");
                }
                else if (xml_file.Name.Equals("it.xml"))
                {
                    iLang = (int)Module1.LANG_ID.LANG_Italiano;
                    Console.WriteLine("it.xml reader is created...");
                }
                else if (xml_file.Name.Equals("fr.xml"))
                {
                    iLang = (int)Module1.LANG_ID.LANG_Francais;
                    Console.WriteLine("fr.xml reader is created...");
                }
                else if (xml_file.Name.Equals("de.xml"))
                {
                    iLang = (int)Module1.LANG_ID.LANG_Deutsch;
                    Console.WriteLine("de.xml reader is created...");
                }
                else if (xml_file.Name.Equals("kr.xml"))
                {
                    iLang = (int)Module1.LANG_ID.LANG_Korean;
                    Console.WriteLine("kr.xml reader is created...");
                }
                else
                {
                    // LANG_END marks an unrecognised file, and the check below then skips it.
                    iLang = (int)Module1.LANG_ID.LANG_END;
                }

                if (iLang < (int)Module1.LANG_ID.LANG_END)
                {
                    // The reader fills row iLang of the shared table from this file, and that row
                    // is the one every Lang_ setter indexes later.
                    Module1.LangReadFile(pSLanguage, sFilePath[i], iLang);
                }

            }
        }

        /// <summary>
        /// Fills the shared prescan panel with multiscan wording and renames the multiscan button.
        /// iIndex is a LANG_ID row. An index outside the table throws IndexOutOfRangeException, and
        /// calling this before the table is loaded throws NullReferenceException.
        /// </summary>
        public void Lang_MultiscanTipsString(int iIndex)
        {
            label_Prescan_Title.Text = pSLanguage[iIndex, (int)Module1.Lang_Tag.FORM_MAIN_MULTISCAN_TITLE];
            label_Prescan_Content.Text = pSLanguage[iIndex, (int)Module1.Lang_Tag.FORM_MAIN_TIPS_MUTILSCAN];

            button_ms.Text = pSLanguage[iIndex, (int)Module1.Lang_Tag.FORM_MAIN_MULTISCAN_TITLE];
        }

        /// <summary>
        /// Reuses the same Panel_Prescan title and content labels as the multiscan tips, so
        /// whichever setter runs last decides the text the panel shows. This one also relabels both
        /// prescan buttons.
        /// </summary>
        public void Lang_RescanTipsString(int iIndex)
        {
            label_Prescan_Title.Text = pSLanguage[iIndex, (int)Module1.Lang_Tag.FORM_MAIN_RESCAN];
            label_Prescan_Content.Text = pSLanguage[iIndex, (int)Module1.Lang_Tag.FORM_MAIN_RESTSTSR];
            button_Prescan_Cancel.Text = pSLanguage[iIndex, (int)Module1.Lang_Tag.FORM_REFUSION_BUTTON_CANCEL];
            button_Prescan_Go.Text = pSLanguage[iIndex, (int)Module1.Lang_Tag.FORM_REFUSION_BUTTON_01];
        }

        /// <summary>
        /// Maps a SCAN_COLOR_TYPE_DEF value to the matching language tag. A colour value outside
        /// the four cases falls to the default branch and leaves label_TypeSelect with its previous
        /// text.
        /// </summary>
        private void Lang_UpdateTypeLabelString(int iIndex , int iColor)
        {
            switch (iColor){
                case (int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_NORMAL_COLOR:
                    label_TypeSelect.Text = pSLanguage[iIndex, (int)Module1.Lang_Tag.FORM_MAIN_NORMAL];
                    break;
                case (int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_BRIGHT_COLOR:
                    label_TypeSelect.Text = pSLanguage[iIndex, (int)Module1.Lang_Tag.FORM_MAIN_BRIGHT];
                    break;
                case (int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_DARK_COLOR:
                label_TypeSelect.Text = pSLanguage[iIndex, (int)Module1.Lang_Tag.FORM_MAIN_DARK];
                    break;
                case (int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_AUTO_COLOR:
                label_TypeSelect.Text = pSLanguage[iIndex, (int)Module1.Lang_Tag.FORM_MAIN_AUTO];
                    break;
                default:
                    break;
            }
        }


        //  set Connect Status
        private void ShowConnectStatusUI(bool bShow ,int iErr)
        {
                       
            // When bShow is true, the scan button is disabled first and the connect panel is
            // shown. The switch then picks which message set is visible for the error code.
            if(bShow == true)
            {
                // The colour-type choice is hidden while any connection state is being shown.
                EnableColorTypeView(false, 0, 0);
                button_Scan.Enabled = false;
                label_NoTurntable_Title.Visible = false;
                label_NoTurnTable.Visible = false;
                // Image 3 of imageList_Type is the disabled-scan look, and the else branch puts
                // image 0 back.
                button_Scan.BackgroundImage = imageList_Type.Images[3];
                panel_Connect.Visible = true;

                switch (iErr)
                {
                    // Pin OK hides the connect panel again, but button_Scan keeps the disabled
                    // state set above until ShowConnectStatusUI(false, ...) runs.
                    case (int)Module1.SYN3DWARERR.SW_DEVICE_PIN_OK:
                        panel_Connect.Visible = false;
                        pictureBox_Turntable.Visible = false;
                        label_NoTurntable_Title.Visible = false;
                        label_NoTurnTable.Visible = false;
                        break;
                    // Both the old device's no-turntable code and the new module's
                    // SW_NEW_DEVICE_NO_TURN_TABLE constant show the strConnectNo message under the
                    // plain title.
                    case (int)Module1.SYN3DWARERR.SW_DEVICE_PIN_NO_TURNTABLE:
                    case (int)Module1.SW_NEW_DEVICE_NO_TURN_TABLE:
                        label_Connect.Text = strConnectNo;
                        label_Connect.Visible = true;
                        pictureBox_Connect.Visible = true;
                        pictureBox_Turntable.Visible = false;
                        label_ConTitleMulti.Visible = false;
                        label_ConTitleBusy.Visible = false;
                        label_ConTitle.Visible = true;
                        label_NoTurntable_Title.Visible = false;
                        label_NoTurnTable.Visible = false;
                        break;
                    case (int)Module1.SYN3DWARERR.SW_DEVICE_PIN_FW_NOT_MATCH:
                        label_Connect.Text = strConnectMulti;
                        label_Connect.Visible = true;
                        pictureBox_Connect.Visible = true;
                        pictureBox_Turntable.Visible = false;
                        label_ConTitle.Visible = false;
                        label_ConTitleBusy.Visible = false;
                        label_ConTitleMulti.Visible = true;
                        label_NoTurntable_Title.Visible = false;
                        label_NoTurnTable.Visible = false;

                        break;
                    // A device that is not ready to open and the Windows 7 pin code share the busy
                    // title and the strConnectBusy text.
                    case (int)Module1.SYN3DWARERR.SW_DEVICE_OPEN_NOT_READY:
                    case (int)Module1.SYN3DWARERR.SW_DEVICE_PIN_WIN7:
                        label_Connect.Text = strConnectBusy;
                        label_Connect.Visible = true;
                        pictureBox_Connect.Visible = true;
                        pictureBox_Turntable.Visible = false;
                        label_ConTitle.Visible = false;
                        label_ConTitleMulti.Visible = false;
                        label_ConTitleBusy.Visible = true;
                        label_NoTurntable_Title.Visible = false;
                        label_NoTurnTable.Visible = false;
                        break;
                    // Hardware not ready uses the turntable picture and its two labels instead of
                    // the connect picture and title.
                    case (int)Module1.SYN3DWARERR.SW_HW_NOT_READY:
                        label_Connect.Visible = false;
                        pictureBox_Connect.Visible = false;
                        pictureBox_Turntable.Visible = true;
                        label_ConTitle.Visible = false;
                        label_ConTitleMulti.Visible = false;
                        label_ConTitleBusy.Visible = false;
                        label_NoTurntable_Title.Visible = true;
                        label_NoTurnTable.Visible = true;
                        break;
                    // For an unknown code the connect panel stays visible with the labels from the
                    // previous call.
                    default:
                        break;
                }
                // Focus moves to the connect button so the user can act on the message at once.
                button_Connect.Focus();
            }
            else
            {
                // The hide path undoes everything the show path set, including the enabled scan
                // button and image 0.
                panel_Connect.Visible = false;
                pictureBox_Turntable.Visible = false;
                button_Scan.Enabled = true;
                label_NoTurntable_Title.Visible = false;
                label_NoTurnTable.Visible = false;
                button_Scan.BackgroundImage = imageList_Type.Images[0];
            }
        }

        //  main functions
        private bool Check_FW( string file , string internet_sha256)
        {
            string str;
            int iIndex;
            string strlocal;
            byte[] Rbytes;

            //  SHA256
            SHA256 sha256 = new SHA256CryptoServiceProvider(); //建立一個SHA256
            Rbytes = sha256.ComputeHash(System.IO.File.ReadAllBytes(file));
            strlocal = "";
            for (iIndex = 0; iIndex < Rbytes.Length; iIndex++)
            {
                // Base-16 formatting drops leading zeros and uses lowercase letters. Byte 0x0A
                // becomes "a" and is padded to "0a", so 32 bytes always give 64 characters.
                str = Convert.ToString(Rbytes[iIndex], 16);
                if (str.Length < 2) str = "0" + str;
                strlocal = strlocal + str;
            }

            // string.Equals is ordinal and case-sensitive, so an expected hash in uppercase never
            // matches. A null expected value returns false.
            return strlocal.Equals(internet_sha256);
        }
        /// <summary>
        /// Joins the dot-separated parts of a version and parses the result as one integer. For
        /// example, "1.2.3" gives "123", which becomes 123. An empty string or a part holding a
        /// non-digit throws FormatException, and too many digits throw OverflowException.
        /// </summary>
        private int VerStrToInt( string Str)
        {
            int i;
            string Go = "";
            string[] stringArray;

            stringArray = Str.Split('.');

            for (i = 0; i < stringArray.Length; i++)
            {
                Go = Go + stringArray[i];
            }

            return Convert.ToInt32(Go);
        }

        /// <summary>
        /// Copies len bytes one at a time from src starting at src_offst into dst starting at
        /// dst_offst. For example, dst_offst 4, src_offst 0 and len 3 write src[0..2] into
        /// dst[4..6]. A range past either array's end throws IndexOutOfRangeException after the
        /// bytes before it have been written.
        /// </summary>
        private void mem_copy( byte[] dst ,int dst_offst,  byte[] src ,int src_offst, int len)
        {
            for(int i =0 ;i < len ; i++)
            {
                dst[dst_offst] = src[src_offst];
                dst_offst++;
                src_offst++;
            }
        }

        /// <summary>
        /// Adds up a byte range of firmware data as unsigned values in an int, to be compared with
        /// a stored checksum.
        /// </summary>
        private int checksum(byte[] FWdata ,int offset , int len)
        {
            int i;
            int csum = 0;

            // The loop sums bytes from index offset up to offset + len - 1. For example, bytes 0x01
            // and 0xFF starting at offset give 256. A len of 0 returns 0. A range past the array end
            // throws IndexOutOfRangeException.
            for (i = offset ; i < (offset + len); i++)
            {
                csum = FWdata[i] + csum;
            }

            return csum;
        }

        /// <summary>
        /// Tests whether a point in the title panel's own coordinates falls within its width and
        /// height. For an 800 by 40 panel, (100, 20) gives true and (100, 50) gives false.
        /// </summary>
        private bool MainForm_CheckRange(int iX, int iY)
        {
            return iX < panel_newMainFormTitle.Size.Width && iY < panel_newMainFormTitle.Size.Height;
        }

        //  scan and output 
        private unsafe void Scan_PrintBedHome()
        {
            SerialCtl Ctl = new SerialCtl(iTurnTablePortNum);
            Ctl.Command_Send((byte)SerialCtl.PELVILIA_Cmd.CMD_ZERO_PRINTING_PLATE, 0, 0, 90000, "GO");
            // Disposing right after the command frees the port for the next helper, since every
            // helper opens its own SerialCtl.
            Ctl.Dispose();

        }

        private unsafe void Video_Show()
        {
            // Draws the current main mesh mesh_1 into the live-video viewer.
            Module1.GraphicViewerDraw(Module1.graphic_3d_video, Module1.mesh_1);
        }
        private unsafe void Video_Rotate( int x, int y)
        { 
            // Forwards a drag position to the video viewer, which rotates its view from that
            // position.
            Module1.GraphicViewerDragRotate(Module1.graphic_3d_video, x, y);
        }
        private void Video_Resize(int iWidth , int iHeight)
        {
        }
        private unsafe void Video_Clean()
        {
            Module1.GraphicViewerClearDeleteList(Module1.graphic_3d_video);
        }
        private unsafe void Video_Delete()
        {
            // The null check and the reset to null below make repeat calls harmless, because the
            // viewer is released and deleted only once.
            if( Module1.graphic_3d_video != null){
            // The viewer is released before it is deleted, and the same order is used for
            // graphic_3d_sample in Scan_MeshMemoryClean.
            Module1.GraphicViewerRelease(Module1.graphic_3d_video);
            Module1.GraphicViewerDelete(Module1.graphic_3d_video, 1u);
            Module1.graphic_3d_video= null;
            }
        }
        private int Scan_CheckMachineState(int iPort)
        {
            return 0;
        }
        /// <summary>
        /// Returns true only when the port opened, whatever the individual commands answered,
        /// because their results are ignored.
        /// </summary>
        private unsafe bool Scan_TurnTableSetIdle(int iPort)
        {
            SerialCtl Ctl = new SerialCtl(iPort);

            if (Ctl._opened == true)
            {
                // Command 15 goes first with the "SF" tag, and the closing commands follow only
                // after the one-second Module1.Sleep pause.
                Ctl.Command_Send(15, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
                Module1.Sleep(1000);
                Ctl.Command_Send((byte)SerialCtl.PELVILIA_Cmd.CMD_TURNTABLE_CLOSE, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, null);
                // Commands 7 and 9 are the same codes that Scan_TurnTableAELightLOn and
                // Scan_TurnTableAELightROn send for their off states.
                Ctl.Command_Send(7, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, null);
                Ctl.Command_Send(9, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, null);
                Ctl.Command_Send(1, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, null);
                Ctl.Command_Send(3, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, null);
                Ctl.Dispose();
                return true;
            }
            // A port that fails to open still gets disposed before false is returned.
            Ctl.Dispose();
            return false;

        }
        /// <summary>
        /// Returns 1 when the port opened and was still open after the sends, and 0 otherwise. The
        /// results of the individual commands are not used.
        /// </summary>
        private unsafe int Scan_TurnTableCloseAllDevice(int iPort)
        {
            bool Status = true;

            SerialCtl Ctl = new SerialCtl(iPort);
            if (Ctl._opened == false)
            {
                Status = false;
            }
            else
            {
                // Commands 7, 9 and 5 are the off codes used by the left light, right light and
                // LED helpers. All five commands carry the "SF" tag.
                Ctl.Command_Send(1, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
                Ctl.Command_Send(3, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
                Ctl.Command_Send(7, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
                Ctl.Command_Send(9, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
                Ctl.Command_Send(5, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");

                // _opened is checked again so that a port that closed during the sends reports 0.
                if (Ctl._opened == false)
                {
                    Status = false;
                }
            }
            Ctl.Dispose();

            return Status ? 1 : 0;
        }

        /// <summary>
        /// Sends command 4 to switch on or command 5 to switch off, and returns the command's
        /// result as 1 or 0.
        /// </summary>
        private unsafe int Scan_TurnTableLedOn(int iPort, bool bOnOff)
        {
            SerialCtl Ctl;

            bool Status = false;
            // Port numbers at or above SW_HW_NOT_READY mark hardware that is not ready. For those,
            // no port is opened and 0 is returned.
            if (iPort < (int)Module1.SWARE_DEF.SW_HW_NOT_READY)
            {
                Ctl = new SerialCtl(iPort);
                if (bOnOff == true)
                {
                    Status = Ctl.Command_Send(4, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
                }
                else
                {
                    Status = Ctl.Command_Send(5, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
                }
                Ctl.Dispose();

            }
            return Status ? 1 : 0;
        }

        /// <summary>
        /// Command 8 switches on and 9 switches off. Unlike the LED helper, it opens the given port
        /// without checking it against SW_HW_NOT_READY.
        /// </summary>
        private unsafe int Scan_TurnTableAELightROn(int iPort, bool bOnOff)
        {
            bool Status = false;

            SerialCtl Ctl = new SerialCtl(iPort);

            if (bOnOff == true)
            {
                Status = Ctl.Command_Send(8, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
            }
            else
            {
                Status = Ctl.Command_Send(9, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
            }

            Ctl.Dispose();

            return Status ? 1 : 0;
        }

        /// <summary>
        /// Same pattern as the right light, with command 6 for on and 7 for off.
        /// </summary>
        private unsafe int Scan_TurnTableAELightLOn(int iPort, bool bOnOff)
        {
            bool Status = false;
            SerialCtl Ctl = new SerialCtl(iPort);
            if (bOnOff == true)
            {
                Status = Ctl.Command_Send(6, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
            }
            else
            {
                Status = Ctl.Command_Send(7, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
            }
            Ctl.Dispose();

            return Status ? 1 : 0;
        }

        private unsafe int Scan_TurnTableRotate(int iPort, int iTime , int iAngle)
        {
            SerialCtl Ctl;

            bool bStatus = false;

            // Ports at or above SW_HW_NOT_READY are not opened. An angle of 0 sends command 15, and
            // any other angle sends command 13.
            if (iPort < (int)Module1.SWARE_DEF.SW_HW_NOT_READY)
            {
                Ctl = new SerialCtl(iPort);
                if (iAngle == 0)
                {
                    bStatus = Ctl.Command_Send(15, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
                }
                else
                {
                    bStatus = Ctl.Command_Send(13, 0, 0, (int)Module1.SWARE_DEF.BDC_TIMEOUT, "SF");
                }
                Ctl.Dispose();
            }

            // A skipped port and a failed command both come back as 0, so the caller cannot tell
            // them apart.
            return bStatus ? 1 : 0;
        }
        /// <summary>
        /// Frees every scan buffer, and each pointer is set to null so a second call does nothing.
        /// mesh_sample is only cleared and kept for reuse. graphic_3d_video is not freed here,
        /// because Video_Delete handles it.
        /// </summary>
        private unsafe void Scan_MeshMemoryClean()
        {
            if (Module1.mesh_1 != null)
            {
                Module1.MeshClear(Module1.mesh_1);
                Module1.MeshDelete(Module1.mesh_1, 1u);
                Module1.mesh_1 = null;
            }
            if (Module1.mesh_Merge != null)
            {

                // The merge object is destroyed first and then deleted, the same pattern as the
                // clear-then-delete pair used for the meshes.
                Module1.MeshMergeDestroy(Module1.mesh_Merge);
                Module1.MeshMergeDelete(Module1.mesh_Merge, 1u);
                Module1.mesh_Merge = null;

            }
            if (Module1.mesh_sample != null)
            {
                Module1.MeshClear(Module1.mesh_sample);
            }
            if (Module1.pcDisplayImg != null)
            {
                Module1.delete(Module1.pcDisplayImg);
                Module1.pcDisplayImg = null;
            }
            if (Module1.pcImageGray != null)
            {
                Module1.delete(Module1.pcImageGray);
                Module1.pcImageGray = null;
            }
            if (Module1.graphic_3d_sample != null)
            {
                Module1.GraphicViewerRelease(Module1.graphic_3d_sample);
                Module1.GraphicViewerDelete(Module1.graphic_3d_sample, 1u);
                Module1.graphic_3d_sample = null;
            }

            // The point counts uiPointNum1 and uiPointNum2 keep their values here. Only the
            // buffers are freed.
            if(PointCloud1 != null)
            {
                Module1.delete(PointCloud1);
                PointCloud1 = null;
            }
            if (PointCloud2 != null){
                Module1.delete(PointCloud2);
                PointCloud2 = null;
            }

        }
        /// <summary>
        /// Draws the scan sample into the sample viewer only when a sample mesh exists, so the call
        /// is skipped after the sample has been freed.
        /// </summary>
        private unsafe void Scan_MeshShow()
        {
            if (Module1.mesh_sample != null)
            {  

                Module1.GraphicViewerDrawScanSample(Module1.graphic_3d_sample, Module1.mesh_sample);
            }
        }
        private unsafe void ScanCleanSceneView()
        {
            // Clears and flushes the sample viewer so the next scan starts from an empty scene.
            Module1.GraphicViewerClearFlush(Module1.graphic_3d_sample);
        }
       
        /// <summary>
        /// The same pointer that was passed in is returned after MeshGetRegion fills it from mesh_1. The
        /// caller owns the memory.
        /// </summary>
        private unsafe MeshCoordinate* GraphicGetMeshRegion(MeshCoordinate* region)
        {
            Module1.MeshGetRegion(Module1.mesh_1, region);
            
            return region;
        }
        /// <summary>
        /// Empties the selection mesh without deleting it, so it can hold the next selection.
        /// </summary>
        private unsafe void GraphicModelSelectionClean()
        {
            Module1.MeshClear(Module1.mesh_1_select);
        }
        /// <summary>
        /// Smoothing runs on the merge object mesh_Merge rather than on mesh_1, with iLevel passed
        /// through unchanged.
        /// </summary>
        private unsafe void GraphicSmooth(int iLevel)
        {
            Module1.MeshMergeSmooth(Module1.mesh_Merge, iLevel);
        }
    }
}
