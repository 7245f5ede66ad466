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

        private void button_MergeScan2_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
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

        private void button_Rescan2_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Rescan_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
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
