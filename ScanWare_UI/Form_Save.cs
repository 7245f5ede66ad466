/*
 * Lets the user pick one of three save qualities by clicking its picture, with an optional
 * save-as-default box. Moving over a picture highlights that option through DrawFormatPicture, and
 * leaving it restores the plain look through CleanFormatPicture. A click sets iImageSize and moves
 * the Selected marker under that option's text. On load, the profile's stored default is replayed
 * through the same click handlers, and Save may write the choice back. Save and Cancel close the
 * dialog through their DialogResult values, so the caller checks the result and then reads
 * iImageSize.
 */
namespace ScanWare_UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;

    public partial class Form_Save : Form
    {
        private IContainer components;
        private Button button_Cancel;
        private Button button_Save;
        private CheckBox checkBox_Default;
        /// <summary>
        /// Chosen quality: 0 until an option is clicked, then 1 for Small, 2 for Medium and 3 for
        /// Large. Callers read it after the dialog closes.
        /// </summary>
        public int iImageSize;
        private Label label1;
        private Label label_Large;
        private Label label_LargeInfo;
        private Label label_Medium;
        private Label label_MediumInfo;
        private Label label_Select;
        private Label label_Small;
        private Label label_SmallInfo;
        private Panel panel1;
        private PictureBox pictureBox_Large;
        private PictureBox pictureBox_Medium;
        private PictureBox pictureBox_Small;

        public Form_Save()
        {
            // 0 means nothing has been picked yet. The marker label's design-time position does
            // not set this value.
            this.iImageSize = 0;
            // InitializeComponent places the marker at its designed spot. The default is picked
            // later, by Form_Save_Load.
            this.InitializeComponent();
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            // Only the stored default is written here. The button's DialogResult of OK closes the
            // dialog after this handler returns. If no option was clicked, 0 is what gets stored.
            if (this.checkBox_Default.Checked == true)
            {
                // For example, the dialog opens with ImageFormat 2, the user clicks Large and
                // ticks the box: 3 is written, and the next opening preselects Large.
                Module1.cfg_PELVILIAProfile_ImageFormat_Save(this.iImageSize);
            }
        }

        /// <summary>
        /// Reverts one option's hover highlight to white with silver text. Values other than 1, 2
        /// or 3 change nothing.
        /// </summary>
        private void CleanFormatPicture(int iFormat)
        {
            // Called by the MouseLeave handlers, each passing its own option: 1 for Small, 2 for
            // Medium, 3 for Large.
            switch (iFormat)
            {
                case 1:
                    // Setting the image to null is what makes the next DrawFormatPicture load the
                    // overlay again.
                    this.pictureBox_Small.Image = null;
                    this.label_Small.BackColor = Color.White;
                    this.label_Small.ForeColor = Color.Silver;
                    this.label_SmallInfo.BackColor = Color.White;
                    this.label_SmallInfo.ForeColor = Color.Silver;
                    break;

                case 2:
                    this.pictureBox_Medium.Image = null;
                    this.label_Medium.BackColor = Color.White;
                    this.label_Medium.ForeColor = Color.Silver;
                    this.label_MediumInfo.BackColor = Color.White;
                    this.label_MediumInfo.ForeColor = Color.Silver;
                    break;

                case 3:
                    this.pictureBox_Large.Image = null;
                    this.label_Large.BackColor = Color.White;
                    this.label_Large.ForeColor = Color.Silver;
                    this.label_LargeInfo.BackColor = Color.White;
                    this.label_LargeInfo.ForeColor = Color.Silver;
                    break;
            }
        }

        /// <summary>
        /// Applies the hover highlight to one option: grey background, black text and an overlay
        /// image. It runs on every MouseMove; the image is loaded only while the option has none.
        /// Values other than 1, 2 or 3 change nothing.
        /// </summary>
        private void DrawFormatPicture(int iFormat)
        {
            // A new resource manager is created on every call, that is on every mouse move, though
            // it is used only when an image must be loaded.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Save));
            switch (iFormat)
            {
                case 1:
                    // The image is loaded only when the box is empty, so continued movement over
                    // the picture reuses the overlay already set.
                    if (this.pictureBox_Small.Image == null)
                        this.pictureBox_Small.Image = (Image) resources.GetObject("pictureBox_Small.Image");
                    // 0xad is 173 on each channel, a mid grey. CleanFormatPicture puts the white
                    // and silver back.
                    this.label_Small.BackColor = Color.FromArgb(0xad, 0xad, 0xad);
                    this.label_Small.ForeColor = Color.Black;
                    this.label_SmallInfo.BackColor = Color.FromArgb(0xad, 0xad, 0xad);
                    this.label_SmallInfo.ForeColor = Color.Black;
                    break;

                case 2:
                    if (this.pictureBox_Medium.Image == null)
                        this.pictureBox_Medium.Image = (Image) resources.GetObject("pictureBox_Small.Image");
                    this.label_Medium.BackColor = Color.FromArgb(0xad, 0xad, 0xad);
                    this.label_Medium.ForeColor = Color.Black;
                    this.label_MediumInfo.BackColor = Color.FromArgb(0xad, 0xad, 0xad);
                    this.label_MediumInfo.ForeColor = Color.Black;
                    break;

                case 3:
                    if (this.pictureBox_Large.Image == null)
                        this.pictureBox_Large.Image = (Image) resources.GetObject("pictureBox_Small.Image");
                    this.label_Large.BackColor = Color.FromArgb(0xad, 0xad, 0xad);
                    this.label_Large.ForeColor = Color.Black;
                    this.label_LargeInfo.BackColor = Color.FromArgb(0xad, 0xad, 0xad);
                    this.label_LargeInfo.ForeColor = Color.Black;
                    break;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases components. A finalizer call goes straight to the
            // base.
            if (disposing)
            {
                // The finally makes sure the base form is disposed even if disposing the
                // components throws.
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

        /// <summary>
        /// Builds an 800×512 borderless dialog. The header fills the top 44 pixels, and the white
        /// panel starts at y 44 with a height of 425, holding three 240×400 pictures side by side.
        /// Cancel and Save sit at y 469 (0x1d5), right at the panel's end, 44 + 425. Only the Small
        /// picture gets its overlay image here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Save));
            this.label1 = new Label();
            this.checkBox_Default = new CheckBox();
            this.button_Save = new Button();
            this.panel1 = new Panel();
            this.label_Select = new Label();
            this.label_LargeInfo = new Label();
            this.label_MediumInfo = new Label();
            this.label_SmallInfo = new Label();
            this.label_Large = new Label();
            this.label_Medium = new Label();
            this.label_Small = new Label();
            this.pictureBox_Large = new PictureBox();
            this.pictureBox_Medium = new PictureBox();
            this.pictureBox_Small = new PictureBox();
            this.button_Cancel = new Button();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox_Large).BeginInit();
            ((ISupportInitialize) this.pictureBox_Medium).BeginInit();
            ((ISupportInitialize) this.pictureBox_Small).BeginInit();
            base.SuspendLayout();
            this.label1.Font = new Font("Microsoft JhengHei", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0x88);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0, 0);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(800, 0x2c);
            this.label1.TabIndex = 2;
            this.label1.Text = "Choose format";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBox_Default.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x88);
            this.checkBox_Default.ForeColor = Color.White;
            this.checkBox_Default.Location = new Point(0x1b, 0x1d5);
            this.checkBox_Default.Margin = new Padding(4);
            this.checkBox_Default.Name = "checkBox_Default";
            this.checkBox_Default.Size = new Size(0xc0, 0x2c);
            this.checkBox_Default.TabIndex = 5;
            this.checkBox_Default.Text = "Save as default";
            this.checkBox_Default.UseVisualStyleBackColor = true;
            this.button_Save.BackgroundImage = (Image) resources.GetObject("button_Save.BackgroundImage");
            this.button_Save.BackgroundImageLayout = ImageLayout.Center;
            this.button_Save.DialogResult = DialogResult.OK;
            this.button_Save.FlatAppearance.BorderSize = 0;
            this.button_Save.FlatStyle = FlatStyle.Flat;
            this.button_Save.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x88);
            this.button_Save.ForeColor = Color.White;
            this.button_Save.Location = new Point(640, 0x1d5);
            this.button_Save.Margin = new Padding(4);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(0x85, 0x2c);
            this.button_Save.TabIndex = 6;
            this.button_Save.Text = "Save";
            this.button_Save.UseVisualStyleBackColor = false;
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.label_Select);
            this.panel1.Controls.Add(this.label_LargeInfo);
            this.panel1.Controls.Add(this.label_MediumInfo);
            this.panel1.Controls.Add(this.label_SmallInfo);
            this.panel1.Controls.Add(this.label_Large);
            this.panel1.Controls.Add(this.label_Medium);
            this.panel1.Controls.Add(this.label_Small);
            this.panel1.Controls.Add(this.pictureBox_Large);
            this.panel1.Controls.Add(this.pictureBox_Medium);
            this.panel1.Controls.Add(this.pictureBox_Small);
            this.panel1.Location = new Point(0, 0x2c);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(800, 0x1a9);
            this.panel1.TabIndex = 7;
            this.label_Select.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x88);
            this.label_Select.ForeColor = Color.White;
            this.label_Select.Image = (Image) resources.GetObject("label_Select.Image");
            this.label_Select.Location = new Point(0x135, 0x159);
            this.label_Select.Margin = new Padding(4, 0, 4, 0);
            this.label_Select.Name = "label_Select";
            this.label_Select.Size = new Size(0xbb, 0x24);
            this.label_Select.TabIndex = 10;
            this.label_Select.Text = "       Selected";
            this.label_Select.TextAlign = ContentAlignment.MiddleCenter;
            this.label_LargeInfo.Font = new Font("Microsoft JhengHei", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.label_LargeInfo.ForeColor = Color.Silver;
            this.label_LargeInfo.Location = new Point(0x231, 0x108);
            this.label_LargeInfo.Margin = new Padding(4, 0, 4, 0);
            this.label_LargeInfo.Name = "label_LargeInfo";
            this.label_LargeInfo.Size = new Size(0xbc, 0x51);
            this.label_LargeInfo.TabIndex = 10;
            this.label_LargeInfo.Text = "?不減少網?數量?方式儲??件??製?間??使用磁碟?間?最?";
            this.label_MediumInfo.Font = new Font("Microsoft JhengHei", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.label_MediumInfo.ForeColor = Color.Silver;
            this.label_MediumInfo.Location = new Point(0x137, 0x108);
            this.label_MediumInfo.Margin = new Padding(4, 0, 4, 0);
            this.label_MediumInfo.Name = "label_MediumInfo";
            this.label_MediumInfo.Size = new Size(0xbc, 0x51);
            this.label_MediumInfo.TabIndex = 9;
            this.label_MediumInfo.Text = "減少部分網?數量?方式儲??件?使用磁碟?間???模?品質普通";
            this.label_SmallInfo.Font = new Font("Microsoft JhengHei", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.label_SmallInfo.ForeColor = Color.Silver;
            this.label_SmallInfo.Location = new Point(0x38, 0x108);
            this.label_SmallInfo.Margin = new Padding(4, 0, 4, 0);
            this.label_SmallInfo.Name = "label_SmallInfo";
            this.label_SmallInfo.Size = new Size(0xbc, 0x51);
            this.label_SmallInfo.TabIndex = 8;
            this.label_SmallInfo.Text = "減少較?網?數量?方式儲??件?使用磁碟?間最??模?品質較差";
            this.label_Large.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x88);
            this.label_Large.ForeColor = Color.DarkGray;
            this.label_Large.Location = new Point(0x218, 0xdb);
            this.label_Large.Margin = new Padding(4, 0, 4, 0);
            this.label_Large.Name = "label_Large";
            this.label_Large.Size = new Size(0xeb, 0x19);
            this.label_Large.TabIndex = 7;
            this.label_Large.Text = "Large";
            this.label_Large.TextAlign = ContentAlignment.MiddleCenter;
            this.label_Medium.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x88);
            this.label_Medium.ForeColor = Color.Silver;
            this.label_Medium.Location = new Point(0x11c, 0xdb);
            this.label_Medium.Margin = new Padding(4, 0, 4, 0);
            this.label_Medium.Name = "label_Medium";
            this.label_Medium.Size = new Size(0xeb, 0x19);
            this.label_Medium.TabIndex = 6;
            this.label_Medium.Text = "Medium";
            this.label_Medium.TextAlign = ContentAlignment.MiddleCenter;
            this.label_Small.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x88);
            this.label_Small.ForeColor = Color.Silver;
            this.label_Small.Location = new Point(0x1d, 0xdb);
            this.label_Small.Margin = new Padding(4, 0, 4, 0);
            this.label_Small.Name = "label_Small";
            this.label_Small.Size = new Size(0xeb, 0x19);
            this.label_Small.TabIndex = 5;
            this.label_Small.Text = "Small";
            this.label_Small.TextAlign = ContentAlignment.MiddleCenter;
            this.pictureBox_Large.BackgroundImage = (Image) resources.GetObject("pictureBox_Large.BackgroundImage");
            this.pictureBox_Large.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_Large.Location = new Point(0x215, 12);
            this.pictureBox_Large.Margin = new Padding(4);
            this.pictureBox_Large.Name = "pictureBox_Large";
            this.pictureBox_Large.Size = new Size(240, 400);
            this.pictureBox_Large.TabIndex = 2;
            this.pictureBox_Large.TabStop = false;
            this.pictureBox_Large.Click += new EventHandler(this.pictureBox_Large_Click);
            this.pictureBox_Large.MouseLeave += new EventHandler(this.pictureBox_Large_MouseLeave);
            this.pictureBox_Large.MouseMove += new MouseEventHandler(this.pictureBox_Large_MouseMove);
            this.pictureBox_Medium.BackgroundImage = (Image) resources.GetObject("pictureBox_Medium.BackgroundImage");
            this.pictureBox_Medium.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_Medium.Location = new Point(280, 12);
            this.pictureBox_Medium.Margin = new Padding(4);
            this.pictureBox_Medium.Name = "pictureBox_Medium";
            this.pictureBox_Medium.Size = new Size(240, 400);
            this.pictureBox_Medium.TabIndex = 1;
            this.pictureBox_Medium.TabStop = false;
            this.pictureBox_Medium.Click += new EventHandler(this.pictureBox_Medium_Click);
            this.pictureBox_Medium.MouseLeave += new EventHandler(this.pictureBox_Medium_MouseLeave);
            this.pictureBox_Medium.MouseMove += new MouseEventHandler(this.pictureBox_Medium_MouseMove);
            this.pictureBox_Small.BackgroundImage = (Image) resources.GetObject("pictureBox_Small.BackgroundImage");
            this.pictureBox_Small.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_Small.Image = (Image) resources.GetObject("pictureBox_Small.Image");
            this.pictureBox_Small.Location = new Point(0x1b, 12);
            this.pictureBox_Small.Margin = new Padding(4);
            this.pictureBox_Small.Name = "pictureBox_Small";
            this.pictureBox_Small.Size = new Size(240, 400);
            this.pictureBox_Small.TabIndex = 0;
            this.pictureBox_Small.TabStop = false;
            this.pictureBox_Small.Click += new EventHandler(this.pictureBox_Small_Click);
            this.pictureBox_Small.MouseLeave += new EventHandler(this.pictureBox_Small_MouseLeave);
            this.pictureBox_Small.MouseMove += new MouseEventHandler(this.pictureBox_Small_MouseMove);
            this.button_Cancel.BackgroundImage = (Image) resources.GetObject("button_Cancel.BackgroundImage");
            this.button_Cancel.BackgroundImageLayout = ImageLayout.Center;
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.FlatAppearance.BorderSize = 0;
            this.button_Cancel.FlatStyle = FlatStyle.Flat;
            this.button_Cancel.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x88);
            this.button_Cancel.ForeColor = Color.White;
            this.button_Cancel.Location = new Point(480, 0x1d5);
            this.button_Cancel.Margin = new Padding(4);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(0x85, 0x2c);
            this.button_Cancel.TabIndex = 8;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.FromArgb(0x16, 0x59, 0xa1);
            base.ClientSize = new Size(800, 0x200);
            base.Controls.Add(this.button_Cancel);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.button_Save);
            base.Controls.Add(this.checkBox_Default);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Margin = new Padding(4);
            base.Name = "Form_Save";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.Form_Save_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBox_Large).EndInit();
            ((ISupportInitialize) this.pictureBox_Medium).EndInit();
            ((ISupportInitialize) this.pictureBox_Small).EndInit();
            base.ResumeLayout(false);
        }

        private void pictureBox_Large_Click(object sender, EventArgs e)
        {
            this.iImageSize = 3;
            // Puts the marker directly under the info text: Y = 0x108 + 0x51 = 264 + 81 = 345, X =
            // 0x231 = 561.
            this.label_Select.Location = new Point(this.label_LargeInfo.Location.X, this.label_LargeInfo.Location.Y + this.label_LargeInfo.Size.Height);
        }

        private void pictureBox_Large_MouseLeave(object sender, EventArgs e)
        {
            // The highlight is dropped when the pointer leaves, whether or not this option is the
            // selected one.
            this.CleanFormatPicture(3);
        }

        private void pictureBox_Large_MouseMove(object sender, MouseEventArgs e)
        {
            this.DrawFormatPicture(3);
        }

        private void pictureBox_Medium_Click(object sender, EventArgs e)
        {
            this.iImageSize = 2;
            // Same placement under the Medium text: X = 0x137 = 311, Y = 345.
            this.label_Select.Location = new Point(this.label_MediumInfo.Location.X, this.label_MediumInfo.Location.Y + this.label_MediumInfo.Size.Height);
        }

        private void pictureBox_Medium_MouseLeave(object sender, EventArgs e)
        {
            this.CleanFormatPicture(2);
        }

        private void pictureBox_Medium_MouseMove(object sender, MouseEventArgs e)
        {
            this.DrawFormatPicture(2);
        }

        private void pictureBox_Small_Click(object sender, EventArgs e)
        {
            this.iImageSize = 1;
            // Same placement under the Small text: X = 0x38 = 56, Y = 345.
            this.label_Select.Location = new Point(this.label_SmallInfo.Location.X, this.label_SmallInfo.Location.Y + this.label_SmallInfo.Size.Height);
        }

        private void pictureBox_Small_MouseLeave(object sender, EventArgs e)
        {
            this.CleanFormatPicture(1);
        }

        private void pictureBox_Small_MouseMove(object sender, MouseEventArgs e)
        {
            this.DrawFormatPicture(1);
        }

        // The dialog opens with the size the profile keeps as the default (ImageFormat, 1 to 3) chosen.
        private void Form_Save_Load(object sender, EventArgs e)
        {
            // Any other value matches no case, so iImageSize stays 0 and the marker stays where
            // the designer placed it.
            switch (Module1.cfg_PELVILIAProfile_Read("ImageFormat"))
            {
                case "1":
                    // Replaying the click handler sets iImageSize and the marker position exactly
                    // as a user click would. The handlers do not use sender or e.
                    this.pictureBox_Small_Click(sender, e);
                    break;
                case "2":
                    this.pictureBox_Medium_Click(sender, e);
                    break;
                case "3":
                    this.pictureBox_Large_Click(sender, e);
                    break;
            }
        }
    }
}
