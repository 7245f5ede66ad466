using System;
using System.Windows.Forms;

namespace ScanWare_UI
{
    public class DeviceSelection : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button button_handhald;
        private System.Windows.Forms.Button button_AiO;
        private System.ComponentModel.IContainer components = null;
        private bool bhand = false, bAiO = false;
        private System.Windows.Forms.Label label_HH;
        private System.Windows.Forms.Label label_dVA;
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.ImageList imageList_HH;
        private System.Windows.Forms.ImageList imageList_AiO;
        private System.Windows.Forms.Label label_OR;
        public DeviceSelection()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceSelection));
            this.button_handhald = new System.Windows.Forms.Button();
            this.button_AiO = new System.Windows.Forms.Button();
            this.label_HH = new System.Windows.Forms.Label();
            this.label_dVA = new System.Windows.Forms.Label();
            this.label_OR = new System.Windows.Forms.Label();
            this.label_title = new System.Windows.Forms.Label();
            this.imageList_HH = new System.Windows.Forms.ImageList(this.components);
            this.imageList_AiO = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // button_handhald
            // 
            this.button_handhald.BackColor = System.Drawing.Color.Transparent;
            this.button_handhald.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_handhald.BackgroundImage")));
            this.button_handhald.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_handhald.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.button_handhald.FlatAppearance.BorderSize = 0;
            this.button_handhald.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_handhald.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_handhald.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_handhald.ForeColor = System.Drawing.Color.Black;
            this.button_handhald.Location = new System.Drawing.Point(20, 63);
            this.button_handhald.Name = "button_handhald";
            this.button_handhald.Size = new System.Drawing.Size(154, 120);
            this.button_handhald.TabIndex = 2;
            this.button_handhald.UseVisualStyleBackColor = false;
            this.button_handhald.Click += new System.EventHandler(this.button_handhald_Click);
            this.button_handhald.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_handhald_MouseDown);
            this.button_handhald.MouseLeave += new System.EventHandler(this.button_handhald_MouseLeave);
            this.button_handhald.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_handhald_MouseMove);
            // 
            // button_AiO
            // 
            this.button_AiO.BackColor = System.Drawing.Color.Transparent;
            this.button_AiO.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_AiO.BackgroundImage")));
            this.button_AiO.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_AiO.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_AiO.FlatAppearance.BorderSize = 0;
            this.button_AiO.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_AiO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_AiO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AiO.Location = new System.Drawing.Point(176, 63);
            this.button_AiO.Name = "button_AiO";
            this.button_AiO.Size = new System.Drawing.Size(154, 120);
            this.button_AiO.TabIndex = 3;
            this.button_AiO.UseVisualStyleBackColor = false;
            this.button_AiO.Click += new System.EventHandler(this.button_AiO_Click);
            this.button_AiO.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_AiO_MouseDown);
            this.button_AiO.MouseLeave += new System.EventHandler(this.button_AiO_MouseLeave);
            this.button_AiO.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_AiO_MouseMove);
            // 
            // label_HH
            // 
            this.label_HH.AutoSize = true;
            this.label_HH.BackColor = System.Drawing.Color.Transparent;
            this.label_HH.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_HH.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label_HH.Location = new System.Drawing.Point(61, 186);
            this.label_HH.Name = "label_HH";
            this.label_HH.Size = new System.Drawing.Size(68, 17);
            this.label_HH.TabIndex = 6;
            this.label_HH.Text = "Handheld";
            // 
            // label_dVA
            // 
            this.label_dVA.AutoSize = true;
            this.label_dVA.BackColor = System.Drawing.Color.Transparent;
            this.label_dVA.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_dVA.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label_dVA.Location = new System.Drawing.Point(202, 186);
            this.label_dVA.Name = "label_dVA";
            this.label_dVA.Size = new System.Drawing.Size(107, 17);
            this.label_dVA.TabIndex = 7;
            this.label_dVA.Text = "da Vinci 1.0 AiO";
            // 
            // label_OR
            // 
            this.label_OR.AutoSize = true;
            this.label_OR.BackColor = System.Drawing.Color.Transparent;
            this.label_OR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_OR.Font = new System.Drawing.Font("Microsoft JhengHei", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_OR.ForeColor = System.Drawing.Color.White;
            this.label_OR.Location = new System.Drawing.Point(160, 113);
            this.label_OR.Name = "label_OR";
            this.label_OR.Size = new System.Drawing.Size(31, 19);
            this.label_OR.TabIndex = 9;
            this.label_OR.Text = "OR";
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("Microsoft JhengHei", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_title.ForeColor = System.Drawing.Color.White;
            this.label_title.Location = new System.Drawing.Point(5, 7);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(181, 24);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "Select Scan Device";
            // 
            // imageList_HH
            // 
            this.imageList_HH.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_HH.ImageStream")));
            this.imageList_HH.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_HH.Images.SetKeyName(0, "ic_switchMode_handheld2.png");
            this.imageList_HH.Images.SetKeyName(1, "ic_switchMode_handheld_over2.png");
            // 
            // imageList_AiO
            // 
            this.imageList_AiO.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_AiO.ImageStream")));
            this.imageList_AiO.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_AiO.Images.SetKeyName(0, "ic_switchMode_printer2.png");
            this.imageList_AiO.Images.SetKeyName(1, "ic_switchMode_printer_over2.png");
            // 
            // DeviceSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(352, 210);
            this.Controls.Add(this.label_OR);
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.label_HH);
            this.Controls.Add(this.label_dVA);
            this.Controls.Add(this.button_AiO);
            this.Controls.Add(this.button_handhald);            
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DeviceSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DeviceSelection";
            this.Load += new System.EventHandler(this.DeviceSelection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void DeviceSelection_Load(object sender, EventArgs e)
        {
            bhand = false;
            bAiO = false;
        }

        private void button_handhald_Click(object sender, EventArgs e)
        {
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            
        }
        private void button_AiO_MouseLeave(object sender, EventArgs e)
        {
            
        }

        private void button_AiO_MouseMove(object sender, MouseEventArgs e)
        {
            
        }

        private void button_AiO_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        private void button_handhald_MouseLeave(object sender, EventArgs e)
        {
            
        }

        private void button_handhald_MouseMove(object sender, MouseEventArgs e)
        {
            
        }

        private void button_handhald_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        private void button_AiO_Click(object sender, EventArgs e)
        {
                       
        }
    }
}
