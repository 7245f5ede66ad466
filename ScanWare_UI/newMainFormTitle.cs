/*
 * A title strip that lets the user drag the form it sits on with the left mouse button. MouseDown
 * records the grab point and sets bFormMoveFlag. MouseMove shifts ParentForm by the cursor's
 * offset while the flag is set, and MouseUp clears it; Load also clears it. The strip also shows
 * one white, bold name label.
 */
namespace ScanWare_UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;

    public class newMainFormTitle : UserControl
    {
        private Label label_swName;
        private IContainer components;
        /// <summary>
        /// This is the cursor position at the last accepted left press, in this control's
        /// coordinates. It is only read while bFormMoveFlag is set.
        /// </summary>
        private int iCurrX;
        private int iCurrY;
        /// <summary>
        /// True from an accepted left press until the next mouse-up. MouseMove moves the form only
        /// while this is set.
        /// </summary>
        private bool bFormMoveFlag;

        public newMainFormTitle()
        {
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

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
                    // Base disposal still runs if disposing the components throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// The drag handlers are attached to this control only. Presses that land on label_swName
        /// go to the label instead, so they never start a drag.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(newMainFormTitle));
            this.label_swName = new Label();
            this.SuspendLayout();
            this.label_swName.AutoSize = true;
            this.label_swName.BackColor = Color.Transparent;
            this.label_swName.Font = new Font("Microsoft JhengHei", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0x88);
            this.label_swName.ForeColor = Color.White;
            this.label_swName.Location = new Point(0x19e, 0);
            this.label_swName.Name = "label_swName";
            this.label_swName.Size = new Size(0x79, 0x18);
            this.label_swName.TabIndex = 0;
            this.label_swName.Text = "WelleLio 2.0";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.BackgroundImage = (Image) manager.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.label_swName);
            this.Name = "newMainFormTitle";
            this.Size = new Size(0x3b0, 0x17);
            base.Load += new EventHandler(this.newMainFormTitle_Load);
            base.MouseDown += new MouseEventHandler(this.newMainFormTitle_MouseDown);
            base.MouseMove += new MouseEventHandler(this.newMainFormTitle_MouseMove);
            base.MouseUp += new MouseEventHandler(this.newMainFormTitle_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Negative coordinates pass as well. For example, (-5, 3) returns true on the default 944
        /// by 23 strip.
        /// </summary>
        public bool MainForm_CheckRange(int iX, int iY)
        {
            // Only upper bounds are compared, against the current size.
            return iX < this.Size.Width && iY < this.Size.Height;
        }

        private void newMainFormTitle_Load(object sender, EventArgs e)
        {
            this.bFormMoveFlag = false;
        }

        private void newMainFormTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Right or middle presses, and points beyond the size, leave the flag and the grab
            // point unchanged.
            if (this.MainForm_CheckRange(e.X, e.Y) && e.Button == MouseButtons.Left)
            {
                // The grab point is stored in this control's own coordinates.
                this.iCurrX = e.X;
                this.iCurrY = e.Y;
                this.bFormMoveFlag = true;
            }
        }

        private void newMainFormTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // The strip must be placed on a form, because ParentForm is read on every move event
            // while dragging.
            if (this.bFormMoveFlag == true)
            {
                // e.X and e.Y are relative to this control, which moves with its form. Shifting the
                // form by the distance from the grab point keeps that point under the cursor. For
                // example, grabbed at x=10 with the mouse now at x=15, the form's Left grows by 5.
                int iLeft = this.ParentForm.Location.X + (e.X - this.iCurrX);
                int iTop = this.ParentForm.Location.Y + (e.Y - this.iCurrY);
                this.ParentForm.Left = iLeft;
                this.ParentForm.Top = iTop;
            }
        }

        private void newMainFormTitle_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any mouse button ends the drag.
            this.bFormMoveFlag = false;
        }
    }
}
