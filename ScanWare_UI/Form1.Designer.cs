namespace ScanWare_UI
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        // 注意:  以下為 Windows Form 設計工具所需的預留位置
        // 您可以使用 Windows 窗體設計工具進行修改。  請勿使用程式碼編輯器進行修改。

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.pictureBox_Scan = new System.Windows.Forms.PictureBox();
            this.button_Import = new System.Windows.Forms.Button();
            this.button_Setting = new System.Windows.Forms.Button();
            this.button_About = new System.Windows.Forms.Button();
            this.imageList_Type = new System.Windows.Forms.ImageList(this.components);
            this.toolTip_main = new System.Windows.Forms.ToolTip(this.components);
            this.button_Scan = new System.Windows.Forms.Button();
            this.button_Rescan = new System.Windows.Forms.Button();
            this.button_Save = new System.Windows.Forms.Button();
            this.button_Print = new System.Windows.Forms.Button();
            this.button_Connect = new System.Windows.Forms.Button();
            this.label_TypeSelect = new System.Windows.Forms.Label();
            this.button_TypeCancel = new System.Windows.Forms.Button();
            this.button_TypeSubmit = new System.Windows.Forms.Button();
            this.timer_Scan = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker_Scan = new System.ComponentModel.BackgroundWorker();
            this.timer_BoxMove = new System.Windows.Forms.Timer(this.components);
            this.pictureBox_PointCloud = new System.Windows.Forms.PictureBox();
            this.progressBar_Scan = new System.Windows.Forms.ProgressBar();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_Percent = new System.Windows.Forms.Label();
            this.label_ElapsedTime = new System.Windows.Forms.Label();
            this.label_Time = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.button_Smooth = new System.Windows.Forms.Button();
            this.button_View = new System.Windows.Forms.Button();
            this.button_Info = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.saveFileDialog_Mesh = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_Import = new System.Windows.Forms.OpenFileDialog();
            this.button_Light = new System.Windows.Forms.Button();
            this.button_Normal = new System.Windows.Forms.Button();
            this.button_Dark = new System.Windows.Forms.Button();
            this.button_Auto = new System.Windows.Forms.Button();
            this.label_Title_Color = new System.Windows.Forms.Label();
            this.label_SmoothStr = new System.Windows.Forms.Label();
            this.label_SmoothIdx = new System.Windows.Forms.Label();
            this.trackBar_Smooth = new System.Windows.Forms.TrackBar();
            this.button_SmoothRestore = new System.Windows.Forms.Button();
            this.pictureBox_Viedo = new System.Windows.Forms.PictureBox();
            this.label_CTime = new System.Windows.Forms.Label();
            this.label_Face = new System.Windows.Forms.Label();
            this.label_Vertice = new System.Windows.Forms.Label();
            this.label_Volume = new System.Windows.Forms.Label();
            this.label_Width = new System.Windows.Forms.Label();
            this.label_Length = new System.Windows.Forms.Label();
            this.label_Height = new System.Windows.Forms.Label();
            this.label_strCTime = new System.Windows.Forms.Label();
            this.label_strFace = new System.Windows.Forms.Label();
            this.label_strVertice = new System.Windows.Forms.Label();
            this.label_strVolume = new System.Windows.Forms.Label();
            this.label_strWidth = new System.Windows.Forms.Label();
            this.label_strLength = new System.Windows.Forms.Label();
            this.label_strHeight = new System.Windows.Forms.Label();
            this.label_strInfo = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.panel_InfoGroup = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.button_Quality = new System.Windows.Forms.Button();
            this.button_ResoS = new System.Windows.Forms.Button();
            this.button_ResoM = new System.Windows.Forms.Button();
            this.button_ResoL = new System.Windows.Forms.Button();
            this.button_ViewHead = new System.Windows.Forms.Button();
            this.button_ViewBottom = new System.Windows.Forms.Button();
            this.button_ViewFront = new System.Windows.Forms.Button();
            this.button_ViewBehind = new System.Windows.Forms.Button();
            this.button_ViewLeft = new System.Windows.Forms.Button();
            this.button_ViewRight = new System.Windows.Forms.Button();
            this.button_ViewRestore = new System.Windows.Forms.Button();
            this.panel_Loading = new System.Windows.Forms.Panel();
            this.label_Loading = new System.Windows.Forms.Label();
            this.pictureBox_Loading = new System.Windows.Forms.PictureBox();
            this.panel_Connect = new System.Windows.Forms.Panel();
            this.label_NoTurnTable = new System.Windows.Forms.Label();
            this.label_NoTurntable_Title = new System.Windows.Forms.Label();
            this.label_ConTitleBusy = new System.Windows.Forms.Label();
            this.label_ConTitleMulti = new System.Windows.Forms.Label();
            this.label_Connect = new System.Windows.Forms.Label();
            this.label_ConTitle = new System.Windows.Forms.Label();
            this.pictureBox_Connect = new System.Windows.Forms.PictureBox();
            this.pictureBox_Turntable = new System.Windows.Forms.PictureBox();
            this.button_Erase = new System.Windows.Forms.Button();
            this.panel_ColorType = new System.Windows.Forms.Panel();
            this.panel_Info2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label_CTime2 = new System.Windows.Forms.Label();
            this.label_Face2 = new System.Windows.Forms.Label();
            this.label_Volume2 = new System.Windows.Forms.Label();
            this.label_Vertice2 = new System.Windows.Forms.Label();
            this.button_OK2 = new System.Windows.Forms.Button();
            this.label_strHeight2 = new System.Windows.Forms.Label();
            this.label_Width2 = new System.Windows.Forms.Label();
            this.label_strLength2 = new System.Windows.Forms.Label();
            this.label_Length2 = new System.Windows.Forms.Label();
            this.label_strWidth2 = new System.Windows.Forms.Label();
            this.label_Height2 = new System.Windows.Forms.Label();
            this.label_strVolume2 = new System.Windows.Forms.Label();
            this.label_strCTime2 = new System.Windows.Forms.Label();
            this.label_strVertice2 = new System.Windows.Forms.Label();
            this.label_strFace2 = new System.Windows.Forms.Label();
            this.label_ViewRestore = new System.Windows.Forms.Label();
            this.panel_Update = new System.Windows.Forms.Panel();
            this.label_UTime = new System.Windows.Forms.Label();
            this.label_UTimeString = new System.Windows.Forms.Label();
            this.progressBar_UTime = new System.Windows.Forms.ProgressBar();
            this.label_UContent = new System.Windows.Forms.Label();
            this.label_UTitle = new System.Windows.Forms.Label();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape_Update = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.label_Smooth = new System.Windows.Forms.Label();
            this.label_ViewBottom = new System.Windows.Forms.Label();
            this.label_Quality = new System.Windows.Forms.Label();
            this.label_ResoM = new System.Windows.Forms.Label();
            this.label_Erase = new System.Windows.Forms.Label();
            this.label_Info = new System.Windows.Forms.Label();
            this.label_Delete = new System.Windows.Forms.Label();
            this.label_ViewFront = new System.Windows.Forms.Label();
            this.label_SmoothRestore = new System.Windows.Forms.Label();
            this.panel_quality_info = new System.Windows.Forms.Panel();
            this.label_Quality_Hight = new System.Windows.Forms.Label();
            this.label_str_Quality_Hight = new System.Windows.Forms.Label();
            this.button_ScanBall_OK = new System.Windows.Forms.Button();
            this.pictureBox_pass = new System.Windows.Forms.PictureBox();
            this.pictureBox_fail = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_Mean_Square_Error = new System.Windows.Forms.Label();
            this.label_Average_Radius_Error = new System.Windows.Forms.Label();
            this.label_CSA = new System.Windows.Forms.Label();
            this.label_LiveView = new System.Windows.Forms.Label();
            this.label_InProcess = new System.Windows.Forms.Label();
            this.label_View = new System.Windows.Forms.Label();
            this.label_ResoS = new System.Windows.Forms.Label();
            this.label_ResoL = new System.Windows.Forms.Label();
            this.show_quality_result = new System.Windows.Forms.CheckBox();
            this.timer_redraw = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Panel_Prescan = new System.Windows.Forms.Panel();
            this.label_Prescan_Content = new System.Windows.Forms.Label();
            this.label_Prescan_Title = new System.Windows.Forms.Label();
            this.button_Prescan_Go = new System.Windows.Forms.Button();
            this.button_Prescan_Cancel = new System.Windows.Forms.Button();
            this.button_ms = new System.Windows.Forms.Button();
            this.label_pseudo = new System.Windows.Forms.Label();
            this.label_EraseUndo = new System.Windows.Forms.Label();
            this.button_EraseUndo = new System.Windows.Forms.Button();
            this.label_EraseRedo = new System.Windows.Forms.Label();
            this.button_EraseRedo = new System.Windows.Forms.Button();
            this.label_EraseDone = new System.Windows.Forms.Label();
            this.button_EraseDone = new System.Windows.Forms.Button();
            this.label_EraseDo = new System.Windows.Forms.Label();
            this.button_EraseDo = new System.Windows.Forms.Button();
            this.panel_RescanSelect2 = new System.Windows.Forms.Panel();
            this.label_rescanOpt2 = new System.Windows.Forms.Label();
            this.button_Rescan2 = new System.Windows.Forms.Button();
            this.label_SelcetRescan2 = new System.Windows.Forms.Label();
            this.button_MergeScan2 = new System.Windows.Forms.Button();
            this.panel_NewColorType = new System.Windows.Forms.Panel();
            this.label_newDark = new System.Windows.Forms.Label();
            this.label_newNormal = new System.Windows.Forms.Label();
            this.label_newLight = new System.Windows.Forms.Label();
            this.label_newAuto = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button_NewColorOK = new System.Windows.Forms.Button();
            this.pictureBox_MShelp = new System.Windows.Forms.PictureBox();
            this.label_skipall = new System.Windows.Forms.Label();
            this.button_FlowNext = new System.Windows.Forms.Button();
            this.pictureBox_EraseHelp = new System.Windows.Forms.PictureBox();
            this.pictureBox_smoothHelp = new System.Windows.Forms.PictureBox();
            this.panel_newMainFormTitle = new System.Windows.Forms.Panel();
            this.label_CSA_version = new System.Windows.Forms.Label();
            this.button_formMin = new System.Windows.Forms.Button();
            this.button_formMax = new System.Windows.Forms.Button();
            this.button_formClose = new System.Windows.Forms.Button();
            this.label_newTitle = new System.Windows.Forms.Label();
            this.backgroundWorker_SHOW_FACE = new System.ComponentModel.BackgroundWorker();
            this.pictureBox_leftbar = new System.Windows.Forms.PictureBox();
            this.pictureBox_buttonbar = new System.Windows.Forms.PictureBox();
            this.button_objColor = new System.Windows.Forms.Button();
            this.button_bSkipAll = new System.Windows.Forms.Button();
            this.panel_SmoothPanel = new System.Windows.Forms.Panel();
            this.pictureBox_SmoothDot = new System.Windows.Forms.PictureBox();
            this.pictureBox_SmoothMark = new System.Windows.Forms.PictureBox();
            this.pictureBox_SmoothBar = new System.Windows.Forms.PictureBox();
            this.panel_mainMenuPanel = new System.Windows.Forms.Panel();
            this.Panel_Method = new System.Windows.Forms.Panel();
            this.button_SelectMethod_Close = new System.Windows.Forms.Button();
            this.label_SelectMethod_Content = new System.Windows.Forms.Label();
            this.label_SelectMethod_Title = new System.Windows.Forms.Label();
            this.button_quick = new System.Windows.Forms.Button();
            this.button_complete = new System.Windows.Forms.Button();
            this.backgroundWorker_FAST_FACE = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.panel_GDPR = new System.Windows.Forms.Panel();
            this.linkLabel_GDPR2 = new System.Windows.Forms.LinkLabel();
            this.button_GDPR_Allow = new System.Windows.Forms.Button();
            this.button_GDPR_Disable = new System.Windows.Forms.Button();
            this.linkLabel_GDPR1 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Scan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PointCloud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Smooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Viedo)).BeginInit();
            this.panel_InfoGroup.SuspendLayout();
            this.panel_Loading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Loading)).BeginInit();
            this.panel_Connect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Connect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Turntable)).BeginInit();
            this.panel_ColorType.SuspendLayout();
            this.panel_Info2.SuspendLayout();
            this.panel_Update.SuspendLayout();
            this.panel_quality_info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_fail)).BeginInit();
            this.Panel_Prescan.SuspendLayout();
            this.panel_RescanSelect2.SuspendLayout();
            this.panel_NewColorType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MShelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_EraseHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_smoothHelp)).BeginInit();
            this.panel_newMainFormTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_leftbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_buttonbar)).BeginInit();
            this.panel_SmoothPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SmoothDot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SmoothMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SmoothBar)).BeginInit();
            this.panel_mainMenuPanel.SuspendLayout();
            this.Panel_Method.SuspendLayout();
            this.panel_GDPR.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox_Scan
            // 
            resources.ApplyResources(this.pictureBox_Scan, "pictureBox_Scan");
            this.pictureBox_Scan.Name = "pictureBox_Scan";
            this.pictureBox_Scan.TabStop = false;
            // 
            // button_Import
            // 
            this.button_Import.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_Import, "button_Import");
            this.button_Import.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Import.FlatAppearance.BorderSize = 0;
            this.button_Import.Name = "button_Import";
            this.button_Import.TabStop = false;
            this.button_Import.UseVisualStyleBackColor = false;
            this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
            this.button_Import.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Import_MouseDown);
            this.button_Import.MouseLeave += new System.EventHandler(this.button_Import_MouseLeave);
            this.button_Import.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_Import_MouseMove);
            // 
            // button_Setting
            // 
            this.button_Setting.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_Setting, "button_Setting");
            this.button_Setting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Setting.FlatAppearance.BorderSize = 0;
            this.button_Setting.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_Setting.Name = "button_Setting";
            this.button_Setting.UseVisualStyleBackColor = false;
            this.button_Setting.Click += new System.EventHandler(this.button_Setting_Click);
            this.button_Setting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Setting_MouseDown);
            this.button_Setting.MouseLeave += new System.EventHandler(this.button_Setting_MouseLeave);
            this.button_Setting.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_Setting_MouseMove);
            // 
            // button_About
            // 
            this.button_About.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_About, "button_About");
            this.button_About.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_About.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.button_About.FlatAppearance.BorderSize = 0;
            this.button_About.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_About.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_About.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_About.Name = "button_About";
            this.button_About.TabStop = false;
            this.button_About.UseVisualStyleBackColor = false;
            this.button_About.Click += new System.EventHandler(this.button_About_Click);
            this.button_About.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_About_MouseDown);
            this.button_About.MouseLeave += new System.EventHandler(this.button_About_MouseLeave);
            this.button_About.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_About_MouseMove);
            // 
            // imageList_Type
            // 
            this.imageList_Type.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Type.ImageStream")));
            this.imageList_Type.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Type.Images.SetKeyName(0, "btn_scan.png");
            this.imageList_Type.Images.SetKeyName(1, "btn_scan_over.png");
            this.imageList_Type.Images.SetKeyName(2, "btn_scan_pressed.png");
            this.imageList_Type.Images.SetKeyName(3, "btn_scan_disable.png");
            this.imageList_Type.Images.SetKeyName(4, "btn_export.png");
            this.imageList_Type.Images.SetKeyName(5, "btn_export_over.png");
            this.imageList_Type.Images.SetKeyName(6, "btn_export_pressed.png");
            this.imageList_Type.Images.SetKeyName(7, "btn_export_disable.png");
            this.imageList_Type.Images.SetKeyName(8, "btn_rescan.png");
            this.imageList_Type.Images.SetKeyName(9, "btn_rescan_over.png");
            this.imageList_Type.Images.SetKeyName(10, "btn_rescan_pressed.png");
            this.imageList_Type.Images.SetKeyName(11, "btn_rescan_disable.png");
            this.imageList_Type.Images.SetKeyName(12, "btn_save.png");
            this.imageList_Type.Images.SetKeyName(13, "btn_save_over.png");
            this.imageList_Type.Images.SetKeyName(14, "btn_save_pressed.png");
            this.imageList_Type.Images.SetKeyName(15, "btn_save_disable.png");
            this.imageList_Type.Images.SetKeyName(16, "btn_print.png");
            this.imageList_Type.Images.SetKeyName(17, "btn_print_over.png");
            this.imageList_Type.Images.SetKeyName(18, "btn_print_pressed.png");
            this.imageList_Type.Images.SetKeyName(19, "btn_print_disable.png");
            this.imageList_Type.Images.SetKeyName(20, "btn_setting.png");
            this.imageList_Type.Images.SetKeyName(21, "btn_setting_over.png");
            this.imageList_Type.Images.SetKeyName(22, "btn_setting_pressed.png");
            this.imageList_Type.Images.SetKeyName(23, "btn_setting_disable.png");
            this.imageList_Type.Images.SetKeyName(24, "btn_about.png");
            this.imageList_Type.Images.SetKeyName(25, "btn_about_over.png");
            this.imageList_Type.Images.SetKeyName(26, "btn_about_pressed.png");
            this.imageList_Type.Images.SetKeyName(27, "btn_about_disable.png");
            this.imageList_Type.Images.SetKeyName(28, "ic_viewpoint_normal.png");
            this.imageList_Type.Images.SetKeyName(29, "ic_viewpoint_over.png");
            this.imageList_Type.Images.SetKeyName(30, "ic_viewpoint_touch.png");
            this.imageList_Type.Images.SetKeyName(31, "ic_viewpoint_disable.png");
            this.imageList_Type.Images.SetKeyName(32, "ic_objectinfo_normal.png");
            this.imageList_Type.Images.SetKeyName(33, "ic_objectinfo_over.png");
            this.imageList_Type.Images.SetKeyName(34, "ic_objectinfo_touch.png");
            this.imageList_Type.Images.SetKeyName(35, "ic_objectinfo_disable.png");
            this.imageList_Type.Images.SetKeyName(36, "ic_smooth_normal.png");
            this.imageList_Type.Images.SetKeyName(37, "ic_smooth_over.png");
            this.imageList_Type.Images.SetKeyName(38, "ic_smooth_touch.png");
            this.imageList_Type.Images.SetKeyName(39, "ic_smooth_disable.png");
            this.imageList_Type.Images.SetKeyName(40, "ic_erase_normal.png");
            this.imageList_Type.Images.SetKeyName(41, "ic_erase_over.png");
            this.imageList_Type.Images.SetKeyName(42, "ic_erase_touch.png");
            this.imageList_Type.Images.SetKeyName(43, "ic_erase_disable.png");
            this.imageList_Type.Images.SetKeyName(44, "ic_high_normal.png");
            this.imageList_Type.Images.SetKeyName(45, "ic_high_over.png");
            this.imageList_Type.Images.SetKeyName(46, "ic_high_touch.png");
            this.imageList_Type.Images.SetKeyName(47, "ic_high_disable.png");
            this.imageList_Type.Images.SetKeyName(48, "ic_mid_normal.png");
            this.imageList_Type.Images.SetKeyName(49, "ic_mid_over.png");
            this.imageList_Type.Images.SetKeyName(50, "ic_mid_touch.png");
            this.imageList_Type.Images.SetKeyName(51, "ic_mid_disable.png");
            this.imageList_Type.Images.SetKeyName(52, "ic_low_normal.png");
            this.imageList_Type.Images.SetKeyName(53, "ic_low_over.png");
            this.imageList_Type.Images.SetKeyName(54, "ic_low_touch.png");
            this.imageList_Type.Images.SetKeyName(55, "ic_low_disable.png");
            this.imageList_Type.Images.SetKeyName(56, "ic_delete_normal.png");
            this.imageList_Type.Images.SetKeyName(57, "ic_delete_over.png");
            this.imageList_Type.Images.SetKeyName(58, "ic_delete_touch.png");
            this.imageList_Type.Images.SetKeyName(59, "ic_delete_disable.png");
            this.imageList_Type.Images.SetKeyName(60, "ic_done_normal.png");
            this.imageList_Type.Images.SetKeyName(61, "ic_done_over.png");
            this.imageList_Type.Images.SetKeyName(62, "ic_done_touch.png");
            this.imageList_Type.Images.SetKeyName(63, "ic_done_disable.png");
            this.imageList_Type.Images.SetKeyName(64, "scan_-17.png");
            this.imageList_Type.Images.SetKeyName(65, "scan_-18.png");
            this.imageList_Type.Images.SetKeyName(66, "btn_texture_on.png");
            this.imageList_Type.Images.SetKeyName(67, "btn_texture_off.png");
            this.imageList_Type.Images.SetKeyName(68, "GDPR_BG.png");
            // 
            // toolTip_main
            // 
            this.toolTip_main.AutoPopDelay = 2000;
            this.toolTip_main.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.toolTip_main.InitialDelay = 500;
            this.toolTip_main.IsBalloon = true;
            this.toolTip_main.ReshowDelay = 100;
            // 
            // button_Scan
            // 
            this.button_Scan.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_Scan, "button_Scan");
            this.button_Scan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Scan.FlatAppearance.BorderSize = 0;
            this.button_Scan.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_Scan.Name = "button_Scan";
            this.button_Scan.TabStop = false;
            this.button_Scan.UseVisualStyleBackColor = false;
            this.button_Scan.Click += new System.EventHandler(this.button_Scan_Click);
            this.button_Scan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Scan_MouseDown);
            this.button_Scan.MouseLeave += new System.EventHandler(this.button_Scan_MouseLeave);
            this.button_Scan.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_Scan_MouseMove);
            // 
            // button_Rescan
            // 
            this.button_Rescan.AutoEllipsis = true;
            this.button_Rescan.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_Rescan, "button_Rescan");
            this.button_Rescan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Rescan.FlatAppearance.BorderSize = 0;
            this.button_Rescan.Name = "button_Rescan";
            this.button_Rescan.UseVisualStyleBackColor = false;
            this.button_Rescan.Click += new System.EventHandler(this.button_Rescan_Click);
            this.button_Rescan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Rescan_MouseDown);
            this.button_Rescan.MouseLeave += new System.EventHandler(this.button_Rescan_MouseLeave);
            this.button_Rescan.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_Rescan_MouseMove);
            // 
            // button_Save
            // 
            this.button_Save.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_Save, "button_Save");
            this.button_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Save.FlatAppearance.BorderSize = 0;
            this.button_Save.Name = "button_Save";
            this.button_Save.UseVisualStyleBackColor = false;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            this.button_Save.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Save_MouseDown);
            this.button_Save.MouseLeave += new System.EventHandler(this.button_Save_MouseLeave);
            this.button_Save.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_Save_MouseMove);
            // 
            // button_Print
            // 
            this.button_Print.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_Print, "button_Print");
            this.button_Print.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Print.FlatAppearance.BorderSize = 0;
            this.button_Print.Name = "button_Print";
            this.button_Print.UseVisualStyleBackColor = false;
            this.button_Print.Click += new System.EventHandler(this.button_Print_Click);
            this.button_Print.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Print_MouseDown);
            this.button_Print.MouseLeave += new System.EventHandler(this.button_Print_MouseLeave);
            this.button_Print.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_Print_MouseMove);
            // 
            // button_Connect
            // 
            resources.ApplyResources(this.button_Connect, "button_Connect");
            this.button_Connect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Connect.FlatAppearance.BorderSize = 0;
            this.button_Connect.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_Connect.Name = "button_Connect";
            this.button_Connect.UseVisualStyleBackColor = false;
            this.button_Connect.Click += new System.EventHandler(this.button_Connect_Click);
            // 
            // label_TypeSelect
            // 
            this.label_TypeSelect.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_TypeSelect, "label_TypeSelect");
            this.label_TypeSelect.Name = "label_TypeSelect";
            // 
            // button_TypeCancel
            // 
            resources.ApplyResources(this.button_TypeCancel, "button_TypeCancel");
            this.button_TypeCancel.Name = "button_TypeCancel";
            this.button_TypeCancel.UseVisualStyleBackColor = true;
            this.button_TypeCancel.Click += new System.EventHandler(this.button_TypeCancel_Click);
            // 
            // button_TypeSubmit
            // 
            resources.ApplyResources(this.button_TypeSubmit, "button_TypeSubmit");
            this.button_TypeSubmit.Name = "button_TypeSubmit";
            this.button_TypeSubmit.UseVisualStyleBackColor = true;
            this.button_TypeSubmit.Click += new System.EventHandler(this.button_TypeAccept_Click);
            // 
            // timer_Scan
            // 
            this.timer_Scan.Interval = 500;
            this.timer_Scan.Tick += new System.EventHandler(this.timer_Scan_Tick);
            // 
            // backgroundWorker_Scan
            // 
            this.backgroundWorker_Scan.WorkerReportsProgress = true;
            this.backgroundWorker_Scan.WorkerSupportsCancellation = true;
            this.backgroundWorker_Scan.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Scan_DoWork);
            this.backgroundWorker_Scan.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_Scan_ProgressChanged);
            this.backgroundWorker_Scan.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Scan_RunWorkerCompleted);
            // 
            // timer_BoxMove
            // 
            this.timer_BoxMove.Interval = 20;
            this.timer_BoxMove.Tick += new System.EventHandler(this.timer_BoxMove_Tick);
            // 
            // pictureBox_PointCloud
            // 
            resources.ApplyResources(this.pictureBox_PointCloud, "pictureBox_PointCloud");
            this.pictureBox_PointCloud.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_PointCloud.Name = "pictureBox_PointCloud";
            this.pictureBox_PointCloud.TabStop = false;
            // 
            // progressBar_Scan
            // 
            resources.ApplyResources(this.progressBar_Scan, "progressBar_Scan");
            this.progressBar_Scan.Name = "progressBar_Scan";
            this.progressBar_Scan.Step = 1;
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.button_Cancel.ForeColor = System.Drawing.Color.White;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label_Percent
            // 
            resources.ApplyResources(this.label_Percent, "label_Percent");
            this.label_Percent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_Percent.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label_Percent.Name = "label_Percent";
            // 
            // label_ElapsedTime
            // 
            resources.ApplyResources(this.label_ElapsedTime, "label_ElapsedTime");
            this.label_ElapsedTime.Name = "label_ElapsedTime";
            // 
            // label_Time
            // 
            resources.ApplyResources(this.label_Time, "label_Time");
            this.label_Time.Name = "label_Time";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // button_Smooth
            // 
            resources.ApplyResources(this.button_Smooth, "button_Smooth");
            this.button_Smooth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Smooth.FlatAppearance.BorderSize = 0;
            this.button_Smooth.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_Smooth.Name = "button_Smooth";
            this.button_Smooth.UseVisualStyleBackColor = false;
            this.button_Smooth.Click += new System.EventHandler(this.button_Smooth_Click);
            this.button_Smooth.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Smooth_Paint);
            this.button_Smooth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Smooth_MouseDown);
            this.button_Smooth.MouseLeave += new System.EventHandler(this.button_Smooth_MouseLeave);
            this.button_Smooth.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_Smooth_MouseMove);
            // 
            // button_View
            // 
            this.button_View.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.button_View, "button_View");
            this.button_View.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_View.FlatAppearance.BorderSize = 0;
            this.button_View.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_View.Name = "button_View";
            this.button_View.UseVisualStyleBackColor = false;
            this.button_View.Click += new System.EventHandler(this.button_View_Click);
            this.button_View.Paint += new System.Windows.Forms.PaintEventHandler(this.button_View_Paint);
            this.button_View.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_View_MouseDown);
            this.button_View.MouseLeave += new System.EventHandler(this.button_View_MouseLeave);
            this.button_View.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_View_MouseMove);
            // 
            // button_Info
            // 
            resources.ApplyResources(this.button_Info, "button_Info");
            this.button_Info.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Info.FlatAppearance.BorderSize = 0;
            this.button_Info.Name = "button_Info";
            this.button_Info.UseVisualStyleBackColor = false;
            this.button_Info.Click += new System.EventHandler(this.button_Info_Click);
            this.button_Info.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Info_Paint);
            this.button_Info.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Info_MouseDown);
            this.button_Info.MouseLeave += new System.EventHandler(this.button_Info_MouseLeave);
            this.button_Info.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_Info_MouseMove);
            // 
            // button_Delete
            // 
            resources.ApplyResources(this.button_Delete, "button_Delete");
            this.button_Delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Delete.FlatAppearance.BorderSize = 0;
            this.button_Delete.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.UseVisualStyleBackColor = false;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            this.button_Delete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Delete_MouseDown);
            this.button_Delete.MouseLeave += new System.EventHandler(this.button_Delete_MouseLeave);
            this.button_Delete.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_Delete_MouseMove);
            // 
            // saveFileDialog_Mesh
            // 
            resources.ApplyResources(this.saveFileDialog_Mesh, "saveFileDialog_Mesh");
            // 
            // openFileDialog_Import
            // 
            resources.ApplyResources(this.openFileDialog_Import, "openFileDialog_Import");
            this.openFileDialog_Import.FilterIndex = 2;
            this.openFileDialog_Import.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_Import_FileOk);
            // 
            // button_Light
            // 
            this.button_Light.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button_Light, "button_Light");
            this.button_Light.FlatAppearance.BorderSize = 0;
            this.button_Light.ForeColor = System.Drawing.Color.LightGray;
            this.button_Light.Name = "button_Light";
            this.button_Light.TabStop = false;
            this.button_Light.UseVisualStyleBackColor = false;
            this.button_Light.Click += new System.EventHandler(this.button_Light_Click);
            // 
            // button_Normal
            // 
            this.button_Normal.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button_Normal, "button_Normal");
            this.button_Normal.FlatAppearance.BorderSize = 0;
            this.button_Normal.ForeColor = System.Drawing.Color.LightGray;
            this.button_Normal.Name = "button_Normal";
            this.button_Normal.TabStop = false;
            this.button_Normal.UseVisualStyleBackColor = false;
            this.button_Normal.Click += new System.EventHandler(this.button_Normal_Click);
            // 
            // button_Dark
            // 
            this.button_Dark.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button_Dark, "button_Dark");
            this.button_Dark.FlatAppearance.BorderSize = 0;
            this.button_Dark.ForeColor = System.Drawing.Color.LightGray;
            this.button_Dark.Name = "button_Dark";
            this.button_Dark.TabStop = false;
            this.button_Dark.UseVisualStyleBackColor = false;
            this.button_Dark.Click += new System.EventHandler(this.button_Dark_Click);
            // 
            // button_Auto
            // 
            this.button_Auto.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button_Auto, "button_Auto");
            this.button_Auto.FlatAppearance.BorderSize = 0;
            this.button_Auto.ForeColor = System.Drawing.Color.LightGray;
            this.button_Auto.Name = "button_Auto";
            this.button_Auto.TabStop = false;
            this.button_Auto.UseVisualStyleBackColor = false;
            this.button_Auto.Click += new System.EventHandler(this.button_Auto_Click);
            // 
            // label_Title_Color
            // 
            this.label_Title_Color.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Title_Color, "label_Title_Color");
            this.label_Title_Color.ForeColor = System.Drawing.Color.White;
            this.label_Title_Color.Name = "label_Title_Color";
            // 
            // label_SmoothStr
            // 
            this.label_SmoothStr.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.label_SmoothStr, "label_SmoothStr");
            this.label_SmoothStr.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_SmoothStr.Name = "label_SmoothStr";
            // 
            // label_SmoothIdx
            // 
            resources.ApplyResources(this.label_SmoothIdx, "label_SmoothIdx");
            this.label_SmoothIdx.BackColor = System.Drawing.Color.White;
            this.label_SmoothIdx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_SmoothIdx.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_SmoothIdx.Name = "label_SmoothIdx";
            // 
            // trackBar_Smooth
            // 
            resources.ApplyResources(this.trackBar_Smooth, "trackBar_Smooth");
            this.trackBar_Smooth.BackColor = System.Drawing.Color.WhiteSmoke;
            this.trackBar_Smooth.LargeChange = 1;
            this.trackBar_Smooth.Maximum = 5;
            this.trackBar_Smooth.Name = "trackBar_Smooth";
            this.trackBar_Smooth.TabStop = false;
            this.trackBar_Smooth.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBar_Smooth.Scroll += new System.EventHandler(this.trackBar_Smooth_Scroll);
            this.trackBar_Smooth.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_Smooth_MouseUp);
            // 
            // button_SmoothRestore
            // 
            resources.ApplyResources(this.button_SmoothRestore, "button_SmoothRestore");
            this.button_SmoothRestore.BackColor = System.Drawing.Color.Transparent;
            this.button_SmoothRestore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SmoothRestore.FlatAppearance.BorderSize = 0;
            this.button_SmoothRestore.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_SmoothRestore.Name = "button_SmoothRestore";
            this.button_SmoothRestore.UseVisualStyleBackColor = false;
            this.button_SmoothRestore.Click += new System.EventHandler(this.button_Return_Click);
            this.button_SmoothRestore.MouseLeave += new System.EventHandler(this.button_Return_MouseLeave);
            this.button_SmoothRestore.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_Return_MouseMove);
            // 
            // pictureBox_Viedo
            // 
            resources.ApplyResources(this.pictureBox_Viedo, "pictureBox_Viedo");
            this.pictureBox_Viedo.BackColor = System.Drawing.Color.White;
            this.pictureBox_Viedo.Name = "pictureBox_Viedo";
            this.pictureBox_Viedo.TabStop = false;
            // 
            // label_CTime
            // 
            resources.ApplyResources(this.label_CTime, "label_CTime");
            this.label_CTime.Name = "label_CTime";
            // 
            // label_Face
            // 
            resources.ApplyResources(this.label_Face, "label_Face");
            this.label_Face.Name = "label_Face";
            // 
            // label_Vertice
            // 
            resources.ApplyResources(this.label_Vertice, "label_Vertice");
            this.label_Vertice.Name = "label_Vertice";
            // 
            // label_Volume
            // 
            resources.ApplyResources(this.label_Volume, "label_Volume");
            this.label_Volume.Name = "label_Volume";
            // 
            // label_Width
            // 
            resources.ApplyResources(this.label_Width, "label_Width");
            this.label_Width.Name = "label_Width";
            // 
            // label_Length
            // 
            resources.ApplyResources(this.label_Length, "label_Length");
            this.label_Length.Name = "label_Length";
            // 
            // label_Height
            // 
            resources.ApplyResources(this.label_Height, "label_Height");
            this.label_Height.Name = "label_Height";
            // 
            // label_strCTime
            // 
            resources.ApplyResources(this.label_strCTime, "label_strCTime");
            this.label_strCTime.Name = "label_strCTime";
            // 
            // label_strFace
            // 
            resources.ApplyResources(this.label_strFace, "label_strFace");
            this.label_strFace.Name = "label_strFace";
            // 
            // label_strVertice
            // 
            resources.ApplyResources(this.label_strVertice, "label_strVertice");
            this.label_strVertice.Name = "label_strVertice";
            // 
            // label_strVolume
            // 
            resources.ApplyResources(this.label_strVolume, "label_strVolume");
            this.label_strVolume.Name = "label_strVolume";
            // 
            // label_strWidth
            // 
            resources.ApplyResources(this.label_strWidth, "label_strWidth");
            this.label_strWidth.Name = "label_strWidth";
            // 
            // label_strLength
            // 
            resources.ApplyResources(this.label_strLength, "label_strLength");
            this.label_strLength.Name = "label_strLength";
            // 
            // label_strHeight
            // 
            resources.ApplyResources(this.label_strHeight, "label_strHeight");
            this.label_strHeight.Name = "label_strHeight";
            // 
            // label_strInfo
            // 
            this.label_strInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_strInfo, "label_strInfo");
            this.label_strInfo.ForeColor = System.Drawing.Color.White;
            this.label_strInfo.Name = "label_strInfo";
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.button_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // panel_InfoGroup
            // 
            resources.ApplyResources(this.panel_InfoGroup, "panel_InfoGroup");
            this.panel_InfoGroup.BackColor = System.Drawing.Color.Transparent;
            this.panel_InfoGroup.Controls.Add(this.label4);
            this.panel_InfoGroup.Controls.Add(this.label_CTime);
            this.panel_InfoGroup.Controls.Add(this.label_strInfo);
            this.panel_InfoGroup.Controls.Add(this.label_Face);
            this.panel_InfoGroup.Controls.Add(this.label_Volume);
            this.panel_InfoGroup.Controls.Add(this.label_Vertice);
            this.panel_InfoGroup.Controls.Add(this.button_OK);
            this.panel_InfoGroup.Controls.Add(this.label_strHeight);
            this.panel_InfoGroup.Controls.Add(this.label_Width);
            this.panel_InfoGroup.Controls.Add(this.label_strLength);
            this.panel_InfoGroup.Controls.Add(this.label_Length);
            this.panel_InfoGroup.Controls.Add(this.label_strWidth);
            this.panel_InfoGroup.Controls.Add(this.label_Height);
            this.panel_InfoGroup.Controls.Add(this.label_strVolume);
            this.panel_InfoGroup.Controls.Add(this.label_strCTime);
            this.panel_InfoGroup.Controls.Add(this.pictureBox_Viedo);
            this.panel_InfoGroup.Controls.Add(this.label_strVertice);
            this.panel_InfoGroup.Controls.Add(this.label_strFace);
            this.panel_InfoGroup.Name = "panel_InfoGroup";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Name = "label4";
            // 
            // button_Quality
            // 
            resources.ApplyResources(this.button_Quality, "button_Quality");
            this.button_Quality.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Quality.FlatAppearance.BorderSize = 0;
            this.button_Quality.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_Quality.Name = "button_Quality";
            this.button_Quality.UseVisualStyleBackColor = false;
            this.button_Quality.Click += new System.EventHandler(this.button_Quality_Click);
            this.button_Quality.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Quality_Paint);
            this.button_Quality.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Quality_MouseDown);
            this.button_Quality.MouseLeave += new System.EventHandler(this.button_Quality_MouseLeave);
            this.button_Quality.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_Quality_MouseMove);
            // 
            // button_ResoS
            // 
            this.button_ResoS.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_ResoS, "button_ResoS");
            this.button_ResoS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ResoS.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.button_ResoS.FlatAppearance.BorderSize = 0;
            this.button_ResoS.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_ResoS.Name = "button_ResoS";
            this.button_ResoS.UseVisualStyleBackColor = false;
            this.button_ResoS.Click += new System.EventHandler(this.button_ResoS_Click);
            this.button_ResoS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_ResoS_MouseDown);
            this.button_ResoS.MouseLeave += new System.EventHandler(this.button_ResoS_MouseLeave);
            this.button_ResoS.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_ResoS_MouseMove);
            // 
            // button_ResoM
            // 
            this.button_ResoM.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_ResoM, "button_ResoM");
            this.button_ResoM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ResoM.FlatAppearance.BorderSize = 0;
            this.button_ResoM.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_ResoM.Name = "button_ResoM";
            this.button_ResoM.UseVisualStyleBackColor = false;
            this.button_ResoM.Click += new System.EventHandler(this.button_ResoM_Click);
            this.button_ResoM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_ResoM_MouseDown);
            this.button_ResoM.MouseLeave += new System.EventHandler(this.button_ResoM_MouseLeave);
            this.button_ResoM.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_ResoM_MouseMove);
            // 
            // button_ResoL
            // 
            this.button_ResoL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_ResoL, "button_ResoL");
            this.button_ResoL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ResoL.FlatAppearance.BorderSize = 0;
            this.button_ResoL.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_ResoL.Name = "button_ResoL";
            this.button_ResoL.UseVisualStyleBackColor = false;
            this.button_ResoL.Click += new System.EventHandler(this.button_ResoL_Click);
            this.button_ResoL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_ResoL_MouseDown);
            this.button_ResoL.MouseLeave += new System.EventHandler(this.button_ResoL_MouseLeave);
            this.button_ResoL.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_ResoL_MouseMove);
            // 
            // button_ViewHead
            // 
            this.button_ViewHead.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.button_ViewHead, "button_ViewHead");
            this.button_ViewHead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ViewHead.FlatAppearance.BorderSize = 0;
            this.button_ViewHead.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_ViewHead.Name = "button_ViewHead";
            this.button_ViewHead.UseVisualStyleBackColor = false;
            this.button_ViewHead.Click += new System.EventHandler(this.button_ViewHead_Click);
            // 
            // button_ViewBottom
            // 
            this.button_ViewBottom.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_ViewBottom, "button_ViewBottom");
            this.button_ViewBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ViewBottom.FlatAppearance.BorderSize = 0;
            this.button_ViewBottom.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_ViewBottom.Name = "button_ViewBottom";
            this.button_ViewBottom.UseVisualStyleBackColor = false;
            this.button_ViewBottom.Click += new System.EventHandler(this.button_ViewBottom_Click);
            // 
            // button_ViewFront
            // 
            this.button_ViewFront.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_ViewFront, "button_ViewFront");
            this.button_ViewFront.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ViewFront.FlatAppearance.BorderSize = 0;
            this.button_ViewFront.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_ViewFront.Name = "button_ViewFront";
            this.button_ViewFront.UseVisualStyleBackColor = false;
            this.button_ViewFront.Click += new System.EventHandler(this.button_ViewFront_Click);
            // 
            // button_ViewBehind
            // 
            this.button_ViewBehind.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_ViewBehind, "button_ViewBehind");
            this.button_ViewBehind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ViewBehind.FlatAppearance.BorderSize = 0;
            this.button_ViewBehind.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_ViewBehind.Name = "button_ViewBehind";
            this.button_ViewBehind.UseVisualStyleBackColor = false;
            this.button_ViewBehind.Click += new System.EventHandler(this.button_ViewBehind_Click);
            // 
            // button_ViewLeft
            // 
            this.button_ViewLeft.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_ViewLeft, "button_ViewLeft");
            this.button_ViewLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ViewLeft.FlatAppearance.BorderSize = 0;
            this.button_ViewLeft.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_ViewLeft.Name = "button_ViewLeft";
            this.button_ViewLeft.UseVisualStyleBackColor = false;
            this.button_ViewLeft.Click += new System.EventHandler(this.button_ViewLeft_Click);
            // 
            // button_ViewRight
            // 
            this.button_ViewRight.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_ViewRight, "button_ViewRight");
            this.button_ViewRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ViewRight.FlatAppearance.BorderSize = 0;
            this.button_ViewRight.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_ViewRight.Name = "button_ViewRight";
            this.button_ViewRight.UseVisualStyleBackColor = false;
            this.button_ViewRight.Click += new System.EventHandler(this.button_ViewRight_Click);
            // 
            // button_ViewRestore
            // 
            this.button_ViewRestore.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_ViewRestore, "button_ViewRestore");
            this.button_ViewRestore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ViewRestore.FlatAppearance.BorderSize = 0;
            this.button_ViewRestore.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_ViewRestore.Name = "button_ViewRestore";
            this.button_ViewRestore.UseVisualStyleBackColor = false;
            this.button_ViewRestore.Click += new System.EventHandler(this.button_ViewReturn_Click);
            // 
            // panel_Loading
            // 
            resources.ApplyResources(this.panel_Loading, "panel_Loading");
            this.panel_Loading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.panel_Loading.Controls.Add(this.label_Loading);
            this.panel_Loading.Controls.Add(this.pictureBox_Loading);
            this.panel_Loading.Name = "panel_Loading";
            // 
            // label_Loading
            // 
            resources.ApplyResources(this.label_Loading, "label_Loading");
            this.label_Loading.Name = "label_Loading";
            // 
            // pictureBox_Loading
            // 
            resources.ApplyResources(this.pictureBox_Loading, "pictureBox_Loading");
            this.pictureBox_Loading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.pictureBox_Loading.Name = "pictureBox_Loading";
            this.pictureBox_Loading.TabStop = false;
            // 
            // panel_Connect
            // 
            resources.ApplyResources(this.panel_Connect, "panel_Connect");
            this.panel_Connect.BackColor = System.Drawing.Color.Transparent;
            this.panel_Connect.Controls.Add(this.label_NoTurnTable);
            this.panel_Connect.Controls.Add(this.label_NoTurntable_Title);
            this.panel_Connect.Controls.Add(this.label_ConTitleBusy);
            this.panel_Connect.Controls.Add(this.label_ConTitleMulti);
            this.panel_Connect.Controls.Add(this.button_Connect);
            this.panel_Connect.Controls.Add(this.label_Connect);
            this.panel_Connect.Controls.Add(this.label_ConTitle);
            this.panel_Connect.Controls.Add(this.pictureBox_Connect);
            this.panel_Connect.Controls.Add(this.pictureBox_Turntable);
            this.panel_Connect.ForeColor = System.Drawing.SystemColors.Control;
            this.panel_Connect.Name = "panel_Connect";
            // 
            // label_NoTurnTable
            // 
            this.label_NoTurnTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            resources.ApplyResources(this.label_NoTurnTable, "label_NoTurnTable");
            this.label_NoTurnTable.ForeColor = System.Drawing.Color.DimGray;
            this.label_NoTurnTable.Name = "label_NoTurnTable";
            // 
            // label_NoTurntable_Title
            // 
            this.label_NoTurntable_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            resources.ApplyResources(this.label_NoTurntable_Title, "label_NoTurntable_Title");
            this.label_NoTurntable_Title.ForeColor = System.Drawing.Color.Red;
            this.label_NoTurntable_Title.Name = "label_NoTurntable_Title";
            // 
            // label_ConTitleBusy
            // 
            this.label_ConTitleBusy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            resources.ApplyResources(this.label_ConTitleBusy, "label_ConTitleBusy");
            this.label_ConTitleBusy.ForeColor = System.Drawing.Color.Red;
            this.label_ConTitleBusy.Name = "label_ConTitleBusy";
            // 
            // label_ConTitleMulti
            // 
            this.label_ConTitleMulti.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            resources.ApplyResources(this.label_ConTitleMulti, "label_ConTitleMulti");
            this.label_ConTitleMulti.ForeColor = System.Drawing.Color.Red;
            this.label_ConTitleMulti.Name = "label_ConTitleMulti";
            // 
            // label_Connect
            // 
            this.label_Connect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            resources.ApplyResources(this.label_Connect, "label_Connect");
            this.label_Connect.ForeColor = System.Drawing.Color.DimGray;
            this.label_Connect.Name = "label_Connect";
            // 
            // label_ConTitle
            // 
            this.label_ConTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            resources.ApplyResources(this.label_ConTitle, "label_ConTitle");
            this.label_ConTitle.ForeColor = System.Drawing.Color.Red;
            this.label_ConTitle.Name = "label_ConTitle";
            // 
            // pictureBox_Connect
            // 
            resources.ApplyResources(this.pictureBox_Connect, "pictureBox_Connect");
            this.pictureBox_Connect.Name = "pictureBox_Connect";
            this.pictureBox_Connect.TabStop = false;
            this.pictureBox_Connect.Click += new System.EventHandler(this.pictureBox_Connect_Click);
            // 
            // pictureBox_Turntable
            // 
            this.pictureBox_Turntable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_Turntable, "pictureBox_Turntable");
            this.pictureBox_Turntable.Name = "pictureBox_Turntable";
            this.pictureBox_Turntable.TabStop = false;
            // 
            // button_Erase
            // 
            resources.ApplyResources(this.button_Erase, "button_Erase");
            this.button_Erase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Erase.FlatAppearance.BorderSize = 0;
            this.button_Erase.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_Erase.Name = "button_Erase";
            this.button_Erase.UseVisualStyleBackColor = false;
            this.button_Erase.Click += new System.EventHandler(this.button_Erase_Click);
            this.button_Erase.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Erase_MouseDown);
            this.button_Erase.MouseLeave += new System.EventHandler(this.button_Erase_MouseLeave);
            this.button_Erase.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_Erase_MouseMove);
            // 
            // panel_ColorType
            // 
            this.panel_ColorType.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.panel_ColorType, "panel_ColorType");
            this.panel_ColorType.Controls.Add(this.button_TypeSubmit);
            this.panel_ColorType.Controls.Add(this.label_TypeSelect);
            this.panel_ColorType.Controls.Add(this.button_TypeCancel);
            this.panel_ColorType.Name = "panel_ColorType";
            // 
            // panel_Info2
            // 
            this.panel_Info2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            resources.ApplyResources(this.panel_Info2, "panel_Info2");
            this.panel_Info2.Controls.Add(this.label2);
            this.panel_Info2.Controls.Add(this.label_CTime2);
            this.panel_Info2.Controls.Add(this.label_Face2);
            this.panel_Info2.Controls.Add(this.label_Volume2);
            this.panel_Info2.Controls.Add(this.label_Vertice2);
            this.panel_Info2.Controls.Add(this.button_OK2);
            this.panel_Info2.Controls.Add(this.label_strHeight2);
            this.panel_Info2.Controls.Add(this.label_Width2);
            this.panel_Info2.Controls.Add(this.label_strLength2);
            this.panel_Info2.Controls.Add(this.label_Length2);
            this.panel_Info2.Controls.Add(this.label_strWidth2);
            this.panel_Info2.Controls.Add(this.label_Height2);
            this.panel_Info2.Controls.Add(this.label_strVolume2);
            this.panel_Info2.Controls.Add(this.label_strCTime2);
            this.panel_Info2.Controls.Add(this.label_strVertice2);
            this.panel_Info2.Controls.Add(this.label_strFace2);
            this.panel_Info2.Name = "panel_Info2";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Name = "label2";
            // 
            // label_CTime2
            // 
            resources.ApplyResources(this.label_CTime2, "label_CTime2");
            this.label_CTime2.Name = "label_CTime2";
            // 
            // label_Face2
            // 
            resources.ApplyResources(this.label_Face2, "label_Face2");
            this.label_Face2.Name = "label_Face2";
            // 
            // label_Volume2
            // 
            resources.ApplyResources(this.label_Volume2, "label_Volume2");
            this.label_Volume2.Name = "label_Volume2";
            // 
            // label_Vertice2
            // 
            resources.ApplyResources(this.label_Vertice2, "label_Vertice2");
            this.label_Vertice2.Name = "label_Vertice2";
            // 
            // button_OK2
            // 
            this.button_OK2.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.button_OK2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_OK2, "button_OK2");
            this.button_OK2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_OK2.Name = "button_OK2";
            this.button_OK2.UseVisualStyleBackColor = false;
            this.button_OK2.Click += new System.EventHandler(this.button_OK2_Click);
            // 
            // label_strHeight2
            // 
            resources.ApplyResources(this.label_strHeight2, "label_strHeight2");
            this.label_strHeight2.Name = "label_strHeight2";
            // 
            // label_Width2
            // 
            resources.ApplyResources(this.label_Width2, "label_Width2");
            this.label_Width2.Name = "label_Width2";
            // 
            // label_strLength2
            // 
            resources.ApplyResources(this.label_strLength2, "label_strLength2");
            this.label_strLength2.Name = "label_strLength2";
            // 
            // label_Length2
            // 
            resources.ApplyResources(this.label_Length2, "label_Length2");
            this.label_Length2.Name = "label_Length2";
            // 
            // label_strWidth2
            // 
            resources.ApplyResources(this.label_strWidth2, "label_strWidth2");
            this.label_strWidth2.Name = "label_strWidth2";
            // 
            // label_Height2
            // 
            resources.ApplyResources(this.label_Height2, "label_Height2");
            this.label_Height2.Name = "label_Height2";
            // 
            // label_strVolume2
            // 
            resources.ApplyResources(this.label_strVolume2, "label_strVolume2");
            this.label_strVolume2.Name = "label_strVolume2";
            // 
            // label_strCTime2
            // 
            resources.ApplyResources(this.label_strCTime2, "label_strCTime2");
            this.label_strCTime2.Name = "label_strCTime2";
            // 
            // label_strVertice2
            // 
            resources.ApplyResources(this.label_strVertice2, "label_strVertice2");
            this.label_strVertice2.Name = "label_strVertice2";
            // 
            // label_strFace2
            // 
            resources.ApplyResources(this.label_strFace2, "label_strFace2");
            this.label_strFace2.Name = "label_strFace2";
            // 
            // label_ViewRestore
            // 
            this.label_ViewRestore.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_ViewRestore, "label_ViewRestore");
            this.label_ViewRestore.Name = "label_ViewRestore";
            // 
            // panel_Update
            // 
            this.panel_Update.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_Update, "panel_Update");
            this.panel_Update.Controls.Add(this.label_UTime);
            this.panel_Update.Controls.Add(this.label_UTimeString);
            this.panel_Update.Controls.Add(this.progressBar_UTime);
            this.panel_Update.Controls.Add(this.label_UContent);
            this.panel_Update.Controls.Add(this.label_UTitle);
            this.panel_Update.Controls.Add(this.shapeContainer1);
            this.panel_Update.Name = "panel_Update";
            // 
            // label_UTime
            // 
            resources.ApplyResources(this.label_UTime, "label_UTime");
            this.label_UTime.BackColor = System.Drawing.Color.White;
            this.label_UTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_UTime.Name = "label_UTime";
            // 
            // label_UTimeString
            // 
            resources.ApplyResources(this.label_UTimeString, "label_UTimeString");
            this.label_UTimeString.BackColor = System.Drawing.Color.White;
            this.label_UTimeString.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_UTimeString.Name = "label_UTimeString";
            // 
            // progressBar_UTime
            // 
            resources.ApplyResources(this.progressBar_UTime, "progressBar_UTime");
            this.progressBar_UTime.Name = "progressBar_UTime";
            this.progressBar_UTime.Step = 1;
            // 
            // label_UContent
            // 
            this.label_UContent.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_UContent, "label_UContent");
            this.label_UContent.Name = "label_UContent";
            // 
            // label_UTitle
            // 
            this.label_UTitle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_UTitle, "label_UTitle");
            this.label_UTitle.Name = "label_UTitle";
            // 
            // shapeContainer1
            // 
            resources.ApplyResources(this.shapeContainer1, "shapeContainer1");
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape_Update});
            this.shapeContainer1.TabStop = false;
            // 
            // rectangleShape_Update
            // 
            this.rectangleShape_Update.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.rectangleShape_Update, "rectangleShape_Update");
            this.rectangleShape_Update.Name = "rectangleShape_Update";
            // 
            // label_Smooth
            // 
            resources.ApplyResources(this.label_Smooth, "label_Smooth");
            this.label_Smooth.BackColor = System.Drawing.Color.Transparent;
            this.label_Smooth.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_Smooth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label_Smooth.Name = "label_Smooth";
            // 
            // label_ViewBottom
            // 
            this.label_ViewBottom.BackColor = System.Drawing.Color.White;
            this.label_ViewBottom.Cursor = System.Windows.Forms.Cursors.Hand;

            resources.ApplyResources(this.label_ViewBottom, "label_ViewBottom");
            this.label_ViewBottom.Name = "label_ViewBottom";
            this.label_ViewBottom.Click += new System.EventHandler(this.button_ViewBottom_Click);
            // 
            // label_Quality
            // 
            this.label_Quality.BackColor = System.Drawing.Color.White;
            this.label_Quality.Cursor = System.Windows.Forms.Cursors.Hand;

            resources.ApplyResources(this.label_Quality, "label_Quality");
            this.label_Quality.Name = "label_Quality";
            this.label_Quality.Click += new System.EventHandler(this.button_Quality_Click);
            // 
            // label_ResoM
            // 
            this.label_ResoM.BackColor = System.Drawing.Color.White;
            this.label_ResoM.Cursor = System.Windows.Forms.Cursors.Hand;

            resources.ApplyResources(this.label_ResoM, "label_ResoM");
            this.label_ResoM.Name = "label_ResoM";
            this.label_ResoM.Click += new System.EventHandler(this.button_ResoM_Click);
            // 
            // label_Erase
            // 
            resources.ApplyResources(this.label_Erase, "label_Erase");
            this.label_Erase.BackColor = System.Drawing.SystemColors.Control;
            this.label_Erase.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_Erase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label_Erase.Name = "label_Erase";
            // 
            // label_Info
            // 
            this.label_Info.BackColor = System.Drawing.Color.White;
            this.label_Info.Cursor = System.Windows.Forms.Cursors.Hand;

            resources.ApplyResources(this.label_Info, "label_Info");
            this.label_Info.Name = "label_Info";
            this.label_Info.Click += new System.EventHandler(this.button_Info_Click);
            // 
            // label_Delete
            // 
            this.label_Delete.BackColor = System.Drawing.Color.White;
            this.label_Delete.Cursor = System.Windows.Forms.Cursors.Hand;

            resources.ApplyResources(this.label_Delete, "label_Delete");
            this.label_Delete.Name = "label_Delete";
            this.label_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // label_ViewFront
            // 
            this.label_ViewFront.BackColor = System.Drawing.Color.White;
            this.label_ViewFront.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label_ViewFront, "label_ViewFront");
            this.label_ViewFront.Name = "label_ViewFront";
            this.label_ViewFront.Click += new System.EventHandler(this.button_ViewFront_Click);
            // 
            // label_SmoothRestore
            // 
            this.label_SmoothRestore.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_SmoothRestore, "label_SmoothRestore");
            this.label_SmoothRestore.Name = "label_SmoothRestore";
            // 
            // panel_quality_info
            // 
            this.panel_quality_info.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.panel_quality_info, "panel_quality_info");
            this.panel_quality_info.Controls.Add(this.label_Quality_Hight);
            this.panel_quality_info.Controls.Add(this.label_str_Quality_Hight);
            this.panel_quality_info.Controls.Add(this.button_ScanBall_OK);
            this.panel_quality_info.Controls.Add(this.pictureBox_pass);
            this.panel_quality_info.Controls.Add(this.pictureBox_fail);
            this.panel_quality_info.Controls.Add(this.label14);
            this.panel_quality_info.Controls.Add(this.label13);
            this.panel_quality_info.Controls.Add(this.label8);
            this.panel_quality_info.Controls.Add(this.label10);
            this.panel_quality_info.Controls.Add(this.label9);
            this.panel_quality_info.Controls.Add(this.label_Mean_Square_Error);
            this.panel_quality_info.Controls.Add(this.label_Average_Radius_Error);
            this.panel_quality_info.Name = "panel_quality_info";
            // 
            // label_Quality_Hight
            // 
            resources.ApplyResources(this.label_Quality_Hight, "label_Quality_Hight");
            this.label_Quality_Hight.Name = "label_Quality_Hight";
            // 
            // label_str_Quality_Hight
            // 
            resources.ApplyResources(this.label_str_Quality_Hight, "label_str_Quality_Hight");
            this.label_str_Quality_Hight.Name = "label_str_Quality_Hight";
            // 
            // button_ScanBall_OK
            // 
            this.button_ScanBall_OK.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.button_ScanBall_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ScanBall_OK.ForeColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.button_ScanBall_OK, "button_ScanBall_OK");
            this.button_ScanBall_OK.Name = "button_ScanBall_OK";
            this.button_ScanBall_OK.UseVisualStyleBackColor = false;
            this.button_ScanBall_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // pictureBox_pass
            // 
            resources.ApplyResources(this.pictureBox_pass, "pictureBox_pass");
            this.pictureBox_pass.Name = "pictureBox_pass";
            this.pictureBox_pass.TabStop = false;
            // 
            // pictureBox_fail
            // 
            resources.ApplyResources(this.pictureBox_fail, "pictureBox_fail");
            this.pictureBox_fail.Name = "pictureBox_fail";
            this.pictureBox_fail.TabStop = false;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.DimGray;
            this.label14.Name = "label14";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.DimGray;
            this.label13.Name = "label13";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Navy;
            this.label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label_Mean_Square_Error
            // 
            resources.ApplyResources(this.label_Mean_Square_Error, "label_Mean_Square_Error");
            this.label_Mean_Square_Error.Name = "label_Mean_Square_Error";
            // 
            // label_Average_Radius_Error
            // 
            resources.ApplyResources(this.label_Average_Radius_Error, "label_Average_Radius_Error");
            this.label_Average_Radius_Error.Name = "label_Average_Radius_Error";
            // 
            // label_CSA
            // 
            resources.ApplyResources(this.label_CSA, "label_CSA");
            this.label_CSA.BackColor = System.Drawing.Color.Transparent;
            this.label_CSA.Name = "label_CSA";
            // 
            // label_LiveView
            // 
            resources.ApplyResources(this.label_LiveView, "label_LiveView");
            this.label_LiveView.BackColor = System.Drawing.Color.Silver;
            this.label_LiveView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_LiveView.Name = "label_LiveView";
            // 
            // label_InProcess
            // 
            resources.ApplyResources(this.label_InProcess, "label_InProcess");
            this.label_InProcess.BackColor = System.Drawing.Color.Silver;
            this.label_InProcess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_InProcess.Name = "label_InProcess";
            // 
            // label_View
            // 
            this.label_View.BackColor = System.Drawing.Color.White;
            this.label_View.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label_View, "label_View");
            this.label_View.Name = "label_View";
            this.label_View.Click += new System.EventHandler(this.button_View_Click);
            // 
            // label_ResoS
            // 
            this.label_ResoS.BackColor = System.Drawing.Color.White;
            this.label_ResoS.Cursor = System.Windows.Forms.Cursors.Hand;

            resources.ApplyResources(this.label_ResoS, "label_ResoS");
            this.label_ResoS.Name = "label_ResoS";
            this.label_ResoS.Click += new System.EventHandler(this.button_ResoS_Click);
            // 
            // label_ResoL
            // 
            this.label_ResoL.BackColor = System.Drawing.Color.White;

            this.label_ResoL.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label_ResoL, "label_ResoL");
            this.label_ResoL.Name = "label_ResoL";
            this.label_ResoL.Click += new System.EventHandler(this.button_ResoL_Click);
            // 
            // show_quality_result
            // 
            resources.ApplyResources(this.show_quality_result, "show_quality_result");
            this.show_quality_result.Name = "show_quality_result";
            this.show_quality_result.UseVisualStyleBackColor = true;
            this.show_quality_result.CheckedChanged += new System.EventHandler(this.show_quality_result_CheckedChanged);
            // 
            // timer_redraw
            // 
            this.timer_redraw.Interval = 50;
            this.timer_redraw.Tick += new System.EventHandler(this.timer_redraw_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;

            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Panel_Prescan
            // 
            this.Panel_Prescan.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Panel_Prescan, "Panel_Prescan");
            this.Panel_Prescan.Controls.Add(this.label_Prescan_Content);
            this.Panel_Prescan.Controls.Add(this.label_Prescan_Title);
            this.Panel_Prescan.Controls.Add(this.button_Prescan_Go);
            this.Panel_Prescan.Controls.Add(this.button_Prescan_Cancel);
            this.Panel_Prescan.Controls.Add(this.button_ms);
            this.Panel_Prescan.Name = "Panel_Prescan";
            // 
            // label_Prescan_Content
            // 
            this.label_Prescan_Content.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Prescan_Content, "label_Prescan_Content");
            this.label_Prescan_Content.ForeColor = System.Drawing.Color.Black;
            this.label_Prescan_Content.Name = "label_Prescan_Content";
            // 
            // label_Prescan_Title
            // 
            this.label_Prescan_Title.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Prescan_Title, "label_Prescan_Title");
            this.label_Prescan_Title.ForeColor = System.Drawing.Color.White;
            this.label_Prescan_Title.Name = "label_Prescan_Title";
            // 
            // button_Prescan_Go
            // 
            this.button_Prescan_Go.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.button_Prescan_Go, "button_Prescan_Go");
            this.button_Prescan_Go.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_Prescan_Go.FlatAppearance.BorderSize = 0;
            this.button_Prescan_Go.ForeColor = System.Drawing.Color.White;
            this.button_Prescan_Go.Name = "button_Prescan_Go";
            this.button_Prescan_Go.UseVisualStyleBackColor = false;
            this.button_Prescan_Go.Click += new System.EventHandler(this.PreScan_Go_Click);
            // 
            // button_Prescan_Cancel
            // 
            this.button_Prescan_Cancel.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.button_Prescan_Cancel, "button_Prescan_Cancel");
            this.button_Prescan_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_Prescan_Cancel.FlatAppearance.BorderSize = 0;
            this.button_Prescan_Cancel.ForeColor = System.Drawing.Color.White;
            this.button_Prescan_Cancel.Name = "button_Prescan_Cancel";
            this.button_Prescan_Cancel.UseVisualStyleBackColor = false;
            this.button_Prescan_Cancel.Click += new System.EventHandler(this.PreScan_Cancel_Click);
            // 
            // button_ms
            // 
            this.button_ms.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_ms, "button_ms");
            this.button_ms.FlatAppearance.BorderSize = 0;
            this.button_ms.ForeColor = System.Drawing.Color.White;
            this.button_ms.Name = "button_ms";
            this.button_ms.UseVisualStyleBackColor = false;
            this.button_ms.Click += new System.EventHandler(this.button_ms_Click);
            // 
            // label_pseudo
            // 
            resources.ApplyResources(this.label_pseudo, "label_pseudo");
            this.label_pseudo.Name = "label_pseudo";
            // 
            // label_EraseUndo
            // 
            this.label_EraseUndo.BackColor = System.Drawing.Color.White;
            this.label_EraseUndo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label_EraseUndo, "label_EraseUndo");
            this.label_EraseUndo.Name = "label_EraseUndo";
            // 
            // button_EraseUndo
            // 
            this.button_EraseUndo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_EraseUndo, "button_EraseUndo");
            this.button_EraseUndo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_EraseUndo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.button_EraseUndo.FlatAppearance.BorderSize = 0;
            this.button_EraseUndo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_EraseUndo.Name = "button_EraseUndo";
            this.button_EraseUndo.UseVisualStyleBackColor = false;
            this.button_EraseUndo.Click += new System.EventHandler(this.button_EraseUndo_Click);
            // 
            // label_EraseRedo
            // 
            this.label_EraseRedo.BackColor = System.Drawing.Color.White;
            this.label_EraseRedo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label_EraseRedo, "label_EraseRedo");
            this.label_EraseRedo.Name = "label_EraseRedo";
            // 
            // button_EraseRedo
            // 
            this.button_EraseRedo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_EraseRedo, "button_EraseRedo");
            this.button_EraseRedo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_EraseRedo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.button_EraseRedo.FlatAppearance.BorderSize = 0;
            this.button_EraseRedo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_EraseRedo.Name = "button_EraseRedo";
            this.button_EraseRedo.UseVisualStyleBackColor = false;
            this.button_EraseRedo.Click += new System.EventHandler(this.button_EraseRedo_Click);
            // 
            // label_EraseDone
            // 
            this.label_EraseDone.BackColor = System.Drawing.Color.White;
            this.label_EraseDone.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label_EraseDone, "label_EraseDone");
            this.label_EraseDone.Name = "label_EraseDone";
            // 
            // button_EraseDone
            // 
            this.button_EraseDone.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_EraseDone, "button_EraseDone");
            this.button_EraseDone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_EraseDone.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.button_EraseDone.FlatAppearance.BorderSize = 0;
            this.button_EraseDone.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_EraseDone.Name = "button_EraseDone";
            this.button_EraseDone.UseVisualStyleBackColor = false;
            this.button_EraseDone.Click += new System.EventHandler(this.button_EraseDone_Click);
            this.button_EraseDone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EraseDone_MouseDown);
            this.button_EraseDone.MouseLeave += new System.EventHandler(this.button_EraseDone_MouseLeave);
            this.button_EraseDone.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_EraseDone_MouseMove);
            // 
            // label_EraseDo
            // 
            this.label_EraseDo.BackColor = System.Drawing.Color.White;
            this.label_EraseDo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label_EraseDo, "label_EraseDo");
            this.label_EraseDo.Name = "label_EraseDo";
            // 
            // button_EraseDo
            // 
            this.button_EraseDo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_EraseDo, "button_EraseDo");
            this.button_EraseDo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_EraseDo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.button_EraseDo.FlatAppearance.BorderSize = 0;
            this.button_EraseDo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_EraseDo.Name = "button_EraseDo";
            this.button_EraseDo.UseVisualStyleBackColor = false;
            this.button_EraseDo.Click += new System.EventHandler(this.button_EraseDo_Click);
            this.button_EraseDo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EraseDo_MouseDown);
            this.button_EraseDo.MouseLeave += new System.EventHandler(this.button_EraseDo_MouseLeave);
            this.button_EraseDo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_EraseDo_MouseMove);
            // 
            // panel_RescanSelect2
            // 
            this.panel_RescanSelect2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_RescanSelect2, "panel_RescanSelect2");
            this.panel_RescanSelect2.Controls.Add(this.label_rescanOpt2);
            this.panel_RescanSelect2.Controls.Add(this.button_Rescan2);
            this.panel_RescanSelect2.Controls.Add(this.label_SelcetRescan2);
            this.panel_RescanSelect2.Name = "panel_RescanSelect2";
            // 
            // label_rescanOpt2
            // 
            this.label_rescanOpt2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_rescanOpt2, "label_rescanOpt2");
            this.label_rescanOpt2.Name = "label_rescanOpt2";
            // 
            // button_Rescan2
            // 
            this.button_Rescan2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_Rescan2, "button_Rescan2");
            this.button_Rescan2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Rescan2.DialogResult = System.Windows.Forms.DialogResult.No;
            this.button_Rescan2.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button_Rescan2.FlatAppearance.BorderSize = 2;
            this.button_Rescan2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Rescan2.Name = "button_Rescan2";
            this.button_Rescan2.UseVisualStyleBackColor = false;
            this.button_Rescan2.Click += new System.EventHandler(this.button_Rescan2_Click);
            // 
            // label_SelcetRescan2
            // 
            resources.ApplyResources(this.label_SelcetRescan2, "label_SelcetRescan2");
            this.label_SelcetRescan2.BackColor = System.Drawing.Color.Transparent;
            this.label_SelcetRescan2.ForeColor = System.Drawing.Color.White;
            this.label_SelcetRescan2.Name = "label_SelcetRescan2";
            // 
            // button_MergeScan2
            // 
            this.button_MergeScan2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_MergeScan2, "button_MergeScan2");
            this.button_MergeScan2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_MergeScan2.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.button_MergeScan2.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.button_MergeScan2.FlatAppearance.BorderSize = 0;
            this.button_MergeScan2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_MergeScan2.Name = "button_MergeScan2";
            this.button_MergeScan2.UseVisualStyleBackColor = false;
            this.button_MergeScan2.Click += new System.EventHandler(this.button_MergeScan2_Click);
            // 
            // panel_NewColorType
            // 
            resources.ApplyResources(this.panel_NewColorType, "panel_NewColorType");
            this.panel_NewColorType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_NewColorType.Controls.Add(this.label_newDark);
            this.panel_NewColorType.Controls.Add(this.label_newNormal);
            this.panel_NewColorType.Controls.Add(this.label_newLight);
            this.panel_NewColorType.Controls.Add(this.label_newAuto);
            this.panel_NewColorType.Controls.Add(this.button2);
            this.panel_NewColorType.Controls.Add(this.button_NewColorOK);
            this.panel_NewColorType.Controls.Add(this.label_Title_Color);
            this.panel_NewColorType.Controls.Add(this.button_Auto);
            this.panel_NewColorType.Controls.Add(this.button_Light);
            this.panel_NewColorType.Controls.Add(this.button_Normal);
            this.panel_NewColorType.Controls.Add(this.button_Dark);
            this.panel_NewColorType.Name = "panel_NewColorType";
            // 
            // label_newDark
            // 
            resources.ApplyResources(this.label_newDark, "label_newDark");
            this.label_newDark.BackColor = System.Drawing.Color.Transparent;
            this.label_newDark.Name = "label_newDark";
            // 
            // label_newNormal
            // 
            resources.ApplyResources(this.label_newNormal, "label_newNormal");
            this.label_newNormal.BackColor = System.Drawing.Color.Transparent;
            this.label_newNormal.Name = "label_newNormal";
            // 
            // label_newLight
            // 
            resources.ApplyResources(this.label_newLight, "label_newLight");
            this.label_newLight.BackColor = System.Drawing.Color.Transparent;
            this.label_newLight.Name = "label_newLight";
            // 
            // label_newAuto
            // 
            resources.ApplyResources(this.label_newAuto, "label_newAuto");
            this.label_newAuto.BackColor = System.Drawing.Color.Transparent;
            this.label_newAuto.Name = "label_newAuto";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button2, "button2");
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button_NewColorOK
            // 
            resources.ApplyResources(this.button_NewColorOK, "button_NewColorOK");
            this.button_NewColorOK.ForeColor = System.Drawing.Color.White;
            this.button_NewColorOK.Name = "button_NewColorOK";
            this.button_NewColorOK.UseVisualStyleBackColor = true;
            this.button_NewColorOK.Click += new System.EventHandler(this.button_NewColorOK_Click);
            // 
            // pictureBox_MShelp
            // 
            this.pictureBox_MShelp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_MShelp, "pictureBox_MShelp");
            this.pictureBox_MShelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_MShelp.Name = "pictureBox_MShelp";
            this.pictureBox_MShelp.TabStop = false;
            this.pictureBox_MShelp.Click += new System.EventHandler(this.pictureBox_MShelp_Click);
            // 
            // label_skipall
            // 
            resources.ApplyResources(this.label_skipall, "label_skipall");
            this.label_skipall.BackColor = System.Drawing.SystemColors.Control;
            this.label_skipall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_skipall.Name = "label_skipall";
            this.label_skipall.Click += new System.EventHandler(this.label_skipall_Click);
            // 
            // button_FlowNext
            // 
            resources.ApplyResources(this.button_FlowNext, "button_FlowNext");
            this.button_FlowNext.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.button_FlowNext.FlatAppearance.BorderSize = 0;
            this.button_FlowNext.ForeColor = System.Drawing.Color.White;
            this.button_FlowNext.Name = "button_FlowNext";
            this.button_FlowNext.UseVisualStyleBackColor = true;
            this.button_FlowNext.Click += new System.EventHandler(this.button_FlowNext_Click);
            // 
            // pictureBox_EraseHelp
            // 
            resources.ApplyResources(this.pictureBox_EraseHelp, "pictureBox_EraseHelp");
            this.pictureBox_EraseHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_EraseHelp.Name = "pictureBox_EraseHelp";
            this.pictureBox_EraseHelp.TabStop = false;
            this.pictureBox_EraseHelp.Click += new System.EventHandler(this.pictureBox_EraseHelp_Click);
            // 
            // pictureBox_smoothHelp
            // 
            this.pictureBox_smoothHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            resources.ApplyResources(this.pictureBox_smoothHelp, "pictureBox_smoothHelp");
            this.pictureBox_smoothHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_smoothHelp.Name = "pictureBox_smoothHelp";
            this.pictureBox_smoothHelp.TabStop = false;
            this.pictureBox_smoothHelp.Click += new System.EventHandler(this.pictureBox_smoothHelp_Click);
            // 
            // panel_newMainFormTitle
            // 
            resources.ApplyResources(this.panel_newMainFormTitle, "panel_newMainFormTitle");
            this.panel_newMainFormTitle.Controls.Add(this.label_CSA_version);
            this.panel_newMainFormTitle.Controls.Add(this.button_formMin);
            this.panel_newMainFormTitle.Controls.Add(this.button_formMax);
            this.panel_newMainFormTitle.Controls.Add(this.button_formClose);
            this.panel_newMainFormTitle.Controls.Add(this.label_newTitle);
            this.panel_newMainFormTitle.Name = "panel_newMainFormTitle";
            this.panel_newMainFormTitle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_newMainFormTitle_MouseDoubleClick);
            this.panel_newMainFormTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_newMainFormTitle_MouseDown);
            this.panel_newMainFormTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_newMainFormTitle_MouseMove);
            this.panel_newMainFormTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_newMainFormTitle_MouseUp);
            // 
            // label_CSA_version
            // 
            resources.ApplyResources(this.label_CSA_version, "label_CSA_version");
            this.label_CSA_version.BackColor = System.Drawing.Color.Transparent;
            this.label_CSA_version.ForeColor = System.Drawing.Color.Yellow;
            this.label_CSA_version.Name = "label_CSA_version";
            // 
            // button_formMin
            // 
            resources.ApplyResources(this.button_formMin, "button_formMin");
            this.button_formMin.BackColor = System.Drawing.Color.Transparent;
            this.button_formMin.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.button_formMin.ForeColor = System.Drawing.Color.White;
            this.button_formMin.Name = "button_formMin";
            this.button_formMin.UseVisualStyleBackColor = false;
            this.button_formMin.Click += new System.EventHandler(this.button_formMin_Click);
            // 
            // button_formMax
            // 
            resources.ApplyResources(this.button_formMax, "button_formMax");
            this.button_formMax.BackColor = System.Drawing.Color.Transparent;
            this.button_formMax.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.button_formMax.ForeColor = System.Drawing.Color.White;
            this.button_formMax.Name = "button_formMax";
            this.button_formMax.UseVisualStyleBackColor = false;
            this.button_formMax.Click += new System.EventHandler(this.button_formMax_Click);
            // 
            // button_formClose
            // 
            resources.ApplyResources(this.button_formClose, "button_formClose");
            this.button_formClose.BackColor = System.Drawing.Color.Transparent;
            this.button_formClose.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.button_formClose.ForeColor = System.Drawing.Color.White;
            this.button_formClose.Name = "button_formClose";
            this.button_formClose.UseVisualStyleBackColor = false;
            this.button_formClose.Click += new System.EventHandler(this.button_formClose_Click);
            // 
            // label_newTitle
            // 
            resources.ApplyResources(this.label_newTitle, "label_newTitle");
            this.label_newTitle.BackColor = System.Drawing.Color.Transparent;
            this.label_newTitle.ForeColor = System.Drawing.Color.White;
            this.label_newTitle.Name = "label_newTitle";
            // 
            // backgroundWorker_SHOW_FACE
            // 
            this.backgroundWorker_SHOW_FACE.WorkerReportsProgress = true;
            this.backgroundWorker_SHOW_FACE.WorkerSupportsCancellation = true;
            this.backgroundWorker_SHOW_FACE.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_SHOW_FACE_DoWork);
            this.backgroundWorker_SHOW_FACE.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_SHOW_FACE_ProgressChanged);
            this.backgroundWorker_SHOW_FACE.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_SHOW_FACE_RunWorkerCompleted);
            // 
            // pictureBox_leftbar
            // 
            this.pictureBox_leftbar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_leftbar, "pictureBox_leftbar");
            this.pictureBox_leftbar.Name = "pictureBox_leftbar";
            this.pictureBox_leftbar.TabStop = false;
            // 
            // pictureBox_buttonbar
            // 
            resources.ApplyResources(this.pictureBox_buttonbar, "pictureBox_buttonbar");
            this.pictureBox_buttonbar.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_buttonbar.Name = "pictureBox_buttonbar";
            this.pictureBox_buttonbar.TabStop = false;
            // 
            // button_objColor
            // 
            resources.ApplyResources(this.button_objColor, "button_objColor");
            this.button_objColor.FlatAppearance.BorderSize = 0;
            this.button_objColor.Name = "button_objColor";
            this.button_objColor.UseVisualStyleBackColor = true;
            this.button_objColor.Click += new System.EventHandler(this.button_objColor_Click);
            // 
            // button_bSkipAll
            // 
            resources.ApplyResources(this.button_bSkipAll, "button_bSkipAll");
            this.button_bSkipAll.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_bSkipAll.FlatAppearance.BorderSize = 0;
            this.button_bSkipAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.button_bSkipAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.button_bSkipAll.ForeColor = System.Drawing.Color.White;
            this.button_bSkipAll.Name = "button_bSkipAll";
            this.button_bSkipAll.UseVisualStyleBackColor = true;
            this.button_bSkipAll.Click += new System.EventHandler(this.button_bSkipAll_Click);
            // 
            // panel_SmoothPanel
            // 
            resources.ApplyResources(this.panel_SmoothPanel, "panel_SmoothPanel");
            this.panel_SmoothPanel.BackColor = System.Drawing.SystemColors.Control;
            this.panel_SmoothPanel.Controls.Add(this.pictureBox_SmoothDot);
            this.panel_SmoothPanel.Controls.Add(this.pictureBox_SmoothMark);
            this.panel_SmoothPanel.Controls.Add(this.button_SmoothRestore);
            this.panel_SmoothPanel.Controls.Add(this.label_SmoothIdx);
            this.panel_SmoothPanel.Controls.Add(this.pictureBox_SmoothBar);
            this.panel_SmoothPanel.Name = "panel_SmoothPanel";
            // 
            // pictureBox_SmoothDot
            // 
            resources.ApplyResources(this.pictureBox_SmoothDot, "pictureBox_SmoothDot");
            this.pictureBox_SmoothDot.Name = "pictureBox_SmoothDot";
            this.pictureBox_SmoothDot.TabStop = false;
            this.pictureBox_SmoothDot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_SmoothDot_MouseDown);
            this.pictureBox_SmoothDot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_SmoothDot_MouseMove);
            this.pictureBox_SmoothDot.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_SmoothDot_MouseUp);
            // 
            // pictureBox_SmoothMark
            // 
            resources.ApplyResources(this.pictureBox_SmoothMark, "pictureBox_SmoothMark");
            this.pictureBox_SmoothMark.Name = "pictureBox_SmoothMark";
            this.pictureBox_SmoothMark.TabStop = false;
            // 
            // pictureBox_SmoothBar
            // 
            resources.ApplyResources(this.pictureBox_SmoothBar, "pictureBox_SmoothBar");
            this.pictureBox_SmoothBar.Name = "pictureBox_SmoothBar";
            this.pictureBox_SmoothBar.TabStop = false;
            // 
            // panel_mainMenuPanel
            // 
            resources.ApplyResources(this.panel_mainMenuPanel, "panel_mainMenuPanel");
            this.panel_mainMenuPanel.BackColor = System.Drawing.Color.Transparent;
            this.panel_mainMenuPanel.Controls.Add(this.pictureBox_leftbar);
            this.panel_mainMenuPanel.Controls.Add(this.button_Import);
            this.panel_mainMenuPanel.Controls.Add(this.button_About);
            this.panel_mainMenuPanel.Controls.Add(this.button_Setting);
            this.panel_mainMenuPanel.Controls.Add(this.panel6);
            this.panel_mainMenuPanel.Controls.Add(this.button_Print);
            this.panel_mainMenuPanel.Controls.Add(this.pictureBox_buttonbar);
            this.panel_mainMenuPanel.Controls.Add(this.button_Save);
            this.panel_mainMenuPanel.Controls.Add(this.button_Rescan);
            this.panel_mainMenuPanel.Controls.Add(this.button_Scan);
            this.panel_mainMenuPanel.Controls.Add(this.label_CSA);
            this.panel_mainMenuPanel.Name = "panel_mainMenuPanel";
            // 
            // Panel_Method
            // 
            resources.ApplyResources(this.Panel_Method, "Panel_Method");
            this.Panel_Method.Controls.Add(this.button_SelectMethod_Close);
            this.Panel_Method.Controls.Add(this.label_SelectMethod_Content);
            this.Panel_Method.Controls.Add(this.label_SelectMethod_Title);
            this.Panel_Method.Controls.Add(this.button_quick);
            this.Panel_Method.Controls.Add(this.button_complete);
            this.Panel_Method.Name = "Panel_Method";
            // 
            // button_SelectMethod_Close
            // 
            resources.ApplyResources(this.button_SelectMethod_Close, "button_SelectMethod_Close");
            this.button_SelectMethod_Close.BackColor = System.Drawing.Color.Transparent;
            this.button_SelectMethod_Close.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.button_SelectMethod_Close.ForeColor = System.Drawing.Color.White;
            this.button_SelectMethod_Close.Name = "button_SelectMethod_Close";
            this.button_SelectMethod_Close.UseVisualStyleBackColor = false;
            this.button_SelectMethod_Close.Click += new System.EventHandler(this.button_SelectMethod_Close_Click);
            // 
            // label_SelectMethod_Content
            // 
            this.label_SelectMethod_Content.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_SelectMethod_Content, "label_SelectMethod_Content");
            this.label_SelectMethod_Content.ForeColor = System.Drawing.Color.Black;
            this.label_SelectMethod_Content.Name = "label_SelectMethod_Content";
            // 
            // label_SelectMethod_Title
            // 
            this.label_SelectMethod_Title.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_SelectMethod_Title, "label_SelectMethod_Title");
            this.label_SelectMethod_Title.ForeColor = System.Drawing.Color.White;
            this.label_SelectMethod_Title.Name = "label_SelectMethod_Title";
            // 
            // button_quick
            // 
            resources.ApplyResources(this.button_quick, "button_quick");
            this.button_quick.ForeColor = System.Drawing.Color.White;
            this.button_quick.Name = "button_quick";
            this.button_quick.UseVisualStyleBackColor = true;
            this.button_quick.Click += new System.EventHandler(this.button_quick_Click);
            // 
            // button_complete
            // 
            resources.ApplyResources(this.button_complete, "button_complete");
            this.button_complete.ForeColor = System.Drawing.Color.White;
            this.button_complete.Name = "button_complete";
            this.button_complete.UseVisualStyleBackColor = true;
            this.button_complete.Click += new System.EventHandler(this.button_complete_Click);
            // 
            // backgroundWorker_FAST_FACE
            // 
            this.backgroundWorker_FAST_FACE.WorkerReportsProgress = true;
            this.backgroundWorker_FAST_FACE.WorkerSupportsCancellation = true;
            this.backgroundWorker_FAST_FACE.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_FAST_FACE_DoWork);
            this.backgroundWorker_FAST_FACE.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_FAST_FACE_ProgressChanged);
            this.backgroundWorker_FAST_FACE.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_FAST_FACE_RunWorkerCompleted);
            // 
            // panel_GDPR
            // 
            this.panel_GDPR.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_GDPR, "panel_GDPR");
            this.panel_GDPR.Controls.Add(this.linkLabel_GDPR2);
            this.panel_GDPR.Controls.Add(this.button_GDPR_Allow);
            this.panel_GDPR.Controls.Add(this.button_GDPR_Disable);
            this.panel_GDPR.Controls.Add(this.linkLabel_GDPR1);
            this.panel_GDPR.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panel_GDPR.Name = "panel_GDPR";
            // 
            // linkLabel_GDPR2
            // 
            resources.ApplyResources(this.linkLabel_GDPR2, "linkLabel_GDPR2");
            this.linkLabel_GDPR2.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabel_GDPR2.Name = "linkLabel_GDPR2";
            this.linkLabel_GDPR2.TabStop = true;
            this.linkLabel_GDPR2.UseCompatibleTextRendering = true;
            this.linkLabel_GDPR2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_GDPR2_LinkClicked);
            // 
            // button_GDPR_Allow
            // 
            resources.ApplyResources(this.button_GDPR_Allow, "button_GDPR_Allow");
            this.button_GDPR_Allow.ForeColor = System.Drawing.Color.Black;
            this.button_GDPR_Allow.Name = "button_GDPR_Allow";
            this.button_GDPR_Allow.UseVisualStyleBackColor = true;
            this.button_GDPR_Allow.Click += new System.EventHandler(this.button_GDPR_Allow_Click);
            // 
            // button_GDPR_Disable
            // 
            this.button_GDPR_Disable.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.button_GDPR_Disable, "button_GDPR_Disable");
            this.button_GDPR_Disable.Name = "button_GDPR_Disable";
            this.button_GDPR_Disable.UseVisualStyleBackColor = false;
            this.button_GDPR_Disable.Click += new System.EventHandler(this.button_GDPR_Disable_Click);
            // 
            // linkLabel_GDPR1
            // 
            resources.ApplyResources(this.linkLabel_GDPR1, "linkLabel_GDPR1");
            this.linkLabel_GDPR1.ForeColor = System.Drawing.Color.White;
            this.linkLabel_GDPR1.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabel_GDPR1.Name = "linkLabel_GDPR1";
            this.linkLabel_GDPR1.TabStop = true;
            this.linkLabel_GDPR1.UseCompatibleTextRendering = true;
            this.linkLabel_GDPR1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_GDPR1_LinkClicked);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel_GDPR);
            this.Controls.Add(this.button_bSkipAll);
            this.Controls.Add(this.Panel_Method);
            this.Controls.Add(this.panel_SmoothPanel);
            this.Controls.Add(this.panel_Loading);
            this.Controls.Add(this.panel_quality_info);
            this.Controls.Add(this.panel_mainMenuPanel);
            this.Controls.Add(this.label_skipall);
            this.Controls.Add(this.button_objColor);
            this.Controls.Add(this.Panel_Prescan);
            this.Controls.Add(this.panel_InfoGroup);
            this.Controls.Add(this.label_Erase);
            this.Controls.Add(this.panel_newMainFormTitle);
            this.Controls.Add(this.label_Smooth);
            this.Controls.Add(this.pictureBox_smoothHelp);
            this.Controls.Add(this.pictureBox_EraseHelp);
            this.Controls.Add(this.trackBar_Smooth);
            this.Controls.Add(this.button_FlowNext);
            this.Controls.Add(this.pictureBox_MShelp);
            this.Controls.Add(this.label_pseudo);
            this.Controls.Add(this.label_InProcess);
            this.Controls.Add(this.label_ResoL);
            this.Controls.Add(this.label_ResoS);
            this.Controls.Add(this.label_View);
            this.Controls.Add(this.label_LiveView);
            this.Controls.Add(this.label_SmoothRestore);
            this.Controls.Add(this.label_ViewRestore);
            this.Controls.Add(this.label_ViewFront);
            this.Controls.Add(this.label_Delete);
            this.Controls.Add(this.label_Info);
            this.Controls.Add(this.label_ResoM);
            this.Controls.Add(this.label_Quality);
            this.Controls.Add(this.label_ViewBottom);
            this.Controls.Add(this.button_ViewRestore);
            this.Controls.Add(this.button_ViewRight);
            this.Controls.Add(this.button_ViewLeft);
            this.Controls.Add(this.button_ViewBehind);
            this.Controls.Add(this.button_ViewFront);
            this.Controls.Add(this.button_ViewBottom);
            this.Controls.Add(this.button_ResoL);
            this.Controls.Add(this.button_ResoM);
            this.Controls.Add(this.button_ResoS);
            this.Controls.Add(this.button_Quality);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.button_Info);
            this.Controls.Add(this.button_View);
            this.Controls.Add(this.button_Smooth);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label_Time);
            this.Controls.Add(this.label_ElapsedTime);
            this.Controls.Add(this.label_Percent);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.progressBar_Scan);
            this.Controls.Add(this.panel_ColorType);
            this.Controls.Add(this.pictureBox_Scan);
            this.Controls.Add(this.show_quality_result);
            this.Controls.Add(this.button_Erase);
            this.Controls.Add(this.label_EraseDo);
            this.Controls.Add(this.button_EraseDo);
            this.Controls.Add(this.label_EraseDone);
            this.Controls.Add(this.button_EraseDone);
            this.Controls.Add(this.label_EraseRedo);
            this.Controls.Add(this.button_EraseRedo);
            this.Controls.Add(this.label_EraseUndo);
            this.Controls.Add(this.button_EraseUndo);
            this.Controls.Add(this.label_SmoothStr);
            this.Controls.Add(this.panel_Update);
            this.Controls.Add(this.panel_NewColorType);
            this.Controls.Add(this.panel_Info2);
            this.Controls.Add(this.button_ViewHead);
            this.Controls.Add(this.pictureBox_PointCloud);
            this.Controls.Add(this.panel_RescanSelect2);
            this.Controls.Add(this.button_MergeScan2);
            this.Controls.Add(this.panel_Connect);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.Click += new System.EventHandler(this.Form1_Click);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseWheel);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Scan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PointCloud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Smooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Viedo)).EndInit();
            this.panel_InfoGroup.ResumeLayout(false);
            this.panel_InfoGroup.PerformLayout();
            this.panel_Loading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Loading)).EndInit();
            this.panel_Connect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Connect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Turntable)).EndInit();
            this.panel_ColorType.ResumeLayout(false);
            this.panel_Info2.ResumeLayout(false);
            this.panel_Info2.PerformLayout();
            this.panel_Update.ResumeLayout(false);
            this.panel_Update.PerformLayout();
            this.panel_quality_info.ResumeLayout(false);
            this.panel_quality_info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_fail)).EndInit();
            this.Panel_Prescan.ResumeLayout(false);
            this.panel_RescanSelect2.ResumeLayout(false);
            this.panel_RescanSelect2.PerformLayout();
            this.panel_NewColorType.ResumeLayout(false);
            this.panel_NewColorType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MShelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_EraseHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_smoothHelp)).EndInit();
            this.panel_newMainFormTitle.ResumeLayout(false);
            this.panel_newMainFormTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_leftbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_buttonbar)).EndInit();
            this.panel_SmoothPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SmoothDot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SmoothMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SmoothBar)).EndInit();
            this.panel_mainMenuPanel.ResumeLayout(false);
            this.panel_mainMenuPanel.PerformLayout();
            this.Panel_Method.ResumeLayout(false);
            this.panel_GDPR.ResumeLayout(false);
            this.panel_GDPR.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
