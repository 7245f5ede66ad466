/*
 * Handles the main window's events: hover and press image swaps for toolbar buttons, redraws of
 * the 3D view, the scan-start animation, mesh resolution and smoothing changes, erase undo, and
 * dragging or maximizing the borderless window. Most redraw paths run only when iFormMode is
 * NODE_GRAPHIC_SHOW and bAlgProcessing is false, so a long mesh operation can set bAlgProcessing
 * to keep Paint handlers from calling GraphicShow part-way through. Several handlers call
 * GraphicShow at once and also start timer_redraw, whose tick draws once more and stops itself,
 * giving a single later redraw. Mesh-changing handlers run a fixed sequence (reduce or smooth,
 * recompute faces, update information, reload the mesh list) with the edit UI disabled and the
 * loading mask shown, then recompute bModelSaved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScanWare_UI
{
    public partial class Form1 : Form
    {
        /////////////////////////////
        //Event handle functions
        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            // The Graphics comes from CreateGraphics and is disposed on both paths before any 3D
            // drawing starts; in the empty mode the whole client area is cleared to the back
            // colour and nothing else is drawn.
            Graphics graph = CreateGraphics();
            if (iFormMode == eFormMode.MODE_GRAPHIC_EMPTY)
            {
                graph.Clear(this.BackColor);
                graph.Dispose();
                return;
            }
            graph.Dispose();
            // The 3D model is not drawn while bAlgProcessing is set, so a paint arriving during a
            // mesh operation is skipped; when it is drawn, timer_redraw queues one more draw after
            // its interval.
            if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW && bAlgProcessing == false)
            {
                GraphicShow();
                this.timer_redraw.Start();
            }
        }

        private void Form1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW)
            {
                // e.Delta is passed through unchanged; in Windows Forms it is positive when the
                // wheel turns away from the user, usually in multiples of 120.
                GraphicMouseWheel(e.Delta);
            }
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW)
            {
                // The renderer receives the new client size before drawing, so the view matches
                // the resized window; the timer then queues one further draw.
                GraphicResize(this.ClientSize.Width, this.ClientSize.Height);
                GraphicShow();
                this.timer_redraw.Start();
            }
        }

        private void button_Scan_MouseDown(object sender, MouseEventArgs e)
        {
            // Each toolbar button uses three consecutive images in imageList_Type: the base index
            // on leave, base+1 on hover and base+2 while pressed. Scan uses 0–2, then Import,
            // Rescan, Save, Print, Setting and About each start four higher (4, 8 … 24).
            button_Scan.BackgroundImage = imageList_Type.Images[2];
        }

        private void button_Scan_MouseMove(object sender, MouseEventArgs e)
        {
            button_Scan.BackgroundImage = imageList_Type.Images[1];
        }

        private void button_Scan_MouseLeave(object sender, EventArgs e)
        {
            button_Scan.BackgroundImage = imageList_Type.Images[0];
        }

        /// <summary>
        /// Animates the scan box in two phases: while it is right of middlePoint, each tick moves
        /// it 10 px left and the point-cloud picture 5 px left. Once at or past middlePoint, each
        /// tick halves its size until width ≤ 90 and height ≤ 160, and the next tick then ends the
        /// animation and starts scanning. Example: 400x640 → 200x320 → 100x160 → 50x80 (100 is
        /// still over 90), then the following tick stops the timer.
        /// </summary>
        private void timer_BoxMove_Tick(object sender, EventArgs e)
        {
            Point point;
            Point point2;

            // connectPort stays true unless Scan_CameraStart runs and returns false, so only the
            // final tick of the animation can reach the failure branch.
            bool connectPort = true;
            // The target X is half of the progress bar's X position, not the form's centre.
            int middlePoint = progressBar_Scan.Location.X / 2;
            point2 = pictureBox_Scan.Location;    //box
            point2.X -= 10;
            int x = pictureBox_Scan.Size.Width;
            int y2 = pictureBox_Scan.Size.Height;
            point = this.pictureBox_PointCloud.Location;    //cloud
            point.X -= 5;
            if (pictureBox_Scan.Location.X <= middlePoint)
            {
                if (pictureBox_Scan.Size.Width <= 90  && pictureBox_Scan.Size.Height <= 160)
                {
                    timer_BoxMove.Enabled = false;
                    VisibleScanModeUI(true);
                    timer_Scan.Interval = 250;
                    timer_Scan.Enabled = true;
                    // The scan UI is shown and timer_Scan is started at 250 ms before the camera
                    // start call, and timer_BoxMove is already off, so this block runs once per
                    // animation.
                    connectPort = Scan_CameraStart();
                }
                else
                {
                    pictureBox_Scan.Size = new Size(x / 2, y2 / 2);
                }
                
            }
            else
            {
                pictureBox_Scan.Location = point2;
                this.pictureBox_PointCloud.Location = point;
                ResetPointCloudLocation();
            }
            if (connectPort == false)
            {
                // If the camera could not start, the form goes back to MODE_NONE, the port number
                // is set to the not-ready code, the box is hidden and the connection status UI
                // shows that code.
                iFormMode = eFormMode.MODE_NONE;
                iTurnTablePortNum = (int)Module1.SWARE_DEF.SW_HW_NOT_READY;
                this.pictureBox_Scan.Visible = false;
                this.timer_BoxMove.Enabled = false;
                ShowConnectStatusUI(true, iTurnTablePortNum);
            }
        }

        private void timer_redraw_Tick(object sender, EventArgs e)
        {
            // Acts as a one-shot timer: it draws once and stops, so each Start call elsewhere
            // yields one later redraw, however many times it was started in between.
            GraphicShow();
            timer_redraw.Stop();
        }
        
        /// <summary>
        /// Sets MODE_EXITING first, so handlers that check the form mode stop drawing. If a scan is
        /// running, the scan flag is cleared and the UI thread is blocked for 5 seconds before the
        /// form closes. The 3D views and meshes are freed last.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If GraphicModelMayGo returns false the close is cancelled before the mode changes,
            // so the form stays fully usable.
            if (GraphicModelMayGo() == false)
            {
                e.Cancel = true;
                return;
            }
            iFormMode = eFormMode.MODE_EXITING;

            if (bScanStartFlag == true)
            {
                bScanStartFlag = false;
                iDisplayImageType = 3;
                Module1.Sleep(5000);
            }
            GraphicRelease();
        }

        private void backgroundWorker_Scan_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the BackgroundWorker's pool thread; the laser-position result returns
            // through e.Result to the worker's completion handler.
            e.Result = Scan_CalculateLaserPos();
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse ends the drag state and queues a redraw under the same gate as
            // Form1_Paint.
            bMouseDown = false;
            if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW && bAlgProcessing == false)
            {
                this.timer_redraw.Start();
            }
            if (bEditEraseOpen == true)
            {
                // While the erase panel is open, each mouse release applies the erase by calling
                // the erase handler directly with null sender and args.
                this.button_EraseDo_Click(null, null);
            }
        }

        private void button_Import_MouseDown(object sender, MouseEventArgs e)
        {
            button_Import.BackgroundImage = imageList_Type.Images[6];
        }

        private void button_Import_MouseMove(object sender, MouseEventArgs e)
        {
            button_Import.BackgroundImage = imageList_Type.Images[5];
        }

        private void button_Import_MouseLeave(object sender, EventArgs e)
        {
            button_Import.BackgroundImage = imageList_Type.Images[4];
        }

        private void button_Rescan_MouseDown(object sender, MouseEventArgs e)
        {
            button_Rescan.BackgroundImage = imageList_Type.Images[10];
        }

        private void button_Rescan_MouseMove(object sender, MouseEventArgs e)
        {
            button_Rescan.BackgroundImage = imageList_Type.Images[9];
        }

        private void button_Rescan_MouseLeave(object sender, EventArgs e)
        {
            button_Rescan.BackgroundImage = imageList_Type.Images[8];
        }

        private void button_Save_MouseDown(object sender, MouseEventArgs e)
        {
            button_Save.BackgroundImage = imageList_Type.Images[14];
        }

        private void button_Save_MouseMove(object sender, MouseEventArgs e)
        {
            button_Save.BackgroundImage = imageList_Type.Images[13];
        }

        private void button_Save_MouseLeave(object sender, EventArgs e)
        {
            button_Save.BackgroundImage = imageList_Type.Images[12];
        }

        private void button_Print_MouseDown(object sender, MouseEventArgs e)
        {
            button_Print.BackgroundImage = imageList_Type.Images[18];
        }

        private void button_Print_MouseMove(object sender, MouseEventArgs e)
        {
            button_Print.BackgroundImage = imageList_Type.Images[17];
        }

        private void button_Print_MouseLeave(object sender, EventArgs e)
        {
            button_Print.BackgroundImage = imageList_Type.Images[16];
        }

        private void button_Setting_MouseDown(object sender, MouseEventArgs e)
        {
            button_Setting.BackgroundImage = imageList_Type.Images[22];
        }

        private void button_Setting_MouseMove(object sender, MouseEventArgs e)
        {
            button_Setting.BackgroundImage = imageList_Type.Images[21];
        }

        private void button_Setting_MouseLeave(object sender, EventArgs e)
        {
            button_Setting.BackgroundImage = imageList_Type.Images[20];
        }

        private void button_About_MouseDown(object sender, MouseEventArgs e)
        {
            button_About.BackgroundImage = imageList_Type.Images[26];
        }

        private void button_About_MouseMove(object sender, MouseEventArgs e)
        {
            button_About.BackgroundImage = imageList_Type.Images[25];
        }

        private void button_About_MouseLeave(object sender, EventArgs e)
        {
            button_About.BackgroundImage = imageList_Type.Images[24];
        }

        private void button_View_Click(object sender, EventArgs e)
        {
            // button_ViewHead.Visible works as the open flag for the view menu: a second click
            // closes it. Opening first clears any other sub-menu, then shows the seven view
            // buttons with three of their labels hidden.
            if (button_ViewHead.Visible == true)
            {
                Disable_ViewMode_SubUI();
            }
            else
            {
                Disable_ViewMode_SubUI();
                button_ViewHead.Visible = true;
                button_ViewBottom.Visible = true;
                label_ViewBottom.Visible = false;
                button_ViewFront.Visible = true;
                label_ViewFront.Visible = false;
                button_ViewBehind.Visible = true;
                button_ViewLeft.Visible = true;
                button_ViewRight.Visible = true;
                button_ViewRestore.Visible = true;
                label_ViewRestore.Visible = false;
                button_View.Refresh();
            }
        }

        private void button_View_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button_View_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void button_View_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button_View_Paint(object sender, PaintEventArgs e)
        {
            // Repainting this button also redraws the 3D view, under the same gate as Form1_Paint;
            // the Info, Smooth and Quality buttons do the same.
            if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW && bAlgProcessing == false)
            {
                GraphicShow();
            }
        }

        private void button_ViewHead_Click(object sender, EventArgs e)
        {
            // Each view button turns the camera to a preset eCameraView value and draws at once,
            // without the timer's later redraw.
            GraphicRotate((int)eCameraView.eHEADFACE);
            GraphicShow();
        }

        private void button_ViewBottom_Click(object sender, EventArgs e)
        {
            GraphicRotate((int)eCameraView.eBOTTOM);
            GraphicShow();
        }

        private void button_ViewFront_Click(object sender, EventArgs e)
        {
            GraphicRotate((int)eCameraView.eFRONT);
            GraphicShow();
        }

        private void button_ViewBehind_Click(object sender, EventArgs e)
        {
            GraphicRotate((int)eCameraView.eBEHIND);
            GraphicShow();
        }

        private void button_ViewLeft_Click(object sender, EventArgs e)
        {
            GraphicRotate((int)eCameraView.eLEFT);
            GraphicShow();
        }

        private void button_ViewRight_Click(object sender, EventArgs e)
        {
            GraphicRotate((int)eCameraView.eRIGHT);
            GraphicShow();
        }

        private void button_ViewReturn_Click(object sender, EventArgs e)
        {
            GraphicRotate((int)eCameraView.eRETURN);
            GraphicShow();
        }

        private void button_Info_Click(object sender, EventArgs e)
        {
            // bAlgProcessing is held true across the toggle so Paint events raised by showing or
            // hiding the panel skip GraphicShow; this handler issues no redraw itself.
            bAlgProcessing = true;
            if (panel_Info2.Visible == true)
            {
                panel_Info2.Visible = false;
                GraphicOpenBoundingBox(false);
            }
            else
            {
                // Opening the info panel closes any open edit sub-menu and turns on the bounding
                // box display.
                DisableEditMode_SubUI();
                panel_Info2.Visible = true;
                GraphicOpenBoundingBox(true);
            }
            bAlgProcessing = false;
        }

        private void button_Info_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button_Info_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void button_Info_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button_Info_Paint(object sender, PaintEventArgs e)
        {
            if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW && bAlgProcessing == false)
            {
                GraphicShow();
            }
        }

        private void button_OK2_Click(object sender, EventArgs e)
        {
            // Closes the bounding box and the panel the same way as a second Info click, without
            // touching bAlgProcessing.
            GraphicOpenBoundingBox(false);
            panel_Info2.Visible = false;
        }

        private void button_Smooth_Click(object sender, EventArgs e)
        {
            // label_SmoothStr.Visible is the open flag for the smoothing panel; when the panel is
            // opened, the track bar itself stays hidden.
            if (label_SmoothStr.Visible == true)
            {
                DisableEditMode_SubUI();
            }
            else
            {
                DisableEditMode_SubUI();
                this.label_SmoothStr.Visible = true;
                this.trackBar_Smooth.Visible = false;
                this.panel_SmoothPanel.Visible = true;
                this.label_SmoothIdx.Visible = true;
                this.button_SmoothRestore.Visible = true;
                this.label_SmoothRestore.Visible = true;
            }
        }

        private void button_Smooth_MouseDown(object sender, MouseEventArgs e)
        {
            button_Smooth.BackgroundImage = imageList_Type.Images[38];
        }

        private void button_Smooth_MouseMove(object sender, MouseEventArgs e)
        {
            button_Smooth.BackgroundImage = imageList_Type.Images[37];
        }

        private void button_Smooth_MouseLeave(object sender, EventArgs e)
        {
            button_Smooth.BackgroundImage = imageList_Type.Images[36];
        }

        private void button_Smooth_Paint(object sender, PaintEventArgs e)
        {
            if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW && bAlgProcessing == false)
            {
                GraphicShow();
            }
        }

        private void trackBar_Smooth_Scroll(object sender, EventArgs e)
        {
            // The label shows the raw track bar value; the mesh is smoothed with twice this value
            // on mouse release.
            this.label_SmoothIdx.Text = "" + trackBar_Smooth.Value;
        }

        private void trackBar_Smooth_MouseUp(object sender, MouseEventArgs e)
        {
            // Smoothing runs once on mouse release, not on each Scroll step. The form is cleared
            // and the loading mask shown, then the track bar is disabled and focus moves to
            // button_Smooth until the whole sequence ends.
            Graphics graph = CreateGraphics();
            Form_LoadingMaskEnable();
            graph.Clear(this.BackColor);
            graph.Dispose();
            trackBar_Smooth.Enabled = false;
            button_Smooth.Focus();
            EnableEditModeUI(false);
            // Smoothing strength is twice the track bar value, e.g. value 3 → GraphicSmooth(6);
            // faces, information and the mesh list are then rebuilt in the same order as in the
            // resolution handlers.
            GraphicSmooth(trackBar_Smooth.Value * 2);
            // Each Refresh repaints the form between the blocking calls, which all run on the UI
            // thread.
            Refresh();
            GraphicCalculateModelFace();
            Refresh();
            GraphicUpdateInformation();
            GraphicReloadMeshListOnly();
            Refresh();
            EnableEditModeUI(true);
            Form_LoadingMaskDisable();
            GraphicShow();
            trackBar_Smooth.Enabled = true;

            // The model counts as saved only with no smoothing at iResolution 2, the value set by
            // button_ResoL_Click; e.g. value 0 at iResolution 1 gives false.
            bModelSaved = trackBar_Smooth.Value == 0 && iResolution == 2;
        }

        private void button_Return_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void button_Return_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button_EraseUndo_Click(object sender, EventArgs e)
        {
            // Both undo and redo are disabled during the step and re-enabled after it, even when
            // nothing was undone.
            button_EraseRedo.Enabled = false;
            button_EraseUndo.Enabled = false;
            // An active point selection is cleared first; only when there is none does undo step
            // back through the drawn selection.
            if (GraphicIsModelPointSelection() == true)
            {
                GraphicModelSelectionClean();
            }
            else
            {
                GraphicBacktoSelectionPointbyIndex(iMouseDrawIndex);
                // iMouseDrawIndex is raised to at least 1 before reapplying and is then
                // decremented. Example: 3 → step back to 3, reapply 3, index 2; 0 → step back to
                // 0, reapply 1, index 0.
                if (iMouseDrawIndex <= 1)
                {
                    iMouseDrawIndex = 1;
                }
                GraphicSetPointbySelection(iMouseDrawIndex, true);
                iMouseDrawIndex = iMouseDrawIndex - 1;
            }
            button_EraseRedo.Enabled = true;
            button_EraseUndo.Enabled = true;
        }

        private void button_Erase_MouseDown(object sender, MouseEventArgs e)
        {
            button_Erase.BackgroundImage = imageList_Type.Images[42];
        }

        private void button_Erase_MouseMove(object sender, MouseEventArgs e)
        {
            button_Erase.BackgroundImage = imageList_Type.Images[41];
        }

        private void button_Erase_MouseLeave(object sender, EventArgs e)
        {
            button_Erase.BackgroundImage = imageList_Type.Images[40];
        }

        private void button_Quality_Click(object sender, EventArgs e)
        {
            // button_ResoL.Visible is the open flag for the quality menu; opening shows the three
            // resolution buttons with their labels hidden.
            if (button_ResoL.Visible == true)
            {
                DisableEditMode_SubUI();
            }
            else
            {
                DisableEditMode_SubUI();
                button_ResoS.Visible = true;
                label_ResoS.Visible = false;
                button_ResoM.Visible = true;
                label_ResoM.Visible = false;
                button_ResoL.Visible = true;
                label_ResoL.Visible = false;
            }
        }

        private void button_Quality_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button_Quality_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button_Quality_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void button_Quality_Paint(object sender, PaintEventArgs e)
        {
            if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW && bAlgProcessing == false)
            {
                GraphicShow();
            }
        }

        private void button_ResoS_Click(object sender, EventArgs e)
        {
            // The three resolution handlers differ only in the iResolution value they set (0, 1,
            // 2) and in how bModelSaved ends up. bAlgProcessing is set for the whole run so Paint
            // handlers skip drawing during the Refresh calls.
            bAlgProcessing = true;
            Form_LoadingMaskEnable();
            // iResolution is assigned before GraphicModelReduce is called.
            iResolution = 0;
            EnableEditModeUI(false);
            GraphicModelReduce();
            Refresh();
            // The current smoothing level is applied again after the reduce, doubled as in the
            // track bar handler; at 0 no smoothing pass runs.
            if (trackBar_Smooth.Value != 0)
            {
                GraphicSmooth(trackBar_Smooth.Value * 2);
            }
            Refresh();
            GraphicCalculateModelFace();
            Refresh();
            GraphicUpdateInformation();
            GraphicReloadMeshListOnly();
            EnableEditModeUI(true);
            bAlgProcessing = false;
            Form_LoadingMaskDisable();
            // Choosing this resolution always marks the model as unsaved.
            bModelSaved = false;
        }

        private void button_ResoS_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button_ResoS_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button_ResoS_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void button_ResoM_Click(object sender, EventArgs e)
        {
            bAlgProcessing = true;
            Form_LoadingMaskEnable();
            // Same sequence as button_ResoS_Click, with iResolution 1 and the model marked
            // unsaved.
            iResolution = 1;
            EnableEditModeUI(false);
            GraphicModelReduce();
            Refresh();
            if (trackBar_Smooth.Value != 0)
            {
                GraphicSmooth(trackBar_Smooth.Value * 2);
            }
            Refresh();
            GraphicCalculateModelFace();
            Refresh();
            GraphicUpdateInformation();
            GraphicReloadMeshListOnly();
            EnableEditModeUI(true);
            bAlgProcessing = false;
            Form_LoadingMaskDisable();
            bModelSaved = false;
        }

        private void button_ResoM_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button_ResoM_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button_ResoM_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void button_ResoL_Click(object sender, EventArgs e)
        {
            bAlgProcessing = true;
            Form_LoadingMaskEnable();
            iResolution = 2;
            EnableEditModeUI(false);
            GraphicModelReduce();
            Refresh();
            // bModelSaved is true only when no smoothing is applied, which matches the rule
            // trackBar_Smooth_MouseUp uses for iResolution 2.
            if (trackBar_Smooth.Value != 0)
            {
                GraphicSmooth(trackBar_Smooth.Value * 2);
                bModelSaved = false;
            }
            else
            {
                bModelSaved = true;
            }
            Refresh();
            GraphicCalculateModelFace();
            Refresh();
            GraphicUpdateInformation();
            GraphicReloadMeshListOnly();
            EnableEditModeUI(true);
            bAlgProcessing = false;
            Form_LoadingMaskDisable();
        }

        private void button_ResoL_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button_ResoL_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button_ResoL_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void button_Delete_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button_Delete_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void button_Delete_MouseLeave(object sender, EventArgs e)
        {
        }

        private void show_quality_result_CheckedChanged(object sender, EventArgs e)
        {
            // The quality info panel's visibility follows the check box directly.
            panel_quality_info.Visible = show_quality_result.Checked;
        }

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag effect is accepted for any dragged data; the data is not inspected here.
            e.Effect = DragDropEffects.All;
        }

        private void Form1_Click(object sender, EventArgs e)
        {
        }

        private void button_EraseDo_MouseDown(object sender, MouseEventArgs e)
        {
            // EraseDo shows the Erase button's images 40–42, while EraseDone uses 60–62 in the
            // same leave/hover/press order.
            button_EraseDo.BackgroundImage = imageList_Type.Images[42];
        }

        private void button_EraseDo_MouseLeave(object sender, EventArgs e)
        {
            button_EraseDo.BackgroundImage = imageList_Type.Images[40];
        }

        private void button_EraseDo_MouseMove(object sender, MouseEventArgs e)
        {
            button_EraseDo.BackgroundImage = imageList_Type.Images[41];
        }

        private void button_EraseDone_MouseDown(object sender, MouseEventArgs e)
        {
            button_EraseDone.BackgroundImage = imageList_Type.Images[62];
        }

        private void button_EraseDone_MouseLeave(object sender, EventArgs e)
        {
            button_EraseDone.BackgroundImage = imageList_Type.Images[60];
        }

        private void button_EraseDone_MouseMove(object sender, MouseEventArgs e)
        {
            button_EraseDone.BackgroundImage = imageList_Type.Images[61];
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Forwards to the prescan cancel handler with the same sender and args.
            PreScan_Cancel_Click(sender, e);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        private void panel_newMainFormTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only for a left-button press inside MainForm_CheckRange while the
            // window is not maximized; the press point is stored relative to the title panel.
            if (MainForm_CheckRange(e.X, e.Y) && this.WindowState != FormWindowState.Maximized && e.Button == MouseButtons.Left)
            {
                iCurrX = e.X;
                iCurrY = e.Y;
                bMainFormMoveFlag = true;
            }
        }

        private void panel_newMainFormTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (bMainFormMoveFlag == true)
            {
                // e.X and e.Y are relative to the title panel, which moves with the form, so
                // adding the distance from the stored press point keeps the cursor over the same
                // spot: pressed at X 50 and moved to X 70 → the form moves 20 px right.
                int newLeft = this.Location.X + e.X - iCurrX;
                int newTop = this.Location.Y + e.Y - iCurrY;
                this.Left = newLeft;
                this.Top = newTop;
            }
        }

        private void panel_newMainFormTitle_MouseUp(object sender, MouseEventArgs e)
        {
            bMainFormMoveFlag = false;
        }

        private void panel_newMainFormTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking toggles between maximized and normal and then re-lays out controls
            // that depend on the form's size; the primary screen's working area serves as the
            // maximized size.
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            int screenWidth = workingArea.Width;
            int screenHeight = workingArea.Height;
            int normalWidth = 944;
            int normalHeight = 562;
            int scanX = pictureBox_Scan.Location.X;
            int scanY = pictureBox_Scan.Location.Y;
            int scanNewX;
            int scanNewY;
            bool maximize = this.WindowState != FormWindowState.Maximized;

            panel_mainMenuPanel.Size = new Size(this.Size.Width, 51);
            if (maximize)
            {
                // MaximizedBounds is set to the working area, which leaves out the taskbars, so
                // the maximized borderless form does not cover them.
                this.MaximizedBounds = workingArea;
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }

            // After the state change, the loading panel covers everything below the title bar, and
            // the menu width follows the new form width.
            panel_Loading.Location = new Point(0, panel_newMainFormTitle.Size.Height);
            panel_Loading.Size = new Size(this.Size.Width, this.Size.Height - panel_newMainFormTitle.Size.Height);
            panel_mainMenuPanel.Size = new Size(this.Size.Width, 51);
            // The two flow buttons are placed from the bottom-right corner of the new size, and
            // both dialogs are centred in the form.
            button_bSkipAll.Location = new Point(this.Size.Width - 130, this.Size.Height - 40);
            button_FlowNext.Location = new Point(this.Size.Width - 260, this.Size.Height - 40);
            smoothDlg.Location = new Point(this.Size.Width / 2 - smoothDlg.Size.Width / 2, this.Size.Height / 2 - smoothDlg.Size.Height / 2);
            eraseDlg.Location = new Point(this.Size.Width / 2 - eraseDlg.Size.Width / 2, this.Size.Height / 2 - eraseDlg.Size.Height / 2);

            if (maximize)
            {
                // The scan box keeps its relative place by scaling with working-area size over the
                // 944x562 normal size: X 472 on a 1920-wide area becomes 472*1920/944 = 960, and
                // restoring gives 960*944/1920 = 472.
                scanNewX = (int)((double)scanX * screenWidth / normalWidth);
                scanNewY = (int)((double)scanY * screenHeight / normalHeight);
                pictureBox_Scan.Location = new Point(scanNewX, scanNewY);
                Panel_Prescan.Location = new Point(screenWidth - 233, 108);
            }
            else
            {
                scanNewX = (int)((double)scanX * normalWidth / screenWidth);
                scanNewY = (int)((double)scanY * normalHeight / screenHeight);
                pictureBox_Scan.Location = new Point(scanNewX, scanNewY);
                Panel_Prescan.Location = new Point(703, 108);
            }
            // The colour type panel follows the scan box's new Y only while it is visible.
            if (panel_NewColorType.Visible == true)
            {
                panel_NewColorType.Location = new Point(panel_NewColorType.Location.X, scanNewY);
            }

            ResetPointCloudLocation();
            // When bSWstart is set, the AiO click logic runs again after the new layout.
            if (bSWstart == true)
            {
                button_AiO_Click_function();
            }
        }

        private void button_formMax_Click(object sender, EventArgs e)
        {
            // Uses the title bar's double-click toggle, which reads neither of its arguments.
            panel_newMainFormTitle_MouseDoubleClick(null, null);
        }

        private void button_formMin_Click(object sender, EventArgs e)
        {
            // Minimizes only from maximized or normal, so an already minimized window is left as
            // it is.
            if (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void backgroundWorker_SHOW_FACE_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A zero progress value does nothing. Other values show the loading mask below the
            // title bar, sized to the working area when maximized or to the form otherwise.
            if (e.ProgressPercentage != 0)
            {
                Form_LoadingMaskEnable();
                if (this.WindowState == FormWindowState.Maximized)
                {
                    panel_Loading.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height - panel_newMainFormTitle.Size.Height);
                }
                else
                {
                    panel_Loading.Size = new Size(this.Size.Width, this.Size.Height - panel_newMainFormTitle.Size.Height);
                }

                panel_Loading.Location = new Point(0, panel_newMainFormTitle.Size.Height);
            }
        }

        private void openFileDialog_Import_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void button_objColor_Click(object sender, EventArgs e)
        {
            // Toggles bOBJcolor, swaps the button icon between images 66 and 67, then switches the
            // colour display and redraws.
            if (bOBJcolor == true)
            {
                bOBJcolor = false;
                button_objColor.BackgroundImage = imageList_Type.Images[67];
            }
            else
            {
                bOBJcolor = true;
                button_objColor.BackgroundImage = imageList_Type.Images[66];
            }
            ColorShowSwitch();
            GraphicShow();
        }

        private void button_bSkipAll_Click(object sender, EventArgs e)
        {
            // Model indexes 1 and 5 go straight to the skip-all label handler. Every other index
            // closes the prescan panel, opens the scan-method panel and hides the flow buttons.
            if (iModelIndex == 1 || iModelIndex == 5)
            {
                label_skipall_Click(null, null);
            }
            else
            {
                Panel_Prescan.Visible = false;
                label_Prescan_Title.Visible = false;
                label_Prescan_Content.Visible = false;
                button_ms.Visible = false;
                button_Prescan_Cancel.Visible = false;
                button_Prescan_Go.Visible = false;
                Panel_Method.Visible = true;
                Panel_Method.Enabled = true;
                button_complete.Visible = true;
                button_complete.Enabled = true;
                button_quick.Visible = true;
                button_quick.Enabled = true;
                label_SelectMethod_Title.Visible = true;
                label_SelectMethod_Title.Enabled = true;
                label_SelectMethod_Content.Visible = true;
                label_SelectMethod_Content.Enabled = true;
                button_SelectMethod_Close.Enabled = true;
                button_SelectMethod_Close.Visible = true;
                button_FlowNext.Visible = false;
                button_FlowNext.Enabled = false;
                button_bSkipAll.Visible = false;
                button_bSkipAll.Enabled = false;
            }
        }

        private void pictureBox_SmoothDot_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button press records the press point and sets b_smdot_Move; other
            // buttons leave the drag state unchanged.
            if (e.Button == MouseButtons.Left)
            {
                i_smdot_CurX = e.X;
                i_smdot_CurY = e.Y;
                b_smdot_Move = true;
            }
        }
    }
}
