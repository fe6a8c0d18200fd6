/*
 * Reads four consecutive PicoTag blocks through the reader object handed in from outside and
 * writes them, as hex, to the response box. Run parses the hex block address and builds the
 * request with the chosen timeout mode. It exchanges that request with PollingCmd and logs the
 * outcome to the reader's shared log box. It then decodes the reply's status byte and CRC. Each
 * step goes through the stored reader object, so Run depends on it being set first.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Sends READ4 for a block address and shows the four 8-byte blocks of the reply
    /// [01][32 bytes][CRC 2] when its CRC matches. SetClassLANRELIX_PICO must be called before Run.
    /// </summary>
    public class Form_PICO_Read4 : Form
    {
        ClassLANRELIX_PICO LANRELIX_PICO = null;

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
        private System.Windows.Forms.TextBox Textbox_BlockAddr;
        private System.Windows.Forms.Label label3;

        public Form_PICO_Read4()
        {
            InitializeComponent();
            // Index 0 is "PreviousSetting"; indices map one-to-one onto TimeOutMode.
            Combobox_TimeoutMode.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Textbox_BlockAddr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            this.richTextBox_Resp.Location = new System.Drawing.Point(5, 18);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 202);
            this.richTextBox_Resp.WordWrap = false;
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 132);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Size = new System.Drawing.Size(242, 256);
            this.groupBox_Resp.Text = "Read4 Cmd Response";
            this.Textbox_BlockAddr.Location = new System.Drawing.Point(108, 75);
            this.Textbox_BlockAddr.MaxLength = 2;
            this.Textbox_BlockAddr.Name = "Textbox_BlockAddr";
            this.Textbox_BlockAddr.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockAddr.Text = "0";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 37);
            this.label1.Name = "label1";
            this.label1.Text = "Timeout";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 78);
            this.label3.Name = "label3";
            this.label3.Text = "Block Addr";
            this.Combobox_TimeoutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_TimeoutMode.Items.AddRange(new object[] {
            "PreviousSetting", "1 ms", "2 ms", "4 ms", "8 ms", "16 ms", "32 ms", "64 ms", "128 ms", "256 ms", "512ms", "1 s"});
            this.Combobox_TimeoutMode.Location = new System.Drawing.Point(108, 34);
            this.Combobox_TimeoutMode.Name = "Combobox_TimeoutMode";
            this.Combobox_TimeoutMode.Size = new System.Drawing.Size(96, 21);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockAddr);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.Combobox_TimeoutMode);
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Size = new System.Drawing.Size(242, 121);
            this.groupBox_Send.Text = "Read4 Cmd ";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_PICO_Read4";
            this.Text = "Form_PICO_Read4";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);
        }

        public void SetClassLANRELIX_PICO(ClassLANRELIX_PICO myLANRELIX_PICO)
        {
            // Only the reference is stored, so Run writes its log lines into the TextBoxLog owned
            // by the caller's reader object.
            LANRELIX_PICO = myLANRELIX_PICO;
        }

        public int Run()
        {
            UInt16 LenDataPck = 0;
            // PollingCmd fills these buffers by ref; 256 bytes leaves room for the 35-byte good
            // reply of status, 32 data bytes and CRC.
            byte[] DataPck = new byte[256];
            int DataPckLen = 0;
            UInt16 RxLenDataPck = 0;
            byte[] RxDataPck = new byte[256];
            int RxDataPckLen = 0;
            byte blockAddr = 0;
            int ret = 0;
            // Four separate 8-byte arrays, one per block, filled by ref from the reply before its
            // CRC is checked.
            byte[][] Blocks = { new byte[8], new byte[8], new byte[8], new byte[8] };

            // An empty box or a single digit is padded, as in Form_PICO_Read.
            ret = LANRELIX_PICO.ConvertHexStr2Byte(Textbox_BlockAddr.Text.PadLeft(2, '0'), ref blockAddr);
            // Any result other than 1 ends Run with 0 before anything is sent, and leaves both the
            // log and the response box untouched.
            if (ret != 1)
            {
                return 0;
            }

            // The combobox index is cast straight to TimeOutMode, so index 0 is PreviousSetting
            // and index 11 is "1 s". The item list and the enum must stay in the same order.
            LANRELIX_PICO.TYPESICCus_Read4_CONVTX((ClassLANRELIX_PICO.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, blockAddr,
                ref LenDataPck, ref DataPck, ref DataPckLen);
            // Results 1, 0, -1, -2 and -3 each get one log line; any other value logs nothing but
            // is still returned below.
            ret = LANRELIX_PICO.PollingCmd(LenDataPck, DataPck, DataPckLen, ref RxLenDataPck, ref RxDataPck, ref RxDataPckLen);
            switch (ret)
            {
                case 1:
                    LANRELIX_PICO.TextBoxLog.Text = LANRELIX_PICO.TextBoxLog.Text + "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_PICO.TextBoxLog.Text = LANRELIX_PICO.TextBoxLog.Text + "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_PICO.TextBoxLog.Text = LANRELIX_PICO.TextBoxLog.Text + "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_PICO.TextBoxLog.Text = LANRELIX_PICO.TextBoxLog.Text + "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_PICO.TextBoxLog.Text = LANRELIX_PICO.TextBoxLog.Text + "RX Data Pck not correct!\r\n";
                    break;
            }
            // Putting the caret at the end and scrolling keeps the newest line visible. Refresh
            // repaints at once, because Run keeps the UI thread busy until it returns.
            LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
            LANRELIX_PICO.TextBoxLog.ScrollToCaret();
            LANRELIX_PICO.TextBoxLog.Refresh();
            if (ret != 1)
            {
                return ret;
            }

            string resp = "";
            // Status byte 01 marks a good reply; any other first byte is treated as a device error
            // code.
            if (RxDataPck[0] == 1)
            {
                LANRELIX_PICO.TYPESICCus_Get_BlockAddr4_CONVTX_OK(RxDataPck, RxDataPckLen, ref Blocks[0], ref Blocks[1], ref Blocks[2], ref Blocks[3]);
                ret = LANRELIX_PICO.ASTFUNC_COMPARE_CRC(RxDataPck, RxDataPckLen);
                resp = "Response> 01 - Resp OK" + "\r\n";
                if (ret == 1)
                {
                    // Labels are blockAddr + i in int hex, without padding or wrapping. Address
                    // 0x05 gives 5, 6, 7, 8; address 0xFE gives FE, FF, 100, 101.
                    for (int i = 0; i < 4; i++)
                        resp = resp + "Block Data > " + Convert.ToString(blockAddr + i, 16).ToUpper() + "> " + BitConverter.ToString(Blocks[i], 0, 8).Replace("-", "") + "\r\n";
                }
                else
                {
                    resp = resp + "CRC ERROR" + "\r\n";
                }
            }
            else
            {
                // The status is padded to two hex digits, so 0x0A shows as "0A". Any bytes after
                // it are dumped as error data.
                resp = "Response> " + Convert.ToString(RxDataPck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
                if (RxDataPckLen > 1)
                    resp = resp + "Err Data> " + BitConverter.ToString(RxDataPck, 1, (RxDataPckLen - 1)).Replace("-", "") + "\r\n";
                // A device error makes Run return 0 even though PollingCmd reported a completed
                // exchange.
                ret = 0;
            }
            richTextBox_Resp.Text = resp;
            richTextBox_Resp.Refresh();
            // Returns 1 only for status 01 with a matching CRC. A CRC mismatch returns whatever
            // ASTFUNC_COMPARE_CRC gave.
            return ret;
        }
    }
}
