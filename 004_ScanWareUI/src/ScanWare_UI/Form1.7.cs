using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ScanWare_UI
{
    // The scanner link: connect and About.
    public partial class Form1 : Form
    {
        private void button_Connect_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void pictureBox_Connect_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_About_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_AiO_Click_function()
        {
            throw new NotImplementedException();
        }
    }
}
