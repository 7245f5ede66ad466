using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ScanWare_UI
{
    public partial class Form_Setting : System.Windows.Forms.Form
    {
        public int iLangIndex;
        
        /// <summary>
        /// If InitializeComponent throws, the half-built form is disposed here before the exception
        /// leaves the constructor, so controls created so far are released.
        /// </summary>
        public Form_Setting()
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
            // b is true when disposing from code and false from the finalizer; the component
            // container is touched only when it is true. The finally makes sure the base form is
            // disposed even if the container throws.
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
        
        private System.Windows.Forms.Button button_Close;
        
        private System.Windows.Forms.ComboBox comboBox_Lang;
        
        private System.Windows.Forms.Label label_Title;
        
        private System.Windows.Forms.GroupBox groupBox_Lang;
        
        private System.Windows.Forms.GroupBox groupBox_Model;
        
        private System.Windows.Forms.GroupBox groupBox_Calibrate;
        
        private System.Windows.Forms.Label label_Machine;
        
        private System.Windows.Forms.CheckBox checkBox_Feedback;
        
        private System.Windows.Forms.CheckBox checkBox_Tip;
        
        private System.Windows.Forms.Label label_Calibrate;
        private System.Windows.Forms.Button button_Calibrate;
        
        private System.ComponentModel.Container components;
        
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Setting));
            button_Close = new System.Windows.Forms.Button();
            comboBox_Lang = new System.Windows.Forms.ComboBox();
            label_Title = new System.Windows.Forms.Label();
            groupBox_Lang = new System.Windows.Forms.GroupBox();
            groupBox_Model = new System.Windows.Forms.GroupBox();
            label_Machine = new System.Windows.Forms.Label();
            groupBox_Calibrate = new System.Windows.Forms.GroupBox();
            checkBox_Feedback = new System.Windows.Forms.CheckBox();
            checkBox_Tip = new System.Windows.Forms.CheckBox();
            label_Calibrate = new System.Windows.Forms.Label();
            button_Calibrate = new System.Windows.Forms.Button();
            groupBox_Lang.SuspendLayout();
            groupBox_Model.SuspendLayout();
            groupBox_Calibrate.SuspendLayout();
            this.SuspendLayout();
            //
            //button_Close
            //
            button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            button_Close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            button_Close.Font = new System.Drawing.Font("微軟正黑體", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            button_Close.Location = new System.Drawing.Point(243, 324);
            button_Close.Name = "button_Close";
            button_Close.Size = new System.Drawing.Size(81, 31);
            button_Close.TabIndex = 0;
            button_Close.Text = "button1";
            button_Close.UseVisualStyleBackColor = true;
            button_Close.Click += new System.EventHandler(button_Close_Click);
            //
            //comboBox_Lang
            //
            comboBox_Lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_Lang.FlatStyle = System.Windows.Forms.FlatStyle.System;
            comboBox_Lang.Font = new System.Drawing.Font("微軟正黑體", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            comboBox_Lang.FormattingEnabled = true;
            comboBox_Lang.Items.AddRange(new object[] {
			"  English",
			"  日本語",
			"  簡体中文",
			"  繁體中文"});
            comboBox_Lang.Location = new System.Drawing.Point(6, 21);
            comboBox_Lang.Name = "comboBox_Lang";
            comboBox_Lang.Size = new System.Drawing.Size(310, 25);
            comboBox_Lang.TabIndex = 1;
            //
            //label_Title
            //
            label_Title.FlatStyle = System.Windows.Forms.FlatStyle.System;
            label_Title.Font = new System.Drawing.Font("微軟正黑體", 20.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            label_Title.Location = new System.Drawing.Point(2, 9);
            label_Title.Name = "label_Title";
            label_Title.Size = new System.Drawing.Size(338, 34);
            label_Title.TabIndex = 3;
            label_Title.Text = "設定";
            label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //groupBox_Lang
            //
            groupBox_Lang.Controls.Add(comboBox_Lang);
            groupBox_Lang.Font = new System.Drawing.Font("微軟正黑體", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            groupBox_Lang.Location = new System.Drawing.Point(8, 46);
            groupBox_Lang.Name = "groupBox_Lang";
            groupBox_Lang.Size = new System.Drawing.Size(323, 61);
            groupBox_Lang.TabIndex = 4;
            groupBox_Lang.TabStop = false;
            groupBox_Lang.Text = "語言";
            //
            //groupBox_Model
            //
            groupBox_Model.Controls.Add(label_Machine);
            groupBox_Model.Font = new System.Drawing.Font("微軟正黑體", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            groupBox_Model.Location = new System.Drawing.Point(8, 113);
            groupBox_Model.Name = "groupBox_Model";
            groupBox_Model.Size = new System.Drawing.Size(323, 61);
            groupBox_Model.TabIndex = 5;
            groupBox_Model.TabStop = false;
            groupBox_Model.Text = "列印機型號";
            //
            //label_Machine
            //
            label_Machine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label_Machine.Location = new System.Drawing.Point(18, 25);
            label_Machine.Name = "label_Machine";
            label_Machine.Size = new System.Drawing.Size(298, 20);
            label_Machine.TabIndex = 0;
            label_Machine.Text = "Printer :";
            //
            //groupBox_Calibrate
            //
            groupBox_Calibrate.Controls.Add(button_Calibrate);
            groupBox_Calibrate.Controls.Add(label_Calibrate);
            groupBox_Calibrate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox_Calibrate.Font = new System.Drawing.Font("微軟正黑體", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            groupBox_Calibrate.Location = new System.Drawing.Point(8, 180);
            groupBox_Calibrate.Name = "groupBox_Calibrate";
            groupBox_Calibrate.Size = new System.Drawing.Size(323, 61);
            groupBox_Calibrate.TabIndex = 7;
            groupBox_Calibrate.TabStop = false;
            groupBox_Calibrate.Text = "自動回饋";
            //
            //checkBox_Feedback
            //
            checkBox_Feedback.AutoEllipsis = true;
            checkBox_Feedback.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            checkBox_Feedback.FlatStyle = System.Windows.Forms.FlatStyle.System;
            checkBox_Feedback.Font = new System.Drawing.Font("微軟正黑體", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            checkBox_Feedback.Location = new System.Drawing.Point(16, 247);
            checkBox_Feedback.Name = "checkBox_Feedback";
            checkBox_Feedback.Size = new System.Drawing.Size(310, 42);
            checkBox_Feedback.TabIndex = 1;
            checkBox_Feedback.Text = "checkBox2";
            checkBox_Feedback.UseVisualStyleBackColor = true;
            //
            //checkBox_Tip
            //
            checkBox_Tip.AutoEllipsis = true;
            checkBox_Tip.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            checkBox_Tip.FlatStyle = System.Windows.Forms.FlatStyle.System;
            checkBox_Tip.Font = new System.Drawing.Font("微軟正黑體", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            checkBox_Tip.Location = new System.Drawing.Point(15, 284);
            checkBox_Tip.Name = "checkBox_Tip";
            checkBox_Tip.Size = new System.Drawing.Size(310, 34);
            checkBox_Tip.TabIndex = 8;
            checkBox_Tip.Text = "開啟掃描前提示";
            checkBox_Tip.UseVisualStyleBackColor = true;
            //
            //label_Calibrate
            //
            label_Calibrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label_Calibrate.Location = new System.Drawing.Point(16, 26);
            label_Calibrate.Name = "label_Calibrate";
            label_Calibrate.Size = new System.Drawing.Size(260, 20);
            label_Calibrate.TabIndex = 1;
            label_Calibrate.Text = "Printer :";
            //
            //button_Calibrate
            //
            button_Calibrate.DialogResult = System.Windows.Forms.DialogResult.OK;
            button_Calibrate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            button_Calibrate.Font = new System.Drawing.Font("微軟正黑體", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
            button_Calibrate.Location = new System.Drawing.Point(235, 19);
            button_Calibrate.Name = "button_Calibrate";
            button_Calibrate.Size = new System.Drawing.Size(81, 31);
            button_Calibrate.TabIndex = 9;
            button_Calibrate.Text = "Calibrate";
            button_Calibrate.UseVisualStyleBackColor = true;
            button_Calibrate.Click += new System.EventHandler(button_Calibrate_Click);
            //
            //Form_Setting
            //
            System.Drawing.SizeF autoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            this.AutoScaleDimensions = autoScaleDimensions;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 367);
            this.Controls.Add(checkBox_Feedback);
            this.Controls.Add(checkBox_Tip);
            this.Controls.Add(groupBox_Calibrate);
            this.Controls.Add(groupBox_Model);
            this.Controls.Add(groupBox_Lang);
            this.Controls.Add(label_Title);
            this.Controls.Add(button_Close);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Setting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(Form_Setting_Load);
            groupBox_Lang.ResumeLayout(false);
            groupBox_Model.ResumeLayout(false);
            groupBox_Calibrate.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// iIndex picks the row of LangString and must be below 4, matching the four language
        /// entries in comboBox_Lang. Any larger index ends the program. The printer label is not
        /// set here; SetLabelMachineString sets it.
        /// </summary>
        public void Lang_UpdateSettingFormString(string[,] LangString, int iIndex)
        {
            if ((iIndex < 4))
            {
                // Items are in the order English, Japanese, Simplified Chinese, Traditional
                // Chinese, so the language index doubles as the combo index.
                comboBox_Lang.SelectedIndex = iIndex;
                label_Title.Text = LangString[iIndex, 33];
                groupBox_Lang.Text = LangString[iIndex, 34];
                groupBox_Calibrate.Text = LangString[iIndex, 36];
                label_Calibrate.Text = LangString[iIndex, 37];
                checkBox_Feedback.Text = LangString[iIndex, 38];
                button_Close.Text = LangString[iIndex, 39];
                button_Close.Text = LangString[iIndex, 39];
            }
            else
            {
                Module1.exit(0);
            }
        }
        
        private void SaveSetting2File()
        {
            // This changes the UI culture of the calling thread, and it stays changed after the
            // dialog closes.
            System.Globalization.CultureInfo cultureInfo = new CultureInfo("ja-JP");
            System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;
            if (checkBox_Tip.Checked)
                Module1.cfg_PELVILIAProfile_Information_Save(1);
            else
                Module1.cfg_PELVILIAProfile_Information_Save(0);
            // The saved language is the combo index. With no item selected, this is -1.
            Module1.cfg_PELVILIAProfile_Language_Save(comboBox_Lang.SelectedIndex);
        }
        
        public void SetLabelMachineString(string SLabelString)
        {
            label_Machine.Text = SLabelString;
            return;
        }
        
        /// <summary>
        /// button_Close has DialogResult OK, so the dialog closes after this. Settings are saved
        /// only on this path.
        /// </summary>
        private void button_Close_Click(System.Object sender, System.EventArgs e)
        {
            SaveSetting2File();
        }
        
        /// <summary>
        /// button_Calibrate also has DialogResult OK, so the dialog closes after the message
        /// without saving settings.
        /// </summary>
        private void button_Calibrate_Click(System.Object sender, System.EventArgs e)
        {
            Module1.ErrMessageShow(523);
            return;
        }
    }
}
