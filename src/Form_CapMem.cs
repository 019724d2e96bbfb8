/*
 * A resizable window filled by one read-only, unwrapped multiline text box that other code writes
 * through an internal field. Closing only hides it and re-enables the main form's toolbar button.
 */
using System;
using System.Windows.Forms;

namespace DORMELIA
{
    /// <summary>
    /// Capture memory: a dump of the capture buffer, filled by Analyze.setCaptueMemory.
    /// </summary>
    public class Form_CapMem : Form
    {
        internal System.Windows.Forms.TextBox textBox_DBG_CAPMEM;

        public Form_CapMem()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The window is kept in GVal and shown again: closing it hides it and gives back the
        /// toolbar button that opened it.
        /// </summary>
        private void Form_CapMem_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
            // GVal.form_Main must already be set when the window closes, or this line throws.
            GVal.form_Main.toolStripButton_ANA_CAPMEM.Enabled = true;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBox_DBG_CAPMEM = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_DBG_CAPMEM
            // 
            this.textBox_DBG_CAPMEM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_DBG_CAPMEM.Font = new System.Drawing.Font("Courier New", 9F);
            this.textBox_DBG_CAPMEM.Multiline = true;
            this.textBox_DBG_CAPMEM.Name = "textBox_DBG_CAPMEM";
            this.textBox_DBG_CAPMEM.ReadOnly = true;
            this.textBox_DBG_CAPMEM.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_DBG_CAPMEM.TabIndex = 0;
            this.textBox_DBG_CAPMEM.WordWrap = false;
            // 
            // Form_CapMem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.textBox_DBG_CAPMEM);
            this.Name = "Form_CapMem";
            this.Text = "Capture Memory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_CapMem_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
