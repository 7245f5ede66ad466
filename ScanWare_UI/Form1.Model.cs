using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ScanWare_UI
{
    // The model: import, view, information, edit, save and print.
    public partial class Form1 : Form
    {
        /// <summary>
        /// Creates the 3D views and meshes that are not there: at the start, and again after
        /// Scan_MeshMemoryClean or Video_Delete freed theirs. The model view draws on the window,
        /// the result preview on pictureBox_Viedo and the live scan view on pictureBox_PointCloud.
        /// </summary>
        private unsafe void GraphicInitialize()
        {
            if (Module1.graphic_3d_viewer == null)
            {
                Module1.graphic_3d_viewer = Module1.GraphicViewerMergeCreate((HWND__*)Handle, false);
                GraphicResize(ClientSize.Width, ClientSize.Height);
            }
            if (Module1.graphic_3d_video == null)
            {
                Module1.graphic_3d_video = Module1.GraphicViewerCreate((HWND__*)pictureBox_Viedo.Handle, false);
                Module1.GraphicViewerSetPanelSize(Module1.graphic_3d_video, pictureBox_Viedo.Width, pictureBox_Viedo.Height);
            }
            if (Module1.graphic_3d_sample == null)
            {
                Module1.graphic_3d_sample = Module1.GraphicViewerCreate((HWND__*)pictureBox_PointCloud.Handle, true);
                Module1.GraphicViewerSetPanelSize(Module1.graphic_3d_sample, pictureBox_PointCloud.Width, pictureBox_PointCloud.Height);
            }
            if (Module1.mesh_1 == null)
                Module1.mesh_1 = Module1.New<XYZMesh>();
            if (Module1.mesh_1_select == null)
                Module1.mesh_1_select = Module1.New<XYZMesh>();
            if (Module1.mesh_sample == null)
                Module1.mesh_sample = Module1.New<XYZMesh>();
            if (Module1.mesh_Merge == null)
                Module1.mesh_Merge = Module1.New<MeshMerge>();
        }

        // Frees every 3D view and mesh, on exit.
        private unsafe void GraphicRelease()
        {
            Video_Delete();
            Scan_MeshMemoryClean();
            if (Module1.graphic_3d_viewer != null)
            {
                Module1.GraphicViewerMergeRelease(Module1.graphic_3d_viewer);
                Module1.delete(Module1.graphic_3d_viewer);
                Module1.graphic_3d_viewer = null;
            }
            if (Module1.mesh_1_select != null)
            {
                Module1.MeshDelete(Module1.mesh_1_select, 1u);
                Module1.mesh_1_select = null;
            }
            if (Module1.mesh_sample != null)
            {
                Module1.MeshDelete(Module1.mesh_sample, 1u);
                Module1.mesh_sample = null;
            }
        }

        /// <summary>
        /// Loads the mesh file as the model and shows it. A model not saved yet is replaced only when
        /// the user agrees; a file that is no mesh the program reads, or holds none, is refused with
        /// a message, and the model stays as it was.
        /// </summary>
        private unsafe void GraphicImportFile(string strFile)
        {
            if (GraphicModelMayGo() == false)
            {
                return;
            }
            GraphicInitialize();
            bool bLoaded;
            fixed (char* wfile_path = strFile)
            {
                ENUM_FILE_TYPE type = CheckImportFileType(wfile_path);
                bLoaded = Module1.MeshLoadFile(&Module1.mesh_Merge->m_mesh, wfile_path, type);
            }
            if (bLoaded == false)
            {
                Lang_MsgDialogShow(iLangIndex, 3, 3, 280);
                return;
            }
            Module1.MeshMergeNew(Module1.mesh_Merge);
            // The model was made when its file was written.
            DateTime time = File.GetLastWriteTime(strFile);
            iYear = time.Year;
            iMonth = time.Month;
            iDay = time.Day;
            GraphicCalculateModelFace();
            bModelSaved = true;
            // An imported model can be saved and printed.
            button_Save.Enabled = true;
            button_Print.Enabled = true;
            button_Save.BackgroundImage = imageList_Type.Images[12];
            button_Print.BackgroundImage = imageList_Type.Images[16];
            GraphicModelShow();
        }

        /// <summary>
        /// Shows the new model (imported, or scanned), mesh_1 made: its edits start from it at full
        /// resolution, unsmoothed; its information, the view from the front in its colours, and its
        /// edit buttons.
        /// </summary>
        private void GraphicModelShow()
        {
            iResolution = 2;
            SmoothSliderSet(0);
            GraphicUpdateInformation();
            iFormMode = eFormMode.NODE_GRAPHIC_SHOW;
            GraphicResize(ClientSize.Width, ClientSize.Height);
            GraphicRotate((int)eCameraView.eRETURN);
            ColorShowSwitch();
            Visible_3DModel_UI(true);
            Enable_3DModel_UI(true);
            button_objColor.BackgroundImage = imageList_Type.Images[bOBJcolor ? 66 : 67];
            button_objColor.Visible = true;
            pictureBox_Scan.Visible = false;
            Refresh();
        }

        // True when the model shown may go: it is saved, or the user agrees to lose it (message 281).
        private bool GraphicModelMayGo()
        {
            return iFormMode != eFormMode.NODE_GRAPHIC_SHOW || bModelSaved
                || Lang_MsgDialogShow(iLangIndex, 3, 2, 281) == Module1.ErrMessageResultParse(DialogResult.Yes);
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            // A file dropped while the import button is off (a scan runs) is ignored.
            if (files != null && files.Length != 0 && button_Import.Enabled)
            {
                GraphicImportFile(files[0]);
            }
        }

        private void button_Import_Click(object sender, EventArgs e)
        {
            if (openFileDialog_Import.ShowDialog(this) == DialogResult.OK)
            {
                GraphicImportFile(openFileDialog_Import.FileName);
            }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (Lang_MsgDialogShow(iLangIndex, 3, 2, 282) == Module1.ErrMessageResultParse(DialogResult.Yes))
            {
                GraphicDeleteModel();
            }
        }

        // Empties the model and the views, and shows the empty window ready for a scan or import.
        private void GraphicDeleteModel()
        {
            DisableEditMode_SubUI();
            GraphicModelSelectionClean();
            Scan_MeshMemoryClean();
            GraphicInitialize();
            ScanCleanSceneView();
            iFormMode = eFormMode.MODE_GRAPHIC_EMPTY;
            iYear = 0;
            bScanScaned = false;
            bModelSaved = true;
            Visible_3DModel_UI(false);
            button_objColor.Visible = false;
            pictureBox_Scan.Visible = true;
            EnableMainMenuButtonStatus(true);
            Refresh();
        }

        private unsafe void GraphicResize(int iWidth, int iHeight)
        {
            Module1.GraphicViewerMergeSetPanelSize(Module1.graphic_3d_viewer, iWidth, iHeight);
        }

        // mesh_1, the mesh drawn, made from the working model with its face normals and bounds.
        private unsafe void GraphicCalculateModelFace()
        {
            Module1.MeshCopy(Module1.mesh_1, &Module1.mesh_Merge->m_mesh);
        }

        /// <summary>
        /// The model's size (mm: length along x, height along y, width along z), volume (cm3),
        /// vertex and face counts and date, into both information panels. A model with no date yet
        /// was made today.
        /// </summary>
        private unsafe void GraphicUpdateInformation()
        {
            dLength = Module1.mesh_1->box_x_max;
            dHeight = Module1.mesh_1->box_y_max;
            dWidth = Module1.mesh_1->box_z_max;
            iVolume = (int)Math.Round(Module1.MeshVolume(Module1.mesh_1) / 1000);
            iVertice = Module1.mesh_1->m_vertex_num;
            iFace = Module1.mesh_1->m_face_num;
            if (iYear == 0)
            {
                iYear = DateTime.Today.Year;
                iMonth = DateTime.Today.Month;
                iDay = DateTime.Today.Day;
            }
            label_Height.Text = label_Height2.Text = dHeight.ToString("0.0") + " mm";
            label_Length.Text = label_Length2.Text = dLength.ToString("0.0") + " mm";
            label_Width.Text = label_Width2.Text = dWidth.ToString("0.0") + " mm";
            label_Volume.Text = label_Volume2.Text = iVolume + " cm3";
            label_Vertice.Text = label_Vertice2.Text = iVertice.ToString();
            label_Face.Text = label_Face2.Text = iFace.ToString();
            label_CTime.Text = label_CTime2.Text = string.Format("{0:D4}/{1:D2}/{2:D2}", iYear, iMonth, iDay);
        }

        // The mesh in its vertex colours (texture on) or plain grey.
        private void ColorShowSwitch()
        {
            GraphicSetMeshColor(bOBJcolor ? ENUM_GL_DRAW_COLOR.ENUM_GL_DRAW_COLOR_VERTEX : ENUM_GL_DRAW_COLOR.ENUM_GL_DRAW_COLOR_GRAY);
        }

        // The smoothing slider back to 0: the model unsmoothed, as a release at 0 leaves it.
        private void button_Return_Click(object sender, EventArgs e)
        {
            SmoothSliderSet(0);
            trackBar_Smooth_MouseUp(sender, null);
        }

        // The smoothing level: on trackBar_Smooth (which the smoothing reads), its label, and the dot
        // of the custom slider, which sits at the bar's start for 0 and at its end for the most.
        private void SmoothSliderSet(int iValue)
        {
            trackBar_Smooth.Value = iValue;
            trackBar_Smooth_Scroll(null, null);
            pictureBox_SmoothDot.Left = pictureBox_SmoothBar.Left + iValue * (pictureBox_SmoothBar.Width - pictureBox_SmoothDot.Width) / trackBar_Smooth.Maximum;
        }

        /// <summary>
        /// Dragging the dot (pictureBox_SmoothDot_MouseDown starts it) moves it along the bar, from
        /// iLeftMost to the bar's end, and shows the level nearest to it.
        /// </summary>
        private void pictureBox_SmoothDot_MouseMove(object sender, MouseEventArgs e)
        {
            if (b_smdot_Move)
            {
                iLeftMost = pictureBox_SmoothBar.Left;
                int iRange = pictureBox_SmoothBar.Width - pictureBox_SmoothDot.Width;
                int x = Math.Min(Math.Max(pictureBox_SmoothDot.Left + e.X - i_smdot_CurX, iLeftMost), iLeftMost + iRange);
                pictureBox_SmoothDot.Left = x;
                trackBar_Smooth.Value = (int)Math.Round((double)(x - iLeftMost) * trackBar_Smooth.Maximum / iRange);
                trackBar_Smooth_Scroll(sender, e);
            }
        }

        // Releasing the dot settles it on its level and smooths the model, as the slider's release does.
        private void pictureBox_SmoothDot_MouseUp(object sender, MouseEventArgs e)
        {
            if (b_smdot_Move)
            {
                b_smdot_Move = false;
                SmoothSliderSet(trackBar_Smooth.Value);
                trackBar_Smooth_MouseUp(sender, e);
            }
        }

        private void pictureBox_smoothHelp_Click(object sender, EventArgs e)
        {
            smoothDlg.Visible = true;
            smoothDlg.BringToFront();
        }

        private void pictureBox_EraseHelp_Click(object sender, EventArgs e)
        {
            eraseDlg.Visible = true;
            eraseDlg.BringToFront();
        }

        /// <summary>
        /// Erase mode from the edit buttons: the view, undo and redo take their place, and Done shows
        /// beside Erase. Each stroke over the model selects (Form1_MouseDown/MouseMove) and its release
        /// erases (Form1_MouseUp).
        /// </summary>
        private void button_Erase_Click(object sender, EventArgs e)
        {
            DisableEditMode_SubUI();
            Visible_3DModel_UI(false);
            GraphicEraseMode(true);
            button_FlowNext.Visible = false;
            button_EraseDone.Visible = true;
        }

        private void button_EraseDone_Click(object sender, EventArgs e)
        {
            GraphicEraseMode(false);
            button_EraseDone.Visible = false;
            Visible_3DModel_UI(true);
            Enable_3DModel_UI(true);
        }

        // Erase mode on or off: its buttons, the erase cursor, and the strokes that undo and redo walk.
        private unsafe void GraphicEraseMode(bool bOpen)
        {
            VisibleEraseModeUI(bOpen);
            EnableEraseModeUI(bOpen);
            SetEraseModeOpen(bOpen);
            LoadEditModeGUI(true);
            iMouseDrawIndex = 0;
            GraphicModelSelectionClean();
            Module1.MeshMergeEraseHistory(Module1.mesh_Merge, bOpen);
        }

        /// <summary>
        /// Selects the model's vertices under the panel point (x, y): those in a box around the model
        /// point drawn there, a thirtieth of the model's size each way.
        /// </summary>
        private unsafe void GraphicEraseSelect(int x, int y)
        {
            Vector3f point;
            MeshCoordinate region;
            Module1.GraphicViewerMergePickPoint(Module1.graphic_3d_viewer, &point, x, y);
            MouseDownPoint3f_x = point.x;
            MouseDownPoint3f_y = point.y;
            MouseDownPoint3f_z = point.z;
            GraphicGetMeshRegion(&region);
            float dx = region.vertex_position_x_1 - region.vertex_position_x_0;
            float dy = region.vertex_position_y_1 - region.vertex_position_y_0;
            float dz = region.vertex_position_z_1 - region.vertex_position_z_0;
            float r = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz) / 30;
            region.vertex_position_x_0 = point.x - r;
            region.vertex_position_y_0 = point.y - r;
            region.vertex_position_z_0 = point.z - r;
            region.vertex_position_x_1 = point.x + r;
            region.vertex_position_y_1 = point.y + r;
            region.vertex_position_z_1 = point.z + r;
            GraphicSetSelectedRegion(region);
            GraphicShow();
        }

        // The stroke just drawn becomes erase step iMouseDrawIndex + 1 (the steps undone before it go)
        // and is erased.
        private unsafe void button_EraseDo_Click(object sender, EventArgs e)
        {
            if (GraphicIsModelPointSelection() && Module1.MeshMergeEraseStroke(Module1.mesh_Merge, Module1.mesh_1_select, iMouseDrawIndex + 1))
            {
                iMouseDrawIndex = iMouseDrawIndex + 1;
                GraphicSetPointbySelection(iMouseDrawIndex, false);
            }
            GraphicModelSelectionClean();
            GraphicShow();
        }

        // Erases again the step after the last one in force, while there is one (the inverse of Undo).
        private unsafe void button_EraseRedo_Click(object sender, EventArgs e)
        {
            button_EraseRedo.Enabled = false;
            button_EraseUndo.Enabled = false;
            GraphicModelSelectionClean();
            if (iMouseDrawIndex < Module1.mesh_Merge->m_erase_num)
            {
                iMouseDrawIndex = iMouseDrawIndex + 1;
                GraphicSetPointbySelection(iMouseDrawIndex, false);
            }
            button_EraseRedo.Enabled = true;
            button_EraseUndo.Enabled = true;
        }

        // A stroke drawn and not erased yet.
        private unsafe bool GraphicIsModelPointSelection()
        {
            return Module1.mesh_1_select->m_vertex_num != 0;
        }

        // The model goes back to its first iIndex erase steps.
        private unsafe void GraphicBacktoSelectionPointbyIndex(int iIndex)
        {
            Module1.MeshMergeEraseStep(Module1.mesh_Merge, iIndex);
        }

        // Erase step iIndex put back (bSelect) or erased again: the model with the steps before it, or
        // up to it, erased, and shown.
        private unsafe void GraphicSetPointbySelection(int iIndex, bool bSelect)
        {
            Module1.MeshMergeEraseStep(Module1.mesh_Merge, bSelect ? iIndex - 1 : iIndex);
            Module1.MeshMergeUpdate(Module1.mesh_Merge);
            GraphicModelUpdate();
            bModelSaved = false;
        }

        // After the working model changed: the mesh drawn, the information, the view's list and the
        // picture.
        private void GraphicModelUpdate()
        {
            GraphicCalculateModelFace();
            GraphicUpdateInformation();
            GraphicReloadMeshListOnly();
            GraphicShow();
        }

        /// <summary>
        /// The edit flow after a scan, a step a click from step 0: 1 smoothing, 2 erasing, then its end
        /// (label_skipall_Click).
        /// </summary>
        private void button_FlowNext_Click(object sender, EventArgs e)
        {
            iFormStep = iFormStep + 1;
            switch (iFormStep)
            {
                case 1:
                    DisableEditMode_SubUI();
                    Visible_3DModel_UI(false);
                    VisibleEditButton_CSA(false);
                    EnableFinalButton(false);
                    VisibleSmoothModeUI(true);
                    EnabledSmoothModeUI(true);
                    label_skipall.Visible = true;
                    label_skipall.Enabled = true;
                    break;
                case 2:
                    VisibleSmoothModeUI(false);
                    GraphicEraseMode(true);
                    label_skipall.Visible = true;
                    break;
                default:
                    label_skipall_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Ends the edit flow from any step: erasing closes, the model's holes are filled, the edit
        /// buttons come back and the main menu is on. Outside the flow (step 0) it is the pre-scan
        /// panel's Skip all of models 1 and 5 (button_bSkipAll_Click): the whole pre-scan flow is
        /// skipped, its panels close with no scan.
        /// </summary>
        private void label_skipall_Click(object sender, EventArgs e)
        {
            if (iFormStep == 0)
            {
                PreScan_Cancel_Click(sender, e);
                return;
            }
            VisibleSmoothModeUI(false);
            if (bEditEraseOpen)
            {
                GraphicEraseMode(false);
            }
            Form_LoadingMaskEnable();
            GraphicFillHole(iFormStep);
            GraphicModelUpdate();
            Form_LoadingMaskDisable();
            iFormStep = 0;
            bModelSaved = false;
            VisibleEditButton_CSA(true);
            EnableEditButton_CSA(true);
            Visible_3DModel_UI(true);
            if (bGoHH || bHandscan)
            {
                EnableFinalButton_HH();
            }
            else
            {
                EnableFinalButton(true);
            }
        }

        // Save: the size (Form_Save), then the file the model goes to (saveFileDialog_Mesh).
        private void button_Save_Click(object sender, EventArgs e)
        {
            int iImageSize;
            using (Form_Save form = new Form_Save())
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                iImageSize = form.iImageSize;
            }
            if (saveFileDialog_Mesh.ShowDialog(this) == DialogResult.OK)
            {
                GraphicModelSaveAs(iImageSize, saveFileDialog_Mesh.FileName);
            }
        }

        /// <summary>
        /// The model at the size chosen, applied as the resolution buttons apply theirs (Small, Medium
        /// and Large are resolutions 0, 1 and 2; no choice keeps the model's), written to the file. It
        /// then counts as saved.
        /// </summary>
        private void GraphicModelSaveAs(int iImageSize, string strFile)
        {
            if (iImageSize != 0)
            {
                iResolution = iImageSize - 1;
            }
            new EventHandler[] { button_ResoS_Click, button_ResoM_Click, button_ResoL_Click }[iResolution](this, EventArgs.Empty);
            if (GraphicModelSave(strFile))
            {
                bModelSaved = true;
            }
        }

        // Writes the model drawn to the file; a model that cannot be written (none, or a file the user
        // may not write) gets message 276.
        private unsafe bool GraphicModelSave(string strFile)
        {
            bool bSaved;
            fixed (char* wfile_path = strFile)
            {
                bSaved = Module1.MeshSaveFile(Module1.mesh_1, wfile_path);
            }
            if (bSaved == false)
            {
                Lang_MsgDialogShow(iLangIndex, 3, 3, 276);
            }
            return bSaved;
        }

        /// <summary>
        /// Print: the model drawn goes to a file that the 3D printing program the settings name
        /// (PrintProgram; a relative path is taken from the program's folder) is started with. A
        /// program that cannot be started gets message 276, as a model that cannot be written does.
        /// </summary>
        private void button_Print_Click(object sender, EventArgs e)
        {
            string strFile = Path.Combine(Path.GetTempPath(), "ScanWare_UI-print.stl");
            if (GraphicModelSave(strFile) == false)
            {
                return;
            }
            string strProgram = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Module1.cfg_PELVILIAProfile_Read("PrintProgram") ?? "");
            try
            {
                Process.Start(new ProcessStartInfo(strProgram, "\"" + strFile + "\"") { UseShellExecute = false });
            }
            catch (Exception ex) when (ex is Win32Exception || ex is InvalidOperationException)
            {
                Lang_MsgDialogShow(iLangIndex, 3, 3, 276);
            }
        }

        // The inverse of Form_LoadingMaskDisable: the mask over the window, the window dimmed, and
        // bAlgProcessing set, so the loading thread keeps it painted while the work runs.
        private void Form_LoadingMaskEnable()
        {
            panel_Loading.Visible = true;
            panel_Loading.BringToFront();
            Opacity = 0.8;
            BackColor = SystemColors.ControlDark;
            bAlgProcessing = true;
            Refresh();
        }

        // The edit controls on or off around a long edit, so that none starts another meanwhile.
        private void EnableEditModeUI(bool bEnable)
        {
            Enable_3DModel_UI(bEnable);
            button_ResoS.Enabled = bEnable;
            button_ResoM.Enabled = bEnable;
            button_ResoL.Enabled = bEnable;
            panel_SmoothPanel.Enabled = bEnable;
            button_FlowNext.Enabled = bEnable;
        }

        // The model at iResolution (0 to 2), unsmoothed.
        private unsafe void GraphicModelReduce()
        {
            Module1.MeshMergeReduce(Module1.mesh_Merge, iResolution);
        }
    }
}
