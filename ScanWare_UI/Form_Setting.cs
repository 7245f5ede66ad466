/*
 * A borderless settings dialog that shows profile values in its controls and writes changes back
 * through the Module1 profile savers. Load and the Default button fill the controls from a read
 * function. The tip check boxes save as they change, and a language change saves three settings
 * and relabels the form and message boxes from LangStringSetting. Close also stores the feedback
 * and GDPR pair. LangStringSetting must be assigned before the dialog loads, because a saved
 * language index of 0 or more fires the language handler during Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks; 
using System.Runtime.ExceptionServices;
namespace ScanWare_UI
{
    public partial class Form_Setting : Form
    {
        public Form_Setting()
        {
            InitializeComponent();
        }
	
	[HandleProcessCorruptedStateExceptions()]
	protected override void Dispose(bool disposing)
	{
		// A finalizer call (disposing false) skips the managed components and runs only the base
		// cleanup.
		if (!disposing)
			base.Dispose(false);
		else{
			try{
				// The finally block makes base disposal run even if disposing components throws.
				DisposeComponents();
			} finally { base.Dispose(true); }
			}
	}

	/// <summary>
	/// button_Close carries DialogResult.OK and button_Calibrate carries Retry, so in a modal
	/// dialog their Click handlers run first and the dialog then closes with that result.
	/// </summary>
	private void InitializeComponent()
	{
				var withBlock = this;
				withBlock.button_Close = new System.Windows.Forms.Button();
				withBlock.comboBox_Lang = new System.Windows.Forms.ComboBox();
				withBlock.label_Title = new System.Windows.Forms.Label();
				withBlock.groupBox_Lang = new System.Windows.Forms.GroupBox();
				withBlock.groupBox_Model = new System.Windows.Forms.GroupBox();
				withBlock.label_Machine = new System.Windows.Forms.Label();
				withBlock.groupBox_Calibrate = new System.Windows.Forms.GroupBox();
				withBlock.button_Calibrate = new System.Windows.Forms.Button();
				withBlock.label_Calibrate = new System.Windows.Forms.Label();
				withBlock.checkBox_Feedback = new System.Windows.Forms.CheckBox();
				withBlock.checkBox_Tip = new System.Windows.Forms.CheckBox();
				withBlock.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
				withBlock.rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
				withBlock.button_Default = new System.Windows.Forms.Button();
				withBlock.checkBox_Form_Tip = new System.Windows.Forms.CheckBox();
				withBlock.groupBox_Lang.SuspendLayout();
				withBlock.groupBox_Model.SuspendLayout();
				withBlock.groupBox_Calibrate.SuspendLayout();
				withBlock.SuspendLayout();
				//
				//button_Close
				//
				withBlock.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
				withBlock.button_Close.FlatStyle = System.Windows.Forms.FlatStyle.System;
				withBlock.button_Close.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
				withBlock.button_Close.Location = new System.Drawing.Point(273, 377);
				withBlock.button_Close.Name = "button_Close";
				withBlock.button_Close.Size = new System.Drawing.Size(81, 41);
				withBlock.button_Close.TabIndex = 0;
				withBlock.button_Close.Text = "button1";
				withBlock.button_Close.UseVisualStyleBackColor = true;
				withBlock.button_Close.Click += new System.EventHandler(withBlock.button_Close_Click);
				//
				//comboBox_Lang
				//
				withBlock.comboBox_Lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				withBlock.comboBox_Lang.FlatStyle = System.Windows.Forms.FlatStyle.System;
				withBlock.comboBox_Lang.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
				withBlock.comboBox_Lang.FormattingEnabled = true;
				withBlock.comboBox_Lang.Items.AddRange(new object[] {
					"  English",
					"  Español",
					"  日本語",
					"  繁體中文",
					"  簡体中文",
					"  Italiano",
					"  Français",
					"  Deutsch",
					"  한국어"
				});
				withBlock.comboBox_Lang.Location = new System.Drawing.Point(6, 21);
				withBlock.comboBox_Lang.MaxDropDownItems = 9;
				withBlock.comboBox_Lang.Name = "comboBox_Lang";
				withBlock.comboBox_Lang.Size = new System.Drawing.Size(340, 25);
				withBlock.comboBox_Lang.TabIndex = 1;
				withBlock.comboBox_Lang.SelectedIndexChanged += new System.EventHandler(withBlock.comboBox_Lang_SelectedIndexChanged);
				//
				//label_Title
				//
				withBlock.label_Title.FlatStyle = System.Windows.Forms.FlatStyle.System;
				withBlock.label_Title.Font = new System.Drawing.Font("Microsoft JhengHei", 20.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
				withBlock.label_Title.Location = new System.Drawing.Point(2, 9);
				withBlock.label_Title.Name = "label_Title";
				withBlock.label_Title.Size = new System.Drawing.Size(365, 34);
				withBlock.label_Title.TabIndex = 3;
				withBlock.label_Title.Text = "設定";
				withBlock.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				//
				//groupBox_Lang
				//
				withBlock.groupBox_Lang.Controls.Add(withBlock.comboBox_Lang);
				withBlock.groupBox_Lang.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
				withBlock.groupBox_Lang.Location = new System.Drawing.Point(8, 46);
				withBlock.groupBox_Lang.Name = "groupBox_Lang";
				withBlock.groupBox_Lang.Size = new System.Drawing.Size(353, 61);
				withBlock.groupBox_Lang.TabIndex = 4;
				withBlock.groupBox_Lang.TabStop = false;
				withBlock.groupBox_Lang.Text = "語言";
				//
				//groupBox_Model
				//
				withBlock.groupBox_Model.Controls.Add(withBlock.label_Machine);
				withBlock.groupBox_Model.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
				withBlock.groupBox_Model.Location = new System.Drawing.Point(8, 113);
				withBlock.groupBox_Model.Name = "groupBox_Model";
				withBlock.groupBox_Model.Size = new System.Drawing.Size(353, 61);
				withBlock.groupBox_Model.TabIndex = 5;
				withBlock.groupBox_Model.TabStop = false;
				withBlock.groupBox_Model.Text = "列印機型號";
				//
				//label_Machine
				//
				withBlock.label_Machine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				withBlock.label_Machine.Location = new System.Drawing.Point(18, 25);
				withBlock.label_Machine.Name = "label_Machine";
				withBlock.label_Machine.Size = new System.Drawing.Size(298, 20);
				withBlock.label_Machine.TabIndex = 0;
				withBlock.label_Machine.Text = "Printer :";
				//
				//groupBox_Calibrate
				//
				withBlock.groupBox_Calibrate.Controls.Add(withBlock.button_Calibrate);
				withBlock.groupBox_Calibrate.Controls.Add(withBlock.label_Calibrate);
				withBlock.groupBox_Calibrate.FlatStyle = System.Windows.Forms.FlatStyle.System;
				withBlock.groupBox_Calibrate.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
				withBlock.groupBox_Calibrate.Location = new System.Drawing.Point(8, 180);
				withBlock.groupBox_Calibrate.Name = "groupBox_Calibrate";
				withBlock.groupBox_Calibrate.Size = new System.Drawing.Size(353, 73);
				withBlock.groupBox_Calibrate.TabIndex = 7;
				withBlock.groupBox_Calibrate.TabStop = false;
				withBlock.groupBox_Calibrate.Text = "自動回饋";
				//
				//button_Calibrate
				//
				withBlock.button_Calibrate.DialogResult = System.Windows.Forms.DialogResult.Retry;
				withBlock.button_Calibrate.FlatStyle = System.Windows.Forms.FlatStyle.System;
				withBlock.button_Calibrate.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
				withBlock.button_Calibrate.Location = new System.Drawing.Point(240, 19);
				withBlock.button_Calibrate.Name = "button_Calibrate";
				withBlock.button_Calibrate.Size = new System.Drawing.Size(106, 41);
				withBlock.button_Calibrate.TabIndex = 9;
				withBlock.button_Calibrate.Text = "校正";
				withBlock.button_Calibrate.UseVisualStyleBackColor = true;
				withBlock.button_Calibrate.Click += new System.EventHandler(withBlock.button_Calibrate_Click);
				//
				//label_Calibrate
				//
				withBlock.label_Calibrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				withBlock.label_Calibrate.Location = new System.Drawing.Point(16, 30);
				withBlock.label_Calibrate.Name = "label_Calibrate";
				withBlock.label_Calibrate.Size = new System.Drawing.Size(260, 20);
				withBlock.label_Calibrate.TabIndex = 1;
				withBlock.label_Calibrate.Text = "Printer :";
				//
				//checkBox_Feedback
				//
				withBlock.checkBox_Feedback.AutoEllipsis = true;
				withBlock.checkBox_Feedback.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
				withBlock.checkBox_Feedback.FlatStyle = System.Windows.Forms.FlatStyle.System;
				withBlock.checkBox_Feedback.Font = new System.Drawing.Font("Microsoft JhengHei", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
				withBlock.checkBox_Feedback.Location = new System.Drawing.Point(16, 259);
				withBlock.checkBox_Feedback.Name = "checkBox_Feedback";
				withBlock.checkBox_Feedback.Size = new System.Drawing.Size(340, 82);
				withBlock.checkBox_Feedback.TabIndex = 1;
				withBlock.checkBox_Feedback.Text = "checkBox2";
				withBlock.checkBox_Feedback.UseVisualStyleBackColor = true;
				withBlock.checkBox_Feedback.CheckedChanged += new System.EventHandler(withBlock.checkBox_Feedback_CheckedChanged);
				//
				//checkBox_Tip
				//
				withBlock.checkBox_Tip.AutoEllipsis = true;
				withBlock.checkBox_Tip.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
				withBlock.checkBox_Tip.FlatStyle = System.Windows.Forms.FlatStyle.System;
				withBlock.checkBox_Tip.Font = new System.Drawing.Font("Microsoft JhengHei", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
				withBlock.checkBox_Tip.Location = new System.Drawing.Point(15, 334);
				withBlock.checkBox_Tip.Name = "checkBox_Tip";
				withBlock.checkBox_Tip.Size = new System.Drawing.Size(191, 34);
				withBlock.checkBox_Tip.TabIndex = 8;
				withBlock.checkBox_Tip.Text = "Tip";
				withBlock.checkBox_Tip.UseVisualStyleBackColor = true;
				withBlock.checkBox_Tip.CheckedChanged += new System.EventHandler(withBlock.checkBox_Tip_CheckedChanged);
				//
				//shapeContainer1
				//
				withBlock.shapeContainer1.Location = new System.Drawing.Point(0, 0);
				withBlock.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
				withBlock.shapeContainer1.Name = "shapeContainer1";
				withBlock.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
					withBlock.rectangleShape1
				});
				withBlock.shapeContainer1.Size = new System.Drawing.Size(370, 430);
				withBlock.shapeContainer1.TabIndex = 9;
				withBlock.shapeContainer1.TabStop = false;
				//
				//rectangleShape1
				//
				withBlock.rectangleShape1.CornerRadius = 2;
				withBlock.rectangleShape1.Location = new System.Drawing.Point(0, 0);
				withBlock.rectangleShape1.Name = "rectangleShape1";
				withBlock.rectangleShape1.Size = new System.Drawing.Size(369, 429);
				//
				//button_Default
				//
				withBlock.button_Default.FlatStyle = System.Windows.Forms.FlatStyle.System;
				withBlock.button_Default.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
				withBlock.button_Default.Location = new System.Drawing.Point(142, 377);
				withBlock.button_Default.Name = "button_Default";
				withBlock.button_Default.Size = new System.Drawing.Size(116, 41);
				withBlock.button_Default.TabIndex = 10;
				withBlock.button_Default.Text = "button1";
				withBlock.button_Default.UseVisualStyleBackColor = true;
				withBlock.button_Default.Click += new System.EventHandler(withBlock.button_Default_Click);
				//
				//checkBox_Form_Tip
				//
				withBlock.checkBox_Form_Tip.AutoEllipsis = true;
				withBlock.checkBox_Form_Tip.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
				withBlock.checkBox_Form_Tip.FlatStyle = System.Windows.Forms.FlatStyle.System;
				withBlock.checkBox_Form_Tip.Font = new System.Drawing.Font("Microsoft JhengHei", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
				withBlock.checkBox_Form_Tip.Location = new System.Drawing.Point(222, 334);
				withBlock.checkBox_Form_Tip.Name = "checkBox_Form_Tip";
				withBlock.checkBox_Form_Tip.Size = new System.Drawing.Size(136, 34);
				withBlock.checkBox_Form_Tip.TabIndex = 11;
				withBlock.checkBox_Form_Tip.Text = "Enable_Tip";
				withBlock.checkBox_Form_Tip.UseVisualStyleBackColor = true;
				withBlock.checkBox_Form_Tip.CheckedChanged += new System.EventHandler(withBlock.checkBox_Form_Tip_CheckedChanged);
				//
				//Form_Setting
				//
				this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
				this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
				this.ClientSize = new System.Drawing.Size(370, 430);
				this.Controls.Add(withBlock.checkBox_Tip);
				this.Controls.Add(withBlock.checkBox_Form_Tip);
				this.Controls.Add(withBlock.button_Default);
				this.Controls.Add(withBlock.checkBox_Feedback);
				this.Controls.Add(withBlock.groupBox_Calibrate);
				this.Controls.Add(withBlock.groupBox_Model);
				this.Controls.Add(withBlock.groupBox_Lang);
				this.Controls.Add(withBlock.label_Title);
				this.Controls.Add(withBlock.button_Close);
				this.Controls.Add(withBlock.shapeContainer1);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "Form_Setting";
				this.ShowIcon = false;
				this.ShowInTaskbar = false;
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Load += new System.EventHandler(this.Form_Setting_Load);
				withBlock.groupBox_Lang.ResumeLayout(false);
				withBlock.groupBox_Model.ResumeLayout(false);
				withBlock.groupBox_Calibrate.ResumeLayout(false);
				this.ResumeLayout(false);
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
        private System.Windows.Forms.Button button_Default;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        public int iLangIndex;
        public int iCOM;
        public int iModelIndex;
        public bool bCalibrateOpen;
        private System.Windows.Forms.CheckBox checkBox_Form_Tip;
        /// <summary>
        /// The combo's selected index is used as the row; columns 33 to 40, 44, 45 and 52 are read.
        /// </summary>
        public string[,] LangStringSetting;
        private System.ComponentModel.Container components;

void DisposeComponents()
{
if (components != null) {
    components.Dispose();
}
}
        /// <summary>
        /// Lang_UpdateSettingFormString never touches label_Machine, so this text survives language
        /// changes.
        /// </summary>
        public void SetLabelMachineString(string SLabelString)
{
label_Machine.Text = SLabelString;
}

/// <summary>
/// Check states are stored as 1 or 0 and the combo index as it is; the feedback choice is left to
/// button_Close.
/// </summary>
void SaveSetting2File()
{
Module1.cfg_PELVILIAProfile_Information_Save(checkBox_Tip.Checked ? 1 : 0);
Module1.cfg_PELVILIAProfile_Language_Save(comboBox_Lang.SelectedIndex);
Module1.cfg_PELVILIAProfile_Form_Tip_Save(checkBox_Form_Tip.Checked ? 1 : 0);
}
void button_Close_Click(object sender, EventArgs e)
{
SaveSetting2File();
// The feedback choice is written only when Close is clicked, not when the box is toggled.
if (checkBox_Feedback.Checked) {
    Module1.cfg_PELVILIAProfile_Feedback_Save(1);
    // Feedback and GDPR are always saved as opposites: a checked box stores feedback 1 and GDPR 0,
    // and a cleared box stores the reverse.
    Module1.cfg_PELVILIAProfile_GDPR_Save(0);
} else {
    Module1.cfg_PELVILIAProfile_Feedback_Save(0);
    Module1.cfg_PELVILIAProfile_GDPR_Save(1);
}
}

/// <summary>
/// This button's DialogResult is Retry, so a click also closes a modal dialog with Retry. Settings
/// are saved first so the caller sees them.
/// </summary>
void button_Calibrate_Click(object sender, EventArgs e)
{
SaveSetting2File();
}
/// <summary>
/// Also fires when Setting_ShowProfile sets a different index. Setting the same index raises no
/// event, so nothing is saved then.
/// </summary>
void comboBox_Lang_SelectedIndexChanged(object sender, EventArgs e)
{
// The new index is saved before the dialog and message-box strings switch to it.
SaveSetting2File();
Lang_UpdateSettingFormString(comboBox_Lang.SelectedIndex);
Module1.ImportString2MessageBox(LangStringSetting, comboBox_Lang.SelectedIndex);
}
/// <summary>
/// Programmatic changes from Setting_ShowProfile also land here, but only when the value actually
/// flips.
/// </summary>
void checkBox_Tip_CheckedChanged(object sender, EventArgs e)
{
Module1.cfg_PELVILIAProfile_Information_Save(checkBox_Tip.Checked ? 1 : 0);
}
void checkBox_Form_Tip_CheckedChanged(object sender, EventArgs e)
{
Module1.cfg_PELVILIAProfile_Form_Tip_Save(checkBox_Form_Tip.Checked ? 1 : 0);
}
void checkBox_Feedback_CheckedChanged(object sender, EventArgs e)
{
}

        // The controls show the saved profile; the Default button shows the defaults (saved as
        // the check boxes change, and on Close).
        private void Form_Setting_Load(object sender, EventArgs e)
        {
            Setting_ShowProfile(Module1.cfg_PELVILIAProfile_Read);
        }

        private void button_Default_Click(object sender, EventArgs e)
        {
            Setting_ShowProfile(Module1.cfg_PELVILIAProfile_Default);
        }

        // The check boxes come first: a new language index saves them all (SaveSetting2File).
        private void Setting_ShowProfile(Func<string, string> Read)
        {
            // Only the exact string "1" checks a box; "0", any other text or null clears it.
            checkBox_Tip.Checked = Read("Information") == "1";
            checkBox_Form_Tip.Checked = Read("Form_Tip") == "1";
            checkBox_Feedback.Checked = Read("Feedback") == "1";
            // int.Parse throws on non-numeric text, and an index outside -1..8 throws because the
            // combo holds nine items.
            comboBox_Lang.SelectedIndex = int.Parse(Read("Language"));
        }

        /// <summary>
        /// Unlike the four-row overload, this has no range check: iIndex must be a valid row of
        /// LangStringSetting. This overload also labels the form-tip, calibrate and default
        /// controls.
        /// </summary>
        public void Lang_UpdateSettingFormString(int iIndex)
        {
            label_Title.Text = LangStringSetting[iIndex, 33];
            groupBox_Lang.Text = LangStringSetting[iIndex, 34];
            groupBox_Model.Text = LangStringSetting[iIndex, 35];
            groupBox_Calibrate.Text = LangStringSetting[iIndex, 36];
            label_Calibrate.Text = LangStringSetting[iIndex, 37];
            checkBox_Feedback.Text = LangStringSetting[iIndex, 38];
            button_Close.Text = LangStringSetting[iIndex, 39];
            checkBox_Tip.Text = LangStringSetting[iIndex, 40];
            checkBox_Form_Tip.Text = LangStringSetting[iIndex, 44];
            button_Calibrate.Text = LangStringSetting[iIndex, 45];
            button_Default.Text = LangStringSetting[iIndex, 52];
        }
    }
}
