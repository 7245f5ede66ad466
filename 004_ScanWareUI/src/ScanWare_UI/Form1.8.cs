using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ScanWare_UI
{
    // The scan: colour type, method, progress, result, rescan and merge.
    public partial class Form1 : Form
    {
        private void PreScan_Cancel_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void PreScan_Go_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void backgroundWorker_FAST_FACE_DoWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void backgroundWorker_FAST_FACE_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void backgroundWorker_FAST_FACE_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void backgroundWorker_SHOW_FACE_DoWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void backgroundWorker_SHOW_FACE_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void backgroundWorker_Scan_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void backgroundWorker_Scan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Auto_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Dark_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Light_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        private void button_Normal_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        private void button_SelectMethod_Close_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_TypeAccept_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_TypeCancel_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_complete_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_ms_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_quick_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void pictureBox_MShelp_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void timer_Scan_Tick(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private bool Scan_CameraStart()
        {
            throw new NotImplementedException();
        }

        private int Scan_CalculateLaserPos()
        {
            throw new NotImplementedException();
        }
    }
}
