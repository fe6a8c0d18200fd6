/*
 * Writes one block: the operator gives a block number and the block data in hex, and Run sends
 * them through the shared ClassLANRELIX_ISO14443A object and shows whether the card accepted the
 * write. SetClassLANRELIX_ISO14443A must supply that object first. Run then parses both fields and
 * has the object build the packet. It sends the packet with PollingCmd, appends a status line to
 * the shared log and writes the decoded status into richTextBox_Resp.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443A_WriteBlock : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set through SetClassLANRELIX_ISO14443A; Run dereferences it, so it must be set before
        /// Run is called.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public Form_ISO14443A_WriteBlock()
        {
            InitializeComponent();
        }
        
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        /// <summary>
        /// MaxLength 32 allows at most 32 characters, which as hex pairs match the 16-byte buffer
        /// Run fills.
        /// </summary>
        private System.Windows.Forms.TextBox Textbox_SendBlockData;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Up to two characters, which Run pads to two and parses into one byte.
        /// </summary>
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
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
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Textbox_SendBlockData = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 77;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_WriteBlock Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.Textbox_SendBlockData);
            this.groupBox_Send.Controls.Add(this.label13);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 78;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_WriteBlock Cmd ";
            // 
            // Textbox_SendBlockData
            // 
            this.Textbox_SendBlockData.Location = new System.Drawing.Point(16, 56);
            this.Textbox_SendBlockData.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendBlockData.MaxLength = 32;
            this.Textbox_SendBlockData.Multiline = true;
            this.Textbox_SendBlockData.Name = "Textbox_SendBlockData";
            this.Textbox_SendBlockData.Size = new System.Drawing.Size(216, 24);
            this.Textbox_SendBlockData.TabIndex = 30;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 40);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 13);
            this.label13.TabIndex = 29;
            this.label13.Text = "Block Data";
            // 
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 16);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockNum.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 20);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Block Num";
            // 
            // Form_ISO14443A_WriteBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_WriteBlock";
            this.Text = "Form_ISO14443A_Write_Block";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }
        /// <summary>
        /// Returns 0 when either field fails to convert or the card's status byte is not RESP_OK.
        /// Returns the PollingCmd code when the exchange fails, and SUCCESS when the status equals
        /// RESP_OK.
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

            Byte ucBlockNum = 0;
            // ucBlockData is a fixed 16-byte buffer handed to the converter and then to the packet
            // builder.
            byte[] ucBlockData = new byte[16];
            Int32 iLength = 0;
            
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Padding turns "7" into "07" and an empty box into "00", so the converter always gets
            // two characters.
            iResult = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref ucBlockNum);
            if (iResult != (int)ClassLANRELIX_ISO14443A.LANRELIX_HF_SDK_API.SUCCESS)
                return 0;

            // The text is passed as typed, with no spaces removed; a non-SUCCESS result ends Run
            // with 0 before anything is sent.
            iResult = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_SendBlockData.Text, ref ucBlockData, ref iLength);
            if (iResult != (int)ClassLANRELIX_ISO14443A.LANRELIX_HF_SDK_API.SUCCESS)
                return 0;

            LANRELIX_ISO14443A.TYPEMIFARE_A_WriteBlock_CONVTX(ucBlockNum, ucBlockData, ref uiTxCmd, ref ucTxPkt, ref iTxPktLen);           
 
            iResult = LANRELIX_ISO14443A.PollingCmd(uiTxCmd, ucTxPkt, iTxPktLen, ref uiRxCmd, ref ucRxPkt, ref iRxPktLen);
            // Codes not listed here log nothing, but the log is still scrolled and the code is
            // still returned below.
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

            // The early return means ucRxPkt[0] is read only when the exchange itself succeeded.
            if (iResult != (int)ClassLANRELIX_ISO14443A.LANRELIX_HF_SDK_API.SUCCESS)
                return iResult;


            string strTemp;

            if (ucRxPkt[0] == (Int32)ClassLANRELIX_ISO14443A.ISO_14443A_RESP.RESP_OK)
            {
                strTemp = "Response> " + "01" + " - Resp OK\r\n";
                iResult = (Int32)ClassLANRELIX_ISO14443A.LANRELIX_HF_SDK_API.SUCCESS;
            }
            else
            {
                // The status is shown as two uppercase hex digits, e.g. 10 gives "0A". Any
                // following bytes, e.g. 0x12 0xAB, become "12AB" once BitConverter's dashes are
                // removed.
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
