/*
 * Sends bytes typed as hex to the card through the shared ClassLANRELIX_ISO14443A object, with a
 * timeout chosen from a list, and shows the card's status and any returned data. After
 * SetClassLANRELIX_ISO14443A supplies that object, Run parses the text box and has the object
 * build a packet from the timeout mode, the bytes and their count. It then sends the packet with
 * PollingCmd, logs the outcome to the shared log box and fills richTextBox_Resp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443A_TransparentWithCRC : System.Windows.Forms.Form
    {
        /// <summary>
        /// Run dereferences this reference, so SetClassLANRELIX_ISO14443A must be called before
        /// Run.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public Form_ISO14443A_TransparentWithCRC()
        {
            InitializeComponent();
            // The list items are added in InitializeComponent, so the default selection of
            // PreviousSetting can only be made after it.
            Combobox_TimeoutMode.SelectedIndex = 0;
        }
        
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Run casts SelectedIndex straight to TimeOutMode, so the item order must match that enum:
        /// index 0 is PreviousSetting, index 1 is 1 ms, and index 11 is 1 s.
        /// </summary>
        private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
        private System.Windows.Forms.TextBox Textbox_TxRF;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
            this.Textbox_TxRF = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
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
            this.groupBox_Send.TabIndex = 76;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_TransparentWithCRC Cmd ";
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
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 75;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_TransparentWithCRC Cmd Response";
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
            // Form_ISO14443A_TransparentWithCRC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_TransparentWithCRC";
            this.Text = "Form_ISO14443A_TransparentWithCRC";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }
        /// <summary>
        /// Returns 0 when the text can't be converted or the card sends a status other than
        /// RESP_OK. Returns the PollingCmd code when the exchange fails, and SUCCESS when the
        /// status is RESP_OK.
        /// </summary>
        public Int32 Run()
        {
            UInt16 uiTxCmd = 0;
            byte[] ucTxPkt = new byte[256];
            Int32 iTxPktLen = 0;
            UInt16 uiRxCmd = 0;
            byte[] ucRxPkt = new byte[256];
            Int32 iRxPktLen = 0;
            Int32 iResult;

            byte[] ucBlockData = new byte[100];            
            Int32 iBlockLen = 0;          

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Spaces are removed first, so bytes may be typed with spaces between them; the
            // converter reports the byte count through iBlockLen.
            iResult = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ", ""), ref ucBlockData, ref iBlockLen);
            // A converter result of 0 or -1 ends Run with 0 before anything is sent; any other
            // result lets it go on.
            if (iResult == 0)
                return 0;
            if (iResult == -1)
                return 0;

            // The timeout mode is the list position, and the byte count is narrowed to a byte for
            // the packet builder.
            LANRELIX_ISO14443A.TYPESPC_TransparentWithCRC_CONVTX((ClassLANRELIX_ISO14443A.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, ucBlockData, (byte)iBlockLen, ref uiTxCmd, ref ucTxPkt, ref iTxPktLen);            

            iResult = LANRELIX_ISO14443A.PollingCmd(uiTxCmd, ucTxPkt, iTxPktLen, ref uiRxCmd, ref ucRxPkt, ref iRxPktLen);
            switch (iResult)
            {
                case (Int32)ClassLANRELIX_ISO14443A.LANRELIX_HF_SDK_API.SUCCESS:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case (Int32)ClassLANRELIX_ISO14443A.LANRELIX_HF_SDK_API.FAILURE:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case (Int32)ClassLANRELIX_ISO14443A.LANRELIX_HF_SDK_API.ERR_NO_RESP:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case (Int32)ClassLANRELIX_ISO14443A.LANRELIX_HF_SDK_API.ERR_WRONG_TXPKT:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case (Int32)ClassLANRELIX_ISO14443A.LANRELIX_HF_SDK_API.ERR_WRONG_RXPKT:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            // Returning here means ucRxPkt is read only after a successful exchange.
            if (iResult != (int)ClassLANRELIX_ISO14443A.LANRELIX_HF_SDK_API.SUCCESS)
                return iResult;


            string strTemp;

            // On RESP_OK, any bytes after the status are the card's data, e.g. a status followed
            // by 0xAB 0xCD shows "Data> ABCD".
            if (ucRxPkt[0] == (Int32)ClassLANRELIX_ISO14443A.ISO_14443A_RESP.RESP_OK)
            {
                strTemp = "Response> " + "01" + " - Resp OK\r\n";
                if (iRxPktLen > 1)
                    strTemp += "Data> " + BitConverter.ToString(ucRxPkt, 1, iRxPktLen - 1).Replace("-", "") + "\r\n";
                iResult = (Int32)ClassLANRELIX_ISO14443A.LANRELIX_HF_SDK_API.SUCCESS;
            }
            else
            {
                // Same layout as the OK branch, but the status byte is printed as two uppercase
                // hex digits, e.g. 5 gives "05".
                strTemp = "Response> " + Convert.ToString(ucRxPkt[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (iRxPktLen > 1)
                    strTemp += "Err Data> " + BitConverter.ToString(ucRxPkt, 1, iRxPktLen - 1).Replace("-", "") + "\r\n";
                iResult = 0;
            }

            richTextBox_Resp.Text = strTemp;
            richTextBox_Resp.Refresh();
            return iResult;
        }
    }
}
