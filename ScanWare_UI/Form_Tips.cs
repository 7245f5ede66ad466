/*
 * Shows a borderless tips dialog with two titled text blocks and up to three tip lines, each with
 * its own "See more" button. Lang_UpdateTipsFormString fills in all the text from a shared
 * language table, so it must run after construction, and it can be called again to change
 * language. At start only the first tip and its button are visible and enabled, and nothing here
 * shows the other two. Each button passes a fixed profile key to Module1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScanWare_UI
{
    public partial class Form_Tips : Form
    {
        /// <summary>
        /// Holds the three tip rows near the bottom of the form; its transparent background lets
        /// the stretched form image show through.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_tip_1;
        private System.Windows.Forms.Label label_tip_2;
        private System.Windows.Forms.Label label_tip_3;
        private System.Windows.Forms.Label label_Best_Contents;
        private System.Windows.Forms.Label label_Less_Contents;
        private System.Windows.Forms.Button button_go_web_3;
        private System.Windows.Forms.Button button_go_web_2;
        private System.Windows.Forms.Button button_go_web_1;
        private System.Windows.Forms.Label label_Best_Title;
        private System.Windows.Forms.Button button_esc;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_Video;
        private System.Windows.Forms.Label label_Less_Title;
        /// <summary>
        /// Never assigned, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Form_Tips()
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

        /// <summary>
        /// Row iIndex selects the language, and columns 248-253 and 261-264 are fixed slots. The
        /// table needs at least 265 columns, or an IndexOutOfRangeException is thrown.
        /// </summary>
        public void Lang_UpdateTipsFormString(string[,] LangString, int iIndex)
        {
            // Tips 2 and 3 and their buttons start hidden, so their new text shows only once they
            // are made visible.
            label_tip_1.Text = LangString[iIndex, 248];
            label_tip_2.Text = LangString[iIndex, 249];
            label_tip_3.Text = LangString[iIndex, 250];
            button_go_web_1.Text = LangString[iIndex, 251];
            button_go_web_2.Text = LangString[iIndex, 252];
            button_go_web_3.Text = LangString[iIndex, 253];

            // Columns 254-260 are skipped, so this form reads exactly ten slots per language row.
            label_Best_Title.Text = LangString[iIndex, 261];
            label_Best_Contents.Text = LangString[iIndex, 262];
            label_Less_Title.Text = LangString[iIndex, 263];
            label_Less_Contents.Text = LangString[iIndex, 264];

        }

        /// <summary>
        /// BackColor equals TransparencyKey, so uncovered form areas are see-through. With no
        /// border or control box, button_esc, which returns DialogResult.OK, is the close control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tips));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_go_web_3 = new System.Windows.Forms.Button();
            this.button_go_web_2 = new System.Windows.Forms.Button();
            this.button_go_web_1 = new System.Windows.Forms.Button();
            this.label_tip_3 = new System.Windows.Forms.Label();
            this.label_tip_2 = new System.Windows.Forms.Label();
            this.label_tip_1 = new System.Windows.Forms.Label();
            this.label_Best_Contents = new System.Windows.Forms.Label();
            this.label_Less_Contents = new System.Windows.Forms.Label();
            this.label_Best_Title = new System.Windows.Forms.Label();
            this.label_Less_Title = new System.Windows.Forms.Label();
            this.button_esc = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_Video = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.button_go_web_3);
            this.panel1.Controls.Add(this.button_go_web_2);
            this.panel1.Controls.Add(this.button_go_web_1);
            this.panel1.Controls.Add(this.label_tip_3);
            this.panel1.Controls.Add(this.label_tip_2);
            this.panel1.Controls.Add(this.label_tip_1);
            this.panel1.Location = new System.Drawing.Point(19, 504);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(886, 134);
            this.panel1.TabIndex = 2;
            // 
            // button_go_web_3
            // 
            this.button_go_web_3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_go_web_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_go_web_3.BackgroundImage")));
            this.button_go_web_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_go_web_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_go_web_3.Enabled = false;
            this.button_go_web_3.FlatAppearance.BorderSize = 0;
            this.button_go_web_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_go_web_3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_go_web_3.ForeColor = System.Drawing.Color.White;
            this.button_go_web_3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_go_web_3.Location = new System.Drawing.Point(621, 102);
            this.button_go_web_3.Margin = new System.Windows.Forms.Padding(4);
            this.button_go_web_3.Name = "button_go_web_3";
            this.button_go_web_3.Size = new System.Drawing.Size(238, 31);
            this.button_go_web_3.TabIndex = 102;
            this.button_go_web_3.Text = "See more";
            this.button_go_web_3.UseVisualStyleBackColor = false;
            this.button_go_web_3.Visible = false;
            this.button_go_web_3.Click += new System.EventHandler(this.button_go_web_3_Click);
            // 
            // button_go_web_2
            // 
            this.button_go_web_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_go_web_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_go_web_2.BackgroundImage")));
            this.button_go_web_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_go_web_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_go_web_2.Enabled = false;
            this.button_go_web_2.FlatAppearance.BorderSize = 0;
            this.button_go_web_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_go_web_2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_go_web_2.ForeColor = System.Drawing.Color.White;
            this.button_go_web_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_go_web_2.Location = new System.Drawing.Point(621, 64);
            this.button_go_web_2.Margin = new System.Windows.Forms.Padding(4);
            this.button_go_web_2.Name = "button_go_web_2";
            this.button_go_web_2.Size = new System.Drawing.Size(238, 31);
            this.button_go_web_2.TabIndex = 101;
            this.button_go_web_2.Text = "See more";
            this.button_go_web_2.UseVisualStyleBackColor = false;
            this.button_go_web_2.Visible = false;
            this.button_go_web_2.Click += new System.EventHandler(this.button_go_web_2_Click);
            // 
            // button_go_web_1
            // 
            this.button_go_web_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_go_web_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_go_web_1.BackgroundImage")));
            this.button_go_web_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_go_web_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_go_web_1.FlatAppearance.BorderSize = 0;
            this.button_go_web_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_go_web_1.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_go_web_1.ForeColor = System.Drawing.Color.White;
            this.button_go_web_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_go_web_1.Location = new System.Drawing.Point(621, 25);
            this.button_go_web_1.Margin = new System.Windows.Forms.Padding(4);
            this.button_go_web_1.Name = "button_go_web_1";
            this.button_go_web_1.Size = new System.Drawing.Size(238, 31);
            this.button_go_web_1.TabIndex = 100;
            this.button_go_web_1.Text = "See more";
            this.button_go_web_1.UseVisualStyleBackColor = false;
            this.button_go_web_1.Click += new System.EventHandler(this.button_go_web_1_Click);
            // 
            // label_tip_3
            // 
            this.label_tip_3.Enabled = false;
            this.label_tip_3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_tip_3.Location = new System.Drawing.Point(61, 108);
            this.label_tip_3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_tip_3.Name = "label_tip_3";
            this.label_tip_3.Size = new System.Drawing.Size(537, 26);
            this.label_tip_3.TabIndex = 4;
            this.label_tip_3.Text = "label1234567890";
            this.label_tip_3.Visible = false;
            // 
            // label_tip_2
            // 
            this.label_tip_2.Enabled = false;
            this.label_tip_2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_tip_2.Location = new System.Drawing.Point(61, 69);
            this.label_tip_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_tip_2.Name = "label_tip_2";
            this.label_tip_2.Size = new System.Drawing.Size(552, 26);
            this.label_tip_2.TabIndex = 1;
            this.label_tip_2.Text = "label1234567890";
            this.label_tip_2.Visible = false;
            // 
            // label_tip_1
            // 
            this.label_tip_1.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_tip_1.Location = new System.Drawing.Point(61, 30);
            this.label_tip_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_tip_1.Name = "label_tip_1";
            this.label_tip_1.Size = new System.Drawing.Size(552, 22);
            this.label_tip_1.TabIndex = 0;
            this.label_tip_1.Text = "label1234567890";
            // 
            // label_Best_Contents
            // 
            this.label_Best_Contents.BackColor = System.Drawing.Color.Transparent;
            this.label_Best_Contents.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Best_Contents.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_Best_Contents.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Best_Contents.Location = new System.Drawing.Point(42, 148);
            this.label_Best_Contents.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Best_Contents.Name = "label_Best_Contents";
            this.label_Best_Contents.Size = new System.Drawing.Size(436, 334);
            this.label_Best_Contents.TabIndex = 8;
            this.label_Best_Contents.Text = "Best Contents";
            // 
            // label_Less_Contents
            // 
            this.label_Less_Contents.BackColor = System.Drawing.Color.Transparent;
            this.label_Less_Contents.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Less_Contents.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_Less_Contents.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Less_Contents.Location = new System.Drawing.Point(528, 149);
            this.label_Less_Contents.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Less_Contents.Name = "label_Less_Contents";
            this.label_Less_Contents.Size = new System.Drawing.Size(390, 333);
            this.label_Less_Contents.TabIndex = 9;
            this.label_Less_Contents.Text = "Less Contents";
            // 
            // label_Best_Title
            // 
            this.label_Best_Title.BackColor = System.Drawing.Color.Transparent;
            this.label_Best_Title.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Best_Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_Best_Title.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Best_Title.Location = new System.Drawing.Point(29, 107);
            this.label_Best_Title.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Best_Title.Name = "label_Best_Title";
            this.label_Best_Title.Size = new System.Drawing.Size(404, 31);
            this.label_Best_Title.TabIndex = 10;
            this.label_Best_Title.Text = "Best Qualified";
            // 
            // label_Less_Title
            // 
            this.label_Less_Title.BackColor = System.Drawing.Color.Transparent;
            this.label_Less_Title.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Less_Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_Less_Title.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Less_Title.Location = new System.Drawing.Point(514, 107);
            this.label_Less_Title.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Less_Title.Name = "label_Less_Title";
            this.label_Less_Title.Size = new System.Drawing.Size(391, 31);
            this.label_Less_Title.TabIndex = 11;
            this.label_Less_Title.Text = "Less Qualified";
            // 
            // button_esc
            // 
            this.button_esc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_esc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.button_esc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_esc.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_esc.FlatAppearance.BorderSize = 0;
            this.button_esc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_esc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_esc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_esc.ForeColor = System.Drawing.Color.Transparent;
            this.button_esc.Image = ((System.Drawing.Image)(resources.GetObject("button_esc.Image")));
            this.button_esc.Location = new System.Drawing.Point(851, 13);
            this.button_esc.Margin = new System.Windows.Forms.Padding(4);
            this.button_esc.Name = "button_esc";
            this.button_esc.Size = new System.Drawing.Size(61, 50);
            this.button_esc.TabIndex = 3;
            this.button_esc.UseVisualStyleBackColor = false;
            this.button_esc.Click += new System.EventHandler(this.button_esc_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Location = new System.Drawing.Point(19, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(119, 114);
            this.panel2.TabIndex = 12;
            // 
            // label_Video
            // 
            this.label_Video.AutoSize = true;
            this.label_Video.BackColor = System.Drawing.Color.Transparent;
            this.label_Video.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Video.Location = new System.Drawing.Point(33, 505);
            this.label_Video.Name = "label_Video";
            this.label_Video.Size = new System.Drawing.Size(67, 25);
            this.label_Video.TabIndex = 13;
            this.label_Video.Text = "Video";
            // 
            // Form_Tips
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(925, 704);
            this.ControlBox = false;
            this.Controls.Add(this.label_Video);
            this.Controls.Add(this.label_Best_Title);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label_Less_Title);
            this.Controls.Add(this.label_Less_Contents);
            this.Controls.Add(this.label_Best_Contents);
            this.Controls.Add(this.button_esc);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(876, 652);
            this.Name = "Form_Tips";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Load += new System.EventHandler(this.Form_Tips_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Form_Tips_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closing needs no code here, because the button's DialogResult.OK ends a ShowDialog call
        /// by itself.
        /// </summary>
        private void button_esc_Click(object sender, EventArgs e)
        {

        }

        // "See more": the address of each tip comes from the settings profile.
        private void button_go_web_1_Click(object sender, EventArgs e)
        {
            // The three handlers differ only in this key string, which must match the entry name
            // used in the profile.
            Module1.cfg_PELVILIAProfile_Open("Tip1URL");
        }

        private void button_go_web_2_Click(object sender, EventArgs e)
        {
            Module1.cfg_PELVILIAProfile_Open("Tip2URL");
        }

        private void button_go_web_3_Click(object sender, EventArgs e)
        {
            Module1.cfg_PELVILIAProfile_Open("Tip3URL");
        }
    }//end of Form_Tips
}//end of ScanWare_UI
