/*
 * Shows a borderless message dialog whose look is set by public fields the caller fills before
 * showing it. Titles, icons, answer buttons and the message box all start hidden, and the answer
 * buttons and message box also start disabled. The Load handler reads the fields once and turns on
 * one title and icon pair and one button set. Button and title texts come either from a table the
 * caller passes in or from a static copy that Lang_LoadString fills and Lang_MsgSetString reads.
 * Each answer button has a DialogResult set, so when the form is shown with ShowDialog a click
 * closes it with that result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ScanWare_UI
{
    /// <summary>
    /// A borderless dialog with an icon, a title, a read-only message and one of three button sets.
    /// </summary>
    public class MessageBoxForm : Form
    {
        public MessageBoxForm()
        {
            // Builds every control. It must run before any Lang_ method, because those methods
            // write to the button and label fields, which are null until this line has run.
            InitializeComponent();

        }
        //Form 覆寫 dispose 以清除元件清單。
        [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // components is never assigned in this class and stays null, so this check is
                    // what stops the call below from throwing.
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // The finally block makes the base Form cleanup run even if disposing the
                    // container throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                // The finalizer path skips the managed container and only lets the base class
                // release its own resources.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The caller sets these fields before showing the form, because they are read only once,
        /// in the Load handler.
        /// </summary>
        public string strMessage;
        /// <summary>
        /// 1 shows the info title, 2 the success title and 3 the warning title; iBtn uses 1 for
        /// OK/Cancel, 2 for Yes/No and 3 for a single OK.
        /// </summary>
        public int iTitleID;
        public int iBtn;
        /// <summary>
        /// This is only compared against the Japanese language id in Load, so any other value keeps
        /// the designer fonts.
        /// </summary>
        public int iLangIdx;
        /// <summary>
        /// This is null until Lang_LoadString first runs, and each later call replaces it with a
        /// new array for all instances.
        /// </summary>
        public static string[,] pSLanguageForMsgBox;
        /// <summary>
        /// Reads the caller's table directly and does not touch the static copy. Column
        /// FORM_BUTTON_OK serves both OK buttons.
        /// </summary>
        public void Lang_MessageBoxFormString(string[,] LangString, int iIndex)
        {
            this.button_Ok.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_OK];
            this.button_Cancel.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_CANCEL];
            this.button_Yes.Text = LangString[iIndex, 18];
            this.button_No.Text = LangString[iIndex, 19];
            this.button_single_OK.Text = LangString[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_OK];
            // Texts go onto all three title labels, because Load decides from iTitleID which one
            // is shown.
            this.label_Title.Text = LangString[iIndex, 141];
            this.label_title2.Text = LangString[iIndex, 143];
            this.label_title3.Text = LangString[iIndex, 142];
        }
        public void Lang_LoadString(string[,] LangString)
        {
            // Copies a fixed 9 by 273 block into the static table shared by every instance. A
            // smaller LangString throws IndexOutOfRangeException.
            pSLanguageForMsgBox = new string[9, 273];

            // The inclusive bounds give 9 rows, 0 to 8, and 273 columns, 0 to 272. Anything beyond
            // those in LangString is ignored. Only the string references are copied, so if the
            // caller later replaces elements in its own array, the copy does not change.
            for (int i = 0; i <= 8; i += 1)
            {
                for (int j = 0; j <= 272; j += 1)
                {
                    pSLanguageForMsgBox[i, j] = LangString[i, j];
                }
            }
        }

        /// <summary>
        /// Reads the shared static table, so Lang_LoadString must have run first or this throws
        /// NullReferenceException. iIndex must be 0 to 8.
        /// </summary>
        public void Lang_MsgSetString(int iIndex)
        {
            // These are the same columns that Lang_MessageBoxFormString reads, so the same row
            // gives the same labels whichever method is used.
            this.button_Ok.Text = pSLanguageForMsgBox[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_OK];
            this.button_Cancel.Text = pSLanguageForMsgBox[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_CANCEL];
            this.button_Yes.Text = pSLanguageForMsgBox[iIndex, 18];
            this.button_No.Text = pSLanguageForMsgBox[iIndex, 19];
            this.button_single_OK.Text = pSLanguageForMsgBox[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_OK];
            this.label_Title.Text = pSLanguageForMsgBox[iIndex, 141];
            this.label_title2.Text = pSLanguageForMsgBox[iIndex, 143];
            this.label_title3.Text = pSLanguageForMsgBox[iIndex, 142];
        }

        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.PictureBox pictureBox_Info;
        private System.Windows.Forms.PictureBox pictureBox_Warn;
        private System.Windows.Forms.PictureBox pictureBox_Success;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Ok;
        private System.Windows.Forms.Button button_No;
        private System.Windows.Forms.Button button_Yes;
        private System.Windows.Forms.Button button_single_OK;
        private System.Windows.Forms.TextBox textBox_Context;
        //注意: 以下為 Windows Form 設計工具所需的程序。
        //可以使用 Windows Form 設計工具進行修改。
        //請勿使用程序編輯器進行修改。
        private System.Windows.Forms.Label label_title2;
        /// <summary>
        /// This is the only control visible from the designer. It is anchored to the top right and
        /// is the only way to close the dialog without an answer button.
        /// </summary>
        private System.Windows.Forms.Button button_formMClose;
        private System.Windows.Forms.Label label_title3;
        private System.ComponentModel.Container components = null;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxForm));
            this.label_Title = new System.Windows.Forms.Label();
            this.pictureBox_Info = new System.Windows.Forms.PictureBox();
            this.pictureBox_Warn = new System.Windows.Forms.PictureBox();
            this.pictureBox_Success = new System.Windows.Forms.PictureBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Ok = new System.Windows.Forms.Button();
            this.button_No = new System.Windows.Forms.Button();
            this.button_Yes = new System.Windows.Forms.Button();
            this.button_single_OK = new System.Windows.Forms.Button();
            this.textBox_Context = new System.Windows.Forms.TextBox();
            this.label_title2 = new System.Windows.Forms.Label();
            this.label_title3 = new System.Windows.Forms.Label();
            this.button_formMClose = new System.Windows.Forms.Button();

            ((System.ComponentModel.ISupportInitialize)this.pictureBox_Info).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox_Warn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox_Success).BeginInit();
            this.SuspendLayout();
            //
            //label_Title
            //
            this.label_Title.AutoSize = true;
            this.label_Title.BackColor = System.Drawing.Color.Transparent;
            this.label_Title.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.label_Title.ForeColor = System.Drawing.Color.White;
            this.label_Title.Location = new System.Drawing.Point(6, 5);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(58, 31);
            this.label_Title.TabIndex = 0;
            this.label_Title.Text = "title";
            this.label_Title.Visible = false;
            //
            //pictureBox_Info
            //
            this.pictureBox_Info.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Info.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Info.Image = (System.Drawing.Image)resources.GetObject("pictureBox_Info.Image");
            this.pictureBox_Info.Location = new System.Drawing.Point(10, 47);
            this.pictureBox_Info.Name = "pictureBox_Info";
            this.pictureBox_Info.Size = new System.Drawing.Size(100, 100);
            this.pictureBox_Info.TabIndex = 1;
            this.pictureBox_Info.TabStop = false;
            this.pictureBox_Info.Visible = false;
            //
            //pictureBox_Warn
            //
            this.pictureBox_Warn.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Warn.Image = (System.Drawing.Image)resources.GetObject("pictureBox_Warn.Image");
            this.pictureBox_Warn.Location = new System.Drawing.Point(10, 47);
            this.pictureBox_Warn.Name = "pictureBox_Warn";
            this.pictureBox_Warn.Size = new System.Drawing.Size(100, 100);
            this.pictureBox_Warn.TabIndex = 2;
            this.pictureBox_Warn.TabStop = false;
            this.pictureBox_Warn.Visible = false;
            //
            //pictureBox_Success
            //
            this.pictureBox_Success.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Success.Image = (System.Drawing.Image)resources.GetObject("pictureBox_Success.Image");
            this.pictureBox_Success.Location = new System.Drawing.Point(10, 47);
            this.pictureBox_Success.Name = "pictureBox_Success";
            this.pictureBox_Success.Size = new System.Drawing.Size(100, 100);
            this.pictureBox_Success.TabIndex = 3;
            this.pictureBox_Success.TabStop = false;
            this.pictureBox_Success.Visible = false;
            //
            //button_Cancel
            //
            this.button_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_Cancel.BackgroundImage = (System.Drawing.Image)resources.GetObject("button_Cancel.BackgroundImage");
            this.button_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Enabled = false;
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Cancel.Font = new System.Drawing.Font("Microsoft JhengHei", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.button_Cancel.ForeColor = System.Drawing.Color.White;
            this.button_Cancel.Location = new System.Drawing.Point(12, 170);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(154, 35);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "CANCEL";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Visible = false;
            //
            //button_Ok
            //
            this.button_Ok.BackColor = System.Drawing.Color.Transparent;
            this.button_Ok.BackgroundImage = (System.Drawing.Image)resources.GetObject("button_Ok.BackgroundImage");
            this.button_Ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Ok.Enabled = false;
            this.button_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Ok.Font = new System.Drawing.Font("Microsoft JhengHei", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.button_Ok.ForeColor = System.Drawing.Color.White;
            this.button_Ok.Location = new System.Drawing.Point(187, 170);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(153, 35);
            this.button_Ok.TabIndex = 5;
            this.button_Ok.Text = "OK";
            this.button_Ok.UseVisualStyleBackColor = false;
            this.button_Ok.Visible = false;
            //
            //button_No
            //
            this.button_No.BackColor = System.Drawing.Color.Transparent;
            this.button_No.BackgroundImage = (System.Drawing.Image)resources.GetObject("button_No.BackgroundImage");
            this.button_No.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_No.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_No.DialogResult = System.Windows.Forms.DialogResult.No;
            this.button_No.Enabled = false;
            this.button_No.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_No.Font = new System.Drawing.Font("Microsoft JhengHei", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.button_No.ForeColor = System.Drawing.Color.White;
            this.button_No.Location = new System.Drawing.Point(12, 170);
            this.button_No.Name = "button_No";
            this.button_No.Size = new System.Drawing.Size(154, 35);
            this.button_No.TabIndex = 6;
            this.button_No.Text = "NO";
            this.button_No.UseVisualStyleBackColor = false;
            this.button_No.Visible = false;
            //
            //button_Yes
            //
            this.button_Yes.BackColor = System.Drawing.Color.Transparent;
            this.button_Yes.BackgroundImage = (System.Drawing.Image)resources.GetObject("button_Yes.BackgroundImage");
            this.button_Yes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Yes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.button_Yes.Enabled = false;
            this.button_Yes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Yes.Font = new System.Drawing.Font("Microsoft JhengHei", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.button_Yes.ForeColor = System.Drawing.Color.White;
            this.button_Yes.Location = new System.Drawing.Point(187, 170);
            this.button_Yes.Name = "button_Yes";
            this.button_Yes.Size = new System.Drawing.Size(153, 35);
            this.button_Yes.TabIndex = 7;
            this.button_Yes.Text = "YES";
            this.button_Yes.UseVisualStyleBackColor = false;
            this.button_Yes.Visible = false;
            //
            //button_single_OK
            //
            this.button_single_OK.BackColor = System.Drawing.Color.Transparent;
            this.button_single_OK.BackgroundImage = (System.Drawing.Image)resources.GetObject("button_single_OK.BackgroundImage");
            this.button_single_OK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_single_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_single_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_single_OK.Enabled = false;
            this.button_single_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_single_OK.Font = new System.Drawing.Font("Microsoft JhengHei", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.button_single_OK.ForeColor = System.Drawing.Color.White;
            this.button_single_OK.Location = new System.Drawing.Point(125, 170);
            this.button_single_OK.Name = "button_single_OK";
            this.button_single_OK.Size = new System.Drawing.Size(110, 35);
            this.button_single_OK.TabIndex = 8;
            this.button_single_OK.Text = "OK";
            this.button_single_OK.UseVisualStyleBackColor = false;
            this.button_single_OK.Visible = false;
            //
            //textBox_Context
            //
            this.textBox_Context.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_Context.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Context.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_Context.Enabled = false;
            this.textBox_Context.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.textBox_Context.Location = new System.Drawing.Point(119, 47);
            this.textBox_Context.Multiline = true;
            this.textBox_Context.Name = "textBox_Context";
            this.textBox_Context.ReadOnly = true;
            this.textBox_Context.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Context.Size = new System.Drawing.Size(221, 100);
            this.textBox_Context.TabIndex = 9;
            this.textBox_Context.Visible = false;
            //
            //label_title2
            //
            this.label_title2.AutoSize = true;
            this.label_title2.BackColor = System.Drawing.Color.Transparent;
            this.label_title2.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.label_title2.ForeColor = System.Drawing.Color.White;
            this.label_title2.Location = new System.Drawing.Point(6, 5);
            this.label_title2.Name = "label_title2";
            this.label_title2.Size = new System.Drawing.Size(72, 31);
            this.label_title2.TabIndex = 10;
            this.label_title2.Text = "title2";
            this.label_title2.Visible = false;
            //
            //label_title3
            //
            this.label_title3.AutoSize = true;
            this.label_title3.BackColor = System.Drawing.Color.Transparent;
            this.label_title3.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.label_title3.ForeColor = System.Drawing.Color.White;
            this.label_title3.Location = new System.Drawing.Point(6, 5);
            this.label_title3.Name = "label_title3";
            this.label_title3.Size = new System.Drawing.Size(72, 31);
            this.label_title3.TabIndex = 11;
            this.label_title3.Text = "title3";
            this.label_title3.Visible = false;
            //
            //button_formMClose
            //
            this.button_formMClose.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.button_formMClose.BackColor = System.Drawing.Color.Transparent;
            this.button_formMClose.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.button_formMClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_formMClose.Font = new System.Drawing.Font("Microsoft JhengHei", 8.25F, System.Drawing.FontStyle.Bold);
            this.button_formMClose.ForeColor = System.Drawing.Color.White;
            this.button_formMClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_formMClose.Location = new System.Drawing.Point(307, 5);
            this.button_formMClose.Name = "button_formMClose";
            this.button_formMClose.Size = new System.Drawing.Size(33, 20);
            this.button_formMClose.TabIndex = 14;
            this.button_formMClose.Text = "x";
            this.button_formMClose.UseVisualStyleBackColor = false;
            this.button_formMClose.Click += new System.EventHandler(this.button_formMClose_Click);
            //
            //MessageBoxForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(352, 212);
            this.Controls.Add(this.button_formMClose);
            this.Controls.Add(this.label_title3);
            this.Controls.Add(this.label_title2);
            this.Controls.Add(this.textBox_Context);
            this.Controls.Add(this.button_Yes);
            this.Controls.Add(this.button_No);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.pictureBox_Success);
            this.Controls.Add(this.pictureBox_Warn);
            this.Controls.Add(this.pictureBox_Info);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.button_single_OK);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MessageBoxForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MessageBoxForm";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Load += new System.EventHandler(this.MessageBoxForm_Load);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox_Info).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox_Warn).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox_Success).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void MessageBoxForm_Load(object sender, EventArgs e)
        {
            // A null strMessage makes the box empty. The line count below is then 0 + 1 = 1, and
            // the scroll bar is removed.
            this.textBox_Context.Text = strMessage;
            this.textBox_Context.Visible = true;
            // The designer creates the box disabled and hidden, so it has to be switched on here
            // or the message stays greyed and cannot scroll.
            this.textBox_Context.Enabled = true;

            // Count the wrapped display lines, not the newline characters. The text must be
            // assigned first, since GetLineFromCharIndex measures the current content at the box
            // width. For example, a message that wraps to 7 lines gives 6 + 1 = 7, which is over
            // 5, so the vertical scroll bar is kept.
            int iTxtLine = this.textBox_Context.GetLineFromCharIndex(this.textBox_Context.TextLength) + 1;
            // Five wrapped lines is the most shown without a scroll bar. For example, exactly 5
            // lines gives 5 > 5 false, so ScrollBars becomes None.
            int iTxtMaxLine = 5;

            // ScrollBars is set in both branches, so the designer's Vertical value only lasts
            // until Load runs.
            if (iTxtLine > iTxtMaxLine)
            {
                this.textBox_Context.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            }
            else
            {
                this.textBox_Context.ScrollBars = System.Windows.Forms.ScrollBars.None;
            }

            // Titles and icons share one location, (6, 5) for the labels and (10, 47) for the
            // pictures, so exactly one pair is made visible here.
            switch (this.iTitleID)
            {
                case 1:
                    this.label_Title.Visible = true;
                    this.pictureBox_Info.Visible = true;
                    break;
                case 2:
                    this.label_title2.Visible = true;
                    this.pictureBox_Success.Visible = true;
                    break;
                case 3:
                    this.label_title3.Visible = true;
                    this.pictureBox_Warn.Visible = true;
                    break;
                // Any iTitleID other than 1, 2 or 3 falls back to the info title and icon.
                default:
                    this.label_Title.Visible = true;
                    this.pictureBox_Info.Visible = true;
                    break;

            }

            // Only the chosen button set is made visible and enabled. Cancel/No and OK/Yes share
            // the same positions, so showing two sets would overlap them.
            switch (this.iBtn)
            {
                // Enabled has to be set as well as Visible, because the designer creates every
                // answer button disabled as well as hidden.
                case 1:
                    this.button_Cancel.Visible = true;
                    this.button_Cancel.Enabled = true;
                    this.button_Ok.Visible = true;
                    this.button_Ok.Enabled = true;
                    break;
                case 2:
                    this.button_No.Visible = true;
                    this.button_No.Enabled = true;
                    this.button_Yes.Visible = true;
                    this.button_Yes.Enabled = true;
                    break;
                case 3:
                    this.button_single_OK.Visible = true;
                    this.button_single_OK.Enabled = true;
                    break;
                // Any iBtn other than 1, 2 or 3 falls back to OK/Cancel.
                default:
                    this.button_Cancel.Visible = true;
                    this.button_Cancel.Enabled = true;
                    this.button_Ok.Visible = true;
                    this.button_Ok.Enabled = true;
                    break;
            }

            // The fonts are replaced only for Japanese (iLangIdx 2), so the designer fonts stay for
            // every other index.
            if(this.iLangIdx == (int)Module1.LANG_ID.LANG_日本語)
            {
                // Each control gets its own new Font object, with a 12 point size and character
                // set 0 in place of the designer's 15.75 or 18 point fonts and character set 136.
                this.button_Cancel.Font = new Font("MS PGothic", 12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.button_No.Font = new Font("MS PGothic", 12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.button_Ok.Font = new Font("MS PGothic", 12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.button_single_OK.Font = new Font("MS PGothic", 12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.button_Yes.Font = new Font("MS PGothic", 12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.label_Title.Font = new Font("MS PGothic", 12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.label_title2.Font = new Font("MS PGothic", 12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.label_title3.Font = new Font("MS PGothic", 12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                // The message box font changes after its line count was taken, so the scroll bar
                // choice above uses the wrapping of the designer font.
                this.textBox_Context.Font = new Font("MS PGothic", 12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            }


        }

        /// <summary>
        /// Closing a modal dialog this way returns DialogResult.Cancel to the caller.
        /// </summary>
        private void button_formMClose_Click(object sender, EventArgs e)
        {
            this.Close();

        }

    }
}
