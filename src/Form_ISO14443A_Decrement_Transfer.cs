/*
 * A borderless WinForms panel that takes a block number, a non-negative decrement amount (typed in
 * decimal or as 8 hex digits) and a transfer block, then sends one combined decrement-and-transfer
 * command through an injected ClassLANRELIX_ISO14443A helper. SetClassLANRELIX_ISO14443A must be
 * called before Run, because Run uses that helper for parsing, framing, polling and logging.
 * Communication status is appended to the helper's shared TextBoxLog. The card's reply goes to
 * this form's own response box.
 */
namespace WindowsApplication1
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Form_ISO14443A_Decrement_Transfer : Form
    {
        private IContainer components = null;
        private GroupBox groupBox_Resp;
        private GroupBox groupBox_Send;
        private Label label2;
        private Label label3;
        private RichTextBox richTextBox_Resp;
        /// <summary>
        /// Holds null until SetClassLANRELIX_ISO14443A assigns it. Every step of Run dereferences
        /// it.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        private RadioButton radioButton_DecrementValueDec;
        private RadioButton radioButton_DecrementValueMSB;
        private TextBox TextBox_DecrementValueDec;
        private TextBox TextBox_DecrementValueMSB;
        private TextBox Textbox_BlockNum;
        private TextBox Textbox_TranBlock;

        public Form_ISO14443A_Decrement_Transfer()
        {
            this.InitializeComponent();
            // Makes decimal entry the default mode. Run reads only the box that belongs to the
            // checked radio button.
            this.radioButton_DecrementValueDec.Checked = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Textbox_TranBlock = new TextBox();
            this.groupBox_Send = new GroupBox();
            this.TextBox_DecrementValueDec = new TextBox();
            this.TextBox_DecrementValueMSB = new TextBox();
            this.radioButton_DecrementValueMSB = new RadioButton();
            this.radioButton_DecrementValueDec = new RadioButton();
            this.label2 = new Label();
            this.Textbox_BlockNum = new TextBox();
            this.label3 = new Label();
            this.groupBox_Resp = new GroupBox();
            this.richTextBox_Resp = new RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            base.SuspendLayout();
            this.Textbox_TranBlock.Location = new Point(0x70, 0x58);
            this.Textbox_TranBlock.Margin = new Padding(2);
            this.Textbox_TranBlock.MaxLength = 2;
            this.Textbox_TranBlock.Name = "Textbox_TranBlock";
            this.Textbox_TranBlock.Size = new Size(0x23, 20);
            this.Textbox_TranBlock.TabIndex = 0x20;
            this.groupBox_Send.Controls.Add(this.TextBox_DecrementValueDec);
            this.groupBox_Send.Controls.Add(this.TextBox_DecrementValueMSB);
            this.groupBox_Send.Controls.Add(this.radioButton_DecrementValueMSB);
            this.groupBox_Send.Controls.Add(this.radioButton_DecrementValueDec);
            this.groupBox_Send.Controls.Add(this.Textbox_TranBlock);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new Point(8, 8);
            this.groupBox_Send.Margin = new Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new Padding(2);
            this.groupBox_Send.Size = new Size(0xf6, 0xe8);
            this.groupBox_Send.TabIndex = 0x54;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Decrement_Transfer Cmd ";
            this.TextBox_DecrementValueDec.Location = new Point(0x98, 0x40);
            this.TextBox_DecrementValueDec.Margin = new Padding(2);
            this.TextBox_DecrementValueDec.MaxLength = 11;
            this.TextBox_DecrementValueDec.Name = "TextBox_DecrementValueDec";
            this.TextBox_DecrementValueDec.Size = new Size(80, 20);
            this.TextBox_DecrementValueDec.TabIndex = 0x35;
            this.TextBox_DecrementValueMSB.Location = new Point(0x98, 40);
            this.TextBox_DecrementValueMSB.Margin = new Padding(2);
            this.TextBox_DecrementValueMSB.MaxLength = 8;
            this.TextBox_DecrementValueMSB.Name = "TextBox_DecrementValueMSB";
            this.TextBox_DecrementValueMSB.Size = new Size(80, 20);
            this.TextBox_DecrementValueMSB.TabIndex = 0x34;
            this.radioButton_DecrementValueMSB.AutoSize = true;
            this.radioButton_DecrementValueMSB.Location = new Point(0x10, 40);
            this.radioButton_DecrementValueMSB.Name = "radioButton_DecrementValueMSB";
            this.radioButton_DecrementValueMSB.Size = new Size(0x8a, 0x11);
            this.radioButton_DecrementValueMSB.TabIndex = 0x37;
            this.radioButton_DecrementValueMSB.TabStop = true;
            this.radioButton_DecrementValueMSB.Text = "Decrement value (MSB)";
            this.radioButton_DecrementValueMSB.UseVisualStyleBackColor = true;
            this.radioButton_DecrementValueDec.AutoSize = true;
            this.radioButton_DecrementValueDec.Location = new Point(0x10, 0x40);
            this.radioButton_DecrementValueDec.Name = "radioButton_DecrementValueDec";
            this.radioButton_DecrementValueDec.Size = new Size(0x8a, 0x11);
            this.radioButton_DecrementValueDec.TabIndex = 0x36;
            this.radioButton_DecrementValueDec.TabStop = true;
            this.radioButton_DecrementValueDec.Text = "Decrement value  (Dec)";
            this.radioButton_DecrementValueDec.UseVisualStyleBackColor = true;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x10, 0x60);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x49, 13);
            this.label2.TabIndex = 0x1f;
            this.label2.Text = "TransferBlock";
            this.Textbox_BlockNum.Location = new Point(0x70, 0x10);
            this.Textbox_BlockNum.Margin = new Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new Size(0x23, 20);
            this.Textbox_BlockNum.TabIndex = 0x1c;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x10, 0x14);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x3b, 13);
            this.label3.TabIndex = 0x1b;
            this.label3.Text = "Block Num";
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new Point(8, 0xf8);
            this.groupBox_Resp.Margin = new Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new Padding(2);
            this.groupBox_Resp.Size = new Size(0xf6, 0x100);
            this.groupBox_Resp.TabIndex = 0x53;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Decrement_Transfer Cmd Response";
            this.richTextBox_Resp.Location = new Point(8, 0x10);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new Size(0xe0, 0xe8);
            this.richTextBox_Resp.TabIndex = 3;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(260, 510);
            base.Controls.Add(this.groupBox_Send);
            base.Controls.Add(this.groupBox_Resp);
            base.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Decrement_Transfer";
            this.Text = "Form_ISO14443A_Decrement_Transfer";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            this.LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        public int Run()
        {
            ushort txCmd = 0;
            byte[] txBuff = new byte[0x100];
            int txLen = 0;
            ushort rxCmd = 0;
            byte[] rxBuff = new byte[0x100];
            int rxLen = 0;
            int result;
            byte blockNum = 0;
            byte[] msbValue = new byte[4];
            int msbLen = 0;
            byte[] decrementValue = new byte[4];
            byte transferBlock = 0;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.Refresh();
            // Left padding lets a single digit such as "5" parse as "05". Any result other than 1
            // aborts with 0 before anything is sent.
            result = this.LANRELIX_ISO14443A.ConvertHexStr2Byte(this.Textbox_BlockNum.Text.PadLeft(2, '0'), ref blockNum);
            if (result != 1)
            {
                return 0;
            }
            if (this.radioButton_DecrementValueDec.Checked)
            {
                result = this.LANRELIX_ISO14443A.ConvertInt32Str2ByteArray(this.TextBox_DecrementValueDec.Text, ref decrementValue);
                if (result != 1)
                {
                    return 0;
                }
                // Byte 3 receives the most significant byte, as the reversal in the hex branch
                // shows. Its bit 7 is therefore the sign bit of the 32-bit value.
                if ((decrementValue[3] & 0x80) != 0)
                {
                    MessageBox.Show("Decrementvalue Cannot Negative !", "Warnning", MessageBoxButtons.OK);
                    return 0;
                }
            }
            else
            {
                // Padding to 8 hex digits turns "1F4" into "000001F4", which gives msbValue = 00
                // 00 01 F4 with the most significant byte first.
                result = this.LANRELIX_ISO14443A.ConvertHexStr2ByteArray(this.TextBox_DecrementValueMSB.Text.PadLeft(8, '0'), ref msbValue, ref msbLen);
                if (result == 0)
                {
                    return 0;
                }
                if (result == -1)
                {
                    return 0;
                }
                // A set top bit in the first byte means the value is at least 0x80000000. That is
                // the same range the decimal branch rejects as negative.
                if ((msbValue[0] & 0x80) != 0)
                {
                    MessageBox.Show("Decrementvalue over 31 bit !", "Warnning", MessageBoxButtons.OK);
                    return 0;
                }
                // Reverses the byte order so 00 00 01 F4 becomes F4 01 00 00. This matches the
                // layout whose byte 3 is sign-checked in the decimal branch.
                for (int i = 0; i < 4; i++)
                {
                    decrementValue[i] = msbValue[3 - i];
                }
            }
            result = this.LANRELIX_ISO14443A.ConvertHexStr2Byte(this.Textbox_TranBlock.Text.PadLeft(2, '0'), ref transferBlock);
            if (result != 1)
            {
                return 0;
            }
            this.LANRELIX_ISO14443A.TYPEMIFARECombo_A_Decrement_Transfer_CONVTX(blockNum, decrementValue, transferBlock, ref txCmd, ref txBuff, ref txLen);
            // The polling code picks the log line. Codes outside 1 to -3 add nothing to the log.
            switch (result = this.LANRELIX_ISO14443A.PollingCmd(txCmd, txBuff, txLen, ref rxCmd, ref rxBuff, ref rxLen))
            {
                case 1:
                    this.LANRELIX_ISO14443A.TextBoxLog.Text = this.LANRELIX_ISO14443A.TextBoxLog.Text + "Complete Communicate!\r\n";
                    break;

                case 0:
                    this.LANRELIX_ISO14443A.TextBoxLog.Text = this.LANRELIX_ISO14443A.TextBoxLog.Text + "Can not Communicate!\r\n";
                    break;

                case -1:
                    this.LANRELIX_ISO14443A.TextBoxLog.Text = this.LANRELIX_ISO14443A.TextBoxLog.Text + "No RX response!\r\n";
                    break;

                case -2:
                    this.LANRELIX_ISO14443A.TextBoxLog.Text = this.LANRELIX_ISO14443A.TextBoxLog.Text + "\r\nTX Data Pck not correct!\r\n";
                    break;

                case -3:
                    this.LANRELIX_ISO14443A.TextBoxLog.Text = this.LANRELIX_ISO14443A.TextBoxLog.Text + "RX Data Pck not correct!\r\n";
                    break;
            }
            // Moves the caret to the end so the newest log line scrolls into view.
            this.LANRELIX_ISO14443A.TextBoxLog.SelectionStart = this.LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            this.LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            this.LANRELIX_ISO14443A.TextBoxLog.Refresh();
            // A failed poll returns its own code unchanged and leaves the response box empty.
            if (result != 1)
            {
                return result;
            }
            string str = "";
            // A first reply byte of 01 means success. Any other byte is shown as two uppercase hex
            // digits, so 0x0A becomes "0A".
            if (rxBuff[0] == 1)
            {
                str = "Response> 01 - Resp OK\r\n";
                result = 1;
            }
            else
            {
                str = "Response> " + Convert.ToString(rxBuff[0], 0x10).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                // The remaining rxLen-1 bytes are printed as unbroken hex, so bytes 12 34 appear
                // as "1234".
                if (rxLen > 1)
                {
                    str = str + "Err Data> " + BitConverter.ToString(rxBuff, 1, rxLen - 1).Replace("-", "") + "\r\n";
                }
                result = 0;
            }
            this.richTextBox_Resp.Text = str;
            this.richTextBox_Resp.Refresh();
            return result;
        }
    }
}
