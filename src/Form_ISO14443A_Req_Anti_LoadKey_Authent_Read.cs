/*
 * Sends a single combined request, anticollision, load-key, authenticate and read command to an
 * ISO 14443A card, then shows the UID and the block that was read. A shared reader helper,
 * injected through SetClassLANRELIX_ISO14443A, parses the key and block number, builds the frame
 * from the three combo selections, polls the reader and logs the outcome. On a successful read,
 * Run labels the 16 data bytes by block number. Block 0 is shown as the manufacturer block. A
 * block whose number modulo 4 is 3 is decoded as a sector trailer with keys and access conditions.
 * Any other block is decoded as a value block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

namespace WindowsApplication1
{
    /// <summary>
    /// Summary description for Form_ISO14443A_Req_Anti_LoadKey_Authent_Read.
    /// </summary>
    public class Form_ISO14443A_Req_Anti_LoadKey_Authent_Read : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reader helper injected through SetClassLANRELIX_ISO14443A; Run dereferences it, so it
        /// must be set before Run is called.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox Combobox_SelectKey;
        private System.Windows.Forms.ComboBox Combobox_CollMaskVal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ComboBox_ReqMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Textbox_Key;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_OriginalDetail;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Returns 1 when the card answers 0x01 and the response decodes. It returns 0 on bad
        /// input, an error status or an undecodable reply, and returns PollingCmd's code when
        /// communication fails.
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

            byte[] TX_Key = new byte[6];
            int TX_KeyLen = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The key is padded to 12 hex digits (6 bytes), so "FF" becomes "0000000000FF". A
            // non-1 result returns 0 with no message here.
            result = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_Key.Text.PadLeft(6 * 2, '0'), ref TX_Key, ref TX_KeyLen);
            if (result != 1)
            {
                return 0;
            }

            result = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref TX_BlockNum);
            if (result != 1)
            {
                return 0;
            }
            // Combo indices are cast straight to enums, so the item order in each combo must match
            // its enum order. The constructor selects index 0 in each combo, so no index is -1
            // when the form opens.
            LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Read_CONVTX((ClassLANRELIX_ISO14443A.ReqMode)ComboBox_ReqMode.SelectedIndex,
                                                                                    (ClassLANRELIX_ISO14443A.CollisionMarkValue)Combobox_CollMaskVal.SelectedIndex,
                                                                                    (ClassLANRELIX_ISO14443A.SelectKey)Combobox_SelectKey.SelectedIndex,
                                                                                    TX_Key, TX_BlockNum,
                                                                                    ref TCL_CMDSendLen,
                                                                                    ref TCL_CMDSendBuffer, ref TCL_CMDSendBufferLen);

            result = LANRELIX_ISO14443A.PollingCmd(TCL_CMDSendLen, TCL_CMDSendBuffer, TCL_CMDSendBufferLen,
                                                ref TCL_CMDRecvLen, ref TCL_CMDRecvBuffer, ref TCL_CMDRecvBufferLen);
            // Logs a line for codes 1 through -3 only. After logging, the log is scrolled to the
            // end and any non-1 code is returned unchanged.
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
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();
            if (result != 1)
                return result;

            String str_RespMsg = "";
            // The first response byte is the status, and 0x01 means success; only then is the rest
            // split into the UID and the block data.
            if (TCL_CMDRecvBuffer[0] == 0x01)
            {
                byte[] RX_UID = new byte[4];
                byte[] RX_BlockData = new byte[16];

                // A non-1 result here means the status was OK but the payload did not match the
                // expected UID and block layout.
                result = LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Read_CONVRX_OK(TCL_CMDRecvBuffer, TCL_CMDRecvBufferLen,
                                                                                                    ref RX_UID, ref RX_BlockData);
                if (result == 1)
                {
                    str_RespMsg = "Response> 01 - Resp OK" + "\r\n";
                    // Prints the 4-byte UID and the 16-byte block as plain hex with the dashes
                    // removed.
                    str_RespMsg += "UID> " + BitConverter.ToString(RX_UID, 0, 4).Replace("-", "") + "\r\n";
                    str_RespMsg += "BlockData> " + BitConverter.ToString(RX_BlockData, 0, 16).Replace("-", "") + "\r\n";


                    // Team add BEGIN 130722 for Announce BlockData Message,
                    // (Use two Function to decide whether the receiving data is ManufacturerBlock, SectorTrailer or ValueBlock)
                    if (0 == TX_BlockNum)
                        str_RespMsg += "Manufacturer Block" + "\r\n";
                    else if ((TX_BlockNum % 4) == (4 - 1))
                    {
                        // Reached for blocks 3, 7, 11 and so on (block % 4 == 3). The trailer is
                        // split into Key A, the access bytes and Key B.
                        byte[] SctTrailerTmp_KeyA = new byte[6];
                        byte[] SctTrailerTmp_KeyB = new byte[6];
                        // Team add 131321 for accept AccessCondByte
                        byte[] ACCESSCONDITIONARRAYTmp = new byte[4];

                        Boolean SctTrailerTmp_AccessButeCorrect = false;
                        byte TmpBlockMode = 0, TmpBlock0Mode = 0, TmpBlock1Mode = 0, TmpBlock2Mode = 0, TmpTrailerMode = 0;

                        LANRELIX_ISO14443A.ASTFUNC_REVERT_SectorTrailer(RX_BlockData, ref SctTrailerTmp_KeyA,
                            ref ACCESSCONDITIONARRAYTmp, // ConvertTmp KeyA, AccessBit, KeyB
                            ref SctTrailerTmp_KeyB);

                        // Team add 131321 Get AccessMode
                        LANRELIX_ISO14443A.ASTFUNC_REVERT_AccessCondition(ACCESSCONDITIONARRAYTmp,
                            ref SctTrailerTmp_AccessButeCorrect, ref TmpTrailerMode, ref TmpBlock0Mode, ref TmpBlock1Mode,
                            ref TmpBlock2Mode, ref TmpBlockMode);

                        // The access bytes are decoded into one mode for the trailer and one for
                        // each data block. The full breakdown is printed only when the decoder
                        // reports the bytes as consistent.
                        if (SctTrailerTmp_AccessButeCorrect == true)
                        {
                            str_RespMsg += "SectorTrailer Block" + "\r\n";

                            str_RespMsg += "  Key A - " + BitConverter.ToString(SctTrailerTmp_KeyA, 0, 6).Replace("-", "") + "\r\n";
                            str_RespMsg += "  Key B - " + BitConverter.ToString(SctTrailerTmp_KeyB, 0, 6).Replace("-", "") + "\r\n";

                            // Team add 131321
                            str_RespMsg += "==========================================" + "\r\n";
                            str_RespMsg += "Access Conditions" + "\r\n";
                            // The checkbox decides whether each access condition is printed with
                            // its detailed form. It is passed to every Announce call, so all
                            // sections follow the same setting.
                            str_RespMsg += LANRELIX_ISO14443A.Announce_AccCondForSectorTrailerMode(TmpTrailerMode, checkBox_OriginalDetail.Checked);
                            str_RespMsg += "------------------------------------------" + "\r\n";
                            // Data blocks 0 to 2 of the sector are announced in order, separated
                            // by blank lines.
                            str_RespMsg += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(0, TmpBlock0Mode, checkBox_OriginalDetail.Checked);
                            str_RespMsg += "\r\n";
                            str_RespMsg += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(1, TmpBlock1Mode, checkBox_OriginalDetail.Checked);
                            str_RespMsg += "\r\n";
                            str_RespMsg += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(2, TmpBlock2Mode, checkBox_OriginalDetail.Checked);
                        }
                        else
                        {
                            str_RespMsg += "Not Correct SectorTrailer Block" + "\r\n";
                        }
                    }
                    else
                    {
                        Boolean ValueBlockTmp_FormatCorrect = false;
                        byte ValueBlockTmp_AddrPtr = 0;
                        byte[] ValueBlockTmp_DataValue = new byte[sizeof(Int32)];
                        byte[] ValueBlockTmp_DataValueMsb = new byte[sizeof(Int32)];

                        // Any block that is neither block 0 nor a trailer is tried as a value
                        // block. The format flag then decides between the breakdown and "Not
                        // Correct Value Block".
                        LANRELIX_ISO14443A.ASTFUNC_REVERT_ValueBlock(RX_BlockData, ref ValueBlockTmp_FormatCorrect,
                            ref ValueBlockTmp_AddrPtr, ref ValueBlockTmp_DataValue);

                        if (ValueBlockTmp_FormatCorrect == true)
                        {
                            // Reverses the value bytes for hex display, so E8 03 00 00 is shown as
                            // "000003E8".
                            for (int i = 0; i < sizeof(Int32); i++)
                            {
                                ValueBlockTmp_DataValueMsb[i] = ValueBlockTmp_DataValue[sizeof(Int32) - 1 - i];
                            }

                            str_RespMsg += "Value Block" + "\r\n";
                            str_RespMsg += "  Address      - " + Convert.ToString(ValueBlockTmp_AddrPtr, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                            str_RespMsg += "  DataValueMsb - " + BitConverter.ToString(ValueBlockTmp_DataValueMsb, 0, sizeof(Int32)).Replace("-", "") + "\r\n";
                            // BitConverter reads the bytes in the machine's byte order; on a
                            // little-endian machine E8 03 00 00 prints as 1000.
                            str_RespMsg += "     DataValueDec  = " + BitConverter.ToInt32(ValueBlockTmp_DataValue, 0) + "\r\n";
                        }
                        else
                        {
                            str_RespMsg += "Not Correct Value Block" + "\r\n";
                        }
                    }

                    // The result is 1 even when the block is labelled "Not Correct", because the
                    // read itself succeeded.
                    result = 1;
                    // Team add END
                }
                else
                {
                    // The status was 0x01, but the payload could not be split into a UID and block
                    // data, so the result is 0.
                    str_RespMsg = "Response> 01 - Resp OK" + "\r\n";
                    str_RespMsg += "But Wrong Data format" + "\r\n";
                    result = 0;
                }
            }
            else
            {
                // Shows the status in two hex digits and any bytes after it as hex. For example,
                // status 0x04 followed by 3F gives "Err Data> 3F".
                str_RespMsg = "Response> " + Convert.ToString(TCL_CMDRecvBuffer[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
                if (TCL_CMDRecvBufferLen > 1)
                    str_RespMsg += "Err Data> " + BitConverter.ToString(TCL_CMDRecvBuffer, 1, TCL_CMDRecvBufferLen - 1).Replace("-", "") + "\r\n";
                result = 0;
            }
            richTextBox_Resp.Text = str_RespMsg;
            richTextBox_Resp.Refresh();

            return result;
        }

        public Form_ISO14443A_Req_Anti_LoadKey_Authent_Read()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Selects the first item in each combo, because Run casts these indices to enums and
            // would otherwise get -1.
            ComboBox_ReqMode.SelectedIndex = 0;
            Combobox_CollMaskVal.SelectedIndex = 0;
            Combobox_SelectKey.SelectedIndex = 0;
            // The detailed sector-trailer output is on by default.
            checkBox_OriginalDetail.Checked = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.checkBox_OriginalDetail = new System.Windows.Forms.CheckBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Combobox_SelectKey = new System.Windows.Forms.ComboBox();
            this.Combobox_CollMaskVal = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ComboBox_ReqMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Textbox_Key = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.checkBox_OriginalDetail);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 77;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Req_Anti_LoadKey_Authent_Read Cmd Response";
            // 
            // checkBox_OriginalDetail
            // 
            this.checkBox_OriginalDetail.AutoSize = true;
            this.checkBox_OriginalDetail.Location = new System.Drawing.Point(64, 32);
            this.checkBox_OriginalDetail.Name = "checkBox_OriginalDetail";
            this.checkBox_OriginalDetail.Size = new System.Drawing.Size(172, 17);
            this.checkBox_OriginalDetail.TabIndex = 13;
            this.checkBox_OriginalDetail.Text = "Original Detail for Sector Trailer";
            this.checkBox_OriginalDetail.UseVisualStyleBackColor = true;
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 56);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 192);
            this.richTextBox_Resp.TabIndex = 3;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.label5);
            this.groupBox_Send.Controls.Add(this.Combobox_SelectKey);
            this.groupBox_Send.Controls.Add(this.Combobox_CollMaskVal);
            this.groupBox_Send.Controls.Add(this.label4);
            this.groupBox_Send.Controls.Add(this.ComboBox_ReqMode);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.Textbox_Key);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 78;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Req_Anti_LoadKey_Authent_Read Cmd ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 72);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 46;
            this.label5.Text = "Select Key";
            // 
            // Combobox_SelectKey
            // 
            this.Combobox_SelectKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_SelectKey.FormattingEnabled = true;
            this.Combobox_SelectKey.Items.AddRange(new object[] {
            "Key A",
            "Key B"});
            this.Combobox_SelectKey.Location = new System.Drawing.Point(112, 64);
            this.Combobox_SelectKey.Name = "Combobox_SelectKey";
            this.Combobox_SelectKey.Size = new System.Drawing.Size(72, 21);
            this.Combobox_SelectKey.TabIndex = 45;
            // 
            // Combobox_CollMaskVal
            // 
            this.Combobox_CollMaskVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CollMaskVal.FormattingEnabled = true;
            this.Combobox_CollMaskVal.Items.AddRange(new object[] {
            "0",
            "1"});
            this.Combobox_CollMaskVal.Location = new System.Drawing.Point(112, 40);
            this.Combobox_CollMaskVal.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_CollMaskVal.Name = "Combobox_CollMaskVal";
            this.Combobox_CollMaskVal.Size = new System.Drawing.Size(56, 21);
            this.Combobox_CollMaskVal.TabIndex = 44;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 44);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "CollMaskVal";
            // 
            // ComboBox_ReqMode
            // 
            this.ComboBox_ReqMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_ReqMode.FormattingEnabled = true;
            this.ComboBox_ReqMode.Items.AddRange(new object[] {
            "Request Cmd",
            "Wakeup Cmd"});
            this.ComboBox_ReqMode.Location = new System.Drawing.Point(112, 16);
            this.ComboBox_ReqMode.Name = "ComboBox_ReqMode";
            this.ComboBox_ReqMode.Size = new System.Drawing.Size(104, 21);
            this.ComboBox_ReqMode.TabIndex = 42;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "Req Mode";
            // 
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 112);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockNum.TabIndex = 40;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 116);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Block Num";
            // 
            // Textbox_Key
            // 
            this.Textbox_Key.Location = new System.Drawing.Point(112, 88);
            this.Textbox_Key.MaxLength = 12;
            this.Textbox_Key.Name = "Textbox_Key";
            this.Textbox_Key.Size = new System.Drawing.Size(96, 20);
            this.Textbox_Key.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Key";
            // 
            // Form_ISO14443A_Req_Anti_LoadKey_Authent_Read
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Req_Anti_LoadKey_Authent_Read";
            this.Text = "Form_ISO14443A_Req_Anti_LoadKey_Authent_Read";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
