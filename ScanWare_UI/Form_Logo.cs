/*
 * Shows a borderless, centred 480×270 window filled with a stretched logo image, then closes it by
 * timer. Load starts a 1500 ms timer, and its first tick closes the form. The timer belongs to
 * components, so Dispose releases it together with the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScanWare_UI
{
    /// <summary>
    /// The splash window that Module1.Main shows before the main window. It closes itself after
    /// a moment, which ends its message loop.
    /// </summary>
    public partial class Form_Logo : Form
    {
        private IContainer components;
        private PictureBox pictureBox_Logo;
        private Timer timer_Close;

        public Form_Logo()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Logo));
            this.pictureBox_Logo = new PictureBox();
            this.timer_Close = new Timer(this.components);
            ((ISupportInitialize)(this.pictureBox_Logo)).BeginInit();
            this.SuspendLayout();
            this.pictureBox_Logo.Dock = DockStyle.Fill;
            this.pictureBox_Logo.Image = ((Image)(resources.GetObject("pictureBox_Logo.Image")));
            this.pictureBox_Logo.Name = "pictureBox_Logo";
            this.pictureBox_Logo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.timer_Close.Interval = 1500;
            this.timer_Close.Tick += new EventHandler(this.timer_Close_Tick);
            this.BackColor = Color.White;
            this.ClientSize = new Size(480, 270);
            this.Controls.Add(this.pictureBox_Logo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Form_Logo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Form_Logo_Load);
            ((ISupportInitialize)(this.pictureBox_Logo)).EndInit();
            this.ResumeLayout(false);
        }

        private void Form_Logo_Load(object sender, EventArgs e)
        {
            timer_Close.Start();
        }

        private void timer_Close_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first means only one tick ever reaches Close.
            timer_Close.Stop();
            Close();
        }
    }
}
