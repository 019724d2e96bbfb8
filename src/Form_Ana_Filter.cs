/*
 * Edits, as text, the nibble pattern held in Ana_Filter, along with two trigger checkboxes and the
 * after-trigger share. Each opening rebuilds the text from Ana_Filter and takes a snapshot of the
 * other three controls. OK parses the text into fresh arrays and swaps them in only if every
 * character is valid. Any other close restores the snapshot; the text needs no restoring because
 * the next opening rebuilds it.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace DORMELIA
{
    /// <summary>
    /// Trigger and filter setting: the byte pattern kept in Ana_Filter, written like the frame
    /// detail (hex pairs, spaces ignored) with X for a nibble that is not compared, and what
    /// Form_Main reads when it triggers.
    /// </summary>
    public class Form_Ana_Filter : Form
    {
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox textBox_FILTER_DATA;
        internal System.Windows.Forms.CheckBox checkBox_FILTER_FTRIG;
        internal System.Windows.Forms.CheckBox checkBox_FILTER_RTRIG;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox comboBox_FILTER_AFTERSZIE;
        internal System.Windows.Forms.Label label_FILTER_BUFSIZE;
        internal System.Windows.Forms.Button button_FILTER_OK;
        internal System.Windows.Forms.Button button_FILTER_CANCEL;

        /// <summary>
        /// These hold the checkbox and combo box values from the last time the window was shown;
        /// FormClosing puts them back unless OK closed it.
        /// </summary>
        private bool openFtrig;
        private bool openRtrig;
        private int openAfterSize;

        public Form_Ana_Filter()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each opening shows the pattern in force, through the last byte that has a compared
        /// nibble, and remembers the settings that Cancel gives back.
        /// </summary>
        private void Form_Ana_Filter_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hiding, and only a show should rebuild the text and
            // take the snapshot.
            if (!this.Visible)
            {
                return;
            }
            StringBuilder pattern = new StringBuilder();
            int last = Array.LastIndexOf(Ana_Filter.filterFlg, true);
            // last | 1 rounds up to the low nibble of the same byte, so whole bytes are shown. If
            // only filterFlg[4] is set, with data 5, last is 4, the loop runs 0 to 5 and gives "XX
            // XX 5X". With nothing set, last is -1, -1 | 1 stays -1, and the box is empty.
            for (int i = 0; i <= (last | 1); i++)
            {
                if (i > 0 && i % 2 == 0)
                {
                    pattern.Append(' ');
                }
                pattern.Append(Ana_Filter.filterFlg[i] ? Ana_Filter.filterData[i].ToString("X") : "X");
            }
            this.textBox_FILTER_DATA.Text = pattern.ToString();
            this.openFtrig = this.checkBox_FILTER_FTRIG.Checked;
            this.openRtrig = this.checkBox_FILTER_RTRIG.Checked;
            this.openAfterSize = this.comboBox_FILTER_AFTERSZIE.SelectedIndex;
        }

        /// <summary>
        /// Stores the pattern into Ana_Filter and closes; a character that is not a hex digit, X
        /// or space shows an error and leaves the window open.
        /// </summary>
        private void button_FILTER_OK_Click(object sender, EventArgs e)
        {
            // Because the arrays are fresh, every nibble past the typed ones is not compared. If
            // parsing stops with an error, Ana_Filter keeps its old pattern.
            bool[] filterFlg = new bool[512];
            byte[] filterData = new byte[512];
            int i = 0;

            foreach (char c in this.textBox_FILTER_DATA.Text)
            {
                if (char.IsWhiteSpace(c))
                {
                    continue;
                }
                // 512 nibbles are 256 bytes. The check comes before storing, so the 513th
                // non-whitespace character fails. An odd count of nibbles leaves the last byte's
                // low nibble uncompared.
                if (i >= 512)
                {
                    MessageBox.Show("The pattern is longer than 256 bytes.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (Uri.IsHexDigit(c))
                {
                    filterFlg[i] = true;
                    filterData[i] = (byte)Convert.ToInt32(c.ToString(), 16);
                }
                else if (c != 'X' && c != 'x')
                {
                    MessageBox.Show("'" + c + "' is not a hex digit, X or space.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                i++;
            }

            Ana_Filter.filterData = filterData;
            Ana_Filter.filterFlg = filterFlg;
            this.DialogResult = DialogResult.OK;
        }

        private void Form_Ana_Filter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                this.checkBox_FILTER_FTRIG.Checked = this.openFtrig;
                this.checkBox_FILTER_RTRIG.Checked = this.openRtrig;
                this.comboBox_FILTER_AFTERSZIE.SelectedIndex = this.openAfterSize;
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_FILTER_DATA = new System.Windows.Forms.TextBox();
            this.checkBox_FILTER_FTRIG = new System.Windows.Forms.CheckBox();
            this.checkBox_FILTER_RTRIG = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_FILTER_AFTERSZIE = new System.Windows.Forms.ComboBox();
            this.label_FILTER_BUFSIZE = new System.Windows.Forms.Label();
            this.button_FILTER_OK = new System.Windows.Forms.Button();
            this.button_FILTER_CANCEL = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Trigger / Filter pattern (hex bytes from DST, X = not compared)";
            // 
            // textBox_FILTER_DATA
            // 
            this.textBox_FILTER_DATA.Font = new System.Drawing.Font("Courier New", 10F);
            this.textBox_FILTER_DATA.Location = new System.Drawing.Point(12, 34);
            this.textBox_FILTER_DATA.Name = "textBox_FILTER_DATA";
            this.textBox_FILTER_DATA.Size = new System.Drawing.Size(496, 22);
            this.textBox_FILTER_DATA.TabIndex = 0;
            // 
            // checkBox_FILTER_FTRIG
            // 
            this.checkBox_FILTER_FTRIG.AutoSize = true;
            this.checkBox_FILTER_FTRIG.Checked = true;
            this.checkBox_FILTER_FTRIG.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_FILTER_FTRIG.Location = new System.Drawing.Point(12, 70);
            this.checkBox_FILTER_FTRIG.Name = "checkBox_FILTER_FTRIG";
            this.checkBox_FILTER_FTRIG.TabIndex = 1;
            this.checkBox_FILTER_FTRIG.Text = "Trigger on pattern";
            this.checkBox_FILTER_FTRIG.UseVisualStyleBackColor = true;
            // 
            // checkBox_FILTER_RTRIG
            // 
            this.checkBox_FILTER_RTRIG.AutoSize = true;
            this.checkBox_FILTER_RTRIG.Location = new System.Drawing.Point(12, 94);
            this.checkBox_FILTER_RTRIG.Name = "checkBox_FILTER_RTRIG";
            this.checkBox_FILTER_RTRIG.TabIndex = 2;
            this.checkBox_FILTER_RTRIG.Text = "Trigger on retry";
            this.checkBox_FILTER_RTRIG.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(220, 72);
            this.label2.Name = "label2";
            this.label2.Text = "Capture after trigger";
            // 
            // comboBox_FILTER_AFTERSZIE
            // 
            this.comboBox_FILTER_AFTERSZIE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FILTER_AFTERSZIE.Items.AddRange(new object[] {
            "10 %",
            "20 %",
            "30 %",
            "40 %",
            "50 %"});
            this.comboBox_FILTER_AFTERSZIE.Location = new System.Drawing.Point(350, 68);
            this.comboBox_FILTER_AFTERSZIE.Name = "comboBox_FILTER_AFTERSZIE";
            this.comboBox_FILTER_AFTERSZIE.Size = new System.Drawing.Size(70, 22);
            this.comboBox_FILTER_AFTERSZIE.TabIndex = 3;
            this.comboBox_FILTER_AFTERSZIE.SelectedIndex = 4;
            // 
            // label_FILTER_BUFSIZE
            // 
            this.label_FILTER_BUFSIZE.AutoSize = true;
            this.label_FILTER_BUFSIZE.Location = new System.Drawing.Point(426, 72);
            this.label_FILTER_BUFSIZE.Name = "label_FILTER_BUFSIZE";
            this.label_FILTER_BUFSIZE.Text = "/  32MB";
            // 
            // button_FILTER_OK
            // 
            this.button_FILTER_OK.Location = new System.Drawing.Point(352, 128);
            this.button_FILTER_OK.Name = "button_FILTER_OK";
            this.button_FILTER_OK.Size = new System.Drawing.Size(75, 23);
            this.button_FILTER_OK.TabIndex = 4;
            this.button_FILTER_OK.Text = "&Ok";
            this.button_FILTER_OK.UseVisualStyleBackColor = true;
            this.button_FILTER_OK.Click += new System.EventHandler(this.button_FILTER_OK_Click);
            // 
            // button_FILTER_CANCEL
            // 
            this.button_FILTER_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_FILTER_CANCEL.Location = new System.Drawing.Point(433, 128);
            this.button_FILTER_CANCEL.Name = "button_FILTER_CANCEL";
            this.button_FILTER_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.button_FILTER_CANCEL.TabIndex = 5;
            this.button_FILTER_CANCEL.Text = "&Cancel";
            this.button_FILTER_CANCEL.UseVisualStyleBackColor = true;
            // 
            // Form_Ana_Filter
            // 
            this.AcceptButton = this.button_FILTER_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_FILTER_CANCEL;
            this.ClientSize = new System.Drawing.Size(520, 163);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_FILTER_DATA);
            this.Controls.Add(this.checkBox_FILTER_FTRIG);
            this.Controls.Add(this.checkBox_FILTER_RTRIG);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_FILTER_AFTERSZIE);
            this.Controls.Add(this.label_FILTER_BUFSIZE);
            this.Controls.Add(this.button_FILTER_OK);
            this.Controls.Add(this.button_FILTER_CANCEL);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Ana_Filter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trigger / Filter Setting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Ana_Filter_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.Form_Ana_Filter_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
