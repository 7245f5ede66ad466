using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace ScanWare_UI
{
    public partial class Form1 : Form
    {
        private void Form1_Load(object sender, EventArgs e)
        {
            // The help panels sit hidden in the middle of the window until their help button
            // shows them.
            smoothDlg = new SmoothHelpInfo();
            eraseDlg = new EraseHelpInfo();
            smoothDlg.Visible = false;
            eraseDlg.Visible = false;
            smoothDlg.Location = new System.Drawing.Point(this.Size.Width / 2 - smoothDlg.Size.Width / 2, this.Size.Height / 2 - smoothDlg.Size.Height / 2);
            eraseDlg.Location = new System.Drawing.Point(this.Size.Width / 2 - eraseDlg.Size.Width / 2, this.Size.Height / 2 - eraseDlg.Size.Height / 2);
            this.Controls.Add(smoothDlg);
            this.Controls.Add(eraseDlg);

            // The loading thread refreshes the window through myDelegate while an algorithm runs,
            // until Form1_FormClosing sets MODE_EXITING.
            myDelegate = RefreshUIMethod;
            LoadingThread = new Thread(LoadingThreadStart);
            LoadingThread.IsBackground = true;
            LoadingThread.Start();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            if (Form_TipsFirstShow)
            {
                Form_TipsFirstShow = false;
                using (Form_Tips tips = new Form_Tips())
                {
                    tips.ShowDialog(this);
                }
            }
        }

        // Closing runs Form1_FormClosing, which ends the loading thread.
        private void button_formClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A press on the model starts a drag: GraphicMouseDown stores the point that Form1_MouseMove
        /// rotates (left button) or translates (other buttons) from.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW && bAlgProcessing == false)
            {
                bMouseDown = true;
                iMouseDown_X = e.X;
                iMouseDown_Y = e.Y;
                GraphicMouseDown(0, e.X, e.Y);
            }
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (bMouseDown == true)
            {
                if (e.Button == MouseButtons.Left)
                {
                    GraphicMouseRotate(e.X, e.Y);
                }
                else
                {
                    GraphicMouseTransfer(e.X, e.Y);
                }
            }
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            throw new NotImplementedException();
        }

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

        private void button_About_Click(object sender, EventArgs e)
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

        private void button_Connect_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Dark_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_EraseDo_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_EraseDone_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_EraseRedo_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Erase_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_FlowNext_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_GDPR_Allow_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_GDPR_Disable_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Import_Click(object sender, EventArgs e)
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

        private void button_Print_Click(object sender, EventArgs e)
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

        private void button_Return_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Save_Click(object sender, EventArgs e)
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

        private void button_Setting_Click(object sender, EventArgs e)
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

        private void label_skipall_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void linkLabel_GDPR1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void linkLabel_GDPR2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void pictureBox_Connect_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void pictureBox_EraseHelp_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void pictureBox_MShelp_Click(object sender, EventArgs e)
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

        private void GraphicResize(int iWidth, int iHeight)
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

        private void GraphicCalculateModelFace()
        {
            throw new NotImplementedException();
        }

        private void GraphicUpdateInformation()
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

        private void ColorShowSwitch()
        {
            throw new NotImplementedException();
        }

        private void button_AiO_Click_function()
        {
            throw new NotImplementedException();
        }
    }
}
