using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ScanWare_UI {
    public class Form_Selector : Form {

        //Form overrides dispose to clean up the component list.
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                try {
                    DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }

        private void DisposeComponents()
        {
            if (components != null) {
                components.Dispose();
            }
        }


        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        public Form_Selector()
        {
            bool initialized = false;
            try {
                this.InitializeComponent();
                initialized = true;
            }
            finally {
                if (!initialized) {
                    base.Dispose(true);
                }
            }
        }

        // ユーザーが選択流類のフォームの文字列を切り替える
        public void Lang_UpdateSelectorFormString(string[,] LangString, int iIndex)
        {
            lb_SelectorTitle.Text = LangString[iIndex, 164];
            lb_SelectorOr.Text = LangString[iIndex, 165];
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Selector));
            this.button_SelectorClose = new System.Windows.Forms.Button();
            this.lb_SelectorTitle = new System.Windows.Forms.Label();
            this.btn_SelectorHandheld = new System.Windows.Forms.Button();
            this.btn_SelectorAIO = new System.Windows.Forms.Button();
            this.lb_SelectorOr = new System.Windows.Forms.Label();
            this.lb_SelectorHandheld = new System.Windows.Forms.Label();
            this.lb_SelectorAIO = new System.Windows.Forms.Label();
            this.imageList_Handheld = new System.Windows.Forms.ImageList(this.components);
            this.imageList_AIO = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            //
            //button_SelectorClose
            //
            this.button_SelectorClose.BackColor = System.Drawing.Color.Transparent;
            this.button_SelectorClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_SelectorClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SelectorClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.button_SelectorClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_SelectorClose.Location = new System.Drawing.Point(324, 4);
            this.button_SelectorClose.Margin = new System.Windows.Forms.Padding(2);
            this.button_SelectorClose.Name = "button_SelectorClose";
            this.button_SelectorClose.Size = new System.Drawing.Size(32, 32);
            this.button_SelectorClose.TabIndex = 0;
            this.button_SelectorClose.Text = "X";
            this.button_SelectorClose.UseVisualStyleBackColor = false;
            this.button_SelectorClose.Click += new System.EventHandler(button_SelectorClose_Click);
            //
            //lb_SelectorTitle
            //
            this.lb_SelectorTitle.BackColor = System.Drawing.Color.Transparent;
            this.lb_SelectorTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_SelectorTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lb_SelectorTitle.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lb_SelectorTitle.Location = new System.Drawing.Point(4, 4);
            this.lb_SelectorTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_SelectorTitle.Name = "lb_SelectorTitle";
            this.lb_SelectorTitle.Size = new System.Drawing.Size(300, 32);
            this.lb_SelectorTitle.TabIndex = 1;
            this.lb_SelectorTitle.Text = "Select Scan Device";
            this.lb_SelectorTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //btn_SelectorHandheld
            //
            this.btn_SelectorHandheld.BackColor = System.Drawing.Color.Transparent;
            this.btn_SelectorHandheld.BackgroundImage = (System.Drawing.Image)(resources.GetObject("btn_SelectorHandheld.BackgroundImage"));
            this.btn_SelectorHandheld.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SelectorHandheld.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btn_SelectorHandheld.FlatAppearance.BorderSize = 0;
            this.btn_SelectorHandheld.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_SelectorHandheld.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_SelectorHandheld.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SelectorHandheld.Location = new System.Drawing.Point(24, 68);
            this.btn_SelectorHandheld.Margin = new System.Windows.Forms.Padding(2);
            this.btn_SelectorHandheld.Name = "btn_SelectorHandheld";
            this.btn_SelectorHandheld.Size = new System.Drawing.Size(154, 120);
            this.btn_SelectorHandheld.TabIndex = 2;
            this.btn_SelectorHandheld.UseVisualStyleBackColor = false;
            this.btn_SelectorHandheld.Click += new System.EventHandler(btn_SelectorHandheld_Click);
            this.btn_SelectorHandheld.MouseLeave += new System.EventHandler(btn_SelectorHandheld_MouseLeave);
            this.btn_SelectorHandheld.MouseMove += new System.Windows.Forms.MouseEventHandler(btn_SelectorHandheld_MouseMove);
            //
            //btn_SelectorAIO
            //
            this.btn_SelectorAIO.BackColor = System.Drawing.Color.Transparent;
            this.btn_SelectorAIO.BackgroundImage = (System.Drawing.Image)(resources.GetObject("btn_SelectorAIO.BackgroundImage"));
            this.btn_SelectorAIO.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SelectorAIO.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_SelectorAIO.FlatAppearance.BorderSize = 0;
            this.btn_SelectorAIO.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_SelectorAIO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_SelectorAIO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SelectorAIO.Location = new System.Drawing.Point(181, 68);
            this.btn_SelectorAIO.Margin = new System.Windows.Forms.Padding(2);
            this.btn_SelectorAIO.Name = "btn_SelectorAIO";
            this.btn_SelectorAIO.Size = new System.Drawing.Size(154, 120);
            this.btn_SelectorAIO.TabIndex = 3;
            this.btn_SelectorAIO.UseVisualStyleBackColor = false;
            this.btn_SelectorAIO.MouseLeave += new System.EventHandler(btn_SelectorAIO_MouseLeave);
            this.btn_SelectorAIO.MouseMove += new System.Windows.Forms.MouseEventHandler(btn_SelectorAIO_MouseMove);
            //
            //lb_SelectorOr
            //
            this.lb_SelectorOr.BackColor = System.Drawing.Color.Transparent;
            this.lb_SelectorOr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_SelectorOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lb_SelectorOr.ForeColor = System.Drawing.Color.White;
            this.lb_SelectorOr.Location = new System.Drawing.Point(166, 115);
            this.lb_SelectorOr.Name = "lb_SelectorOr";
            this.lb_SelectorOr.Size = new System.Drawing.Size(30, 25);
            this.lb_SelectorOr.TabIndex = 4;
            this.lb_SelectorOr.Text = "OR";
            this.lb_SelectorOr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lb_SelectorHandheld
            //
            this.lb_SelectorHandheld.BackColor = System.Drawing.Color.Transparent;
            this.lb_SelectorHandheld.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_SelectorHandheld.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lb_SelectorHandheld.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_SelectorHandheld.Location = new System.Drawing.Point(24, 188);
            this.lb_SelectorHandheld.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_SelectorHandheld.Name = "lb_SelectorHandheld";
            this.lb_SelectorHandheld.Size = new System.Drawing.Size(154, 25);
            this.lb_SelectorHandheld.TabIndex = 5;
            this.lb_SelectorHandheld.Text = "Handheld";
            this.lb_SelectorHandheld.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lb_SelectorAIO
            //
            this.lb_SelectorAIO.BackColor = System.Drawing.Color.Transparent;
            this.lb_SelectorAIO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_SelectorAIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lb_SelectorAIO.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_SelectorAIO.Location = new System.Drawing.Point(181, 188);
            this.lb_SelectorAIO.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_SelectorAIO.Name = "lb_SelectorAIO";
            this.lb_SelectorAIO.Size = new System.Drawing.Size(154, 25);
            this.lb_SelectorAIO.TabIndex = 6;
            this.lb_SelectorAIO.Text = "da Vinci 1.0 AiO";
            this.lb_SelectorAIO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //imageList_Handheld
            //
            this.imageList_Handheld.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Handheld.ImageStream"));
            this.imageList_Handheld.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Handheld.Images.SetKeyName(0, "ic_switchMode_handheld2.png");
            this.imageList_Handheld.Images.SetKeyName(1, "ic_switchMode_handheld_over2.png");
            //
            //imageList_AIO
            //
            this.imageList_AIO.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_AIO.ImageStream"));
            this.imageList_AIO.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_AIO.Images.SetKeyName(0, "ic_switchMode_printer2.png");
            this.imageList_AIO.Images.SetKeyName(1, "ic_switchMode_printer_over2.png");
            //
            //form_Selector
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = (System.Drawing.Image)(resources.GetObject("$this.BackgroundImage"));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(360, 219);
            this.Controls.Add(this.lb_SelectorAIO);
            this.Controls.Add(this.lb_SelectorHandheld);
            this.Controls.Add(this.lb_SelectorOr);
            this.Controls.Add(this.btn_SelectorAIO);
            this.Controls.Add(this.btn_SelectorHandheld);
            this.Controls.Add(this.lb_SelectorTitle);
            this.Controls.Add(this.button_SelectorClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Form_Selector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form_Selector";
            this.Load += new System.EventHandler(Form_Selector_Load);
            this.ResumeLayout(false);

        }

        private Button button_SelectorClose;
        private Label lb_SelectorTitle;
        private Button btn_SelectorHandheld;
        private Button btn_SelectorAIO;
        private Label lb_SelectorOr;
        private Label lb_SelectorHandheld;
        private Label lb_SelectorAIO;
        private ImageList imageList_Handheld;
        private ImageList imageList_AIO;
        private void btn_SelectorHandheld_MouseLeave(object sender, EventArgs e)
        {
            // Each Images[i] is a new copy: the one shown before is freed.
            btn_SelectorHandheld.BackgroundImage.Dispose();
            btn_SelectorHandheld.BackgroundImage = imageList_Handheld.Images[0];
        }
        private void btn_SelectorAIO_MouseLeave(object sender, EventArgs e)
        {
            btn_SelectorAIO.BackgroundImage.Dispose();
            btn_SelectorAIO.BackgroundImage = imageList_AIO.Images[0];
        }
        private void btn_SelectorAIO_MouseMove(object sender, MouseEventArgs e)
        {
            btn_SelectorAIO.BackgroundImage.Dispose();
            btn_SelectorAIO.BackgroundImage = imageList_AIO.Images[1];
        }
        private void btn_SelectorHandheld_MouseMove(object sender, MouseEventArgs e)
        {
            btn_SelectorHandheld.BackgroundImage.Dispose();
            btn_SelectorHandheld.BackgroundImage = imageList_Handheld.Images[1];
        }
        private void button_SelectorClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btn_SelectorHandheld_Click(object sender, EventArgs e)
        {
        }
        private void Form_Selector_Load(object sender, EventArgs e)
        {
        }
    }
}
