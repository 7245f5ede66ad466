using System;
using System.ComponentModel;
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
                Module1.etq(Module1.graphic_3d_video, pictureBox_Viedo.Width, pictureBox_Viedo.Height);
            }
            if (Module1.graphic_3d_sample == null)
            {
                Module1.graphic_3d_sample = Module1.GraphicViewerCreate((HWND__*)pictureBox_PointCloud.Handle, true);
                Module1.etq(Module1.graphic_3d_sample, pictureBox_PointCloud.Width, pictureBox_PointCloud.Height);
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
                Module1.evi(Module1.graphic_3d_viewer);
                Module1.delete(Module1.graphic_3d_viewer);
                Module1.graphic_3d_viewer = null;
            }
            if (Module1.mesh_1_select != null)
            {
                Module1.fmq(Module1.mesh_1_select, 1u);
                Module1.mesh_1_select = null;
            }
            if (Module1.mesh_sample != null)
            {
                Module1.fmq(Module1.mesh_sample, 1u);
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
            if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW && bModelSaved == false
                && Lang_MsgDialogShow(iLangIndex, 3, 2, 281) != Module1.ErrMessageResultParse(DialogResult.Yes))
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
            // The model was made when its file was written.
            DateTime time = File.GetLastWriteTime(strFile);
            iYear = time.Year;
            iMonth = time.Month;
            iDay = time.Day;
            GraphicCalculateModelFace();
            GraphicUpdateInformation();
            iFormMode = eFormMode.NODE_GRAPHIC_SHOW;
            bModelSaved = true;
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
            Module1.evb(Module1.graphic_3d_viewer, iWidth, iHeight);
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

        private void button_Return_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void pictureBox_SmoothDot_MouseMove(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void pictureBox_SmoothDot_MouseUp(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void pictureBox_smoothHelp_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Erase_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_EraseDo_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_EraseRedo_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_EraseDone_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void pictureBox_EraseHelp_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_FlowNext_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void label_skipall_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Print_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void Form_LoadingMaskEnable()
        {
            throw new NotImplementedException();
        }

        private void EnableeEditModeUI(bool bEnable)
        {
            throw new NotImplementedException();
        }

        private void GraphicModelReduce()
        {
            throw new NotImplementedException();
        }

        private bool GraphicIsModelPointSelection()
        {
            throw new NotImplementedException();
        }

        private void GraphicBacktoSelectionPointbyIndex(int iIndex)
        {
            throw new NotImplementedException();
        }

        private void GraphicSetPointbySelection(int iIndex, bool bSelect)
        {
            throw new NotImplementedException();
        }
    }
}
