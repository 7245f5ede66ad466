using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ScanWare_UI
{
    // The model: import, view, information, edit, save and print.
    public partial class Form1 : Form
    {
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Import_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void GraphicResize(int iWidth, int iHeight)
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

        private void ColorShowSwitch()
        {
            throw new NotImplementedException();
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
