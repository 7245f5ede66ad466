/*
 * Shows a Flash ActiveX player in a plain, centred window. InitializeComponent builds the player
 * from a saved resource state and hooks Resize, and each resize then stretches the player over the
 * whole client area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScanWare_UI
{
    public partial class Form_Movie : Form
    {
        /// <summary>
        /// Public, so code outside this form can reach the player directly.
        /// </summary>
        public AxShockwaveFlashObjects.AxShockwaveFlash axShockwaveFlash_Tips;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose only passes on to
        /// the base form.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Form_Movie()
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
        /// The player's starting state is read from the resource entry named
        /// "axShockwaveFlash_Tips.OcxState"; that key must match the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Movie));
            this.axShockwaveFlash_Tips = new AxShockwaveFlashObjects.AxShockwaveFlash();
            ((System.ComponentModel.ISupportInitialize)(this.axShockwaveFlash_Tips)).BeginInit();
            this.SuspendLayout();
            // 
            // axShockwaveFlash_Tips
            // 
            this.axShockwaveFlash_Tips.Enabled = true;
            this.axShockwaveFlash_Tips.Location = new System.Drawing.Point(0, 0);
            this.axShockwaveFlash_Tips.Name = "axShockwaveFlash_Tips";
            this.axShockwaveFlash_Tips.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axShockwaveFlash_Tips.OcxState")));
            this.axShockwaveFlash_Tips.Size = new System.Drawing.Size(800, 484);
            this.axShockwaveFlash_Tips.TabIndex = 15;
            this.axShockwaveFlash_Tips.Enter += new System.EventHandler(this.axShockwaveFlash_Tips_Enter);
            // 
            // Form_Movie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(799, 482);
            this.Controls.Add(this.axShockwaveFlash_Tips);
            this.Name = "Form_Movie";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Resize += new System.EventHandler(this.Form_Movie_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.axShockwaveFlash_Tips)).EndInit();
            this.ResumeLayout(false);
        }

        private void axShockwaveFlash_Tips_Enter(object sender, EventArgs e)
        {

        }

        // The player fills the window at any size.
        private void Form_Movie_Resize(object sender, EventArgs e)
        {
            // At first the player is 800x484 inside a 799x482 client area, so it overhangs by one
            // column and two rows until a resize runs this line.
            axShockwaveFlash_Tips.Size = this.ClientSize;
        }
    }//end of Form_Movie
}//end of ScanWare_UI
