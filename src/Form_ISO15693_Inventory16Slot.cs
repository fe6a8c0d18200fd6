/*
 * Builds a 16-slot inventory command from the form's inputs, sends it through a shared
 * ClassLANRELIX_ISO15693 object and shows the decoded per-slot answers. Run reads four flag
 * checkboxes, an AFI byte, a mask length and a mask value as hex text. It checks the mask length
 * against the mask bytes, then has the shared object encode and poll the frame. The transport
 * outcome goes to that object's TextBoxLog, and the reply is rendered into richTextBox_Resp.
 * SetClassLANRELIX_ISO15693 has to be called before Run.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Borderless fixed-size panel; no input is read until Run is called.
    /// </summary>
    public class Form_ISO15693_Inventory16Slot : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Must be set through SetClassLANRELIX_ISO15693 before Run is called, because Run
        /// dereferences it with no null check.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        private GroupBox groupBox_Resp;
        private GroupBox groupBox_Send;
        private GroupBox groupBox1;
        private CheckBox Checkbox_AFI;
        private CheckBox Checkbox_ProtoExtFlag;
        private CheckBox Checkbox_Option_Flag;
        private CheckBox Checkbox_RFU_Flag;
        /// <summary>
        /// MaxLength 16 allows at most 16 hex digits, which is 8 bytes and matches the 8-byte mask
        /// buffer in Run.
        /// </summary>
        private TextBox Textbox_MarkValue;
        private Label label7;
        /// <summary>
        /// MaxLength 2 limits this to one hex byte, so the mask length can be at most 0xFF.
        /// </summary>
        private TextBox Textbox_MarkLen;
        private Label label6;
        /// <summary>
        /// One hex byte; Run parses it even while the box is hidden.
        /// </summary>
        private TextBox Textbox_AFI;
        private Label label_AFIvalue;
        private RichTextBox richTextBox_Resp; 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the AFI checkbox has an event wired here; every other control is read directly by
        /// Run.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Checkbox_AFI = new System.Windows.Forms.CheckBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_MarkValue = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Textbox_MarkLen = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Textbox_AFI = new System.Windows.Forms.TextBox();
            this.label_AFIvalue = new System.Windows.Forms.Label();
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
            this.groupBox_Resp.TabIndex = 20;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "Inventory16slot Cmd Response";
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
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_MarkValue);
            this.groupBox_Send.Controls.Add(this.label7);
            this.groupBox_Send.Controls.Add(this.Textbox_MarkLen);
            this.groupBox_Send.Controls.Add(this.label6);
            this.groupBox_Send.Controls.Add(this.Textbox_AFI);
            this.groupBox_Send.Controls.Add(this.label_AFIvalue);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(248, 232);
            this.groupBox_Send.TabIndex = 15;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "Inventory16slot Cmd ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Checkbox_AFI);
            this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
            this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
            this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 104);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Inventory Mode";
            // 
            // Checkbox_AFI
            // 
            this.Checkbox_AFI.AutoSize = true;
            this.Checkbox_AFI.Location = new System.Drawing.Point(8, 82);
            this.Checkbox_AFI.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_AFI.Name = "Checkbox_AFI";
            this.Checkbox_AFI.Size = new System.Drawing.Size(78, 17);
            this.Checkbox_AFI.TabIndex = 8;
            this.Checkbox_AFI.Text = "Enable AFI";
            this.Checkbox_AFI.UseVisualStyleBackColor = true;
            this.Checkbox_AFI.CheckedChanged += new System.EventHandler(this.Checkbox_AFI_CheckedChanged);
            // 
            // Checkbox_ProtoExtFlag
            // 
            this.Checkbox_ProtoExtFlag.AutoSize = true;
            this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
            this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
            this.Checkbox_ProtoExtFlag.Size = new System.Drawing.Size(137, 17);
            this.Checkbox_ProtoExtFlag.TabIndex = 7;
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
            this.Checkbox_Option_Flag.TabIndex = 6;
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
            this.Checkbox_RFU_Flag.TabIndex = 5;
            this.Checkbox_RFU_Flag.Text = "RFU Flag";
            this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
            // 
            // Textbox_MarkValue
            // 
            this.Textbox_MarkValue.Location = new System.Drawing.Point(112, 176);
            this.Textbox_MarkValue.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_MarkValue.MaxLength = 16;
            this.Textbox_MarkValue.Name = "Textbox_MarkValue";
            this.Textbox_MarkValue.Size = new System.Drawing.Size(120, 20);
            this.Textbox_MarkValue.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 176);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Mask Value";
            // 
            // Textbox_MarkLen
            // 
            this.Textbox_MarkLen.Location = new System.Drawing.Point(112, 152);
            this.Textbox_MarkLen.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_MarkLen.MaxLength = 2;
            this.Textbox_MarkLen.Name = "Textbox_MarkLen";
            this.Textbox_MarkLen.Size = new System.Drawing.Size(35, 20);
            this.Textbox_MarkLen.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 152);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Mask Len";
            // 
            // Textbox_AFI
            // 
            this.Textbox_AFI.Location = new System.Drawing.Point(112, 125);
            this.Textbox_AFI.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_AFI.MaxLength = 2;
            this.Textbox_AFI.Name = "Textbox_AFI";
            this.Textbox_AFI.Size = new System.Drawing.Size(35, 20);
            this.Textbox_AFI.TabIndex = 6;
            // 
            // label_AFIvalue
            // 
            this.label_AFIvalue.AutoSize = true;
            this.label_AFIvalue.Location = new System.Drawing.Point(16, 128);
            this.label_AFIvalue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AFIvalue.Name = "label_AFIvalue";
            this.label_AFIvalue.Size = new System.Drawing.Size(52, 13);
            this.label_AFIvalue.TabIndex = 5;
            this.label_AFIvalue.Text = "AFI value";
            // 
            // Form_ISO15693_Inventory16Slot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_Inventory16Slot";
            this.Text = "Form_ISO15693_Inventory16Slot";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        //-------------------------------------------------------
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        } 
        
        //-------------------------------------------------------
        public Form_ISO15693_Inventory16Slot()
        {
            InitializeComponent();

            // The checkbox starts unchecked, so assigning false raises no CheckedChanged; the
            // handler is called directly to hide the AFI inputs at start.
            Checkbox_AFI.Checked              = false;
            Checkbox_AFI_CheckedChanged(null, null);
        }  
        
        
        //--------------------------------------------------------
        public int Run()
        {
            // Returns 0 on any input or decode failure, the raw PollingCmd code on transport
            // failure, and 1 only when the status byte is 0x01 and every reported slot is also
            // 0x01.
            int FuncResult;
            UInt16 CmdData_toTX = 0;
            byte[] aryData_fromRX = new byte[256];
            int aryData_fromRX_len = 0;
            UInt16 CmdData_fromRX = 0;
            byte[] aryData_toTX = new byte[256];
            int TX_lenData = 0;

            byte QINV_Mode = 0;
            byte AFI = 0;
            byte MaskLen = 0;
            // The 8-byte size matches the 16-character limit on Textbox_MarkValue.
            byte[] aryByte_markval = new byte[8];
            int AryLen = 0;

            // Clearing and repainting first removes the previous result before the blocking poll.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The four checkbox states are packed into one mode byte by the shared object.
            LANRELIX_ISO15693.ASTFUNC_CONV_InventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, Checkbox_AFI.Checked, ref QINV_Mode); 
            // PadLeft makes "5" read as "05" and empty text read as "00". On failure Run returns
            // silently.
            FuncResult  = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_AFI.Text.PadLeft(2, '0'), ref AFI);
            if (FuncResult != 1)
                return 0;

            FuncResult  = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_MarkLen.Text.PadLeft(2, '0'), ref MaskLen);
            if (FuncResult != 1)
                return 0;

            // A result of 0 or -1 aborts; any other value is accepted.
            FuncResult = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_MarkValue.Text, ref aryByte_markval, ref AryLen);
            if (FuncResult == 0)
                return 0;      

            if (FuncResult == -1)
                return 0;

            // The mask length counts bits and each converted byte gives 8. For example, a length
            // of 0x10 (16 bits) with value "AB" (1 byte, 8 bits) is rejected.
            if (MaskLen > (AryLen * 8))
            {
                MessageBox.Show("MaskLen over length of MaskValue!", "Warnning", MessageBoxButtons.OK);
                return 0;
            }

            LANRELIX_ISO15693.TYPESTD_Inventory16Slot_CONVTX(QINV_Mode, AFI, MaskLen, aryByte_markval, ref CmdData_toTX, ref aryData_toTX, ref TX_lenData);
            FuncResult = LANRELIX_ISO15693.PollingCmd(CmdData_toTX, aryData_toTX, TX_lenData, ref CmdData_fromRX, ref aryData_fromRX, ref aryData_fromRX_len);
            // Any code not listed here adds nothing to the log.
            switch (FuncResult)
            { 
                case  1:    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";      break;
                case  0:    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";       break;
                case -1:    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";            break;
                case -2:    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";    break;
                case -3:    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";          break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line visible.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();    

            // The transport code is passed through unchanged so callers can tell the failure kinds
            // apart.
            if (FuncResult != 1)           	
                return FuncResult;        
       
            string TextVar   = "";
            // The first reply byte is the overall status, and 0x01 means success.
            if (aryData_fromRX[0] == 0x01)
            {        
                Int16 Res_SlotMap = 0;
                // One preallocated entry per slot, filled by the decoder through the ref argument.
                SubPck_Inventory16Slot[] aryClass = new SubPck_Inventory16Slot[16] { new SubPck_Inventory16Slot(), 
                                                                                     new SubPck_Inventory16Slot(), 
                                                                                     new SubPck_Inventory16Slot(),
                                                                                     new SubPck_Inventory16Slot(),
                                                                                     new SubPck_Inventory16Slot(), 
                                                                                     new SubPck_Inventory16Slot(), 
                                                                                     new SubPck_Inventory16Slot(),
                                                                                     new SubPck_Inventory16Slot(),
                                                                                     new SubPck_Inventory16Slot(), 
                                                                                     new SubPck_Inventory16Slot(), 
                                                                                     new SubPck_Inventory16Slot(),
                                                                                     new SubPck_Inventory16Slot(),
                                                                                     new SubPck_Inventory16Slot(), 
                                                                                     new SubPck_Inventory16Slot(), 
                                                                                     new SubPck_Inventory16Slot(),
                                                                                     new SubPck_Inventory16Slot()                                                                              
                                                                                                                  };
                int I;
                byte FlagSlotErr = 0; 

                TextVar      = "Response> 01 - Resp OK\r\n";
                FuncResult = LANRELIX_ISO15693.TYPESTD_Inventory16Slot_CONVRX_OK(aryData_fromRX, aryData_fromRX_len, ref Res_SlotMap, ref aryClass);
                if (FuncResult == 1)
                {
                    for (I = 0; I < 16; I++)
                    {
                        // Slots whose bit is clear are skipped and produce no output.
                        if ((Res_SlotMap & (1 << I)) == 0)
                            continue;

                        TextVar += "-------------------------------------------\r\n";
                        TextVar += "slot " + I.ToString() + "\r\n";

                        if (aryClass[I].SubResp == 0x01)
                        {
                            TextVar += "SubResp> 01 - SubResp OK\r\n";
                            // DSFID is shown as two uppercase hex digits, so 10 becomes "0A".
                            TextVar += "DSFID> " + Convert.ToString(aryClass[I].DSFID, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                            TextVar += "UID> " + BitConverter.ToString(aryClass[I].UID8Bytes, 0, 8).Replace("-", "") + "\r\n";
                        }
                        else
                        {
                            TextVar += "SubResp> " + Convert.ToString(aryClass[I].SubResp, 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                            // Only the first ErrDatalen bytes of the slot's error data are shown.
                            TextVar += "Err Data> " + BitConverter.ToString(aryClass[I].ErrData, 0, (int)aryClass[I].ErrDatalen).Replace("-", "") + "\r\n";
                            // The flag is only ever 0 or 1. One failed slot makes the whole result
                            // 0, while later slots are still listed.
                            FlagSlotErr |= 0x01;
                        }
                    }

                    if (FlagSlotErr == 1)
                        FuncResult = 0;
                    else
                        FuncResult    = 1;                 
                }
                else
                {
                    TextVar      = "Response> 01 - Resp OK\r\n";  
                    TextVar += "But Wrong Data format\r\n";  
                    FuncResult    = 0;                  
                }
            }
            else
            {
                // For any other status, the byte is shown in hex and any remaining bytes are shown
                // as error data.
                TextVar = "Response> " + Convert.ToString(aryData_fromRX[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n"; 
                if (aryData_fromRX_len > 1)
                    TextVar += "Err Data> " + BitConverter.ToString(aryData_fromRX, 1, aryData_fromRX_len - 1).Replace("-", "") + "\r\n";
                FuncResult    = 0;
            }
        
            richTextBox_Resp.Text = TextVar;
            richTextBox_Resp.Refresh();

            return FuncResult;  
        }        

        //--------------------
        private void Checkbox_AFI_CheckedChanged(object sender, EventArgs e)
        {
            // Only visibility changes here; the AFI mode bit itself comes from the checkbox state
            // in Run.
            if (Checkbox_AFI.Checked)
            {
                label_AFIvalue.Visible  = true;
                Textbox_AFI.Visible     = true;
            }
            else
            {
                label_AFIvalue.Visible  = false;
                Textbox_AFI.Visible     = false;
            }
        }
    }
}
