using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Sends a lone EOF (command 0x0DC2, no data) and shows the reader's status byte.
    /// SetClassLANRELIX_ISO15693 must be called before Run.
    /// </summary>
    public class Form_ISO15693_SendEOF : Form
    {
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public Form_ISO15693_SendEOF()
        {
            InitializeComponent();
            // Indices map one-to-one onto TimeOutMode.
            Combobox_TimeoutMode.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Text = "Timeout";
            this.Combobox_TimeoutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_TimeoutMode.Items.AddRange(new object[] {
            "PreviousSetting", "1 ms", "2 ms", "4 ms", "8 ms", "16 ms", "32 ms", "64 ms", "128 ms", "256 ms", "512ms", "1 s"});
            this.Combobox_TimeoutMode.Location = new System.Drawing.Point(112, 24);
            this.Combobox_TimeoutMode.Name = "Combobox_TimeoutMode";
            this.Combobox_TimeoutMode.Size = new System.Drawing.Size(96, 21);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Combobox_TimeoutMode);
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.Text = "SendEOF Cmd ";
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.WordWrap = false;
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.Text = "SendEOF Cmd Response";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_SendEOF";
            this.Text = "Form_ISO15693_SendEOF";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        public int Run()
        {
            ushort TxBuf_CmdBitCount = 0;
            byte[] TxBuf_Data = new byte[256];
            int TxBuf_Count = 0;
            ushort RxBuf_CmdBitCount = 0;
            byte[] RxBuf_Data = new byte[256];
            int RxBuf_Count = 0;
            int Retcd;
            string RespStr;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            LANRELIX_ISO15693.TYPESPC_SendEOF_CONVTX((ClassLANRELIX_ISO15693.TimeOutMode)Combobox_TimeoutMode.SelectedIndex,
                            ref TxBuf_CmdBitCount, ref TxBuf_Data, ref TxBuf_Count);

            Retcd = LANRELIX_ISO15693.PollingCmd(TxBuf_CmdBitCount, TxBuf_Data, TxBuf_Count, ref RxBuf_CmdBitCount, ref RxBuf_Data, ref RxBuf_Count);
            switch (Retcd)
            {
                case ((int)(ClassLANRELIX_ISO15693.PollingReturn.POLLING_Retcd_NormalEnd)):
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case ((int)(ClassLANRELIX_ISO15693.PollingReturn.POLLING_Retcd_PollingFail)):
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case ((int)(ClassLANRELIX_ISO15693.PollingReturn.POLLING_Retcd_PollingNoRx)):
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case ((int)(ClassLANRELIX_ISO15693.PollingReturn.POLLING_Retcd_TxDataPckError)):
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case ((int)(ClassLANRELIX_ISO15693.PollingReturn.POLLING_Retcd_RxDataPckError)):
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            if (Retcd != 1)
                return (Retcd);

            if (RxBuf_Data[0] == 0x01)
            {
                RespStr = "Response> 01 - Resp OK\r\n";
                Retcd = 1;
            }
            else
            {
                RespStr = "Response> " + Convert.ToString(RxBuf_Data[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxBuf_Count > 1)
                    RespStr += "Err Data> " + BitConverter.ToString(RxBuf_Data, 1, RxBuf_Count - 1).Replace("-", "") + "\r\n";
                Retcd = 0;
            }
            richTextBox_Resp.Text = RespStr;
            richTextBox_Resp.Refresh();
            return (Retcd);
        }
    }
}
