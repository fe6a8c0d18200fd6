using System;

namespace WindowsApplication1
{
    public class Form_PICO_TransparentWithCRC : System.Windows.Forms.Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ClassLANRELIX_PICO LANRELIX_PICO;
        private System.Windows.Forms.TextBox Textbox_TxRF;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
        private System.Windows.Forms.GroupBox groupBox_Resp;

        public void SetClassLANRELIX_PICO(ClassLANRELIX_PICO myLANRELIX_PICO)
        {
            LANRELIX_PICO = myLANRELIX_PICO;
        }

        public int Run()
        {
                UInt16 U16SendBufLen = 0;
                byte[] bySendBuf = new byte[256];
                int iSendBufLength = 0;
                UInt16 U16RecvBufLen = 0;
                byte[] byRecvBuf = new byte[256];
                int iRecvBufLength = 0;

                int iRet;
                byte[] TempKeyB = new byte[100];
                int KeyBLength = 0;
                string s;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

                iRet = LANRELIX_PICO.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ", ""), ref TempKeyB, ref KeyBLength);
                if (iRet == 0)
                {
                    return 0;
                }
                else if (iRet == -1)
                {
                    return 0;
                }
                LANRELIX_PICO.TYPESPC_TransparentWithCRC_CONVTX((ClassLANRELIX_PICO.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, TempKeyB, (byte)KeyBLength, ref U16SendBufLen, ref bySendBuf, ref iSendBufLength);
                iRet = LANRELIX_PICO.PollingCmd(U16SendBufLen, bySendBuf, iSendBufLength, ref U16RecvBufLen, ref byRecvBuf, ref iRecvBufLength);
                switch (iRet)
                {
                    case (int)ClassLANRELIX_PICO.RET_FLAG.EXCHANGE_LANRELIX_OK:
                        {
                            LANRELIX_PICO.TextBoxLog.Text += "Complete Communicate!\r\n";
                            break;
                        }
                    case (int)ClassLANRELIX_PICO.RET_FLAG.FUNC_FAIL:
                        {
                            LANRELIX_PICO.TextBoxLog.Text += "Can not Communicate!\r\n";
                            break;
                        }
                    case (int)ClassLANRELIX_PICO.RET_FLAG.EXCHANGE_LANRELIX_NODATA_RESPONSE:
                        {
                            LANRELIX_PICO.TextBoxLog.Text += "No RX response!\r\n";
                            break;
                        }
                    case (int)ClassLANRELIX_PICO.RET_FLAG.EXCHANGE_LANRELIX_TX_DATAPACK_NOTCORRECT:
                        {
                            LANRELIX_PICO.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                            break;
                        }
                    case (int)ClassLANRELIX_PICO.RET_FLAG.EXCHANGE_LANRELIX_RX_DATAPACK_NOTCORRECT:
                        {
                            LANRELIX_PICO.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                            break;
                        }
                    default:
                        break;
                }
                LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
                LANRELIX_PICO.TextBoxLog.ScrollToCaret();
                LANRELIX_PICO.TextBoxLog.Refresh();

                if (iRet == (int)ClassLANRELIX_PICO.RET_FLAG.EXCHANGE_LANRELIX_OK)
                {
                    s = "";
                    if (byRecvBuf[0] == (int)ClassLANRELIX_PICO.AS3993_CONSTANTS.RSP_OK)
                    {
                        s = "Response> 01 - Resp OK\r\n";
                        if (iRecvBufLength > 1)
                            s = s + "Data> " + BitConverter.ToString(byRecvBuf, 1, iRecvBufLength - 1).Replace("-", "") + "\r\n";
                        iRet = (int)ClassLANRELIX_PICO.RET_FLAG.EXCHANGE_LANRELIX_OK;
                    }
                    else
                    {
                        s = "Response> " + byRecvBuf[0].ToString("X").PadLeft(2, '0') + " - Resp Err\r\n";
                        if (iRecvBufLength > 1)
                            s = s + "Err Data> " + BitConverter.ToString(byRecvBuf, 1, iRecvBufLength - 1).Replace("-", "") + "\r\n";
                        iRet = (int)ClassLANRELIX_PICO.RET_FLAG.FUNC_FAIL;
                    }
                    richTextBox_Resp.Text = s;
                    richTextBox_Resp.Refresh();
                    return iRet;
                }
                return iRet;
        }
        public Form_PICO_TransparentWithCRC()
        {
            InitializeComponent();
            Combobox_TimeoutMode.SelectedIndex = 0;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Textbox_TxRF = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // Textbox_TxRF
            // 
            this.Textbox_TxRF.Location = new System.Drawing.Point(16, 64);
            this.Textbox_TxRF.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_TxRF.MaxLength = 100;
            this.Textbox_TxRF.Multiline = true;
            this.Textbox_TxRF.Name = "Textbox_TxRF";
            this.Textbox_TxRF.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Textbox_TxRF.Size = new System.Drawing.Size(216, 160);
            this.Textbox_TxRF.TabIndex = 26;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 48);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "TxRF";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 1;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Combobox_TimeoutMode);
            this.groupBox_Send.Controls.Add(this.Textbox_TxRF);
            this.groupBox_Send.Controls.Add(this.label13);
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 82;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "TransparentWithCRC Cmd ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Timeout";
            // 
            // Combobox_TimeoutMode
            // 
            this.Combobox_TimeoutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_TimeoutMode.FormattingEnabled = true;
            this.Combobox_TimeoutMode.Items.AddRange(new object[] {
            "PreviousSetting",
            "1 ms",
            "2 ms",
            "4 ms",
            "8 ms",
            "16 ms",
            "32 ms",
            "64 ms",
            "128 ms",
            "256 ms",
            "512ms",
            "1 s"});
            this.Combobox_TimeoutMode.Location = new System.Drawing.Point(112, 24);
            this.Combobox_TimeoutMode.Name = "Combobox_TimeoutMode";
            this.Combobox_TimeoutMode.Size = new System.Drawing.Size(96, 21);
            this.Combobox_TimeoutMode.TabIndex = 29;
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 81;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "TransparentWithCRC Cmd Response";
            // 
            // Form_ISO15693_TransparentWithCRC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_TransparentWithCRC";
            this.Text = "Form_ISO15693_TransparentWithCRC";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
