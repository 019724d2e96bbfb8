/*
 * A fixed tool window with one label and a progress bar, which is internal so other code can set
 * its value. Every close is cancelled and turned into a hide, so the one instance lives on.
 */
using System;
using System.Windows.Forms;

namespace DORMELIA
{
    /// <summary>
    /// Shown while the capture runs on after a trigger: how much of the share of the buffer
    /// that follows the trigger has been captured (Form_Main.updateTrigPber).
    /// </summary>
    public class Form_ANA_AFTERTRIG : Form
    {
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ProgressBar progressBar_ATRIG;

        public Form_ANA_AFTERTRIG()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The window is kept in GVal and shown again, so closing it only hides it.
        /// </summary>
        private void Form_ANA_AFTERTRIG_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without the cancel, the form would be disposed, and showing the kept instance again
            // would throw ObjectDisposedException.
            e.Cancel = true;
            this.Hide();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar_ATRIG = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Triggered: capturing the data after the trigger...";
            // 
            // progressBar_ATRIG
            // 
            this.progressBar_ATRIG.Location = new System.Drawing.Point(12, 36);
            this.progressBar_ATRIG.Name = "progressBar_ATRIG";
            this.progressBar_ATRIG.Size = new System.Drawing.Size(376, 23);
            this.progressBar_ATRIG.TabIndex = 0;
            // 
            // Form_ANA_AFTERTRIG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 72);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar_ATRIG);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_ANA_AFTERTRIG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "After Trigger";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ANA_AFTERTRIG_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
