using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScanWare_UI
{
    // The scan: colour type, method, progress, result, rescan and merge.
    public partial class Form1 : Form
    {
        // The scan's way in closed with no scan: no merge is left waiting for one.
        private void PreScan_Cancel_Click(object sender, EventArgs e)
        {
            bIsMergeScan = false;
            Scan_FlowClose();
        }

        private void PreScan_Go_Click(object sender, EventArgs e)
        {
            Scan_MethodStart(true);
        }

        // The scan's way in (button_Scan_Click) shown no more: the colour type, the method and the
        // pre-scan panel.
        private void Scan_FlowClose()
        {
            VisibleTypeModeUI(false);
            EnableColorTypeView(false, 0, 0);
            Panel_Method.Visible = false;
            Scan_PrescanVisible(false);
        }

        // The pre-scan panel with the multi-scan tips, its help and Skip all (to the method panel).
        private void Scan_PrescanVisible(bool bVisible)
        {
            if (bVisible)
            {
                Lang_MultiscanTipsString(iLangIndex);
            }
            foreach (Control control in new Control[] { Panel_Prescan, label_Prescan_Title, label_Prescan_Content, button_ms, button_Prescan_Cancel, button_Prescan_Go, pictureBox_MShelp, button_bSkipAll })
            {
                control.Visible = bVisible;
                control.Enabled = true;
            }
        }

        /// <summary>
        /// The scan, quick or complete, starts: the model shown goes from the window, the main menu
        /// waits, and the box moves (timer_BoxMove) until the cameras start (Scan_CameraStart).
        /// </summary>
        private void Scan_MethodStart(bool bFast)
        {
            bScanFastFlag = bFast;
            Scan_FlowClose();
            DisableEditMode_SubUI();
            iFormMode = eFormMode.MODE_NONE;
            Visible_3DModel_UI(false);
            button_objColor.Visible = false;
            button_FlowNext.Visible = false;
            show_quality_result.Checked = false;
            show_quality_result.Visible = false;
            EnableMainMenuButtonStatus(false);
            pictureBox_Scan.Visible = true;
            Refresh();
            timer_BoxMove.Enabled = true;
        }

        private void backgroundWorker_FAST_FACE_DoWork(object sender, DoWorkEventArgs e)
        {
            Scan_ModelFace(backgroundWorker_FAST_FACE, 2);
        }

        private void backgroundWorker_FAST_FACE_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            backgroundWorker_SHOW_FACE_ProgressChanged(sender, e);
        }

        private void backgroundWorker_FAST_FACE_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            backgroundWorker_SHOW_FACE_RunWorkerCompleted(sender, e);
        }

        private void backgroundWorker_SHOW_FACE_DoWork(object sender, DoWorkEventArgs e)
        {
            Scan_ModelFace(backgroundWorker_SHOW_FACE, 1);
        }

        /// <summary>
        /// The model from the scanned points (rows iRow resolutions high, a column a picture), and
        /// mesh_1 from it, under the loading mask: the work of SHOW_FACE, and of FAST_FACE (the quick
        /// scan's, its rows twice as high).
        /// </summary>
        private unsafe void Scan_ModelFace(BackgroundWorker worker, int iRow)
        {
            worker.ReportProgress(1);
            Module1.MeshScanGrid(&Module1.mesh_Merge->m_mesh, iScanTotalFrame, (float)(iRow * Module1.ScanResolution()));
            Module1.MeshMergeNew(Module1.mesh_Merge);
            GraphicCalculateModelFace();
        }

        private void backgroundWorker_SHOW_FACE_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Form_LoadingMaskDisable();
            bScanStartFlag = false;
            bScanScaned = true;
            bModelSaved = false;
            // Made today.
            iYear = 0;
            GraphicModelShow();
            Scan_QualityCheck();
            // The result: its information beside its preview, which turns (timer_Scan) until OK.
            GraphicInitialize();
            VisibleInfoMode_UI(true, 0, 0);
            panel_InfoGroup.BringToFront();
            panel_quality_info.BringToFront();
            Video_Show();
            timer_Scan.Enabled = true;
        }

        /// <summary>
        /// The quality check with the calibration ball: the sphere that fits the model (ball_radius),
        /// how far the model lies from it on average and in mean square (dradius_average_error,
        /// dradius_mean_square_error), and how far its height is from the ball's diameter. It passes
        /// when the model lies within the scanner's resolution of the ball, on average and in mean
        /// square. show_quality_result shows it.
        /// </summary>
        private unsafe void Scan_QualityCheck()
        {
            Vector3f centre;
            double dRadius, dAverage, dSquare;
            double dResolution = Module1.ScanResolution();
            bool bFit = Module1.MeshSphereFit(Module1.mesh_1, &centre, &dRadius, &dAverage, &dSquare);
            ball_radius = dRadius;
            dradius_average_error = dAverage;
            dradius_mean_square_error = dSquare;
            ball_length = dLength;
            ball_width = dWidth;
            ball_height = dHeight;
            bool bPass = bFit && dAverage <= dResolution && Math.Sqrt(dSquare) <= dResolution;
            label_Average_Radius_Error.Text = dAverage.ToString("0.000") + " mm";
            label_Mean_Square_Error.Text = dSquare.ToString("0.000") + " mm2";
            label_Quality_Hight.Text = (ball_height - 2 * ball_radius).ToString("0.000") + " mm";
            pictureBox_pass.Visible = bPass;
            pictureBox_fail.Visible = !bPass;
            show_quality_result.Visible = true;
        }

        private unsafe void backgroundWorker_Scan_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            float[] points = (float[])e.UserState;
            // A report that comes after a cancel has no model to go to.
            if (bScanStartFlag == false)
            {
                return;
            }
            fixed (float* point = points)
            {
                Module1.MeshAddScanPoints(Module1.mesh_sample, point, points.Length / 3);
            }
            progressBar_Scan.Value = e.ProgressPercentage;
            label_Percent.Text = e.ProgressPercentage + "%";
        }

        private unsafe void backgroundWorker_Scan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WebCam.CloseCapture();
            WebCamBtm.CloseCapture();
            Scan_TurnTableCloseAllDevice(iTurnTablePortNum);
            VisibleScanModeUI(false);
            // A scan cancelled, cut short or that saw nothing ends there (Scan_End).
            if (bScanTaskCanceling || e.Error != null || (int)e.Result < iScanTotalFrame || Module1.mesh_sample->m_vertex_num == 0)
            {
                bool bFailed = bScanTaskCanceling == false;
                Scan_End();
                if (bFailed)
                {
                    Lang_MsgDialogShow(iLangIndex, 3, 3, 276);
                }
                return;
            }
            // The scan's points (the live view's) become the working model; a merge scan's second scan
            // goes with the first to Form_Align before the faces are built.
            Module1.MeshCopy(&Module1.mesh_Merge->m_mesh, Module1.mesh_sample);
            if (bIsMergeScan)
            {
                Scan_MergeAlign();
            }
            (bScanFastFlag ? backgroundWorker_FAST_FACE : backgroundWorker_SHOW_FACE).RunWorkerAsync();
        }

        // The start state again: no model, the box where it stands at first; or, after a merge scan's
        // second scan, the first model shown with its menu, as before that scan.
        private void Scan_End()
        {
            bScanStartFlag = false;
            bScanTaskCanceling = false;
            timer_Scan.Enabled = false;
            if (bIsMergeScan)
            {
                // At the resolution and smoothing it had.
                int iReso = iResolution, iSmooth = trackBar_Smooth.Value;
                GraphicModelShow();
                iResolution = iReso;
                SmoothSliderSet(iSmooth);
                EnableMainMenuButtonStatus(true);
            }
            else
            {
                GraphicDeleteModel();
            }
            bIsMergeScan = false;
            VisibleCancelVideoUI();
        }

        private void button_Auto_Click(object sender, EventArgs e)
        {
            Scan_ColorTypeSet((int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_AUTO_COLOR);
        }

        // The colour type chosen: its button alone lit, its name on the older panel (panel_ColorType).
        private void Scan_ColorTypeSet(int iType)
        {
            foreach (Button button in new[] { button_Auto, button_Light, button_Normal, button_Dark })
            {
                button.BackColor = Color.White;
                button.ForeColor = Color.LightGray;
            }
            iColorType = iType;
            DrawColorTypeButton(iType);
            Lang_UpdateTypeLabelString(iLangIndex, iType);
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // The worker stops before its next picture; its end (backgroundWorker_Scan_RunWorkerCompleted)
            // turns the scanner's lasers and LEDs off, idles the turntable and frees the model.
            bScanTaskCanceling = true;
            bScanStartFlag = false;
            backgroundWorker_Scan.CancelAsync();
            timer_Scan.Enabled = false;
            VisibleScanModeUI(false);
        }

        private void button_Dark_Click(object sender, EventArgs e)
        {
            Scan_ColorTypeSet((int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_DARK_COLOR);
        }

        private void button_Light_Click(object sender, EventArgs e)
        {
            Scan_ColorTypeSet((int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_BRIGHT_COLOR);
        }

        /// <summary>
        /// A scan to merge with this one: the model's points stay as the first scan (PointCloud1), and
        /// a scan starts as the Scan button starts one. Its end hands both scans to Form_Align
        /// (Scan_MergeAlign).
        /// </summary>
        private unsafe void button_MergeScan2_Click(object sender, EventArgs e)
        {
            VisibleRescanSelectUI(false);
            Module1.delete(PointCloud1);
            uiPointNum1 = (uint)Module1.mesh_Merge->m_mesh.m_vertex_num;
            PointCloud1 = Module1.MeshPointCloud(&Module1.mesh_Merge->m_mesh);
            bIsMergeScan = true;
            button_Scan_Click(sender, e);
        }

        /// <summary>
        /// The end of a merge scan's second scan (bIsMergeScan), once its points are in the working
        /// model: they (PointCloud2) and the first scan's go to Form_Align. A merge saved there becomes
        /// the model (GraphicDoModelMerge, bIsScanSuccess) and is shown; Cancel keeps the second scan.
        /// </summary>
        private unsafe void Scan_MergeAlign()
        {
            Module1.delete(PointCloud2);
            uiPointNum2 = (uint)Module1.mesh_Merge->m_mesh.m_vertex_num;
            PointCloud2 = Module1.MeshPointCloud(&Module1.mesh_Merge->m_mesh);
            bIsMergeScan = false;
            using (Form_Align align = new Form_Align())
            {
                align.PointCloud1 = PointCloud1;
                align.PointCloud2 = PointCloud2;
                align.uiPointNum1 = uiPointNum1;
                align.uiPointNum2 = uiPointNum2;
                align.LangStringAlign = pSLanguage;
                align.Align_Lang_LoadString(pSLanguage);
                align.Align_Lang_SetString(iLangIndex);
                align.Lang_UpdateAlignFormString(iLangIndex);
                if (align.ShowDialog(this) == DialogResult.OK)
                {
                    GraphicDoModelMerge();
                    bModelSaved = false;
                    GraphicModelUpdate();
                }
            }
        }

        private void button_NewColorOK_Click(object sender, EventArgs e)
        {
            // Scan now goes on to the method, the pre-scan to the pre-scan panel.
            Scan_FlowClose();
            if (bSkipAll)
            {
                Panel_Method.Visible = true;
                Panel_Method.Enabled = true;
            }
            else
            {
                Scan_PrescanVisible(true);
            }
        }

        private void button_Normal_Click(object sender, EventArgs e)
        {
            Scan_ColorTypeSet((int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_NORMAL_COLOR);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The quality check's OK closes its panel; the result's closes the result, frees its preview
            // and leaves the model to edit (button_FlowNext starts the edit flow) with the main menu.
            if (sender == button_ScanBall_OK)
            {
                show_quality_result.Checked = false;
                return;
            }
            timer_Scan.Enabled = false;
            VisibleInfoMode_UI(false, 0, 0);
            Video_Delete();
            button_FlowNext.Visible = true;
            button_FlowNext.Enabled = true;
            EnableMainMenuButtonStatus(true);
            GraphicShow();
        }

        // A new scan, as the Scan button starts one.
        private void button_Rescan2_Click(object sender, EventArgs e)
        {
            VisibleRescanSelectUI(false);
            bIsMergeScan = false;
            button_Scan_Click(sender, e);
        }

        // Rescan: the choice between a new scan and one merged with this one, shown or hidden again.
        private void button_Rescan_Click(object sender, EventArgs e)
        {
            VisibleRescanSelectUI(!panel_RescanSelect2.Visible);
            panel_RescanSelect2.BringToFront();
            button_MergeScan2.BringToFront();
        }

        private void button_Scan_Click(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.OK;
            // A merge scan keeps the model; any other replaces it, if the user agrees.
            if (bIsMergeScan == false && GraphicModelMayGo() == false)
            {
                return;
            }
            // The scan tip (the profile's Information): Scan now (OK), the pre-scan (Retry) or Cancel.
            if (Module1.cfg_PELVILIAProfile_Read("Information") == "1")
            {
                using (Form_Next next = new Form_Next())
                {
                    next.iModelIndex = iModelIndex;
                    next.iDevicePort = iTurnTablePortNum;
                    next.SDeviceVer = SDeviceVer;
                    next.bDebug = Module1.bScanDebug;
                    next.iThreshold = Module1.iScanThreshold;
                    next.Lang_UpdateNextFormString(pSLanguage, iLangIndex);
                    result = next.ShowDialog(this);
                }
            }
            if (result != DialogResult.OK && result != DialogResult.Retry)
            {
                PreScan_Cancel_Click(sender, e);
                return;
            }
            // The colour type first; the pre-scan panel comes after it unless Scan now skips it.
            bSkipAll = result == DialogResult.OK;
            Scan_FlowClose();
            Scan_ColorTypeSet(iColorType);
            VisibleTypeModeUI(true);
        }

        private void button_SelectMethod_Close_Click(object sender, EventArgs e)
        {
            PreScan_Cancel_Click(sender, e);
        }

        private void button_TypeAccept_Click(object sender, EventArgs e)
        {
            button_NewColorOK_Click(sender, e);
        }

        private void button_TypeCancel_Click(object sender, EventArgs e)
        {
            PreScan_Cancel_Click(sender, e);
        }

        private void button_complete_Click(object sender, EventArgs e)
        {
            Scan_MethodStart(false);
        }

        private void button_ms_Click(object sender, EventArgs e)
        {
            // A side of a multi-scan, which the others are merged with: complete.
            Scan_MethodStart(false);
        }

        private void button_quick_Click(object sender, EventArgs e)
        {
            Scan_MethodStart(true);
        }

        private void pictureBox_MShelp_Click(object sender, EventArgs e)
        {
            // The multi-scan's help: the tips movie.
            using (Form_Movie movie = new Form_Movie())
            {
                movie.ShowDialog(this);
            }
        }

        private unsafe void timer_Scan_Tick(object sender, EventArgs e)
        {
            if (panel_InfoGroup.Visible)
            {
                // The result's preview turns iVideoRotateStep a tick.
                Module1.GraphicViewerSetMousePoint(Module1.graphic_3d_video, 0, 0);
                Video_Rotate(iVideoRotateStep, 0);
                Video_Show();
            }
            else if (bScanStartFlag)
            {
                label_Time.Text = TimeSpan.FromSeconds((int)(Environment.TickCount / 1000.0 - dScanTimeStart)).ToString();
                Scan_MeshShow();
            }
            else
            {
                timer_Scan.Enabled = false;
            }
        }

        /// <summary>
        /// Starts the top and the bottom camera (named in Scanner.txt) and the scan's worker; false
        /// when the scanner or a camera is missing.
        /// </summary>
        private unsafe bool Scan_CameraStart()
        {
            ScanGeometry g = Module1.scan_geometry;
            strScanCameraTop = Module1.ScanSetting("CameraTop");
            strScanCameraBtm = Module1.ScanSetting("CameraBottom");
            objCameraR = WebCam.GetCameraObject(strScanCameraTop);
            objCameraL = WebCam.GetCameraObject(strScanCameraBtm);
            iScanCameraTopIdx = WebCam.GetCameraIndex(strScanCameraTop);
            iScanCameraBtmIdx = WebCam.GetCameraIndex(strScanCameraBtm);
            if (iTurnTablePortNum >= (int)Module1.SWARE_DEF.SW_HW_NOT_READY || WebCam.GetCameraTotalNum() < iScanTotalCameraNum || objCameraR == null || objCameraL == null)
            {
                VisibleScanModeUI(false);
                EnableMainMenuButtonStatus(true);
                return false;
            }
            WebCam.StartCapture(objCameraR, g.iWidth, g.iHeight);
            WebCamBtm.StartCapture(objCameraL, g.iWidth, g.iHeight);
            // The live view starts empty, and so does the working model but for a merge scan's: it
            // keeps the first model until the second scan is done.
            GraphicInitialize();
            Module1.MeshClear(Module1.mesh_sample);
            if (bIsMergeScan == false)
            {
                GraphicMergeClean();
                Module1.MeshClear(Module1.mesh_1);
            }
            GraphicModelSelectionClean();
            ScanCleanSceneView();
            if (Module1.pcImageGray == null)
            {
                Module1.pcImageGray = (byte*)Module1.malloc((nuint)(g.iWidth * g.iHeight));
            }
            iScanTotalFrame = bScanFastFlag ? g.iQuickSteps : g.iCompleteSteps;
            dScanTimeStart = Environment.TickCount / 1000.0;
            progressBar_Scan.Value = 0;
            label_Percent.Text = "0%";
            bScanTaskCanceling = false;
            bScanStartFlag = true;
            backgroundWorker_Scan.RunWorkerAsync();
            return true;
        }

        // A camera's picture after the lasers change: three frames of its 20 a second (ClassWebCamManagement).
        private const int SCAN_FRAME_WAIT = 150;

        /// <summary>
        /// The scan, on backgroundWorker_Scan: the turntable goes round once from 0, iScanTotalFrame
        /// pictures a turn. At each, with each laser in turn, the laser line in each row of each
        /// camera's picture gives a point of the object; the points go with the progress report
        /// (backgroundWorker_Scan_ProgressChanged adds them to the model). It stops when
        /// bScanStartFlag drops or the turntable fails, and idles the scanner. Returns the pictures
        /// taken.
        /// </summary>
        private unsafe int Scan_CalculateLaserPos()
        {
            ScanGeometry g = Module1.scan_geometry;
            int iPort = iTurnTablePortNum;
            // Turntable steps from a picture to the next.
            int iTurn = (int)Math.Round(360 / Module1.SCAN_TURN_STEP) / iScanTotalFrame;
            WebCamManagement.ClassWebCamManagement[] camera = { WebCam, WebCamBtm };
            Func<int, bool, int>[] laser = { Scan_TurnTableAELightLOn, Scan_TurnTableAELightROn };
            List<float> points = new List<float>();
            Vector3f point;
            double u;
            int iFrame;

            // Dark objects take the LEDs' light; the turntable starts at 0.
            Scan_TurnTableLedOn(iPort, iColorType == (int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_DARK_COLOR);
            bool bTurned = Scan_TurnTableRotate(iPort, 0, 0) == 1;
            for (iFrame = 0; bTurned && bScanStartFlag && iFrame < iScanTotalFrame; iFrame++)
            {
                double dAngle = iFrame * iTurn * Module1.SCAN_TURN_STEP;
                points.Clear();
                for (int iLaser = 0; iLaser < 2; iLaser++)
                {
                    laser[iLaser](iPort, true);
                    Module1.Sleep(SCAN_FRAME_WAIT);
                    for (int iCamera = 0; iCamera < 2; iCamera++)
                    {
                        Bitmap frame = camera[iCamera].GetImage();
                        if (frame == null || frame.Width != g.iWidth || frame.Height != g.iHeight)
                        {
                            continue;
                        }
                        Module1.convert_Bitmap_to_Raw(frame, Module1.pcImageGray, 1);
                        frame.Dispose();
                        int iLine = 0;
                        for (int v = 0; v < g.iHeight; v++)
                        {
                            if (Module1.ScanLaserLine(Module1.pcImageGray + v * g.iWidth, g.iWidth, Module1.iScanThreshold, &u)
                                && Module1.ScanTriangulate(iCamera, iLaser, u, v + 0.5, dAngle, &point))
                            {
                                points.Add(point.x);
                                points.Add(point.y);
                                points.Add(point.z);
                                iLine++;
                            }
                        }
                        if (Module1.bScanDebug)
                        {
                            Console.WriteLine("scan: picture {0} at {1} degrees, laser {2}, camera {3}: a line in {4} rows", iFrame, dAngle, iLaser, iCamera, iLine);
                        }
                    }
                    laser[iLaser](iPort, false);
                }
                backgroundWorker_Scan.ReportProgress((iFrame + 1) * 100 / iScanTotalFrame, points.ToArray());
                for (int i = 0; bTurned && i < iTurn; i++)
                {
                    bTurned = Scan_TurnTableRotate(iPort, 0, 1) == 1;
                }
            }
            Scan_TurnTableSetIdle(iPort);
            return iFrame;
        }
    }
}
