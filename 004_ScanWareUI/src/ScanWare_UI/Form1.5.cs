using System;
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

            GraphicInitialize();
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
            // The file named on the command line opens once the window shows.
            if (strArgument != null)
            {
                GraphicImportFile(strArgument);
            }
        }

        // Closing runs Form1_FormClosing, which ends the loading thread.
        private void button_formClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A press on the model starts a drag: GraphicMouseDown stores the point that Form1_MouseMove
        /// rotates (left button) or translates (other buttons) from. While erasing, the left button
        /// strokes over the model instead, selecting what it passes over.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW && bAlgProcessing == false)
            {
                bMouseDown = true;
                iMouseDown_X = e.X;
                iMouseDown_Y = e.Y;
                GraphicMouseDown(0, e.X, e.Y);
                if (bEditEraseOpen && e.Button == MouseButtons.Left)
                {
                    GraphicEraseSelect(e.X, e.Y);
                }
            }
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (bMouseDown == true)
            {
                if (bEditEraseOpen && e.Button == MouseButtons.Left)
                {
                    GraphicEraseSelect(e.X, e.Y);
                }
                else if (e.Button == MouseButtons.Left)
                {
                    GraphicMouseRotate(e.X, e.Y);
                }
                else
                {
                    GraphicMouseTransfer(e.X, e.Y);
                }
            }
        }

        private void button_GDPR_Allow_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_GDPR_Disable_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Setting_Click(object sender, EventArgs e)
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
    }
}
