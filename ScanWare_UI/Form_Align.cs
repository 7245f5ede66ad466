/*
 * Lets the user align two point-cloud scans by hand and merge them into one model. Load creates
 * two native viewers on the window's own handle and loads the scans (PointCloud1/2, set
 * beforehand) and any earlier picks into meshes. Shown frames each mesh on its half of the window.
 * Right-clicks add picked vertices to each side's pick mesh. Merge hands these to a background
 * worker, which fits a rigid motion from the right picks onto the left ones, moves the right mesh
 * and appends the left to it. The completion handler then offers Save or Retry, while bAlgProcess
 * keeps mouse and paint handlers off the meshes during the work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace ScanWare_UI
{
    public partial class Form_Align : Form
    {
        private IContainer components;
        /// <summary>
        /// Native viewer for the left half, drawing straight onto this form's handle. It is created
        /// in Align_ViewInitialize and released and set to null in Align_MemoryClean, which takes
        /// its null as the sign that both viewers and all four meshes are already gone.
        /// </summary>
        private unsafe WinGraphicViewerMerge* win_graphic_SelectViewer1;//LeftViewer
        /// <summary>
        /// Right-half viewer. Align_ViewResize moves its origin to the middle of the window, so
        /// every handler shifts mouse X left by half the width before passing it here.
        /// </summary>
        private unsafe WinGraphicViewerMerge* win_graphic_SelectViewer2;//RightViewer
        /// <summary>
        /// First scan as a mesh. Right-clicks in the left half pick vertices from it, and after a
        /// merge it stays unmoved as the "Original" side.
        /// </summary>
        private unsafe XYZMesh* meshLeft;//Image_Low(Left)'s Mesh
        /// <summary>
        /// Left picks, one vertex per accepted right-click, in click order; the merge pairs its
        /// vertex i with vertex i of the right pick mesh.
        /// </summary>
        private unsafe XYZMesh* meshLeft_Image1Select;//Image_Low(Left)'s Mesh with Markers and Merging Order
        /// <summary>
        /// Second scan as a mesh. A successful merge moves it and appends the left mesh to it, and
        /// Save copies the result out.
        /// </summary>
        private unsafe XYZMesh* meshRight;//Image_High(Right)'s Mesh
        private unsafe XYZMesh* meshRight_Image2Select;//Image_High(Right)'s Mesh with Markers and Merging Order
        /// <summary>
        /// Point cloud of the left picks taken at the last merge. Retry reloads the picks from it,
        /// and the next merge or Align_MemoryClean frees it.
        /// </summary>
        private unsafe dImageXYZ* MergePointAddr1;//Image_Low(Left) Maring Point's Adress
        private unsafe dImageXYZ* MergePointAddr2;//Image_High(Right) Merge Point's Address
        /// <summary>
        /// Vertex count of the left pick mesh at the last merge, passed with MergePointAddr1
        /// whenever those points are loaded again.
        /// </summary>
        private uint uiMergePointNum1;//Image_Low(Left) Merge Point's number
        private uint uiMergePointNum2;//Image_High(Right) Merge Point's number
        /// <summary>
        /// Set by MouseDown for the half pressed with the left or middle button; exactly one of
        /// this and bView2_mouse_down is true during a drag, and MouseUp clears both.
        /// </summary>
        private bool bView1_mouse_down;//precheck of When Left/Right button is down is inside the WinGraphicViewerMerge1 or WinGraphicViewerMerge2
        private bool bView2_mouse_down;
        /// <summary>
        /// True from the Merge click until the worker completes. Mouse, wheel, paint and tip
        /// handlers do nothing while it is set, so the UI thread does not draw meshes the worker is
        /// changing.
        /// </summary>
        private bool bAlgProcess;
        /// <summary>
        /// Set only after a successful merge; while true, right-clicks pick nothing. Retry clears
        /// it.
        /// </summary>
        private bool bMergeComplete;//When Merging AfterProcess
        /// <summary>
        /// Row of the language table, used for message boxes.
        /// </summary>
        private int iLangIdx;
        /// <summary>
        /// Zero after a merge that moved the meshes; otherwise the message index the completion
        /// handler shows.
        /// </summary>
        private int iMergeErrHandle;
        /// <summary>
        /// Title-bar drag state: the flag plus, in iCurrX/iCurrY, the pointer position inside the
        /// title panel at the press.
        /// </summary>
        private bool bFormMoveFlag;
        private int iCurrX;
        private int iCurrY;
        private Panel panel_LabImageMerge;
        private Label label_ImageMerge1;
        private Panel panel_BtnImageMerge;
        private Button button_Merge;
        private Button button_Clear;
        private Button button_Cancel;
        private BackgroundWorker backgroundWorker_Merge;
        private ProgressBar progressBar_Merging;
        private Label label_Merging;
        private Panel panel_Merging;
        private Label label_MergeAfter;
        private Button button_Retry;
        private Button button_Save;
        private Label label_Original;
        private Label label_AfterMerge;
        private Panel panel_FormTitle;
        private Label label_MergePoint;
        private Label label_MergeComplete;
        private PictureBox pictureBox_ShowTip;
        private Panel panel_Devide;
        private Label label_DoingMerge;
        /// <summary>
        /// Table handed to the message box with the row index; it is not filled anywhere in this
        /// form.
        /// </summary>
        public string[,] LangStringAlign;
        /// <summary>
        /// Static, so every instance shares one copy; Align_Lang_LoadString fills it as 9 rows of
        /// 273 entries.
        /// </summary>
        public static string[,] pSLanguageForAlign;
        public bool bFormMax;
        /// <summary>
        /// Static, shared by all instances of the form.
        /// </summary>
        public static bool bFirstRescan = true;
        // The two scans, set before the window shows: the first (left) and the second (right).
        internal unsafe dImageXYZ* PointCloud1;
        internal unsafe dImageXYZ* PointCloud2;
        /// <summary>
        /// Counts paired with PointCloud1/2; they must be set together with the pointers before
        /// Load, because Align_ViewInitialize loads them.
        /// </summary>
        internal uint uiPointNum1;
        internal uint uiPointNum2;

        public Form_Align()
        {
            // If building the controls fails, the form is disposed before the exception is
            // rethrown. base.Dispose(true) calls Form's version directly, so ReleaseMergeResources
            // is not reached; no viewers exist before Load anyway.
            try
            {
                InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Memory release after close Merge UI
        /// </summary>
        private void ReleaseMergeResources()
        {
            // HandleDestroyed usually ran Align_MemoryClean already. Because that run set viewer 1
            // to null, the viewer-and-mesh block is skipped this time.
            Align_MemoryClean();
            if (components != null)
            {
                components.Dispose();
            }
        }
        
        public void Lang_UpdateAlignFormString(int iIndex)
        {
            // Only stores the row for message boxes; control texts change through
            // Align_Lang_SetString.
            this.iLangIdx = iIndex;
        }

        /// <summary>
        /// Drag handler taking the button as a number, with the same routing as
        /// Form_Align_MouseMove: only the view whose flag MouseDown set is changed and redrawn.
        /// </summary>
        private unsafe void Align_ViewMouseMove(int iType, int X, int Y)
        {
            //When any of Left/Right Mouse Button is down and mouse are move
            //* iType = 0 : Left Button Down - Translate Model
            //* iType = 1 : Middle Button Down - Rotate Model
            if (bView1_mouse_down || bView2_mouse_down)
            {
                //Left Button Action - Translate Model
                if (iType == 0)
                {
                    if (bView1_mouse_down)//WinGraphicViewerMerge1
                    {
                        Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer1);
                        Module1.GraphicViewerMergeDragRotate(win_graphic_SelectViewer1, X, Y);
                        Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer1, meshLeft, meshLeft_Image1Select, 1, true);
                    }
                    else//WinGraphicViewerMerge2
                    {
                        Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer2);
                        Size size = ClientSize;
                        // Right-viewer X is made relative to the middle: client width 960 and X
                        // 700 give 700 - 480 = 220.
                        Module1.GraphicViewerMergeDragRotate(win_graphic_SelectViewer2, X - size.Width / 2, Y);
                        Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer2, meshRight, meshRight_Image2Select, 2, true);
                    }
                }
                //Middle Button Action - Rotate Model
                if (iType == 1)
                {
                    if (bView1_mouse_down)//WinGraphicViewerMerge1
                    {
                        Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer1);
                        Module1.GraphicViewerMergeDragMove(win_graphic_SelectViewer1, X, Y);
                        Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer1, meshLeft, meshLeft_Image1Select, 1, true);
                    }
                    else//WinGraphicViewerMerge2
                    {
                        Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer2);
                        Size size = ClientSize;
                        Module1.GraphicViewerMergeDragMove(win_graphic_SelectViewer2, X - size.Width / 2, Y);
                        Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer2, meshRight, meshRight_Image2Select, 2, true);
                    }
                }
                // Both viewers share one window handle, and this flush goes through viewer 1
                // whichever view was redrawn.
                Module1.GraphicViewerMergeFlush(win_graphic_SelectViewer1);
            }
        }

        private unsafe void Align_ViewMouseWheel(int iDelta, int X, int Y)
        {
            Size size = ClientSize;
            // Width is halved as an integer before becoming a double: width 961 gives 480, so X
            // 480 goes to the left view and X 481 to the right.
            double dFormHalfWidth = size.Width / 2;

            // In this method a negative delta zooms in.
            if (iDelta < 0)
            {
                if (X <= dFormHalfWidth)
                {
                    Module1.GraphicViewerMergeZoomIn(win_graphic_SelectViewer1);
                }
                else
                {
                    Module1.GraphicViewerMergeZoomIn(win_graphic_SelectViewer2);
                }
            }
            else
            {
                if (X <= dFormHalfWidth)
                {
                    Module1.GraphicViewerMergeZoomOut(win_graphic_SelectViewer1);
                }
                else
                {
                    Module1.GraphicViewerMergeZoomOut(win_graphic_SelectViewer2);
                }
            }
            // Only the view under the pointer is redrawn.
            if (X <= dFormHalfWidth)
            {
                Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer1);
                Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer1, meshLeft, meshLeft_Image1Select, 1, true);
            }
            else
            {
                Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer2);
                Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer2, meshRight, meshRight_Image2Select, 2, true);
            }
            Module1.GraphicViewerMergeFlush(win_graphic_SelectViewer1);
        }

        /// <summary>
        /// Redraws both views, each with its own begin, draw and flush.
        /// </summary>
        private unsafe void Align_ViewMeshShow()
        {
            Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer1);//Display WinGraphicViewerMerge1
            Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer1, meshLeft, meshLeft_Image1Select, 1, true);
            Module1.GraphicViewerMergeFlush(win_graphic_SelectViewer1);

            Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer2);//Display WinGraphicViewerMerge2
            Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer2, meshRight, meshRight_Image2Select, 2, true);
            Module1.GraphicViewerMergeFlush(win_graphic_SelectViewer2);
        }

        private unsafe void Align_ImportModel_AfterMerge()
        {
            // After a merge both viewers switch to wireframe, and Align_ViewCreation reframes them
            // so the right view shows the whole merged mesh.
            Module1.GraphicViewerMergeSetRenderMode(win_graphic_SelectViewer1, ENUM_RENGER_MODE.ENUM_RENGER_MODE_WIREFRAME);//Change Render Mode
            Module1.GraphicViewerMergeSetRenderMode(win_graphic_SelectViewer2, ENUM_RENGER_MODE.ENUM_RENGER_MODE_WIREFRAME);//Change Render Mode
            Align_ViewCreation();
        }

        private int Lang_MsgDialogShow(int iLanIdx, int iTitleIdx, int iBtnIdx, int iErrIdx)
        {
            // Builds a modal message box whose text comes from Module1.StrMessage(iErrIdx). The
            // call blocks until the box is closed, then turns the dialog result into the int
            // returned.
            MessageBoxForm frmMessageBox = new MessageBoxForm();
            frmMessageBox.strMessage = Module1.StrMessage(iErrIdx);
            frmMessageBox.Lang_MessageBoxFormString(this.LangStringAlign, iLanIdx);
            frmMessageBox.iLangIdx = iLanIdx;
            frmMessageBox.iTitleID = iTitleIdx;
            frmMessageBox.iBtn = iBtnIdx;
            DialogResult dialogResult = frmMessageBox.ShowDialog();
            return Module1.ErrMessageResultParse(dialogResult);
        }

        public void Align_Lang_LoadString(string[,] LangString)
        {
            // Replaces the static table for every instance. LangString needs at least 9 by 273
            // entries, or indexing throws.
            Form_Align.pSLanguageForAlign = new string[9, 273];
            for (int i = 0; i < 9; i++)
            {
                for (int j = 0; j < 273; j++)
                {
                    Form_Align.pSLanguageForAlign[i, j] = LangString[i, j];
                }
            }
        }

        public void Align_Lang_SetString(int iIndex)
        {
            // Needs Align_Lang_LoadString to have run first, or the static table is still null.
            // label_Merging and label_DoingMerge both take entry 145.
            this.button_Cancel.Text = Form_Align.pSLanguageForAlign[iIndex, 53];
            this.button_Clear.Text = Form_Align.pSLanguageForAlign[iIndex, 49];
            this.button_Merge.Text = Form_Align.pSLanguageForAlign[iIndex, 50];
            this.button_Retry.Text = Form_Align.pSLanguageForAlign[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_RETRY];
            this.button_Save.Text = Form_Align.pSLanguageForAlign[iIndex, 157];
            this.label_AfterMerge.Text = Form_Align.pSLanguageForAlign[iIndex, 147];
            this.label_ImageMerge1.Text = Form_Align.pSLanguageForAlign[iIndex, 161];
            this.label_MergeAfter.Text = Form_Align.pSLanguageForAlign[iIndex, 163];
            this.label_MergeComplete.Text = Form_Align.pSLanguageForAlign[iIndex, 162];
            this.label_MergePoint.Text = Form_Align.pSLanguageForAlign[iIndex, 160];
            this.label_Merging.Text = Form_Align.pSLanguageForAlign[iIndex, 145];
            this.label_Original.Text = Form_Align.pSLanguageForAlign[iIndex, 146];
            this.label_DoingMerge.Text = Form_Align.pSLanguageForAlign[iIndex, 145];
        }

        public bool Align_CheckRange(int iX, int iY)
        {
            // Coordinates are relative to the title panel, and only the upper bounds are tested.
            return iX < panel_FormTitle.Size.Width && iY < panel_FormTitle.Size.Height;
        }


        /// <summary>
        /// Lays out a borderless 960x600 window with no control box, so the title panel's mouse
        /// handlers stand in for window dragging and maximizing. Save and Merge sit at the same
        /// spot, as do Retry and Clear, and only one of each pair is visible at a time. Save
        /// carries DialogResult.OK, so a modal form closes after its Click handler runs. A 3-pixel
        /// panel at x 479 marks the split between the two views.
        /// </summary>
        public void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Align));
            this.panel_LabImageMerge = new Panel();
            this.label_MergeAfter = new Label();
            this.label_ImageMerge1 = new Label();
            this.panel_BtnImageMerge = new Panel();
            this.button_Cancel = new Button();
            this.button_Save = new Button();
            this.button_Retry = new Button();
            this.button_Clear = new Button();
            this.button_Merge = new Button();
            this.backgroundWorker_Merge = new BackgroundWorker();
            this.progressBar_Merging = new ProgressBar();
            this.label_Merging = new Label();
            this.panel_Merging = new Panel();
            this.label_Original = new Label();
            this.label_AfterMerge = new Label();
            this.panel_FormTitle = new Panel();
            this.label_DoingMerge = new Label();
            this.label_MergeComplete = new Label();
            this.label_MergePoint = new Label();
            this.pictureBox_ShowTip = new PictureBox();
            this.panel_Devide = new Panel();
            this.panel_LabImageMerge.SuspendLayout();
            this.panel_BtnImageMerge.SuspendLayout();
            this.panel_Merging.SuspendLayout();
            this.panel_FormTitle.SuspendLayout();
            ((ISupportInitialize)this.pictureBox_ShowTip).BeginInit();
            base.SuspendLayout();
            this.panel_LabImageMerge.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.panel_LabImageMerge.AutoSize = true;
            this.panel_LabImageMerge.BackColor = Color.Transparent;
            this.panel_LabImageMerge.Controls.Add(this.label_MergeAfter);
            this.panel_LabImageMerge.Controls.Add(this.label_ImageMerge1);
            this.panel_LabImageMerge.Location = new Point(0, 35);
            this.panel_LabImageMerge.Name = "panel_LabImageMerge";
            this.panel_LabImageMerge.Size = new Size(960, 52);
            this.panel_LabImageMerge.TabIndex = 124;
            this.label_MergeAfter.AutoSize = true;
            this.label_MergeAfter.Font = new Font("Microsoft JhengHei", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label_MergeAfter.ImeMode = ImeMode.NoControl;
            this.label_MergeAfter.Location = new Point(7, 10);
            this.label_MergeAfter.Name = "label_MergeAfter";
            this.label_MergeAfter.Size = new Size(571, 21);
            this.label_MergeAfter.TabIndex = 10;
            this.label_MergeAfter.Text = "Are you sure to save the final model? If not, please select \"Cancel\" button.";
            this.label_MergeAfter.Visible = false;
            this.label_ImageMerge1.Dock = DockStyle.Fill;
            this.label_ImageMerge1.Font = new Font("Microsoft JhengHei", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label_ImageMerge1.ImeMode = ImeMode.NoControl;
            this.label_ImageMerge1.Location = new Point(0, 0);
            this.label_ImageMerge1.Name = "label_ImageMerge1";
            this.label_ImageMerge1.Size = new Size(960, 52);
            this.label_ImageMerge1.TabIndex = 8;
            this.label_ImageMerge1.Text = "Choose at least 3 matching pair of points on the tow meshes.\r\nRight click on each mesh to add new points.";
            this.label_ImageMerge1.Visible = false;
            this.panel_BtnImageMerge.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.panel_BtnImageMerge.Controls.Add(this.button_Cancel);
            this.panel_BtnImageMerge.Controls.Add(this.button_Save);
            this.panel_BtnImageMerge.Controls.Add(this.button_Retry);
            this.panel_BtnImageMerge.Controls.Add(this.button_Clear);
            this.panel_BtnImageMerge.Controls.Add(this.button_Merge);
            this.panel_BtnImageMerge.Location = new Point(0, 534);
            this.panel_BtnImageMerge.Name = "panel_BtnImageMerge";
            this.panel_BtnImageMerge.Size = new Size(960, 71);
            this.panel_BtnImageMerge.TabIndex = 125;
            this.button_Cancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.button_Cancel.BackColor = SystemColors.Control;
            this.button_Cancel.BackgroundImage = (Image)resources.GetObject("button_Cancel.BackgroundImage");
            this.button_Cancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_Cancel.FlatStyle = FlatStyle.Popup;
            this.button_Cancel.Font = new Font("Microsoft JhengHei", 18f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.button_Cancel.ForeColor = Color.White;
            this.button_Cancel.ImeMode = ImeMode.NoControl;
            this.button_Cancel.Location = new Point(580, 12);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(180, 50);
            this.button_Cancel.TabIndex = 12;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            this.button_Save.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.button_Save.BackColor = SystemColors.Control;
            this.button_Save.BackgroundImage = (Image)resources.GetObject("button_Save.BackgroundImage");
            this.button_Save.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_Save.DialogResult = DialogResult.OK;
            this.button_Save.FlatStyle = FlatStyle.Popup;
            this.button_Save.Font = new Font("Microsoft JhengHei", 18f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.button_Save.ForeColor = Color.White;
            this.button_Save.ImeMode = ImeMode.NoControl;
            this.button_Save.Location = new Point(770, 12);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(180, 50);
            this.button_Save.TabIndex = 14;
            this.button_Save.Text = "Save";
            this.button_Save.UseVisualStyleBackColor = false;
            this.button_Save.Visible = false;
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            this.button_Retry.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.button_Retry.BackColor = SystemColors.Control;
            this.button_Retry.BackgroundImage = (Image)resources.GetObject("button_Retry.BackgroundImage");
            this.button_Retry.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_Retry.FlatStyle = FlatStyle.Popup;
            this.button_Retry.Font = new Font("Microsoft JhengHei", 18f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.button_Retry.ForeColor = Color.White;
            this.button_Retry.ImeMode = ImeMode.NoControl;
            this.button_Retry.Location = new Point(32, 12);
            this.button_Retry.Name = "button_Retry";
            this.button_Retry.Size = new Size(180, 50);
            this.button_Retry.TabIndex = 15;
            this.button_Retry.Text = "Retry";
            this.button_Retry.UseVisualStyleBackColor = false;
            this.button_Retry.Visible = false;
            this.button_Retry.Click += new EventHandler(this.button_Retry_Click);
            this.button_Clear.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.button_Clear.BackColor = SystemColors.Control;
            this.button_Clear.BackgroundImage = (Image)resources.GetObject("button_Clear.BackgroundImage");
            this.button_Clear.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_Clear.FlatStyle = FlatStyle.Popup;
            this.button_Clear.Font = new Font("Microsoft JhengHei", 18f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.button_Clear.ForeColor = Color.White;
            this.button_Clear.ImeMode = ImeMode.NoControl;
            this.button_Clear.Location = new Point(32, 12);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new Size(180, 50);
            this.button_Clear.TabIndex = 13;
            this.button_Clear.Text = "Remove";
            this.button_Clear.UseVisualStyleBackColor = false;
            this.button_Clear.Click += new EventHandler(this.button_Clear_Click);
            this.button_Merge.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.button_Merge.BackColor = SystemColors.Control;
            this.button_Merge.BackgroundImage = (Image)resources.GetObject("button_Merge.BackgroundImage");
            this.button_Merge.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_Merge.FlatStyle = FlatStyle.Popup;
            this.button_Merge.Font = new Font("Microsoft JhengHei", 18f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.button_Merge.ForeColor = Color.White;
            this.button_Merge.ImeMode = ImeMode.NoControl;
            this.button_Merge.Location = new Point(770, 12);
            this.button_Merge.Name = "button_Merge";
            this.button_Merge.Size = new Size(180, 50);
            this.button_Merge.TabIndex = 11;
            this.button_Merge.Text = "Merge";
            this.button_Merge.UseVisualStyleBackColor = false;
            this.button_Merge.Click += new EventHandler(this.button_Merge_Click);
            this.backgroundWorker_Merge.WorkerReportsProgress = true;
            this.backgroundWorker_Merge.WorkerSupportsCancellation = true;
            this.backgroundWorker_Merge.DoWork += new DoWorkEventHandler(this.backgroundWorker_Merge_DoWork);
            this.backgroundWorker_Merge.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_Merge_RunWorkerCompleted);
            this.progressBar_Merging.Anchor = AnchorStyles.None;
            this.progressBar_Merging.Location = new Point(6, 24);
            this.progressBar_Merging.MarqueeAnimationSpeed = 50;
            this.progressBar_Merging.Maximum = 80;
            this.progressBar_Merging.Name = "progressBar_Merging";
            this.progressBar_Merging.Size = new Size(260, 30);
            this.progressBar_Merging.Style = ProgressBarStyle.Marquee;
            this.progressBar_Merging.TabIndex = 126;
            this.label_Merging.Anchor = AnchorStyles.None;
            this.label_Merging.BackColor = Color.Transparent;
            this.label_Merging.Font = new Font("Microsoft JhengHei", 28f, FontStyle.Regular, GraphicsUnit.Pixel, 136);
            this.label_Merging.ForeColor = SystemColors.ButtonFace;
            this.label_Merging.Location = new Point(6, 64);
            this.label_Merging.Name = "label_Merging";
            this.label_Merging.Size = new Size(260, 40);
            this.label_Merging.TabIndex = 127;
            this.label_Merging.Text = "Merging...";
            this.label_Merging.TextAlign = ContentAlignment.MiddleCenter;
            this.panel_Merging.Anchor = AnchorStyles.None;
            this.panel_Merging.BackColor = Color.Transparent;
            this.panel_Merging.Controls.Add(this.progressBar_Merging);
            this.panel_Merging.Controls.Add(this.label_Merging);
            this.panel_Merging.Location = new Point(352, 187);
            this.panel_Merging.Name = "panel_Merging";
            this.panel_Merging.Size = new Size(272, 128);
            this.panel_Merging.TabIndex = 128;
            this.panel_Merging.Visible = false;
            this.label_Original.BackColor = Color.Silver;
            this.label_Original.FlatStyle = FlatStyle.Flat;
            this.label_Original.Font = new Font("Microsoft JhengHei", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_Original.ImeMode = ImeMode.NoControl;
            this.label_Original.Location = new Point(0, 87);
            this.label_Original.Name = "label_Original";
            this.label_Original.Size = new Size(130, 18);
            this.label_Original.TabIndex = 129;
            this.label_Original.Text = "Original";
            this.label_Original.TextAlign = ContentAlignment.MiddleCenter;
            this.label_Original.Visible = false;
            this.label_AfterMerge.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.label_AfterMerge.BackColor = Color.Silver;
            this.label_AfterMerge.FlatStyle = FlatStyle.Flat;
            this.label_AfterMerge.Font = new Font("Microsoft JhengHei", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_AfterMerge.ImeMode = ImeMode.NoControl;
            this.label_AfterMerge.Location = new Point(830, 87);
            this.label_AfterMerge.Name = "label_AfterMerge";
            this.label_AfterMerge.Size = new Size(130, 18);
            this.label_AfterMerge.TabIndex = 130;
            this.label_AfterMerge.Text = "After Merge";
            this.label_AfterMerge.TextAlign = ContentAlignment.MiddleCenter;
            this.label_AfterMerge.Visible = false;
            this.panel_FormTitle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.panel_FormTitle.AutoSize = true;
            this.panel_FormTitle.BackColor = Color.Transparent;
            this.panel_FormTitle.BackgroundImage = (Image)resources.GetObject("panel_FormTitle.BackgroundImage");
            this.panel_FormTitle.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_FormTitle.Controls.Add(this.label_DoingMerge);
            this.panel_FormTitle.Controls.Add(this.label_MergeComplete);
            this.panel_FormTitle.Controls.Add(this.label_MergePoint);
            this.panel_FormTitle.Location = new Point(0, 0);
            this.panel_FormTitle.Name = "panel_FormTitle";
            this.panel_FormTitle.Size = new Size(960, 36);
            this.panel_FormTitle.TabIndex = 131;
            this.panel_FormTitle.Visible = false;
            this.panel_FormTitle.MouseDoubleClick += new MouseEventHandler(this.panel_FormTitle_MouseDoubleClick);
            this.panel_FormTitle.MouseDown += new MouseEventHandler(this.panel_FormTitle_MouseDown);
            this.panel_FormTitle.MouseMove += new MouseEventHandler(this.panel_FormTitle_MouseMove);
            this.panel_FormTitle.MouseUp += new MouseEventHandler(this.panel_FormTitle_MouseUp);
            this.label_DoingMerge.AutoSize = true;
            this.label_DoingMerge.Font = new Font("Microsoft JhengHei", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.label_DoingMerge.ForeColor = Color.White;
            this.label_DoingMerge.Location = new Point(44, 4);
            this.label_DoingMerge.Name = "label_DoingMerge";
            this.label_DoingMerge.Size = new Size(79, 26);
            this.label_DoingMerge.TabIndex = 134;
            this.label_DoingMerge.Text = "Merge";
            this.label_DoingMerge.Visible = false;
            this.label_MergeComplete.AutoSize = true;
            this.label_MergeComplete.BackColor = Color.Transparent;
            this.label_MergeComplete.Font = new Font("Microsoft JhengHei", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.label_MergeComplete.ForeColor = Color.White;
            this.label_MergeComplete.Location = new Point(44, 4);
            this.label_MergeComplete.Name = "label_MergeComplete";
            this.label_MergeComplete.Size = new Size(198, 26);
            this.label_MergeComplete.TabIndex = 133;
            this.label_MergeComplete.Text = "Merge Completed";
            this.label_MergeComplete.Visible = false;
            this.label_MergePoint.AutoSize = true;
            this.label_MergePoint.BackColor = Color.Transparent;
            this.label_MergePoint.Font = new Font("Microsoft JhengHei", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.label_MergePoint.ForeColor = Color.White;
            this.label_MergePoint.Location = new Point(44, 4);
            this.label_MergePoint.Name = "label_MergePoint";
            this.label_MergePoint.Size = new Size(191, 26);
            this.label_MergePoint.TabIndex = 132;
            this.label_MergePoint.Text = "Merge Scan Point";
            this.pictureBox_ShowTip.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.pictureBox_ShowTip.BackColor = Color.FromArgb(21, 189, 105);
            this.pictureBox_ShowTip.BackgroundImage = (Image)resources.GetObject("pictureBox_ShowTip.BackgroundImage");
            this.pictureBox_ShowTip.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBox_ShowTip.Location = new Point(918, 2);
            this.pictureBox_ShowTip.Name = "pictureBox_ShowTip";
            this.pictureBox_ShowTip.Size = new Size(32, 32);
            this.pictureBox_ShowTip.TabIndex = 132;
            this.pictureBox_ShowTip.TabStop = false;
            this.pictureBox_ShowTip.Click += new EventHandler(this.pictureBox_ShowTip_Click);
            this.panel_Devide.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom);
            this.panel_Devide.Location = new Point(479, 0);
            this.panel_Devide.Name = "panel_Devide";
            this.panel_Devide.Size = new Size(3, 600);
            this.panel_Devide.TabIndex = 133;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.BackColor = Color.White;
            base.ClientSize = new Size(960, 600);
            base.ControlBox = false;
            base.Controls.Add(this.pictureBox_ShowTip);
            base.Controls.Add(this.panel_FormTitle);
            base.Controls.Add(this.label_AfterMerge);
            base.Controls.Add(this.label_Original);
            base.Controls.Add(this.panel_Merging);
            base.Controls.Add(this.panel_BtnImageMerge);
            base.Controls.Add(this.panel_LabImageMerge);
            base.Controls.Add(this.panel_Devide);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "Form_Align";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Text = "影像疊合";
            base.Load += new EventHandler(this.Form_Align_Load);
            base.HandleDestroyed += new EventHandler(this.Form_Align_HandleDestroyed);
            base.Shown += new EventHandler(this.Form_Align_Shown);
            base.SizeChanged += new EventHandler(this.Form_Align_SizeChanged);
            base.Paint += new PaintEventHandler(this.Form_Align_Paint);
            base.MouseDown += new MouseEventHandler(this.Form_Align_MouseDown);
            base.MouseMove += new MouseEventHandler(this.Form_Align_MouseMove);
            base.MouseUp += new MouseEventHandler(this.Form_Align_MouseUp);
            base.MouseWheel += new MouseEventHandler(this.Form_Align_MouseWheel);
            this.panel_LabImageMerge.ResumeLayout(false);
            this.panel_LabImageMerge.PerformLayout();
            this.panel_BtnImageMerge.ResumeLayout(false);
            this.panel_Merging.ResumeLayout(false);
            this.panel_FormTitle.ResumeLayout(false);
            this.panel_FormTitle.PerformLayout();
            ((ISupportInitialize)this.pictureBox_ShowTip).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        //### Mouse Action - UI Button Things ###
        //All Merge UI Button
        private void Form_Align_Load(object sender, EventArgs e)
        {
            bAlgProcess = false;
            bMergeComplete = false;
            // The handle already exists during Load, so the viewers can be bound to it here. The
            // scan pointers must be set by now, because this also loads them into meshes.
            Align_ViewInitialize();//Initialize MeshViewer1 and MeshViewer2
        }

        // The viewers go while the window they draw on is still there (under Mono, Dispose comes after
        // it is gone).
        private void Form_Align_HandleDestroyed(object sender, EventArgs e)
        {
            Align_MemoryClean();
        }

        private void Form_Align_Shown(object sender, EventArgs e)
        {
            bFirstRescan = false;
            if (bFirstRescan)
            {
                Align_MaskDialogShow(1);
                bFirstRescan = false;
            }
            this.label_MergeComplete.Visible = false;
            // The title and instructions show the picking phase.
            this.label_MergePoint.Visible = true;
            this.pictureBox_ShowTip.Visible = true;
            this.panel_FormTitle.Visible = true;
            this.label_ImageMerge1.Visible = true;
            this.label_DoingMerge.Visible = false;
            // Load has already created the viewers and meshes; this sizes both views to the
            // current client area and frames each mesh.
            Align_ViewCreation();
        }

        #region Mouse Event

        //Mouse Action - inside WinGraphicViewerMerge1 or WinGraphicViewerMerge2
        private unsafe void Form_Align_MouseMove(object sender, MouseEventArgs e)
        {
            if (bView1_mouse_down || bView2_mouse_down)
            {
                // Ignored while the worker is changing the meshes.
                if (!bAlgProcess)
                {
                    //Left Button Action - Translate Model
                    if (e.Button == MouseButtons.Left)
                    {
                        if (bView1_mouse_down)//WinGraphicViewerMerge1
                        {
                            Module1.GraphicViewerMergeDragRotate(win_graphic_SelectViewer1, e.X, e.Y);
                            Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer1);
                            Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer1, meshLeft, meshLeft_Image1Select, 1, true);
                        }
                        else//WinGraphicViewerMerge2
                        {
                            // The form is borderless, so Size.Width equals the client width; a
                            // width of 960 maps e.X 700 to 220 in the right viewer.
                            Size size = this.Size;
                            Module1.GraphicViewerMergeDragRotate(win_graphic_SelectViewer2, e.X - size.Width / 2, e.Y);
                            Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer2);
                            Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer2, meshRight, meshRight_Image2Select, 2, true);
                        }
                    }
                    //Middle Button Action - Rotate Model
                    if (e.Button == MouseButtons.Middle)
                    {
                        if (bView1_mouse_down)//WinGraphicViewerMerge1
                        {
                            Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer1);
                            Module1.GraphicViewerMergeDragMove(win_graphic_SelectViewer1, e.X, e.Y);
                            Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer1, meshLeft, meshLeft_Image1Select, 1, true);
                        }
                        else//WinGraphicViewerMerge2
                        {
                            Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer2);
                            Size size = this.Size;
                            Module1.GraphicViewerMergeDragMove(win_graphic_SelectViewer2, e.X - size.Width / 2, e.Y);
                            Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer2, meshRight, meshRight_Image2Select, 2, true);
                        }
                    }
                    // The flush goes through viewer 1 for either half, as in the other draw paths.
                    Module1.GraphicViewerMergeFlush(win_graphic_SelectViewer1);
                }
            }
        }

        //Mouse Action - WinGraphicViewerMerge1 or WinGraphicViewerMerge2
        private unsafe void Form_Align_MouseWheel(object sender, MouseEventArgs e)
        {
            Size size = this.Size;
            // Same integer halving as in MouseDown, so the midpoint column belongs to the left
            // view.
            double dFormHalfWidth = size.Width / 2;
            if(!bAlgProcess)
            {
                // Here a negative delta zooms out, and the view under the pointer is redrawn
                // afterwards.
                if (e.Delta < 0)
                {
                    if (e.X <= dFormHalfWidth)
                    {
                        Module1.GraphicViewerMergeZoomOut(win_graphic_SelectViewer1);
                    }
                    else
                    {
                        Module1.GraphicViewerMergeZoomOut(win_graphic_SelectViewer2);
                    }
                }
                else
                {
                    if (e.X <= dFormHalfWidth)
                    {
                        Module1.GraphicViewerMergeZoomIn(win_graphic_SelectViewer1);
                    }
                    else
                    {
                        Module1.GraphicViewerMergeZoomIn(win_graphic_SelectViewer2);
                    }
                }
                if (e.X <= dFormHalfWidth)
                {
                    Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer1);
                    Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer1, meshLeft, meshLeft_Image1Select, 1, true);
                }
                else
                {
                    Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer2);
                    Module1.GraphicViewerMergeDrawNoSwap(win_graphic_SelectViewer2, meshRight, meshRight_Image2Select, 2, true);
                }
                Module1.GraphicViewerMergeFlush(win_graphic_SelectViewer1);
            }
        }

        //When Mouse button is not pressed down
        private void Form_Align_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button ends a drag in either view.
            this.bView1_mouse_down = false;
            this.bView2_mouse_down = false;
        }

        private void Form_Align_Paint(object sender, PaintEventArgs e)
        {
            // While the worker runs, the form stays grey with its progress panel, and the meshes
            // are not drawn.
            if (!bAlgProcess)
            {
                Align_ViewMeshShow();
            }
        }

        private void Form_Align_SizeChanged(object sender, EventArgs e)
        {
        }

        #endregion

        private void button_Merge_Click(object sender, EventArgs e)
        {
            // The viewers draw straight onto the form, so the surface is cleared to the back color
            // before the grey progress state. bAlgProcess is set first so that no handler redraws
            // during the switch.
            Graphics graphics = CreateGraphics();
            this.bAlgProcess = true;
            graphics.Clear(base.BackColor);
            graphics.Dispose();
            this.panel_LabImageMerge.Visible = false;
            this.panel_BtnImageMerge.Visible = false;
            this.panel_Merging.Visible = true;
            // Opacity is lowered just below 1 while the form turns grey for the merge.
            Opacity = 0.99;
            this.BackColor = Color.FromArgb(150, 150, 150);
            this.pictureBox_ShowTip.Visible = false;
            this.label_DoingMerge.Visible = true;
            this.label_MergePoint.Visible = false;
            // RunWorkerAsync throws if the worker is already running, so a second click during a
            // merge starts nothing.
            if (!this.backgroundWorker_Merge.IsBusy)
            {
                this.backgroundWorker_Merge.RunWorkerAsync();
            }
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            // Only the pick meshes are emptied; the merge points stored at the last merge stay for
            // Retry.
            Align_MeshSelectionClean();//Clear 3 points on Mesh1 and Mesh2
        }

        private unsafe void button_Retry_Click(object sender, EventArgs e)
        {
            // Both scan meshes are rebuilt from the unmoved PointCloud1/2, so the right mesh loses
            // the motion and the appended left scan. The picks come back from the points stored at
            // the last merge.
            Align_ImportPointData(this.MergePointAddr1, this.MergePointAddr2, this.uiMergePointNum1, this.uiMergePointNum2);//Recover the previous 3 points position which were selected when Merge.
            Module1.GraphicViewerMergeSetRenderMode(win_graphic_SelectViewer1, ENUM_RENGER_MODE.ENUM_RENGER_MODE_WIREFRAME);//Display Mesh1 and Mesh2
            Module1.GraphicViewerMergeSetRenderMode(win_graphic_SelectViewer2, ENUM_RENGER_MODE.ENUM_RENGER_MODE_WIREFRAME);//Display Mesh1 and Mesh2

            // Reframes both views for the reloaded meshes before the pick-phase controls return.
            this.Align_ViewCreation();
            this.bMergeComplete = false;
            this.label_MergeAfter.Visible = false;
            this.label_MergeComplete.Visible = false;
            this.label_DoingMerge.Visible = false;
            this.button_Save.Visible = false;
            this.button_Retry.Visible = false;
            this.label_Original.Visible = false;
            this.label_AfterMerge.Visible = false;
            this.label_ImageMerge1.Visible = true;
            this.label_MergePoint.Visible = true;
            this.pictureBox_ShowTip.Visible = true;
            this.button_Merge.Visible = true;
            this.button_Clear.Visible = true;
        }

        private void pictureBox_ShowTip_Click(object sender, EventArgs e)
        {
            if (!this.bAlgProcess)
            {
                // Title and instruction panels are hidden while the modal tip is open and shown
                // again once it closes.
                this.panel_FormTitle.Visible = false;
                this.panel_LabImageMerge.Visible = false;
                this.bFormMax = WindowState == FormWindowState.Maximized;
                Align_MaskDialogShow(1);
                this.panel_FormTitle.Visible = true;
                this.panel_LabImageMerge.Visible = true;
            }
        }

        private void panel_FormTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (WindowState != FormWindowState.Maximized)
            {
                // Limiting the maximized bounds to the primary screen's working area keeps the
                // borderless window out of the area outside it.
                MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
            // The viewers are resized to the client area after the window state change.
            Align_ViewResize(ClientSize.Width, ClientSize.Height);
            if (!bAlgProcess)
            {
                Align_ViewMeshShow();
            }
        }

        private void panel_FormTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging starts only with the left button and only when the window is not maximized.
            if (Align_CheckRange(e.X, e.Y) && base.WindowState != FormWindowState.Maximized && e.Button == MouseButtons.Left)
            {
                this.iCurrX = e.X;
                this.iCurrY = e.Y;
                this.bFormMoveFlag = true;
            }
        }

        private void panel_FormTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.bFormMoveFlag)
            {
                // e.X is relative to the title panel, which moves with the form, so this keeps the
                // pointer at the same offset. Location.X 100, press at 50 and move to 60 give Left
                // 110.
                int X = Location.X + e.X - this.iCurrX;
                int Y = Location.Y + e.Y - this.iCurrY;

                this.Left = X;
                this.Top = Y;
            }
        }

        private void panel_FormTitle_MouseUp(object sender, MouseEventArgs e)
        {
            this.bFormMoveFlag = false;
        }

        #region OuterMethodDispose

        /// <summary>
        /// <see cref="Dispose(bool)"/>
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // With disposing true, the native resources go first and base.Dispose(true) runs in
            // finally even if that throws. The return skips base.Dispose(false). The finalizer
            // path releases no native memory.
            if (disposing)
            {
                try
                {
                    this.ReleaseMergeResources();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
        #endregion

        /// <summary>
        /// Both views made again for the meshes they show: each viewer's list of its mesh, in the
        /// viewer's render mode, seen whole from the front on its half of the window; then shown.
        /// </summary>
        private unsafe void Align_ViewCreation()
        {
            Align_ViewResize(ClientSize.Width, ClientSize.Height);
            // Each viewer is framed around its mesh's positions before the mesh is set as its draw
            // list.
            Module1.GraphicViewerMergeViewWhole(win_graphic_SelectViewer1, meshLeft->m_mesh_position);
            Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer1);
            Module1.GraphicViewerMergeSetMesh(win_graphic_SelectViewer1, meshLeft, 1);
            Module1.GraphicViewerMergeViewWhole(win_graphic_SelectViewer2, meshRight->m_mesh_position);
            Module1.GraphicViewerMergeBeginFrame(win_graphic_SelectViewer2);
            Module1.GraphicViewerMergeSetMesh(win_graphic_SelectViewer2, meshRight, 2);
            Align_ViewMeshShow();
        }

        /// <summary>
        /// The two viewers draw on this window, single-buffered (GraphicViewerMergeFlush shows a frame by a flush), side
        /// by side (Align_ViewResize). The meshes are the two scans, with no picks yet.
        /// </summary>
        private unsafe void Align_ViewInitialize()
        {
            // Both viewers draw on the same handle; Align_ViewResize later gives each its half.
            win_graphic_SelectViewer1 = Module1.GraphicViewerMergeCreate((HWND__*)Handle, true);
            win_graphic_SelectViewer2 = Module1.GraphicViewerMergeCreate((HWND__*)Handle, true);
            meshLeft = Module1.New<XYZMesh>();
            meshLeft_Image1Select = Module1.New<XYZMesh>();
            meshRight = Module1.New<XYZMesh>();
            meshRight_Image2Select = Module1.New<XYZMesh>();
            // On the first load, MergePointAddr1/2 and both counts still hold their default null
            // and zero.
            Align_ImportPointData(MergePointAddr1, MergePointAddr2, uiMergePointNum1, uiMergePointNum2);
        }

        // Each viewer takes half the window: the left one from its left edge, the right one from the
        // middle, where the mouse handlers start its coordinates.
        private unsafe void Align_ViewResize(int w, int h)
        {
            // Odd widths give the extra column to the right view: w 961 gives 480 and 481, with
            // the right view starting at 480.
            Module1.GraphicViewerMergeSetPanelSize(win_graphic_SelectViewer1, w / 2, h);
            Module1.GraphicViewerMergeSetPanelSize(win_graphic_SelectViewer2, w - w / 2, h);
            Module1.GraphicViewerMergeMove(win_graphic_SelectViewer2, w / 2);
        }

        // Frees the viewers, the meshes and the merge points; the scans are the main window's.
        private unsafe void Align_MemoryClean()
        {
            // A null viewer 1 means this already ran, so nothing in the block is released twice.
            if (win_graphic_SelectViewer1 != null)
            {
                Module1.GraphicViewerMergeRelease(win_graphic_SelectViewer1);
                Module1.GraphicViewerMergeRelease(win_graphic_SelectViewer2);
                Module1.delete(win_graphic_SelectViewer1);
                Module1.delete(win_graphic_SelectViewer2);
                Module1.MeshDelete(meshLeft, 1u);
                Module1.MeshDelete(meshLeft_Image1Select, 1u);
                Module1.MeshDelete(meshRight, 1u);
                Module1.MeshDelete(meshRight_Image2Select, 1u);
                // Nulling both makes a later call skip this block.
                win_graphic_SelectViewer1 = win_graphic_SelectViewer2 = null;
            }
            // The merge points lie outside the guard: they are freed and nulled on every call.
            Module1.delete(MergePointAddr1);
            Module1.delete(MergePointAddr2);
            MergePointAddr1 = MergePointAddr2 = null;
        }

        // Tip iType in a message box until the user closes it: 1, how to pick the pairs (message 283).
        private void Align_MaskDialogShow(int iType)
        {
            Lang_MsgDialogShow(iLangIdx, 1, 3, 282 + iType);
        }

        private unsafe void Align_MeshSelectionClean()
        {
            // The scan meshes are left as they are.
            Module1.MeshClear(meshLeft_Image1Select);
            Module1.MeshClear(meshRight_Image2Select);
            Align_ViewMeshShow();
        }

        // The scans as the left and right meshes, and the picks on them: uiDataNum1 points PointData1
        // on the left, uiDataNum2 points PointData2 on the right, in the order they were picked.
        private unsafe void Align_ImportPointData(dImageXYZ* PointData1, dImageXYZ* PointData2, uint uiDataNum1, uint uiDataNum2)
        {
            // Every call loads all four meshes from the given pointers again, which is how Retry
            // undoes a merge.
            Module1.MeshPointCloudLoad(meshLeft, PointCloud1, uiPointNum1);
            Module1.MeshPointCloudLoad(meshRight, PointCloud2, uiPointNum2);
            Module1.MeshPointCloudLoad(meshLeft_Image1Select, PointData1, uiDataNum1);
            Module1.MeshPointCloudLoad(meshRight_Image2Select, PointData2, uiDataNum2);
        }

        /// <summary>
        /// In the half of the window pressed: the left or middle button starts a drag of that view; the
        /// right button picks the point of that mesh drawn there as its next merge point (not once the
        /// merge is done).
        /// </summary>
        private unsafe void Form_Align_MouseDown(object sender, MouseEventArgs e)
        {
            // No picking or dragging while a merge runs.
            if (bAlgProcess)
            {
                return;
            }
            // The form is borderless, so Size.Width equals the client width; X at exactly half
            // belongs to the left view.
            int iHalf = this.Size.Width / 2;
            bool bLeft = e.X <= iHalf;
            WinGraphicViewerMerge* viewer = bLeft ? win_graphic_SelectViewer1 : win_graphic_SelectViewer2;
            int x = bLeft ? e.X : e.X - iHalf;
            if (e.Button == MouseButtons.Right)
            {
                XYZMesh* mesh = bLeft ? meshLeft : meshRight;
                // A negative index means no vertex was hit. After a merge a right-click may still
                // hit one, but nothing is added.
                int i = Module1.MeshPickVertex(viewer, mesh, x, e.Y);
                if (!bMergeComplete && i >= 0)
                {
                    // Vertices are stored as xyz triples, so vertex 5 starts at float 15.
                    float* v = mesh->m_vertex + i * 3;
                    // Each pick is added as a red vertex to that side's pick mesh, which sets its
                    // place in the pairing order.
                    Module1.MeshAddVertex(bLeft ? meshLeft_Image1Select : meshRight_Image2Select, v[0], v[1], v[2], 255, 0, 0);
                    Align_ViewMeshShow();
                }
                return;
            }
            // Only one flag is set, so MouseMove drives the view that was pressed.
            this.bView1_mouse_down = bLeft;
            this.bView2_mouse_down = !bLeft;
            // Stores the drag's starting point in that viewer's own coordinates.
            Module1.GraphicViewerMergeSetMousePoint(viewer, x, e.Y);
        }

        // Leaves the merge; the main window keeps the second scan.
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        // The merged model goes to the working model, for the main window to make its model
        // (GraphicDoModelMerge); the button's OK then closes the window.
        private unsafe void button_Save_Click(object sender, EventArgs e)
        {
            // Copies the merged right mesh into the shared merge model before Save's
            // DialogResult.OK closes the window.
            Module1.MeshCopy(&Module1.mesh_Merge->m_merge, meshRight);
        }

        /// <summary>
        /// The picks become the merge points, pair by pair in the order picked (Retry brings them
        /// back). The motion that best carries the right ones onto the left ones moves the right mesh
        /// and its picks, and the left mesh joins it: the merged model, in the right view. Without one
        /// motion (message 284: not as many picks on each side, fewer than three, or on one line)
        /// nothing moves.
        /// </summary>
        private unsafe void backgroundWorker_Merge_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The previous merge points are freed before the current
            // picks replace them.
            Module1.delete(MergePointAddr1);
            Module1.delete(MergePointAddr2);
            // Counts and point clouds are taken from the pick meshes, so Retry can reload exactly
            // these picks.
            uiMergePointNum1 = (uint)meshLeft_Image1Select->m_vertex_num;
            uiMergePointNum2 = (uint)meshRight_Image2Select->m_vertex_num;
            MergePointAddr1 = Module1.MeshPointCloud(meshLeft_Image1Select);
            MergePointAddr2 = Module1.MeshPointCloud(meshRight_Image2Select);
            // The fit writes its result into this 12-double buffer, which MeshMove then applies to
            // both right meshes.
            double* m = stackalloc double[12];
            // The counts are compared first; unequal counts skip the fit. The right points come
            // first, so the motion carries right onto left.
            if (uiMergePointNum1 != uiMergePointNum2 || !Module1.MeshRigidFit(MergePointAddr2, MergePointAddr1, (int)uiMergePointNum1, m))
            {
                iMergeErrHandle = 284;
                return;
            }
            iMergeErrHandle = 0;
            Module1.MeshMove(meshRight, m);
            // The right picks get the same motion, so their markers stay on the moved mesh.
            Module1.MeshMove(meshRight_Image2Select, m);
            // The left scan is appended to the moved right one, giving the merged model in the
            // right view while the left view still shows the original.
            Module1.MeshAppend(meshRight, meshLeft);
        }

        /// <summary>
        /// The window back as it was before the merge. A merge refused is told (iMergeErrHandle) and
        /// the picking goes on, as after Retry; a merge done shows the original beside the merged
        /// model, with Save and Retry.
        /// </summary>
        private void backgroundWorker_Merge_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread and restores the normal look and input before the result is
            // handled.
            this.panel_Merging.Visible = false;
            this.panel_LabImageMerge.Visible = true;
            this.panel_BtnImageMerge.Visible = true;
            Opacity = 1.0;
            this.BackColor = Color.White;
            this.bAlgProcess = false;
            if (iMergeErrHandle != 0)
            {
                Lang_MsgDialogShow(iLangIdx, 3, 3, iMergeErrHandle);
                // Retry's handler is reused to reload the scans and picks and return to the
                // picking controls.
                button_Retry_Click(sender, e);
                return;
            }
            this.bMergeComplete = true;
            this.label_DoingMerge.Visible = false;
            this.label_ImageMerge1.Visible = false;
            this.label_MergeComplete.Visible = true;
            this.label_MergeAfter.Visible = true;
            this.label_Original.Visible = true;
            this.label_AfterMerge.Visible = true;
            this.button_Merge.Visible = false;
            this.button_Clear.Visible = false;
            this.button_Save.Visible = true;
            this.button_Retry.Visible = true;
            // Shows both views as wireframe, the right view framed around the merged mesh.
            Align_ImportModel_AfterMerge();
        }
    }
}
