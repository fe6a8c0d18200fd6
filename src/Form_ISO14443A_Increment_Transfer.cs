/*
 * Builds and sends a combined increment-and-transfer command to an ISO 14443A card through a
 * shared reader helper, then shows the card's status in this form. The helper must be injected
 * with SetClassLANRELIX_ISO14443A before Run is called, because Run uses it to parse input, build
 * the frame, poll the reader and write to its log box. Run reads the block number, then a 31-bit
 * increment value (hex or decimal, depending on the radio button), then the transfer block number,
 * in that order. Any parse failure stops Run before anything is sent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

namespace WindowsApplication1
{
    /// <summary>
    /// Summary description for Form_ISO14443A_Increment_Transfer.
    /// </summary>
    public class Form_ISO14443A_Increment_Transfer : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Textbox_TranBlock;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.radioButton_IncrementValueMSB = new System.Windows.Forms.RadioButton();
            this.TextBox_IncrementValueDec = new System.Windows.Forms.TextBox();
            this.radioButton_IncrementValueDec = new System.Windows.Forms.RadioButton();
            this.TextBox_IncrementValueMSB = new System.Windows.Forms.TextBox();
            this.Textbox_TranBlock = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 81;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Increment_Transfer Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 3;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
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
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.radioButton_IncrementValueMSB);
            this.groupBox_Send.Controls.Add(this.TextBox_IncrementValueDec);
            this.groupBox_Send.Controls.Add(this.radioButton_IncrementValueDec);
            this.groupBox_Send.Controls.Add(this.TextBox_IncrementValueMSB);
            this.groupBox_Send.Controls.Add(this.Textbox_TranBlock);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 82;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Increment_Transfer Cmd ";
            // 
            // radioButton_IncrementValueMSB
            // 
            this.radioButton_IncrementValueMSB.AutoSize = true;
            this.radioButton_IncrementValueMSB.Location = new System.Drawing.Point(16, 40);
            this.radioButton_IncrementValueMSB.Name = "radioButton_IncrementValueMSB";
            this.radioButton_IncrementValueMSB.Size = new System.Drawing.Size(133, 17);
            this.radioButton_IncrementValueMSB.TabIndex = 51;
            this.radioButton_IncrementValueMSB.TabStop = true;
            this.radioButton_IncrementValueMSB.Text = "Increment value (MSB)";
            this.radioButton_IncrementValueMSB.UseVisualStyleBackColor = true;
            // 
            // TextBox_IncrementValueDec
            // 
            this.TextBox_IncrementValueDec.Location = new System.Drawing.Point(152, 64);
            this.TextBox_IncrementValueDec.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_IncrementValueDec.MaxLength = 11;
            this.TextBox_IncrementValueDec.Name = "TextBox_IncrementValueDec";
            this.TextBox_IncrementValueDec.Size = new System.Drawing.Size(80, 20);
            this.TextBox_IncrementValueDec.TabIndex = 49;
            // 
            // radioButton_IncrementValueDec
            // 
            this.radioButton_IncrementValueDec.AutoSize = true;
            this.radioButton_IncrementValueDec.Location = new System.Drawing.Point(16, 64);
            this.radioButton_IncrementValueDec.Name = "radioButton_IncrementValueDec";
            this.radioButton_IncrementValueDec.Size = new System.Drawing.Size(133, 17);
            this.radioButton_IncrementValueDec.TabIndex = 50;
            this.radioButton_IncrementValueDec.TabStop = true;
            this.radioButton_IncrementValueDec.Text = "Increment value  (Dec)";
            this.radioButton_IncrementValueDec.UseVisualStyleBackColor = true;
            // 
            // TextBox_IncrementValueMSB
            // 
            this.TextBox_IncrementValueMSB.Location = new System.Drawing.Point(152, 40);
            this.TextBox_IncrementValueMSB.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_IncrementValueMSB.MaxLength = 8;
            this.TextBox_IncrementValueMSB.Name = "TextBox_IncrementValueMSB";
            this.TextBox_IncrementValueMSB.Size = new System.Drawing.Size(80, 20);
            this.TextBox_IncrementValueMSB.TabIndex = 48;
            // 
            // Textbox_TranBlock
            // 
            this.Textbox_TranBlock.Location = new System.Drawing.Point(112, 88);
            this.Textbox_TranBlock.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_TranBlock.MaxLength = 2;
            this.Textbox_TranBlock.Name = "Textbox_TranBlock";
            this.Textbox_TranBlock.Size = new System.Drawing.Size(35, 20);
            this.Textbox_TranBlock.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 96);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "TransferBlock";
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
            // Form_ISO14443A_Increment_Transfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Increment_Transfer";
            this.Text = "Form_ISO14443A_Increment_Transfer";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Reader helper shared with the rest of the program; Run dereferences it and its
        /// TextBoxLog, so it must be set first.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        private System.Windows.Forms.RadioButton radioButton_IncrementValueMSB;
        private System.Windows.Forms.TextBox TextBox_IncrementValueDec;
        private System.Windows.Forms.RadioButton radioButton_IncrementValueDec;
        private System.Windows.Forms.TextBox TextBox_IncrementValueMSB;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Returns 1 when the card answers with status 0x01. It returns 0 on bad input or an error
        /// status, and returns PollingCmd's own code when communication fails.
        /// </summary>
        public int Run()
        {
            UInt16 TCL_CMDSendLen = 0;
            byte[] TCL_CMDSendBuffer = new byte[256];
            int TCL_CMDSendBufferLen = 0;

            UInt16 TCL_CMDRecvLen = 0;
            byte[] TCL_CMDRecvBuffer = new byte[256];
            int TCL_CMDRecvBufferLen = 0;

            int result;

            byte TX_BlockNum = 0x00;
            // Holds the hex bytes in text order; TX_IncrementValueArray holds them in the reversed
            // order that is passed to the frame builder.
            byte[] TX_IncrementValueMSB = new byte[sizeof(Int32)];
            int TX_IncrementValueMSBLen = 0;
            byte[] TX_IncrementValueArray = new byte[sizeof(Int32)];
            byte TX_TransferBlockNum = 0x00;

            // The response box is cleared first, so an early return leaves it empty rather than
            // showing an older answer.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Padding lets a single digit work, for example "5" becomes "05". A non-1 result
            // returns 0 without any message from this method.
            result = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref TX_BlockNum);
            if (result != 1)
            {
                return 0;
            }

            if (radioButton_IncrementValueDec.Checked == false)
            {
                // The hex text is padded to 8 digits (4 bytes), so "1F4" becomes "000001F4".
                result = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(TextBox_IncrementValueMSB.Text.PadLeft(sizeof(Int32) * 2, '0'), ref TX_IncrementValueMSB, ref TX_IncrementValueMSBLen);
                // Only 0 and -1 abort here; any other result continues.
                if (result == 0)
                    return 0;
                if (result == -1)
                    return 0;

                // Rejects a set top bit in the first byte, so "80000000" fails and "7FFFFFFF"
                // passes.
                if ((TX_IncrementValueMSB[0] & (byte)0x80) != 0x00) // team modify 130821
                {
                    MessageBox.Show("Incrementvalue over 31 bit !", "Warnning", MessageBoxButtons.OK);
                    return 0;
                }
                // Reverses the byte order: 00 00 01 F4 becomes F4 01 00 00, with the least
                // significant byte first.
                for (int i = 0; i < sizeof(Int32); i++)
                {
                    TX_IncrementValueArray[i] = TX_IncrementValueMSB[sizeof(Int32) - 1 - i];
                }
            }
            else
            {
                result = LANRELIX_ISO14443A.ConvertInt32Str2ByteArray(TextBox_IncrementValueDec.Text, ref TX_IncrementValueArray);
                if (result != 1)
                    return 0;

                // In this least-significant-first layout, index 3 carries the sign bit, so "-1" is
                // rejected.
                if ((TX_IncrementValueArray[(byte)(sizeof(Int32) - 1)] & (byte)0x80) != 0x00)
                {
                    MessageBox.Show("Incrementvalue Cannot Negative !", "Warnning", MessageBoxButtons.OK);
                    return 0;
                }
            }

            result = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_TranBlock.Text.PadLeft(2, '0'), ref TX_TransferBlockNum);
            if (result != 1)
            {
                return 0;
            }

            LANRELIX_ISO14443A.TYPEMIFARECombo_A_Increment_Transfer_CONVTX(TX_BlockNum, TX_IncrementValueArray, TX_TransferBlockNum,
                                                                        ref TCL_CMDSendLen, ref TCL_CMDSendBuffer, ref TCL_CMDSendBufferLen);

            result = LANRELIX_ISO14443A.PollingCmd(TCL_CMDSendLen, TCL_CMDSendBuffer, TCL_CMDSendBufferLen,
                                              ref TCL_CMDRecvLen, ref TCL_CMDRecvBuffer, ref TCL_CMDRecvBufferLen);
            // Logs a line for codes 1 through -3; any other code adds nothing to the log.
            switch (result)
            {
                case 1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                    break;
                case 0:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                    break;
                case -1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!" + "\r\n";
                    break;
                case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!" + "\r\n";
                    break;
                case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                    break;
            }
            // Moves the caret to the end of the log so the newest line is scrolled into view.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();
            // Failure codes pass through unchanged, so the caller can tell "no response" (-1)
            // apart from a bad packet (-2, -3).
            if (result != 1)
                return result;

            String str_RespMsg = "";
            if (TCL_CMDRecvBuffer[0] == 0x01)
            {
                str_RespMsg = "Response> 01 - Resp OK" + "\r\n";
                result = 1;
            }
            else
            {
                // Shows the status in two hex digits and any further bytes as hex. For example,
                // status 0x04 followed by A1 B2 gives "04 - Resp Err" and "Err Data> A1B2".
                str_RespMsg = "Response> " + Convert.ToString(TCL_CMDRecvBuffer[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
                if (TCL_CMDRecvBufferLen > 1)
                    str_RespMsg += "Err Data> " + BitConverter.ToString(TCL_CMDRecvBuffer, 1, TCL_CMDRecvBufferLen - 1).Replace("-", "") + "\r\n";
                result = 0;
            }
            richTextBox_Resp.Text = str_RespMsg;
            richTextBox_Resp.Refresh();

            return result;
        }
		public Form_ISO14443A_Increment_Transfer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Decimal entry is preselected, so Run takes the decimal path unless the MSB radio
            // button is chosen.
            radioButton_IncrementValueDec.Checked = true;
		}
	}
}
