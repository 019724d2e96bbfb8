/*
 * A fixed tool window with a per-port counter list and four labels for the capture's state, error
 * code and callback counts. Other code writes all of these through internal fields. Closing only
 * hides the window and re-enables the main form's toolbar button.
 */
using System;
using System.Windows.Forms;

namespace DORMELIA
{
    /// <summary>
    /// Capture status: the state of each port and of the capture. Form_Main fills it.
    /// </summary>
    public class Form_Ana_CapSts : Form
    {
        /// <summary>
        /// Its thirteen rows follow the field order of NETANA_PORT_STATE_T, from link state to
        /// minimum IFG, and subitem columns 1 to 4 stand for ports 0 to 3, so the code that fills
        /// it must keep both orders.
        /// </summary>
        internal System.Windows.Forms.ListView listState;
        private System.Windows.Forms.ColumnHeader columnHeader_NAME;
        private System.Windows.Forms.ColumnHeader columnHeader_PORT0;
        private System.Windows.Forms.ColumnHeader columnHeader_PORT1;
        private System.Windows.Forms.ColumnHeader columnHeader_PORT2;
        private System.Windows.Forms.ColumnHeader columnHeader_PORT3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label CaptureState;
        internal System.Windows.Forms.Label CaptureError;
        internal System.Windows.Forms.Label DataCallbackCnt;
        internal System.Windows.Forms.Label DataCallbackFrameCnt;

        public Form_Ana_CapSts()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The window is kept in GVal and shown again: closing it hides it and gives back the
        /// toolbar button that opened it.
        /// </summary>
        private void Form_Ana_CapSts_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
            // GVal.form_Main must already be set when the window closes, otherwise this line
            // throws NullReferenceException.
            GVal.form_Main.toolStripButton_ANA_CAPSTS.Enabled = true;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.listState = new System.Windows.Forms.ListView();
            this.columnHeader_NAME = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_PORT0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_PORT1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_PORT2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_PORT3 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CaptureState = new System.Windows.Forms.Label();
            this.CaptureError = new System.Windows.Forms.Label();
            this.DataCallbackCnt = new System.Windows.Forms.Label();
            this.DataCallbackFrameCnt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listState
            // 
            this.listState.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_NAME,
            this.columnHeader_PORT0,
            this.columnHeader_PORT1,
            this.columnHeader_PORT2,
            this.columnHeader_PORT3});
            this.listState.FullRowSelect = true;
            this.listState.GridLines = true;
            this.listState.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("Link State"),
            new System.Windows.Forms.ListViewItem("Received OK"),
            new System.Windows.Forms.ListViewItem("RX Errors"),
            new System.Windows.Forms.ListViewItem("Alignment Errors"),
            new System.Windows.Forms.ListViewItem("FCS Errors"),
            new System.Windows.Forms.ListViewItem("Frame Too Long"),
            new System.Windows.Forms.ListViewItem("SFD Errors"),
            new System.Windows.Forms.ListViewItem("Short Frames"),
            new System.Windows.Forms.ListViewItem("Filtered"),
            new System.Windows.Forms.ListViewItem("Long Preamble"),
            new System.Windows.Forms.ListViewItem("Short Preamble"),
            new System.Windows.Forms.ListViewItem("RX Bytes"),
            new System.Windows.Forms.ListViewItem("Min IFG")});
            this.listState.Location = new System.Drawing.Point(12, 12);
            this.listState.Name = "listState";
            this.listState.Size = new System.Drawing.Size(546, 300);
            this.listState.TabIndex = 0;
            this.listState.UseCompatibleStateImageBehavior = false;
            this.listState.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_NAME
            // 
            this.columnHeader_NAME.Text = "";
            this.columnHeader_NAME.Width = 130;
            // 
            // columnHeader_PORT0
            // 
            this.columnHeader_PORT0.Text = "Port 0";
            this.columnHeader_PORT0.Width = 100;
            // 
            // columnHeader_PORT1
            // 
            this.columnHeader_PORT1.Text = "Port 1";
            this.columnHeader_PORT1.Width = 100;
            // 
            // columnHeader_PORT2
            // 
            this.columnHeader_PORT2.Text = "Port 2";
            this.columnHeader_PORT2.Width = 100;
            // 
            // columnHeader_PORT3
            // 
            this.columnHeader_PORT3.Text = "Port 3";
            this.columnHeader_PORT3.Width = 100;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 324);
            this.label1.Name = "label1";
            this.label1.Text = "Capture State";
            // 
            // CaptureState
            // 
            this.CaptureState.AutoSize = true;
            this.CaptureState.Location = new System.Drawing.Point(160, 324);
            this.CaptureState.Name = "CaptureState";
            this.CaptureState.Text = "Stopped";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 346);
            this.label2.Name = "label2";
            this.label2.Text = "Capture Error";
            // 
            // CaptureError
            // 
            this.CaptureError.AutoSize = true;
            this.CaptureError.Location = new System.Drawing.Point(160, 346);
            this.CaptureError.Name = "CaptureError";
            this.CaptureError.Text = "0x00000000";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(300, 324);
            this.label3.Name = "label3";
            this.label3.Text = "Data Callbacks";
            // 
            // DataCallbackCnt
            // 
            this.DataCallbackCnt.AutoSize = true;
            this.DataCallbackCnt.Location = new System.Drawing.Point(448, 324);
            this.DataCallbackCnt.Name = "DataCallbackCnt";
            this.DataCallbackCnt.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(300, 346);
            this.label4.Name = "label4";
            this.label4.Text = "Callback Frames";
            // 
            // DataCallbackFrameCnt
            // 
            this.DataCallbackFrameCnt.AutoSize = true;
            this.DataCallbackFrameCnt.Location = new System.Drawing.Point(448, 346);
            this.DataCallbackFrameCnt.Name = "DataCallbackFrameCnt";
            this.DataCallbackFrameCnt.Text = "0";
            // 
            // Form_Ana_CapSts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 378);
            this.Controls.Add(this.listState);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CaptureState);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CaptureError);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DataCallbackCnt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.DataCallbackFrameCnt);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Ana_CapSts";
            this.Text = "Capture States";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Ana_CapSts_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
