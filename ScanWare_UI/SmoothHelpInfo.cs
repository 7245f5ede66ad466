/*
 * A bordered white help panel about smoothing, with a title, a body label, a divider line and an
 * OK button. The constructor builds the child controls with default texts. SmoothHelpInfoSetString
 * then replaces the three texts with a row from SmoothStringSetting, and OK hides the panel so it
 * can be shown again.
 */
namespace ScanWare_UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;

    public class SmoothHelpInfo : UserControl
    {
        private Panel panel_line;
        protected Button button_ok;
        protected Label label1;
        protected Label label_title;
        private IContainer components;
        /// <summary>
        /// This stays null until a caller assigns it, and SmoothHelpInfoSetString reads it without
        /// a check.
        /// </summary>
        public string[,] SmoothStringSetting;

        public SmoothHelpInfo()
        {
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                // If InitializeComponent throws, the partly built control is disposed before the
                // exception leaves.
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The designer components are disposed before the base control, and the finally block runs
        /// base disposal even if that step throws. The finalizer path skips the components.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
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

        private void button_ok_Click(object sender, EventArgs e)
        {
            // This only hides the panel, so it stays alive to be shown again.
            base.Visible = false;
        }

        /// <summary>
        /// This method is public, so calling it again creates a fresh set of child controls and
        /// adds them alongside the existing ones.
        /// </summary>
        public void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SmoothHelpInfo));
            this.panel_line = new Panel();
            this.button_ok = new Button();
            this.label1 = new Label();
            this.label_title = new Label();
            this.SuspendLayout();
            this.panel_line.BackColor = Color.FromArgb(0x15, 0xbd, 0x69);
            this.panel_line.Location = new Point(3, 0x112);
            this.panel_line.Name = "panel_line";
            this.panel_line.Size = new Size(390, 3);
            this.panel_line.TabIndex = 4;
            this.button_ok.BackColor = Color.Transparent;
            this.button_ok.BackgroundImage = (Image) manager.GetObject("button_ok.BackgroundImage");
            this.button_ok.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_ok.Cursor = Cursors.Arrow;
            this.button_ok.FlatStyle = FlatStyle.Flat;
            this.button_ok.Font = new Font("Microsoft JhengHei", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0x88);
            this.button_ok.Location = new Point(280, 0x120);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(100, 0x19);
            this.button_ok.TabIndex = 3;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = false;
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.label1.Location = new Point(14, 0x38);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x16e, 0xcd);
            this.label1.TabIndex = 5;
            this.label1.Text = "調整平滑係數以針對全體模型做平滑。\r\n\r\n系數越高則平滑效果越強。";
            this.label_title.AutoSize = true;
            this.label_title.BackColor = Color.Transparent;
            this.label_title.Font = new Font("Microsoft JhengHei", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0x88);
            this.label_title.Location = new Point(14, 9);
            this.label_title.Name = "label_title";
            this.label_title.Size = new Size(0x99, 0x18);
            this.label_title.TabIndex = 1;
            this.label_title.Text = "How to Smooth";
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BackgroundImage = (Image) manager.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel_line);
            this.Controls.Add(this.button_ok);
            this.DoubleBuffered = true;
            this.Name = "SmoothHelpInfo";
            this.Size = new Size(0x18b, 0x144);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void SmoothHelpInfoSetString(int iIndex)
        {
            // SmoothStringSetting must be filled before this call. iIndex picks the row, and the
            // fixed columns pick the body text, button caption and title. An index outside the
            // array throws.
            this.label1.Text = this.SmoothStringSetting[iIndex, 269];
            this.button_ok.Text = this.SmoothStringSetting[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_OK];
            this.label_title.Text = this.SmoothStringSetting[iIndex, 268];
        }
    }
}
