using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ScanWare_UI
{
    public partial class Form_Next : System.Windows.Forms.Form
    {
        public Form_Next()
        {
            bool bInitialized = false;
            try
            {
                this.InitializeComponent();
                bInitialized = true;
            }
            finally
            {
                if (!bInitialized)
                {
                    base.Dispose(true);
                }
            }
        }
        
        private void DisposeComponents()
        {
            System.ComponentModel.Container container = components;
            if (container != null)
            {
                ((System.IDisposable)container).Dispose();
            }
        }
        
        //Form overrides dispose to clean up the component list.
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
            {
                try
                {
                    this.DisposeComponents();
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
        
        /// <summary>
        /// iIndex must be below 4, the number of language rows. Any larger index ends the program.
        /// Columns 28 to 32 are used, skipping 31.
        /// </summary>
        public void Lang_UpdateNextFormString(string[,] LangString, int iIndex)
        {
            if ((iIndex < 4))
            {
                label_Info.Text = LangString[iIndex, 28];
                checkBox_Skip.Text = LangString[iIndex, 29];
                button_Cancel.Text = LangString[iIndex, 30];
                button_Run.Text = LangString[iIndex, 32];
            }
            else
            {
                Module1.exit(0);
            }
        }

        /// <summary>
        /// The debug flag lives in Module1, so it outlives this dialog and is seen outside it.
        /// </summary>
        private void SetScanDebug([MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            Module1.bScanDebug = bEnable;
        }
        
        private System.Windows.Forms.Button button_Run;
        
        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.CheckBox checkBox_Skip;
        
        private System.ComponentModel.Container components;
        
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Next));
            button_Run = new System.Windows.Forms.Button();
            label_Info = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            button_Cancel = new System.Windows.Forms.Button();
            checkBox_Skip = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            this.SuspendLayout();
            //
            //button_Run
            //
            button_Run.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            button_Run.BackColor = System.Drawing.Color.ForestGreen;
            button_Run.Cursor = System.Windows.Forms.Cursors.Hand;
            button_Run.DialogResult = System.Windows.Forms.DialogResult.OK;
            button_Run.Font = new System.Drawing.Font("微軟正黑體", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            button_Run.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            button_Run.Location = new System.Drawing.Point(333, 138);
            button_Run.Name = "button_Run";
            button_Run.Size = new System.Drawing.Size(118, 34);
            button_Run.TabIndex = 0;
            button_Run.Text = "立即掃描";
            button_Run.UseVisualStyleBackColor = false;
            button_Run.Click += new System.EventHandler(button_Next_Click);
            //
            //label_Info
            //
            label_Info.Font = new System.Drawing.Font("微軟正黑體", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            label_Info.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label_Info.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label_Info.Location = new System.Drawing.Point(130, 36);
            label_Info.Name = "label_Info";
            label_Info.Size = new System.Drawing.Size(323, 55);
            label_Info.TabIndex = 1;
            label_Info.Text = "Place your object on the turntable than  press [Next]";
            label_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //pictureBox1
            //
            pictureBox1.BackColor = System.Drawing.Color.White;
            pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox1.Location = new System.Drawing.Point(16, 36);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(88, 74);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            //
            //button_Cancel
            //
            button_Cancel.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            button_Cancel.BackColor = System.Drawing.Color.LightGreen;
            button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button_Cancel.Font = new System.Drawing.Font("微軟正黑體", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            button_Cancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            button_Cancel.Location = new System.Drawing.Point(249, 138);
            button_Cancel.Name = "button_Cancel";
            button_Cancel.Size = new System.Drawing.Size(78, 34);
            button_Cancel.TabIndex = 3;
            button_Cancel.Text = "取消";
            button_Cancel.UseVisualStyleBackColor = false;
            //
            //checkBox_Skip
            //
            checkBox_Skip.AutoSize = true;
            checkBox_Skip.Font = new System.Drawing.Font("微軟正黑體", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            checkBox_Skip.Location = new System.Drawing.Point(16, 154);
            checkBox_Skip.Name = "checkBox_Skip";
            checkBox_Skip.Size = new System.Drawing.Size(213, 21);
            checkBox_Skip.TabIndex = 4;
            checkBox_Skip.Text = "Don't show this message again";
            checkBox_Skip.UseVisualStyleBackColor = true;
            //
            //Form_Next
            //
            this.AcceptButton = button_Run;
            System.Drawing.SizeF autoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            this.AutoScaleDimensions = autoScaleDimensions;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(463, 187);
            this.Controls.Add(checkBox_Skip);
            this.Controls.Add(button_Cancel);
            this.Controls.Add(pictureBox1);
            this.Controls.Add(label_Info);
            this.Controls.Add(button_Run);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Form_Next";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "掃描提示";
            this.Load += Form_Next_Load;
            this.KeyDown += Form_Next_KeyDown;
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        int iCalibated;
        int iNext;
        public bool bDebug;
        /// <summary>
        /// The caller sets this before showing the form. The key handler keeps it between 0 and
        /// 255.
        /// </summary>
        public int iThreshold;
        private void Form_Next_Load(System.Object sender, System.EventArgs e)
        {
            // iNext restarts at 0 each time the form loads. The threshold set by the caller is
            // applied here, once, before any key changes it.
            button_Run.Focus();
            iNext = 0;

            SetScanThreshold(iThreshold);
        }
        
        private void button_Next_Click(System.Object sender, System.EventArgs e)
        {
            // Writes 0 to the same setting that Form_Setting writes for an unticked tip box.
            // Nothing is saved when the box is left clear, or on Cancel.
            if (checkBox_Skip.Checked)
            {
                Module1.cfg_PELVILIAProfile_Information_Save(0);
            }

            return;
        }
        
        /// <summary>
        /// KeyPreview is true, so these keys reach the form even while a button has focus. D flips
        /// debug mode, with or without modifiers. Plus and minus on the main keyboard change the
        /// threshold only in debug mode. The numpad keys are not handled.
        /// </summary>
        private void Form_Next_KeyDown(object sender, KeyEventArgs e)
        {
            KeyEventArgs evt = (KeyEventArgs)e;
            switch (evt.KeyCode)
            {
                case Keys.D:
                    if (bDebug)
                    {
                        bDebug = false;
                    }
                    else
                    {
                        bDebug = true;
                    }

                    SetScanDebug(bDebug);
                    return;
                case Keys.Oemplus:
                    if (bDebug)
                    {
                        int iTh = iThreshold;
                        // The threshold is capped at 255: at 255, plus does nothing. At 0, minus
                        // does nothing.
                        if (iTh < 0x000000FF)
                        {
                            iTh = iTh + 0x00000001;
                            iThreshold = iTh;
                            SetScanThreshold(iTh);
                        }
                    }

                    return;
                case Keys.OemMinus:
                    if (bDebug)
                    {
                        int iThDown = iThreshold;
                        if (iThDown > 0x00000000)
                        {
                            iThDown = iThDown - 0x00000001;
                            iThreshold = iThDown;
                            SetScanThreshold(iThDown);
                        }
                    }

                    return;
            }
        }
    }
}
