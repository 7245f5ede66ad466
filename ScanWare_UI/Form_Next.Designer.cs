namespace ScanWare_UI
{
	public partial class Form_Next : global::System.Windows.Forms.Form
	{
	
	//Form overrides dispose to clean up the component list.
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
	protected override void Dispose(bool disposing)
	{
		try {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
		} finally {
			base.Dispose(disposing);
		}
	}

	private global::System.Windows.Forms.Label label_Info;
		private global::System.Windows.Forms.Button button_Cancel;

		private global::System.Windows.Forms.CheckBox checkBox_Skip;

		private global::System.Windows.Forms.ProgressBar progressBar_PrintBed;
		private global::System.ComponentModel.BackgroundWorker backgroundWorker_PrintBed;
		private global::System.Windows.Forms.Button button_Next;
		private global::System.Windows.Forms.Button button_Next_PreScan;
		private global::System.Windows.Forms.Button button_Cancel2;
		private global::System.Windows.Forms.Label label_img_printbed;
		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		public void InitializeComponent()
		{
			var _resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Next));
			this.components = new System.ComponentModel.Container();
			this.button_Run = new System.Windows.Forms.Button();
			label_Info = new System.Windows.Forms.Label();
			button_Cancel = new System.Windows.Forms.Button();
			button_Cancel.Click += new System.EventHandler(button_Cancel_Click);
			checkBox_Skip = new System.Windows.Forms.CheckBox();
			progressBar_PrintBed = new System.Windows.Forms.ProgressBar();
			backgroundWorker_PrintBed = new System.ComponentModel.BackgroundWorker();
			backgroundWorker_PrintBed.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_PrintBed_DoWork);
			backgroundWorker_PrintBed.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_PrintBed_RunWorkerCompleted);
			backgroundWorker_PrintBed.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker_PrintBed_ProgressChanged);
			button_Next = new System.Windows.Forms.Button();
			button_Next.Click += new System.EventHandler(button_Run_Click);
			button_Next_PreScan = new System.Windows.Forms.Button();
			button_Next_PreScan.Click += new System.EventHandler(button_Next_PreScan_Click);
			button_Cancel2 = new System.Windows.Forms.Button();
			button_Cancel2.Click += new System.EventHandler(button_Cancel_Click);
			label_img_printbed = new System.Windows.Forms.Label();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			label_img_turntable = new System.Windows.Forms.Label();
			tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			toolTip_Next = new System.Windows.Forms.ToolTip(this.components);
			pictureBox2 = new System.Windows.Forms.PictureBox();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			this.SuspendLayout();
			//
			//button_Run
			//
			this.button_Run.Anchor = (System.Windows.Forms.AnchorStyles)System.Windows.Forms.AnchorStyles.None;
			this.button_Run.BackColor = System.Drawing.SystemColors.Control;
			this.button_Run.BackgroundImage = (System.Drawing.Image)_resources.GetObject("button_Run.BackgroundImage");
			this.button_Run.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.button_Run.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_Run.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Run.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button_Run.Font = new System.Drawing.Font("Microsoft JhengHei", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.button_Run.ForeColor = System.Drawing.Color.White;
			this.button_Run.Location = new System.Drawing.Point(336, 181);
			this.button_Run.Name = "button_Run";
			this.button_Run.Size = new System.Drawing.Size(132, 34);
			this.button_Run.TabIndex = 0;
			this.button_Run.Text = "立即掃描";
			this.button_Run.UseVisualStyleBackColor = false;
			this.button_Run.Visible = false;
			//
			//label_Info
			//
			label_Info.AutoSize = true;
			label_Info.Font = new System.Drawing.Font("Microsoft JhengHei", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			label_Info.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			label_Info.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label_Info.Location = new System.Drawing.Point(3, 0);
			label_Info.Name = "label_Info";
			label_Info.Size = new System.Drawing.Size(438, 50);
			label_Info.TabIndex = 1;
			label_Info.Text = "Place your object on the turntable than  press [Next]";
			//
			//button_Cancel
			//
			button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			button_Cancel.BackColor = System.Drawing.SystemColors.Control;
			button_Cancel.BackgroundImage = (System.Drawing.Image)_resources.GetObject("button_Cancel.BackgroundImage");
			button_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
			button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			button_Cancel.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			button_Cancel.ForeColor = System.Drawing.Color.White;
			button_Cancel.Location = new System.Drawing.Point(235, 181);
			button_Cancel.Name = "button_Cancel";
			button_Cancel.Size = new System.Drawing.Size(90, 34);
			button_Cancel.TabIndex = 3;
			button_Cancel.Text = "取消";
			button_Cancel.UseVisualStyleBackColor = false;
			//
			//checkBox_Skip
			//
			checkBox_Skip.Anchor = System.Windows.Forms.AnchorStyles.None;
			checkBox_Skip.BackColor = System.Drawing.Color.WhiteSmoke;
			checkBox_Skip.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			checkBox_Skip.Location = new System.Drawing.Point(16, 179);
			checkBox_Skip.Name = "checkBox_Skip";
			checkBox_Skip.Size = new System.Drawing.Size(213, 43);
			checkBox_Skip.TabIndex = 4;
			checkBox_Skip.Text = "Don't show this message again";
			checkBox_Skip.UseVisualStyleBackColor = false;
			//
			//progressBar_PrintBed
			//
			progressBar_PrintBed.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			progressBar_PrintBed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			progressBar_PrintBed.Location = new System.Drawing.Point(16, 183);
			progressBar_PrintBed.Maximum = 450;
			progressBar_PrintBed.Name = "progressBar_PrintBed";
			progressBar_PrintBed.Size = new System.Drawing.Size(441, 30);
			progressBar_PrintBed.Step = 1;
			progressBar_PrintBed.TabIndex = 23;
			progressBar_PrintBed.Visible = false;
			//
			//backgroundWorker_PrintBed
			//
			backgroundWorker_PrintBed.WorkerReportsProgress = true;
			backgroundWorker_PrintBed.WorkerSupportsCancellation = true;
			//
			//button_Next
			//
			button_Next.Anchor = System.Windows.Forms.AnchorStyles.None;
			button_Next.BackColor = System.Drawing.Color.WhiteSmoke;
			button_Next.BackgroundImage = (System.Drawing.Image)_resources.GetObject("button_Next.BackgroundImage");
			button_Next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button_Next.Cursor = System.Windows.Forms.Cursors.Hand;
			button_Next.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			button_Next.Font = new System.Drawing.Font("Microsoft JhengHei", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			button_Next.ForeColor = System.Drawing.Color.White;
			button_Next.Location = new System.Drawing.Point(336, 180);
			button_Next.Name = "button_Next";
			button_Next.Size = new System.Drawing.Size(132, 34);
			button_Next.TabIndex = 25;
			button_Next.Text = "掃描";
			button_Next.UseVisualStyleBackColor = false;
			//
			//button_Next_PreScan
			//
			button_Next_PreScan.Anchor = System.Windows.Forms.AnchorStyles.None;
			button_Next_PreScan.BackColor = System.Drawing.SystemColors.Control;
			button_Next_PreScan.BackgroundImage = (System.Drawing.Image)_resources.GetObject("button_Next_PreScan.BackgroundImage");
			button_Next_PreScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button_Next_PreScan.Cursor = System.Windows.Forms.Cursors.Hand;
			button_Next_PreScan.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			button_Next_PreScan.Font = new System.Drawing.Font("Microsoft JhengHei", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			button_Next_PreScan.ForeColor = System.Drawing.Color.White;
			button_Next_PreScan.Location = new System.Drawing.Point(198, 181);
			button_Next_PreScan.Name = "button_Next_PreScan";
			button_Next_PreScan.Size = new System.Drawing.Size(132, 34);
			button_Next_PreScan.TabIndex = 26;
			button_Next_PreScan.Text = "預覽掃描";
			button_Next_PreScan.UseVisualStyleBackColor = false;
			button_Next_PreScan.Visible = false;
			//
			//button_Cancel2
			//
			button_Cancel2.Anchor = System.Windows.Forms.AnchorStyles.None;
			button_Cancel2.BackColor = System.Drawing.SystemColors.Control;
			button_Cancel2.BackgroundImage = (System.Drawing.Image)_resources.GetObject("button_Cancel2.BackgroundImage");
			button_Cancel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button_Cancel2.Cursor = System.Windows.Forms.Cursors.Hand;
			button_Cancel2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			button_Cancel2.Font = new System.Drawing.Font("Microsoft JhengHei", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			button_Cancel2.ForeColor = System.Drawing.Color.White;
			button_Cancel2.Location = new System.Drawing.Point(199, 233);
			button_Cancel2.Name = "button_Cancel2";
			button_Cancel2.Size = new System.Drawing.Size(90, 34);
			button_Cancel2.TabIndex = 27;
			button_Cancel2.Text = "取消";
			button_Cancel2.UseVisualStyleBackColor = false;
			//
			//label_img_printbed
			//
			label_img_printbed.Anchor = System.Windows.Forms.AnchorStyles.None;
			label_img_printbed.AutoSize = true;
			label_img_printbed.BackColor = System.Drawing.Color.White;
			label_img_printbed.Font = new System.Drawing.Font("Microsoft JhengHei", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			label_img_printbed.Location = new System.Drawing.Point(67, 6);
			label_img_printbed.MaximumSize = new System.Drawing.Size(250, 0);
			label_img_printbed.Name = "label_img_printbed";
			label_img_printbed.Size = new System.Drawing.Size(49, 18);
			label_img_printbed.TabIndex = 28;
			label_img_printbed.Text = "label1";
			label_img_printbed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label_img_printbed.Visible = false;
			//
			//tableLayoutPanel1
			//
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.BackColor = System.Drawing.Color.White;
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel1.Controls.Add(label_img_turntable, 0, 0);
			tableLayoutPanel1.Location = new System.Drawing.Point(20, 319);
			tableLayoutPanel1.MaximumSize = new System.Drawing.Size(570, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 1;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel1.Size = new System.Drawing.Size(218, 18);
			tableLayoutPanel1.TabIndex = 30;
			tableLayoutPanel1.Visible = false;
			//
			//label_img_turntable
			//
			label_img_turntable.Anchor = System.Windows.Forms.AnchorStyles.None;
			label_img_turntable.AutoSize = true;
			label_img_turntable.BackColor = System.Drawing.Color.White;
			label_img_turntable.Font = new System.Drawing.Font("Microsoft JhengHei", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			label_img_turntable.Location = new System.Drawing.Point(84, 0);
			label_img_turntable.MaximumSize = new System.Drawing.Size(270, 0);
			label_img_turntable.Name = "label_img_turntable";
			label_img_turntable.Size = new System.Drawing.Size(49, 18);
			label_img_turntable.TabIndex = 30;
			label_img_turntable.Text = "label1";
			label_img_turntable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label_img_turntable.Visible = false;
			//
			//tableLayoutPanel2
			//
			tableLayoutPanel2.BackColor = System.Drawing.Color.White;
			tableLayoutPanel2.ColumnCount = 1;
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel2.Controls.Add(label_img_printbed, 0, 0);
			tableLayoutPanel2.Location = new System.Drawing.Point(82, 135);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 1;
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel2.Size = new System.Drawing.Size(184, 30);
			tableLayoutPanel2.TabIndex = 31;
			tableLayoutPanel2.Visible = false;
			//
			//tableLayoutPanel3
			//
			tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
			tableLayoutPanel3.ColumnCount = 1;
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel3.Controls.Add(label_Info, 0, 0);
			tableLayoutPanel3.Location = new System.Drawing.Point(6, 38);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			tableLayoutPanel3.RowCount = 1;
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel3.Size = new System.Drawing.Size(465, 141);
			tableLayoutPanel3.TabIndex = 32;
			//
			//toolTip_Next
			//
			toolTip_Next.AutoPopDelay = 2000;
			toolTip_Next.BackColor = System.Drawing.SystemColors.InactiveCaption;
			toolTip_Next.InitialDelay = 500;
			toolTip_Next.IsBalloon = true;
			toolTip_Next.ReshowDelay = 100;
			//
			//pictureBox2
			//
			pictureBox2.BackColor = System.Drawing.Color.White;
			pictureBox2.BackgroundImage = (System.Drawing.Image)_resources.GetObject("pictureBox2.BackgroundImage");
			pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pictureBox2.Image = (System.Drawing.Image)_resources.GetObject("pictureBox2.Image");
			pictureBox2.Location = new System.Drawing.Point(16, 72);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(262, 282);
			pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pictureBox2.TabIndex = 33;
			pictureBox2.TabStop = false;
			pictureBox2.Visible = false;
			//
			//pictureBox1
			//
			pictureBox1.BackColor = System.Drawing.Color.White;
			pictureBox1.BackgroundImage = (System.Drawing.Image)_resources.GetObject("pictureBox1.BackgroundImage");
			pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pictureBox1.Image = (System.Drawing.Image)_resources.GetObject("pictureBox1.Image");
			pictureBox1.Location = new System.Drawing.Point(16, 72);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(262, 282);
			pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pictureBox1.TabIndex = 0;
			pictureBox1.TabStop = false;
			pictureBox1.Visible = false;
			//
			//Form_Next
			//
			this.AcceptButton = this.button_Run;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = (System.Drawing.Image)_resources.GetObject("$this.BackgroundImage");
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(480, 227);
			this.Controls.Add(this.button_Run);
			this.Controls.Add(this.button_Next_PreScan);
			this.Controls.Add(this.button_Next);
			this.Controls.Add(this.tableLayoutPanel2);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.button_Cancel2);
			this.Controls.Add(this.progressBar_PrintBed);
			this.Controls.Add(this.checkBox_Skip);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.tableLayoutPanel3);
			this.Controls.Add(this.pictureBox2);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Microsoft JhengHei", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Next";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "掃描提示";
			this.Load += new System.EventHandler(Form_Next_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(Form_Next_KeyDown);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			tableLayoutPanel3.ResumeLayout(false);
			tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private global::System.Windows.Forms.Button button_Run;
		private global::System.Windows.Forms.Label label_img_turntable;
		private global::System.Windows.Forms.PictureBox pictureBox2;
		private global::System.Windows.Forms.PictureBox pictureBox1;
		private global::System.Windows.Forms.ToolTip toolTip_Next;
	}
}
