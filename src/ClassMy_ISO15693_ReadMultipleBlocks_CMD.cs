/*
 * Builds a borderless WinForms panel that reads ReadMultipleBlocks parameters from its controls,
 * sends the command through a shared ClassLANRELIX_ISO15693 helper and renders the decoded reply;
 * it also declares the Pck_A_ATS field holder. SetClassLANRELIX_ISO15693 must run before Run,
 * because Run dereferences the helper for flag building, hex conversion, frame encoding, polling
 * and logging. Run checks the inputs in order: flags, then UID, then block address, then block
 * count. It then encodes and polls, writes a status line to the helper's TextBoxLog, and decodes
 * the blocks into richTextBox_Resp. Run returns 1 on success, 0 on bad input or a bad reply, and
 * otherwise the PollingCmd result code.
 */
using System;
using System.Windows.Forms;
using WindowsApplication1;

namespace WindowsApplication1
{
    #region Class Pck_A_ATS Application

    public class Pck_A_ATS
    {
        public byte TL = 0;             // Length
        public byte T0 = 0;             // Type 0
        public bool EnableTA = false;
        public bool EnableTB = false;
        public bool EnableTC = false;
        public byte TA = 0;
        public byte TB = 0;
        public byte TC = 0;             // Type C

        /// <summary>
        /// Fixed ten-byte buffer; HistoryByteLen is kept apart from the array length, so readers
        /// must use it rather than HistoryByte.Length.
        /// </summary>
        public byte[] HistoryByte = new byte[10];     // History byte
        public byte HistoryByteLen = 0;
    }

    #endregion

    public class Form_ISO15693_ReadMultipleBlocks : System.Windows.Forms.Form
    {
        #region Defulat Function-Public

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox Textbox_NumOfBlock;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Textbox_BlockAddr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox ComboBox_OptMode;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        private System.Windows.Forms.TextBox Textbox_SendUID;
        private System.Windows.Forms.Label label_UID;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.TextBox textBox_BlockSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;
        /// <summary>
        /// Stays null until SetClassLANRELIX_ISO15693 assigns it, and Run dereferences it without a
        /// check, so calling Run first throws NullReferenceException.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null here because InitializeComponent never creates a container;
            // the null check keeps disposal from throwing.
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
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.textBox_BlockSize = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Textbox_NumOfBlock = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.groupBox_Resp.Controls.Add(this.textBox_BlockSize);
            this.groupBox_Resp.Controls.Add(this.label2);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 23;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "ReadMultipleBlocks Cmd Response";
            // 
            // textBox_BlockSize
            // 
            this.textBox_BlockSize.Location = new System.Drawing.Point(112, 16);
            this.textBox_BlockSize.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_BlockSize.MaxLength = 2;
            this.textBox_BlockSize.Name = "textBox_BlockSize";
            this.textBox_BlockSize.Size = new System.Drawing.Size(35, 20);
            this.textBox_BlockSize.TabIndex = 20;
            this.textBox_BlockSize.Text = "4";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Block Size";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 40);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 208);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.label4);
            this.groupBox_Send.Controls.Add(this.Textbox_NumOfBlock);
            this.groupBox_Send.Controls.Add(this.label1);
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
            this.groupBox_Send.Text = "ReadMultipleBlocks Cmd ";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(152, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 60;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(152, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "+ 1";
            // 
            // Textbox_NumOfBlock
            // 
            this.Textbox_NumOfBlock.Location = new System.Drawing.Point(112, 176);
            this.Textbox_NumOfBlock.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_NumOfBlock.MaxLength = 2;
            this.Textbox_NumOfBlock.Name = "Textbox_NumOfBlock";
            this.Textbox_NumOfBlock.Size = new System.Drawing.Size(35, 20);
            this.Textbox_NumOfBlock.TabIndex = 27;
            this.Textbox_NumOfBlock.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 176);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Num Of Blocks";
            // 
            // Textbox_BlockAddr
            // 
            this.Textbox_BlockAddr.Location = new System.Drawing.Point(112, 152);
            this.Textbox_BlockAddr.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockAddr.MaxLength = 2;
            this.Textbox_BlockAddr.Name = "Textbox_BlockAddr";
            this.Textbox_BlockAddr.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockAddr.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 152);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 24;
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
            this.groupBox1.TabIndex = 23;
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
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(192, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag ( Block security status )";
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
            this.Textbox_SendUID.TabIndex = 22;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 21;
            this.label_UID.Text = "UID";
            // 
            // Form_ISO15693_ReadMultipleBlocks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_ReadMultipleBlocks";
            this.Text = "Form_ISO15693_ReadMultipleBlocks";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Stores the shared helper; the form uses it for every conversion and for the log box
        /// owned by the caller.
        /// </summary>
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        #endregion

        public int Run()
        {
            ushort cmdulDAT_TX_Cmd = 0;
            // Both 256-byte buffers are passed by ref, so the encoder and the poller may replace
            // them; lengths travel separately in cmdDAT_TX_Len and cmdDAT_RX_Len.
            byte[] cmdbDAT_TX = new byte[256];
            int cmdDAT_TX_Len = 0;

            ushort cmdulDAT_RX_Cmd = 0;                     // Received cmd
            byte[] cmdbDAT_RX = new byte[256];
            int cmdDAT_RX_Len = 0;

            int ret;
            byte cmdbProtocolExtFlag = 0;
            byte[] cmdbUID = new byte[8];
            int stUID_Len = 0;
            byte cmdAddr = 0;
            byte cmdNumBlock = 0;

            // Show Response
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();
            string strShow = "";

            {
                // When checked, the UID box is overwritten with the helper's SaveUID before
                // parsing, even while the box is hidden in non-address modes.
                if (checkBox_LoadSavedUID.Checked == true)
                    Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            // Set Non-Inventory Flag
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked,      // bRFU_Flag,
                                                        Checkbox_Option_Flag.Checked,   // bOption_Flag,
                                                        Checkbox_ProtoExtFlag.Checked,  // bProtExt_Flag, 
                                                        (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,     // emOperation_mode,                                            
                                                        ref cmdbProtocolExtFlag);

            // Convert UID
            ret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref cmdbUID, ref stUID_Len);
            // The UID text is parsed in every operation mode, so a result of -1 or 0 aborts before
            // anything is sent, even when the UID box is hidden.
            if (ret == -1)
            {
                return 0;
            }
            if (ret == 0)
            {
                return 0;
            }

            // Block Address
            ret = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_BlockAddr.Text.PadLeft(2, '0'), ref cmdAddr);
            // PadLeft turns a one-digit entry such as "5" into "05" before hex conversion; an
            // empty box becomes "00", that is block 0.
            if (ret != 1)
                return 0;

            // Number of blocks
            ret = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_NumOfBlock.Text.PadLeft(2, '0'), ref cmdNumBlock);
            // The box holds the count minus one, as its "+ 1" label shows: "0" asks for one block
            // and "07" asks for eight, and the value is passed on unchanged.
            if (ret != 1)
                return 0;

            LANRELIX_ISO15693.TYPESTD_ReadMultipleBlocks_CONVTX(cmdbProtocolExtFlag,         // bProtocolExtFlag,
                                                                cmdbUID,                // bUID[],
                                                                cmdAddr,
                                                                (byte)(cmdNumBlock),    // Count - 1
                                                                ref cmdulDAT_TX_Cmd,    // TX cmd
                                                                ref cmdbDAT_TX,         // TX data
                                                                ref cmdDAT_TX_Len);     // TX len


            ret = LANRELIX_ISO15693.PollingCmd(cmdulDAT_TX_Cmd, cmdbDAT_TX, cmdDAT_TX_Len,
                                ref cmdulDAT_RX_Cmd, ref cmdbDAT_RX, ref cmdDAT_RX_Len);

            // Codes other than 1, 0, -1, -2 and -3 add nothing to the log, but they are still
            // returned below.
            switch (ret)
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
                default:
                    break;
            }
            // Moving the caret to the end of the text and scrolling keeps the newest status line
            // visible in the shared log.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // Any non-1 polling code is passed straight back to the caller, and the response box
            // stays empty after the clear at the start.
            if (ret != 1)		// successful return
                return ret;


            // resp	
            if (cmdbDAT_RX[0] == 0x01)
            {
                // The block size is read as hex, so "10" means sixteen bytes per block; an empty or
                // non-hex entry stops here, after the tag has already answered.
                byte BlockSizeLen = 0;
                if (textBox_BlockSize.Text.Length == 0 ||
                    LANRELIX_ISO15693.ConvertHexStr2Byte(textBox_BlockSize.Text.PadLeft(2, '0'), ref BlockSizeLen) != 1)
                {
                    richTextBox_Resp.Text = "Response> 01 - Resp OK\r\nWrong Block Size\r\n";
                    richTextBox_Resp.Refresh();
                    return 0;
                }
                // Room is made for 32 decoded blocks; each slot is constructed here because the
                // decoder fills existing SubPck_ReadMultipleBlocks objects by reference.
                SubPck_ReadMultipleBlocks[] cmdBlkData = new SubPck_ReadMultipleBlocks[32];
                for (int i = 0; i < 32; i++)	// init 
                    cmdBlkData[i] = new SubPck_ReadMultipleBlocks();

                bool ProtocolExtFlag = false;
                byte NumOfBlock = 0;
                int cnt;
                // Decoding depends on the block size entered by the user. If that size does not
                // match the tag's blocks, a non-1 result leads to the "Wrong Data format" branch
                // below.
                ret = LANRELIX_ISO15693.TYPESTD_ReadMultipleBlocks_CONVRX_OK(cmdbProtocolExtFlag,        // bProtocolExtFlag,                                       
                                                                          BlockSizeLen,
                                                                          cmdbDAT_RX,
                                                                          cmdDAT_RX_Len,
                                                                          ref ProtocolExtFlag,	// got security status flag
                                                                          ref cmdBlkData,
                                                                          ref NumOfBlock);
                if (ret == 1)
                {
                    strShow = "Response> 01 - Resp OK\r\n";

                    // Compares the requested count with the decoded one. For example, "07"
                    // requests 8 blocks, and if only 5 are decoded the warning is shown, while the
                    // loop still prints all 5.
                    if ((cmdNumBlock + 1) > NumOfBlock)
                        strShow += "Num of blocks Over Total Block had!\r\n";

                    for (cnt = 0; cnt < NumOfBlock; cnt++)
                    {
                        strShow += "-------------------------------------------\r\n";
                        strShow += "order " + cnt.ToString() + "\r\n";

                        // The decoder's flag decides whether each block carries a security byte;
                        // bit 0 of that byte set is shown as Lock, so 0x01 reads "Lock" and 0x00
                        // "Not Lock".
                        if (ProtocolExtFlag == true)
                        {
                            strShow += "Block Security> " + Convert.ToString(cmdBlkData[cnt].BlockSecurity, 16).ToUpper().PadLeft(2, '0');
                            if ((cmdBlkData[cnt].BlockSecurity & (byte)0x01) != 0)
                                strShow += " - Lock\r\n";
                            else
                                strShow += " - Not Lock\r\n";
                        }

                        // Only BlockDataLen bytes of each block are printed, as hex with the
                        // dashes removed, so "01-A2" becomes "01A2".
                        strShow += "Block Data> " + BitConverter.ToString(cmdBlkData[cnt].BlockData, 0, cmdBlkData[cnt].BlockDataLen).Replace("-", "") + "\r\n";
                    }
                    ret = 1;
                }
                else
                {
                    strShow = "Response> 01 - Resp OK\r\n";
                    strShow += "But Wrong Data format\r\n";
                    ret = 0;
                }
            }
            else
            {
                // Any first byte other than 0x01 is shown as an error code in two upper-case hex
                // digits, for example 0x0F becomes "0F".
                strShow = "Response> " + Convert.ToString(cmdbDAT_RX[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                // The remaining bytes after the first are printed only when the reply is longer
                // than one byte; this avoids a zero-length BitConverter call.
                if (cmdDAT_RX_Len > 1)
                    strShow += "Err Data> " + BitConverter.ToString(cmdbDAT_RX, 1, cmdDAT_RX_Len - 1).Replace("-", "") + "\r\n";
                ret = 0;
            }

            richTextBox_Resp.Text = strShow;
            richTextBox_Resp.Refresh();

            return ret;


        }

        private System.ComponentModel.IContainer components = null;

        public Form_ISO15693_ReadMultipleBlocks()
        {
            //
            // Windows Form Designer support
            //
            InitializeComponent();

            // Setting index 0 raises SelectedIndexChanged, which hides the UID label and box, so
            // the form opens in non-address mode with no UID shown.
            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the second item, Address Mode, shows the UID entry; the first item and Select
            // Mode (index 2) both hide it.
            if (ComboBox_OptMode.SelectedIndex == 1)	// address mode, need input UID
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
