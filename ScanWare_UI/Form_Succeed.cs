/*
 * Shows a borderless, always-on-top result window with a scanned object's dimensions, volume,
 * vertex and face counts and creation date, beside a rotating 3D preview. The caller fills the
 * public integer fields before showing the form, and Load formats them into the value labels,
 * creates a viewer on the picture box through Module1 and starts a 10 ms timer. Each tick advances
 * the rotation step and redraws Module1.mesh_1 in the shared Module1.graphic_3d_video viewer. The
 * OK button stops the timer, releases that viewer and closes the form, while Paint draws separator
 * lines around the information block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


// This class generates succeed form which show object information
// When user finish scanning

namespace ScanWare_UI
{
	public partial class Form_Succeed : Form
	{
		// Variable

		// User Interface

		private Button button_OK;

		/// <summary>
		/// The caller sets these values before the form loads; Load reads them once into the
		/// labels.
		/// </summary>
		public int iRotateStep;
		/// <summary>
		/// Height, length and width are shown with an "mm" suffix exactly as given, with no unit
		/// conversion.
		/// </summary>
		public int iHeight;
		public int iLength;
		public int iWidth;
		public int iVolume;
		public int iVertice;
		public int iFace;
		public int iYear;
		public int iMonth;
		public int iDay;

		private PictureBox pictureBox_Image;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private Label label7;

		private Label label8;

		private Label label_Height;

		private Label label_Length;

		private Label label_Width;

		private Label label_Volume;

		private Label label_Vertice;

		private Label label_Face;

		private Label label_Time;

		private Timer timer_Video;

		private IContainer components;

		// Functions
		// Constructor
		public Form_Succeed()
		{
			this.InitializeComponent();
		}

		// Override 
		protected override void Dispose(bool bDisposing)
		{
			try
			{
				// Only the container is disposed here, and it owns the video timer because the
				// timer was constructed with it.
				if (bDisposing)
				{
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
				}
			}
			finally
			{
				base.Dispose(bDisposing);
			}
		}

		// VideoShow
		public unsafe void VideoShow()
		{
			// Draws mesh_1 into the shared viewer, so it needs VideoInitialize to have set
			// graphic_3d_video first; the timer that calls it is enabled only after that.
			Module1.GraphicViewerDraw(Module1.graphic_3d_video, Module1.mesh_1);
		}

		// VideoRotate
		public unsafe void VideoRotate(int x, int y)
		{
			// The tick handler passes the rotation step as x and always 0 as y, so only the
			// horizontal drag value changes.
			Module1.GraphicViewerDragRotate(Module1.graphic_3d_video, x, y);
		}

		// VideoDelete
		public unsafe void VideoDelete()
		{
			// With no viewer the method does nothing, which lets VideoInitialize call it before
			// any viewer exists.
			if (Module1.graphic_3d_video != null)
			{
				Module1.GraphicViewerRelease(Module1.graphic_3d_video);
				// The pointer is kept so delete receives it after GraphicViewerDelete has run.
				WinGraphicViewer* video = Module1.graphic_3d_video;
				if (Module1.graphic_3d_video != null)
				{
					Module1.GraphicViewerDelete(Module1.graphic_3d_video, 0u);
					Module1.delete(video);
				}  
				// Cleared so a repeated call skips the release.
				Module1.graphic_3d_video = null;
			}
		}

		// User Interface

		private void InitializeComponent()
		{
			this.components = new Container();
			this.button_OK = new Button();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label_Height = new Label();
			this.label_Length = new Label();
			this.label_Width = new Label();
			this.label_Volume = new Label();
			this.label_Vertice = new Label();
			this.label_Face = new Label();
			this.label_Time = new Label();
			this.timer_Video = new Timer(this.components);
			this.pictureBox_Image = new PictureBox();
			((ISupportInitialize)this.pictureBox_Image).BeginInit();
			base.SuspendLayout();
			this.button_OK.BackColor = Color.SpringGreen;
			this.button_OK.Cursor = Cursors.Hand;
			this.button_OK.DialogResult = DialogResult.OK;
			this.button_OK.FlatStyle = FlatStyle.Flat;
			this.button_OK.Font = new Font("微軟正黑體", 12f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.button_OK.ForeColor = SystemColors.ButtonFace;
			this.button_OK.Location = new Point(50, 331);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new Size(127, 26);
			this.button_OK.TabIndex = 3;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = false;
			this.button_OK.Click += new EventHandler(this.button_OK_Click);
			this.label1.Font = new Font("微軟正黑體", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label1.Location = new Point(0, 192);
			this.label1.Name = "label1";
			this.label1.Size = new Size(240, 20);
			this.label1.TabIndex = 6;
			this.label1.Text = "Object Information";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			this.label2.AutoSize = true;
			this.label2.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label2.Location = new Point(53, 215);
			this.label2.Name = "label2";
			this.label2.Size = new Size(51, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "Height:";
			this.label2.TextAlign = ContentAlignment.MiddleRight;
			this.label3.AutoSize = true;
			this.label3.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label3.Location = new Point(51, 231);
			this.label3.Name = "label3";
			this.label3.Size = new Size(53, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "Length:";
			this.label3.TextAlign = ContentAlignment.MiddleRight;
			this.label4.AutoSize = true;
			this.label4.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label4.Location = new Point(56, 247);
			this.label4.Name = "label4";
			this.label4.Size = new Size(47, 16);
			this.label4.TabIndex = 9;
			this.label4.Text = "Width:";
			this.label4.TextAlign = ContentAlignment.MiddleRight;
			this.label5.AutoSize = true;
			this.label5.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label5.Location = new Point(47, 263);
			this.label5.Name = "label5";
			this.label5.Size = new Size(56, 16);
			this.label5.TabIndex = 10;
			this.label5.Text = "Volume:";
			this.label6.AutoSize = true;
			this.label6.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label6.Location = new Point(51, 279);
			this.label6.Name = "label6";
			this.label6.Size = new Size(52, 16);
			this.label6.TabIndex = 11;
			this.label6.Text = "Vertice:";
			this.label6.TextAlign = ContentAlignment.MiddleRight;
			this.label7.AutoSize = true;
			this.label7.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label7.Location = new Point(66, 295);
			this.label7.Name = "label7";
			this.label7.Size = new Size(37, 16);
			this.label7.TabIndex = 12;
			this.label7.Text = "Face:";
			this.label8.AutoSize = true;
			this.label8.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label8.Location = new Point(7, 311);
			this.label8.Name = "label8";
			this.label8.Size = new Size(96, 16);
			this.label8.TabIndex = 13;
			this.label8.Text = "Createed Time:";
			this.label_Height.AutoSize = true;
			this.label_Height.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label_Height.Location = new Point(135, 215);
			this.label_Height.Name = "label_Height";
			this.label_Height.Size = new Size(46, 16);
			this.label_Height.TabIndex = 14;
			this.label_Height.Text = "Label1";
			this.label_Height.TextAlign = ContentAlignment.MiddleLeft;
			this.label_Length.AutoSize = true;
			this.label_Length.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label_Length.Location = new Point(135, 231);
			this.label_Length.Name = "label_Length";
			this.label_Length.Size = new Size(46, 16);
			this.label_Length.TabIndex = 15;
			this.label_Length.Text = "Label2";
			this.label_Length.TextAlign = ContentAlignment.MiddleLeft;
			this.label_Width.AutoSize = true;
			this.label_Width.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label_Width.Location = new Point(135, 247);
			this.label_Width.Name = "label_Width";
			this.label_Width.Size = new Size(46, 16);
			this.label_Width.TabIndex = 16;
			this.label_Width.Text = "Label3";
			this.label_Width.TextAlign = ContentAlignment.MiddleLeft;
			this.label_Volume.AutoSize = true;
			this.label_Volume.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label_Volume.Location = new Point(135, 263);
			this.label_Volume.Name = "label_Volume";
			this.label_Volume.Size = new Size(46, 16);
			this.label_Volume.TabIndex = 17;
			this.label_Volume.Text = "Label4";
			this.label_Volume.TextAlign = ContentAlignment.MiddleLeft;
			this.label_Vertice.AutoSize = true;
			this.label_Vertice.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label_Vertice.ImageAlign = ContentAlignment.MiddleLeft;
			this.label_Vertice.Location = new Point(135, 279);
			this.label_Vertice.Name = "label_Vertice";
			this.label_Vertice.Size = new Size(46, 16);
			this.label_Vertice.TabIndex = 18;
			this.label_Vertice.Text = "Label5";
			this.label_Vertice.TextAlign = ContentAlignment.MiddleRight;
			this.label_Face.AutoSize = true;
			this.label_Face.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label_Face.Location = new Point(135, 295);
			this.label_Face.Name = "label_Face";
			this.label_Face.Size = new Size(46, 16);
			this.label_Face.TabIndex = 19;
			this.label_Face.Text = "Label6";
			this.label_Face.TextAlign = ContentAlignment.MiddleLeft;
			this.label_Time.AutoSize = true;
			this.label_Time.Font = new Font("微軟正黑體", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.label_Time.Location = new Point(135, 311);
			this.label_Time.Name = "label_Time";
			this.label_Time.Size = new Size(46, 16);
			this.label_Time.TabIndex = 20;
			this.label_Time.Text = "Label7";
			this.label_Time.TextAlign = ContentAlignment.MiddleLeft;
			this.timer_Video.Interval = 10;
			this.timer_Video.Tick += new EventHandler(this.timer_Video_Tick);
			this.pictureBox_Image.BackColor = Color.White;
			this.pictureBox_Image.ImeMode = ImeMode.NoControl;
			this.pictureBox_Image.Location = new Point(0, 0);
			this.pictureBox_Image.Name = "pictureBox_Image";
			this.pictureBox_Image.Size = new Size(240, 188);
			this.pictureBox_Image.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox_Image.TabIndex = 21;
			this.pictureBox_Image.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			base.ClientSize = new Size(240, 360);
			base.Controls.Add(this.pictureBox_Image);
			base.Controls.Add(this.label_Time);
			base.Controls.Add(this.label_Face);
			base.Controls.Add(this.label_Vertice);
			base.Controls.Add(this.label_Volume);
			base.Controls.Add(this.label_Width);
			base.Controls.Add(this.label_Length);
			base.Controls.Add(this.label_Height);
			base.Controls.Add(this.label8);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.button_OK);
			this.FormBorderStyle = FormBorderStyle.None;
			base.Name = "Form_Succeed";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Form_Succeed";
			base.TopMost = true;
			this.Load += new EventHandler(this.Form_Succeed_Load);
			this.Paint += new PaintEventHandler(this.Form_Succeed_Paint);
			((ISupportInitialize)this.pictureBox_Image).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		// Form paint event handler
		private void Form_Succeed_Paint(object sender, PaintEventArgs e)
		{
			int height_PictureBox;
			int line_1;
			int line_2;
			int width_PictureBox;
			int width_Form;
			Pen drawPen = new Pen(Color.MidnightBlue, 3f);
			height_PictureBox = this.pictureBox_Image.Size.Height;
			width_PictureBox = this.pictureBox_Image.Size.Width;

			int top_ButtonOK = this.button_OK.Location.Y;

			// The picture box spans the full 240-pixel client width, so its width serves as the
			// form width.
			width_Form = this.pictureBox_Image.Size.Width;

			// The thick line sits at y = 188, the bottom edge of the picture box, which spans 0 to
			// 188.
			e.Graphics.DrawLine(drawPen, 0, height_PictureBox, width_PictureBox, height_PictureBox);

			// 188 + 24 = 212, just under the "Object Information" title (192 + 20).
			line_1 = height_PictureBox + 24;
			e.Graphics.DrawLine(Pens.Gray, 10, line_1, width_PictureBox - 10, line_1);

			// Three pixels above the OK button: 331 - 3 = 328.
			line_2 = top_ButtonOK - 3;
			e.Graphics.DrawLine(Pens.Gray, 10, line_2, width_Form - 10, line_2);
			drawPen.Dispose();

		}

		// Form load event handler
		private void Form_Succeed_Load(object sender, EventArgs e)
		{
			float fVolume;

			// Initial variable
			this.iRotateStep = 0;

			// Initial video display
			this.VideoInitialize();
			// Enabled after VideoInitialize; each tick rotates and redraws the preview.
			this.timer_Video.Enabled = true;

			//Show all object information
			this.label_Height.Text = string.Format("{0} mm", this.iHeight);

			this.label_Length.Text = string.Format("{0} mm", this.iLength);

			this.label_Width.Text = string.Format("{0} mm", this.iWidth);

			// Divides by 1,000,000, so an iVolume of 2,500,000 displays as 2.5 cm3.
			fVolume = (float)((float)this.iVolume / 1000000.0);
			this.label_Volume.Text = string.Format("{0} cm3", fVolume);

			// Vertex and face counts are shown as bare numbers with no unit.
			this.label_Vertice.Text = string.Format("{0}", this.iVertice);

			this.label_Face.Text = string.Format("{0}", this.iFace);

			// Parts are not zero-padded, so month 3 shows as "3".
			this.label_Time.Text = string.Format("{0}/{1}/{2}", this.iYear, this.iMonth, this.iDay);
		}

		// 3D video 
		// timer_Video finish event handler
		private void timer_Video_Tick(object sender, EventArgs e)
		{
			// 3D video rotate
			this.iRotateStep = this.iRotateStep + 10;

			// The step runs 10, 20 … 1800, then 0, so one cycle takes 181 ticks at the 10 ms
			// interval.
			if (this.iRotateStep > 1800)
			{
				// Resetting here keeps the value passed to VideoRotate within 0 to 1800; after
				// 1800 it drops straight back to 0.
				this.iRotateStep = 0;
			}

			this.VideoRotate(this.iRotateStep, 0);

			// 3d video show
			this.VideoShow();
		}

		// button_OK click event handler
		private void button_OK_Click(object sender, EventArgs e)
		{
			// Disable video timer
			this.timer_Video.Enabled = false;

			// Delete 3D video graphic
			this.VideoDelete();

			// The timer is stopped and the preview released before closing, so no tick reaches the
			// released viewer.
			this.Close();
		}

		// The preview viewer on pictureBox_Image; a viewer left from before is released first.
		private unsafe void VideoInitialize()
		{
			this.VideoDelete();
			Module1.graphic_3d_video = Module1.GraphicViewerCreate((HWND__*)this.pictureBox_Image.Handle, false);
			// The panel size is taken from the picture box as laid out, 240 by 188, so the viewer
			// is sized to the control it draws into.
			Module1.GraphicViewerSetPanelSize(Module1.graphic_3d_video, this.pictureBox_Image.Width, this.pictureBox_Image.Height);
		}
	}
}
