/*
 * Shows a borderless WinForms panel for the ISO 15693 Get Multiple Block Security Status command.
 * The protocol object must be attached with SetClassLANRELIX_ISO15693 first. Run builds a header
 * byte from the flag checkboxes and the operation mode. It parses the UID, start block and block
 * count minus one from hex text boxes, has the protocol object build and poll the packet, and logs
 * the link result. Each returned security byte is then shown as locked or not locked. The UID box
 * is visible only in Address Mode, and with Load SavedUID ticked its text is overwritten from
 * SaveUID on every run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO15693_GetMultipleBlockSecurityStatus : Form
    {
        /// <summary>
        /// Protocol helper set by SetClassLANRELIX_ISO15693; Run uses it unconditionally, so it
        /// must be attached before Run.
        /// </summary>
        ClassLANRELIX_ISO15693 LANRELIX_ISO15693;
        private GroupBox groupBox_Send;
        private GroupBox groupBox_Resp;
        private GroupBox groupBox1;
        private Label label20;
        private ComboBox ComboBox_OptMode;
        private CheckBox Checkbox_ProtoExtFlag;
        private CheckBox Checkbox_Option_Flag;
        private CheckBox Checkbox_RFU_Flag;
        private TextBox Textbox_SendUID;
        private Label label_UID;
        private TextBox Textbox_NumOfBlock;
        private Label label1;
        private TextBox Textbox_BlockAddr;
        private Label label3;
        private RichTextBox richTextBox_Resp;
        private Label label4;
        private CheckBox checkBox_LoadSavedUID;
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            this.LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }


        /// <summary>
        /// Returns 1 on success and 0 on any parse failure, card error status or rejected reply; a
        /// link code from PollingCmd other than 1 is returned as is.
        /// </summary>
        public int Run()
        {


            ushort usTxLen = 0;
            byte[] pbtTxData = new byte[256];
            int iTxDataLen = 0;

            ushort usMaxReturnLen = 0;
            byte[] pbtRxData = new byte[256];
            int piGetByteAmount = 0;

            int iRetCode;

            byte btCmdHeader = 0;
            // Eight bytes match the UID box's MaxLength of 16 hex digits; the converter reports
            // how many bytes it actually filled.
            byte[] pbtUID = new byte[8];
            int iUidLen = 0;

            byte btBlockAddress = 0;
            // Holds the count minus one, matching the "+ 1" label, e.g. typing "03" requests 4
            // blocks.
            byte btNumOfBlocksMinus1 = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            //'----Get Parameter----
            if (checkBox_LoadSavedUID.Checked == true)
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;

            // Combines the three flags and the mode into one header byte; the mode index is cast
            // to the enum, so combo item order must match enum order.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked,
                    (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref btCmdHeader);
            // The UID is parsed even when its box is hidden; a result of 0 or -1 aborts with 0
            // before anything is sent.
            iRetCode = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref pbtUID, ref iUidLen);
            if (iRetCode == 0)
            {
                return 0;
            }
            else if (iRetCode == -1)
            {
                return 0;
            }
            // PadLeft turns "5" into "05" and an empty box into "00", which selects block 0.
            iRetCode = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_BlockAddr.Text.PadLeft(2, '0'), ref btBlockAddress);
            if (iRetCode != 1)
            {
                return 0;
            }
            // An empty count box likewise becomes "00", which requests one block.
            iRetCode = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_NumOfBlock.Text.PadLeft(2, '0'), ref btNumOfBlocksMinus1);
            if (iRetCode != 1)
            {
                return 0;
            }

            LANRELIX_ISO15693.TYPESTD_GetMultipleBlockSecurityStatus_CONVTX(btCmdHeader, pbtUID, btBlockAddress, btNumOfBlocksMinus1,
                ref usTxLen, ref pbtTxData, ref iTxDataLen);



            //'polling
            iRetCode = LANRELIX_ISO15693.PollingCmd(usTxLen, pbtTxData, iTxDataLen, ref usMaxReturnLen, ref pbtRxData, ref piGetByteAmount);

            switch (iRetCode)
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
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            if (iRetCode != 1)
                return iRetCode;



            string strDisp = "";
            if (pbtRxData[0] == 0x01)
            { //'resp ok
                int iCount;

                // The buffer is sized to the requested count; since the count is a byte plus one,
                // it ranges from 1 to 256.
                byte[] pbtBlockSecurity = new byte[btNumOfBlocksMinus1+ 1];
                byte btNumOfRetBlock= 0;

                // The decoder fills the security bytes and reports how many blocks actually came
                // back.
                iRetCode = LANRELIX_ISO15693.TYPESTD_GetMultipleBlockSecurityStatus_CONVRX_OK(pbtRxData, piGetByteAmount, ref pbtBlockSecurity, ref btNumOfRetBlock);
                if (iRetCode == 1)
                {
                    strDisp = "Response> 01 - Resp OK\r\n";
                    // When fewer blocks return than were requested, a warning is added and only
                    // the returned blocks are listed.
                    if (btNumOfBlocksMinus1 + 1 > btNumOfRetBlock)
                        strDisp += "Num of blocks Over Total Block had !\r\n";

                    for (iCount = 0; iCount < btNumOfRetBlock; iCount++)
                    {
                        strDisp += "-------------------------------------------\r\n";
                        strDisp += "order " + iCount + "\r\n"; ;
                        strDisp += "Block Security> " + Convert.ToString(pbtBlockSecurity[iCount], 16).ToUpper().PadLeft(2, '0'); 
                        // Only bit 0 is read as the lock flag, e.g. 0x01 shows Lock and 0x02 shows
                        // Not Lock.
                        if ((pbtBlockSecurity[iCount]&0x01)!=0)
                            strDisp += " - Lock\r\n";
                        else
                            strDisp += " - Not Lock\r\n";
                    }



                    iRetCode = 1;
                }
                else
                {
                    strDisp = "Response> 01 - Resp OK\r\n";
                    strDisp += "But Wrong Data format\r\n";

                    iRetCode = 0;
                }
            }
            else
            {
                // Error branch: the status is shown as two hex digits, then any remaining reply
                // bytes are shown as hex.
                strDisp = "Response> " + Convert.ToString(((byte)(pbtRxData[0])), 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (piGetByteAmount > 1)
                    strDisp += "Err Data> " + BitConverter.ToString(pbtRxData, 1, (int)(piGetByteAmount - 1)).Replace("-", "") + "\r\n";
                iRetCode = 0;
            }

            richTextBox_Resp.Text = strDisp;
            richTextBox_Resp.Refresh();
            return iRetCode;


        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Changing SelectedIndex from -1 to 0 raises SelectedIndexChanged, so the UID controls
        /// start hidden in Non Address Mode.
        /// </summary>
        public Form_ISO15693_GetMultipleBlockSecurityStatus()
        {
            InitializeComponent();
            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }
        /// <summary>
        /// Only index 1 (Address Mode) shows the UID controls; Non Address Mode and Select Mode
        /// hide them.
        /// </summary>
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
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
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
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
            this.groupBox_Send.TabIndex = 42;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "GetMultipleBlockSecurityStatus Cmd ";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(152, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 40;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(152, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "+ 1";
            // 
            // Textbox_NumOfBlock
            // 
            this.Textbox_NumOfBlock.Location = new System.Drawing.Point(112, 176);
            this.Textbox_NumOfBlock.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_NumOfBlock.MaxLength = 2;
            this.Textbox_NumOfBlock.Name = "Textbox_NumOfBlock";
            this.Textbox_NumOfBlock.Size = new System.Drawing.Size(35, 20);
            this.Textbox_NumOfBlock.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 176);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Num Of Blocks";
            // 
            // Textbox_BlockAddr
            // 
            this.Textbox_BlockAddr.Location = new System.Drawing.Point(112, 152);
            this.Textbox_BlockAddr.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockAddr.MaxLength = 2;
            this.Textbox_BlockAddr.Name = "Textbox_BlockAddr";
            this.Textbox_BlockAddr.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockAddr.TabIndex = 36;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 152);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 35;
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
            this.groupBox1.TabIndex = 24;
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
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(83, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag ";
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
            this.Textbox_SendUID.TabIndex = 23;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 22;
            this.label_UID.Text = "UID";
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 41;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "GetMultipleBlockSecurityStatus Cmd Response";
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
            // Form_ISO15693_GetMultipleBlockSecurityStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_GetMultipleBlockSecurityStatus";
            this.Text = "Form_ISO15693_GetMultipleBlockSecurityStatus";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
