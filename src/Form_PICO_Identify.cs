using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Sends IDENTIFY and shows the anticollision serial number (ASNB) from the reply
    /// [01][ASNB 8][CRC 2]. A reply whose CRC matches is shown and saved in SaveASNB, where
    /// SELECT ASNB loads it. SetClassLANRELIX_PICO must be called before Run.
    /// </summary>
    public class Form_PICO_Identify : Form
    {
        private GroupBox groupBox_Resp;
        private RichTextBox richTextBox_Resp;
        private GroupBox groupBox_Send;
        private Label label1;
        private ComboBox Combobox_TimeoutMode;

        private ClassLANRELIX_PICO LANRELIX_PICO;
        public Form_PICO_Identify()
        {
            InitializeComponent();
            // Index 0 selects "PreviousSetting"; indices map one-to-one onto TimeOutMode.
            Combobox_TimeoutMode.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            this.richTextBox_Resp.Location = new System.Drawing.Point(5, 18);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.WordWrap = false;
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 89);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.Text = "Identify Cmd Response";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 37);
            this.label1.Name = "label1";
            this.label1.Text = "Timeout";
            this.Combobox_TimeoutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_TimeoutMode.Items.AddRange(new object[] {
            "PreviousSetting", "1 ms", "2 ms", "4 ms", "8 ms", "16 ms", "32 ms", "64 ms", "128 ms", "256 ms", "512ms", "1 s"});
            this.Combobox_TimeoutMode.Location = new System.Drawing.Point(108, 34);
            this.Combobox_TimeoutMode.Name = "Combobox_TimeoutMode";
            this.Combobox_TimeoutMode.Size = new System.Drawing.Size(96, 21);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Combobox_TimeoutMode);
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Size = new System.Drawing.Size(246, 78);
            this.groupBox_Send.Text = "Identify Cmd ";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_PICO_Identify";
            this.Text = "Form_PICO_Identify";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);
        }

        public void SetClassLANRELIX_PICO(ClassLANRELIX_PICO myLANRELIX_PICO)
        {
            LANRELIX_PICO = myLANRELIX_PICO;
        }

        public int Run()
        {
            UInt16 RxExpectLen = 0;
            Byte[] TxBuffer = new Byte[256];
            int TxBuffLen = 0;
            UInt16 RespCode = 0;
            Byte[] RxBuffer = new Byte[256];
            int RxBuffLen = 0;
            Byte[] ASNBData = new Byte[256];

            int retValue = 0;

            LANRELIX_PICO.TYPESICCus_Identify_CONVTX((ClassLANRELIX_PICO.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, ref RxExpectLen, ref TxBuffer, ref TxBuffLen);
            retValue = LANRELIX_PICO.PollingCmd(RxExpectLen, TxBuffer, TxBuffLen, ref RespCode, ref RxBuffer, ref RxBuffLen);
            switch (retValue)
            {
                case 1:
                    LANRELIX_PICO.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0:
                    LANRELIX_PICO.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1:
                    LANRELIX_PICO.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2:
                    LANRELIX_PICO.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3:
                    LANRELIX_PICO.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
                default:
                    break;
            }
            LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
            LANRELIX_PICO.TextBoxLog.ScrollToCaret();
            LANRELIX_PICO.TextBoxLog.Refresh();

            if (retValue != 1) return retValue;

            String refStrValue;
            if (RxBuffer[0] == 1)
            {
                LANRELIX_PICO.TYPESICCus_Get_ASNB_UID_CONVTX_OK(RxBuffer, RxBuffLen, ref ASNBData);
                refStrValue = "Response> 01 - Resp OK\r\n";
                if (LANRELIX_PICO.ASTFUNC_COMPARE_CRC(RxBuffer, RxBuffLen) == 1)
                {
                    LANRELIX_PICO.SaveASNB = BitConverter.ToString(ASNBData, 0, 8).Replace("-", "");
                    refStrValue += "ASNB> " + LANRELIX_PICO.SaveASNB + "\r\n";
                    retValue = 1;
                }
                else
                {
                    refStrValue += "CRC ERROR\r\n";
                    retValue = 0;
                }
            }
            else
            {
                refStrValue = "Response> " + (Convert.ToString(RxBuffer[0], 16).ToUpper().PadLeft(2, '0')) + " - Resp Err\r\n";
                if (RxBuffLen > 1) refStrValue += "Err Data> " + (BitConverter.ToString(RxBuffer, 1, RxBuffLen - 1).Replace("-", "")) + "\r\n";
                retValue = 0;
            }
            richTextBox_Resp.Text = refStrValue;
            richTextBox_Resp.Refresh();
            return retValue;
        }
    }
}
