/*
 * A borderless Windows Forms panel that builds a WriteSingleBlock request from its inputs, sends
 * it through a shared ClassLANRELIX_ISO15693 helper and shows the reply. SetClassLANRELIX_ISO15693
 * must be called before Run, because Run dereferences that helper for conversion, transmission and
 * logging. Run turns the flag checkboxes and operation mode into a request-flags byte, parses the
 * UID, block address and data hex strings, builds and polls the command, logs the poll status,
 * then decodes the first response byte. Two event handlers limit the data length and show the UID
 * field only in Address Mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace  WindowsApplication1
{
    /// <summary>
    /// 
    /// </summary>
    public class Form_ISO15693_WriteSingleBlock : Form
    {
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox Textbox_SendUID;
        private System.Windows.Forms.Label label_UID;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox ComboBox_OptMode;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        private System.Windows.Forms.TextBox Textbox_BlockAddr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Textbox_SendDataBlock;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_Over4Bytes;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;
        /// <summary>
        /// Helper held by reference and null until SetClassLANRELIX_ISO15693 runs; Run reads its
        /// SaveUID and TextBoxLog and calls its converters and PollingCmd.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        /// <summary>
        /// 
        /// </summary>
        System.ComponentModel.IContainer components = null;  // 必須宣告 

        /// <summary>
        /// 
        /// </summary>
        public Form_ISO15693_WriteSingleBlock()
        {
            // Must come first: the controls used on the next lines are created here, and so is the
            // SelectedIndexChanged hookup.
            InitializeComponent(); // 一定要初始化元件

            // Setting index 0 raises ComboBox_OptMode_SelectedIndexChanged, which hides the UID
            // label and box because the index is not 1.
            ComboBox_OptMode.SelectedIndex = 0;

            // With this default, every Run replaces the UID text with the helper's saved UID.
            checkBox_LoadSavedUID.Checked = true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// 
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.checkBox_Over4Bytes = new System.Windows.Forms.CheckBox();
            this.Textbox_SendDataBlock = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Textbox_BlockAddr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.label_UID = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.groupBox_Resp.TabIndex = 23;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "WriteSingleBlock Cmd Response";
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
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.checkBox_Over4Bytes);
            this.groupBox_Send.Controls.Add(this.Textbox_SendDataBlock);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockAddr);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label_UID);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 24;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "WriteSingleBlock Cmd ";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(152, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 72;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // checkBox_Over4Bytes
            // 
            this.checkBox_Over4Bytes.AutoSize = true;
            this.checkBox_Over4Bytes.Location = new System.Drawing.Point(152, 200);
            this.checkBox_Over4Bytes.Name = "checkBox_Over4Bytes";
            this.checkBox_Over4Bytes.Size = new System.Drawing.Size(87, 17);
            this.checkBox_Over4Bytes.TabIndex = 21;
            this.checkBox_Over4Bytes.Text = "Over 4 Bytes";
            this.checkBox_Over4Bytes.UseVisualStyleBackColor = true;
            this.checkBox_Over4Bytes.CheckedChanged += new System.EventHandler(this.checkBox_Over4Bytes_CheckedChanged);
            // 
            // Textbox_SendDataBlock
            // 
            this.Textbox_SendDataBlock.Location = new System.Drawing.Point(112, 176);
            this.Textbox_SendDataBlock.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendDataBlock.MaxLength = 8;
            this.Textbox_SendDataBlock.Name = "Textbox_SendDataBlock";
            this.Textbox_SendDataBlock.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendDataBlock.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 176);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Data Block";
            // 
            // Textbox_BlockAddr
            // 
            this.Textbox_BlockAddr.Location = new System.Drawing.Point(112, 152);
            this.Textbox_BlockAddr.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockAddr.MaxLength = 2;
            this.Textbox_BlockAddr.Name = "Textbox_BlockAddr";
            this.Textbox_BlockAddr.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockAddr.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 152);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Block Address";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.ComboBox_OptMode);
            this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
            this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
            this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 104);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Non Inventory Mode";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 80);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 13);
            this.label20.TabIndex = 17;
            this.label20.Text = "Operation Mode";
            // 
            // ComboBox_OptMode
            // 
            this.ComboBox_OptMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_OptMode.FormattingEnabled = true;
            this.ComboBox_OptMode.Items.AddRange(new object[] {
            "Non Address Mode",
            "Address Mode",
            "Select Mode"});
            this.ComboBox_OptMode.Location = new System.Drawing.Point(104, 80);
            this.ComboBox_OptMode.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox_OptMode.Name = "ComboBox_OptMode";
            this.ComboBox_OptMode.Size = new System.Drawing.Size(120, 21);
            this.ComboBox_OptMode.TabIndex = 16;
            this.ComboBox_OptMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_OptMode_SelectedIndexChanged);
            // 
            // Checkbox_ProtoExtFlag
            // 
            this.Checkbox_ProtoExtFlag.AutoSize = true;
            this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
            this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
            this.Checkbox_ProtoExtFlag.Size = new System.Drawing.Size(137, 17);
            this.Checkbox_ProtoExtFlag.TabIndex = 15;
            this.Checkbox_ProtoExtFlag.Text = "Protocal Extension Flag";
            this.Checkbox_ProtoExtFlag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_Option_Flag
            // 
            this.Checkbox_Option_Flag.AutoSize = true;
            this.Checkbox_Option_Flag.Location = new System.Drawing.Point(8, 38);
            this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(80, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag";
            this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_RFU_Flag
            // 
            this.Checkbox_RFU_Flag.AutoSize = true;
            this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
            this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
            this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
            this.Checkbox_RFU_Flag.TabIndex = 13;
            this.Checkbox_RFU_Flag.Text = "RFU Flag";
            this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
            // 
            // Textbox_SendUID
            // 
            this.Textbox_SendUID.Location = new System.Drawing.Point(112, 128);
            this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendUID.MaxLength = 16;
            this.Textbox_SendUID.Name = "Textbox_SendUID";
            this.Textbox_SendUID.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendUID.TabIndex = 10;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 9;
            this.label_UID.Text = "UID";
            // 
            // Form_ISO15693_WriteSingleBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_WriteSingleBlock";
            this.Text = "Form_ISO15693_WriteSingleBlock";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="myLANRELIX_ISO15693"></param>
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public int Run()
        {
            // TX
            UInt16 Delay_By_5056us = 0;
            Byte[] Tx_Buf = new Byte[256];
            Int32 Tx_Len = 0;

            // RX
            UInt16 Rx_JobTypeCode = 0;
            Byte[] Rx_Buf = new Byte[256];
            int Rx_Len = 0;

            int iResult;

            // PARSER
            //=============== Local Parser ================
            Byte Req_Flags = 0;
            Byte[] SendUID = new Byte[8];
            int SendUidLen = 0;
            Byte SendBlockAddr = 0;
            // Byte count is half the hex character count and rounds down, so "11223344" gives 4
            // and a 7-character entry gives 3.
            int sendDataBlockLen = Textbox_SendDataBlock.Text.Length / 2; // 字元長度換算成數字長度
            Byte SendDataBlockLen = 0;
            Byte[] SendDataBlock = new Byte[sendDataBlockLen];

            //============= Rx Reporting =============
            richTextBox_Resp.Text = ""; //塗白清除
            // Repaints at once so the cleared box is visible before the blocking poll further
            // down.
            richTextBox_Resp.Refresh();

            //============= Tx Packet ================

            //====================================  Buil Tx Packet ============================

            //--------------- Build Request Flags -----------------

            // RFU Flag
            // Option Flag
            // Protocol Extension Flag

            // OperationMode
            //  00: Non-Addressed Mode
            //  01: Addressed Mode
            //  10: Select Mode

            if (checkBox_LoadSavedUID.Checked)
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;

            // The cast only works because the combo items are listed in the same order as the mode
            // codes above: 0 non-addressed, 1 addressed, 2 select.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked,
                                                        Checkbox_Option_Flag.Checked,
                                                        Checkbox_ProtoExtFlag.Checked,
                                                        (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,
                                                        ref Req_Flags);

            // The UID is parsed in every mode, even when its box is hidden. Both 0 and -1 from the
            // converter abort Run with 0, and no log entry is written.
            iResult = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref SendUID, ref SendUidLen);
            if (iResult == 0)
            {
                return 0;
            }

            if (iResult == -1)
            {
                return 0;
            }

            // PadLeft turns a one-digit entry such as "5" into "05" before conversion. Only a
            // result of 1 continues; any other value returns 0.
            switch (LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_BlockAddr.Text.PadLeft(2, '0'), ref SendBlockAddr))
            {
                case 1:
            break;
                default:
                return 0;
            }

            // Uses the same abort rule as the UID parse, and the converter reports the parsed
            // length back through sendDataBlockLen.
            iResult = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendDataBlock.Text, ref SendDataBlock, ref sendDataBlockLen);
            if (iResult == 0)
            {
                return 0;
            }

            if (iResult == -1)
            {
                return 0;
            }
            // The text limits of 8 or 16 characters keep this at 4 or 8 bytes, which fits the byte
            // cast.
            SendDataBlockLen = (Byte)sendDataBlockLen;


            //--------------- Set WriteSingleBlock Cmd -----------------
            LANRELIX_ISO15693.TYPESTD_WriteSingleBlock_CONVTX(Req_Flags,
                                                        SendUID,
                                                        SendBlockAddr,
                                                        SendDataBlock,
                                                        SendDataBlockLen,
                                                        ref Rx_JobTypeCode,
                                                        ref Tx_Buf,
                                                        ref Tx_Len);

            // TX/RX
            iResult = LANRELIX_ISO15693.PollingCmd(Rx_JobTypeCode,
                                              Tx_Buf,
                                              Tx_Len,
                                              ref Delay_By_5056us,
                                              ref Rx_Buf,
                                              ref Rx_Len);
            // Each known poll status appends one line to the shared log. Any code not listed here
            // adds nothing to the log.
            switch (iResult)
            {
                case 1:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // A failed poll returns its own status code, such as -2, which the caller can tell
            // apart from the 0 returned for input parse failures.
            if (iResult != 1)
            {
                return iResult;
            }

            // PASER RESP
            String sHexStr = "";
            // Success is judged on the first response byte alone. A value of 0x01 reports OK and
            // Run returns 1.
            if (Rx_Buf[0] == 0x01)
            {
                sHexStr = "Response> 01 - Resp OK\r\n";
                iResult = 1;
            }
            else
            {
                // Any other first byte is shown as two uppercase hex digits. For example, Rx_Buf
                // {0x02, 0x0F} with Rx_Len 2 gives "Response> 02 - Resp Err" followed by "Err
                // Data> 0F".
                sHexStr = "Response> " + Convert.ToString(Rx_Buf[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (Rx_Len > 1)
                    sHexStr = sHexStr + "Err Data> " + BitConverter.ToString(Rx_Buf, 1, Rx_Len - 1).Replace("-", "") + "\r\n";
                // An error reply from the tag still returns 0, even though the communication
                // itself succeeded.
                iResult = 0;
            }
            this.richTextBox_Resp.Text = sHexStr;
            richTextBox_Resp.Refresh();
            return iResult;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Over4Bytes_CheckedChanged(object sender, EventArgs e)
        {
            // Checked allows 16 hex characters (8 bytes) of data. Unchecked allows 8 characters (4
            // bytes).
            if (checkBox_Over4Bytes.Checked)
            {
                Textbox_SendDataBlock.MaxLength = 16;
            }
            else
            {
                Textbox_SendDataBlock.MaxLength = 8;
                // Lowering MaxLength does not shorten text that is already entered, so the first 8
                // characters are kept explicitly.
                if (Textbox_SendDataBlock.Text.Length >= 8)
                    Textbox_SendDataBlock.Text = Textbox_SendDataBlock.Text.Substring(0, 8);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Address Mode (index 1) shows the UID input. Run still reads and parses the
            // hidden box in the other modes.
            if (ComboBox_OptMode.SelectedIndex == 1)
            {
                label_UID.Visible = true;
                Textbox_SendUID.Visible = true;
            }
            else
            {
                label_UID.Visible = false;
                Textbox_SendUID.Visible = false;
            }
        }

    }
}
