/*
 * Sends a single-slot inventory request and shows the reply. Run turns four checkboxes into an
 * inventory mode byte, then parses AFI, mask length and mask value from hex text. It builds the
 * packet with TYPESTD_Inventory1Slot_CONVTX and sends it with PollingCmd. The link status goes to
 * the shared TextBoxLog, and a reply starting with 1 is split by TYPESTD_Inventory1Slot_CONVRX_OK
 * into DSFID and an 8-byte UID, which can also be kept in the shared SaveUID. The AFI checkbox's
 * handler only shows or hides the AFI inputs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Screen that sends one single-slot inventory request and shows the returned DSFID and UID.
    /// SetClassLANRELIX_ISO15693 must be called before Run, or Run dereferences a null field.
    /// </summary>
    public class Form_ISO15693_Inventory1Slot : Form
    {
        ClassLANRELIX_ISO15693 LANRELIX_ISO15693; 
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            this.LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

       /// <summary>
       /// Returns 1 only when the reply is OK and decodes. Input errors, error replies and replies
       /// that fail to decode give 0, and other link results return PollingCmd's status unchanged.
       /// </summary>
       public  int Run()
       {
         	ushort  CmdCode=0;
			byte[]  TxDataPck =new byte[256];
			int	TxDataPckLen=0;
			ushort	StatusCode=0;
			byte[]  RxDataPck =new byte[256];
			int 	RxDataPckLen=0;

			int stat;
			bool RFUFlag;
			bool OptionFlag;
			bool ProtExtFlag;
			bool EnbAfi;
			byte InvMode=0;

			byte AFI=0;
			byte pMaskLen=0;
			byte[] MaskValArr=new byte[8];
			int	MaskValLen=0;

			richTextBox_Resp.Text="";
			richTextBox_Resp.Refresh();

			RFUFlag = Checkbox_RFU_Flag.Checked;
			OptionFlag = Checkbox_Option_Flag.Checked; 
			ProtExtFlag = Checkbox_ProtoExtFlag.Checked; 
			EnbAfi = Checkbox_AFI.Checked;
			LANRELIX_ISO15693.ASTFUNC_CONV_InventoryMode(RFUFlag,OptionFlag,ProtExtFlag,EnbAfi,ref InvMode);
			
			// The AFI text is parsed even while its box is hidden. PadLeft turns "" into "00" and
			// "5" into "05", and with MaxLength 2 the parsed text is always two characters.
			stat=LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_AFI.Text.PadLeft(2,'0'),ref AFI);
			if(stat !=1) return 0;

			stat=LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_MarkLen.Text.PadLeft(2,'0'),ref pMaskLen);
			if(stat !=1) return 0;

            stat = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_MarkValue.Text, ref MaskValArr, ref MaskValLen);
			if(stat==0)  return 0;
			if(stat==-1) return 0;
			// pMaskLen counts bits while MaskValLen counts bytes: if the mask value parses to 2
			// bytes, length 10 (16 bits) passes and 11 (17 bits) is refused.
			if(pMaskLen>MaskValLen*8)
			{
				MessageBox.Show("MaskLen over length of MaskValue!","Warnning",MessageBoxButtons.OK);
				return 0;
			}

			LANRELIX_ISO15693.TYPESTD_Inventory1Slot_CONVTX( InvMode,
												AFI,
												pMaskLen,
												 MaskValArr,
												ref CmdCode,
												ref TxDataPck,
												ref TxDataPckLen
												);
			stat=LANRELIX_ISO15693.PollingCmd(CmdCode,
								TxDataPck,
								TxDataPckLen,
								ref StatusCode,
								ref RxDataPck,
								ref RxDataPckLen
								);
			switch(stat)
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
			LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length; 
			LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO15693.TextBoxLog.Refresh();
			if(stat !=1) return(stat);

			
			string strRespMsg;
			strRespMsg="";
			if(RxDataPck[0]==1)
			{
				byte DSFID=0;
				byte[] UID=new byte[8];
                // Only a decode status of 1 fills DSFID and UID; otherwise the reply is reported
                // as OK but malformed and Run returns 0.
                stat = LANRELIX_ISO15693.TYPESTD_Inventory1Slot_CONVRX_OK(RxDataPck, RxDataPckLen, ref DSFID,ref UID);
				if(stat==1)
				{
                    // The UID is stored as 16 hex characters on the shared ISO15693 object,
                    // replacing any earlier value.
                    if(checkBox_SaveUID.Checked)LANRELIX_ISO15693.SaveUID = System.BitConverter.ToString(UID, 0, 8).Replace("-", "");
					strRespMsg= "Response> 01 - Resp OK\r\n";
					strRespMsg+= "DSFID> "+System.Convert.ToString(DSFID,16).ToUpper().PadLeft(2,'0')+"\r\n";
                    strRespMsg += "UID> " + System.BitConverter.ToString(UID, 0, 8).Replace("-", "") + "\r\n";
					stat=1;
				}
				else
				{
					strRespMsg="Response> 01 - Resp OK\r\n";
					strRespMsg+="But Wrong Data format\r\n";
					stat=0;
				}
			}
			else
			{
				// Error replies show the status byte, padded to two upper-case hex digits, and any
				// remaining bytes as hex without dashes.
				strRespMsg="Response> "+System.Convert.ToString(RxDataPck[0],16).ToUpper().PadLeft(2,'0')+" - Resp Err\r\n";
				if(RxDataPckLen>1) strRespMsg+= "Err Data> "+System.BitConverter.ToString(RxDataPck,1,RxDataPckLen-1).Replace("-","")+"\r\n";
				stat=0;
			}

			richTextBox_Resp.Text = strRespMsg;
			richTextBox_Resp.Refresh();
			return(stat);
       }
        public Form_ISO15693_Inventory1Slot()
        {
            InitializeComponent();
            Checkbox_AFI.Checked = false;   
            // Setting Checked to the value it already has does not raise CheckedChanged, so the
            // handler is called directly to hide the AFI label and box at start.
            Checkbox_AFI_CheckedChanged(null, null);
            checkBox_SaveUID.Checked = true;
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changes visibility only; Run still reads Textbox_AFI, and the enable choice reaches the
        /// packet only through EnbAfi.
        /// </summary>
        private void Checkbox_AFI_CheckedChanged(object sender, EventArgs e)
        {
            if (Checkbox_AFI.Checked)
            {
                label_AFIvalue.Visible = true;
                Textbox_AFI.Visible = true;

            }
            else
            {
                label_AFIvalue.Visible = false;
                Textbox_AFI.Visible = false;

            }
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Textbox_MarkLen and Textbox_AFI accept at most 2 characters and Textbox_MarkValue at
        /// most 16, which bounds the text Run has to parse.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.checkBox_SaveUID = new System.Windows.Forms.CheckBox();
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
            this.groupBox_Resp.Controls.Add(this.checkBox_SaveUID);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 8;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "Inventory1slot Cmd Response";
            // 
            // checkBox_SaveUID
            // 
            this.checkBox_SaveUID.AutoSize = true;
            this.checkBox_SaveUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_SaveUID.Location = new System.Drawing.Point(152, 16);
            this.checkBox_SaveUID.Name = "checkBox_SaveUID";
            this.checkBox_SaveUID.Size = new System.Drawing.Size(73, 17);
            this.checkBox_SaveUID.TabIndex = 7;
            this.checkBox_SaveUID.Text = "Save UID";
            this.checkBox_SaveUID.UseVisualStyleBackColor = true;
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 40);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 208);
            this.richTextBox_Resp.TabIndex = 6;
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
            this.groupBox_Send.TabIndex = 7;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "Inventory1slot Cmd ";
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
            // Form_ISO15693_Inventory1Slot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_Inventory1Slot";
            this.Text = "Form_ISO15693_Inventory1slot";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox Textbox_MarkValue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox Textbox_MarkLen;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Textbox_AFI;
        private System.Windows.Forms.Label label_AFIvalue;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox Checkbox_AFI;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        private System.Windows.Forms.CheckBox checkBox_SaveUID;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        #endregion

    }
}
