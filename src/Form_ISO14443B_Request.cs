/*
 * Builds one ISO 14443 Type B request from an AFI hex byte and a slot count chosen on the form,
 * sends it through the shared ClassLANRELIX_ISO14443B object, and shows the decoded answer.
 * SetClassLANRELIX_ISO14443B must be called before Run, because Run uses that object for
 * conversion, polling, the shared log box and the saved PUPI. Run converts the input, has the
 * object pack and poll the command, and logs the poll outcome. It then decodes the reply. On
 * status byte 0x01 it splits the answer into PUPI, application data and protocol info and expands
 * each into readable fields; on any other status it prints the status and any trailing bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443B_Request.
	/// </summary>
	public class Form_ISO14443B_Request : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.TextBox Textbox_AFI;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox Combobox_NumOfSlots;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_SavePUPI;
        /// <summary>
        /// Shared protocol object; it stays null until SetClassLANRELIX_ISO14443B is called, and
        /// Run dereferences it without a check.
        /// </summary>
        private ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form_ISO14443B_Request()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Index 0 selects "1" in the slot list. Run casts the index, not the text, to
			// NumOfSlot, so reordering the items changes the value that is sent.
			Combobox_NumOfSlots.SelectedIndex = 0;
			// PUPI saving starts on, so by default a successful reply overwrites the shared
			// SavePUPI value.
			checkBox_SavePUPI.Checked = true;
		}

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
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Combobox_NumOfSlots = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Textbox_AFI = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.checkBox_SavePUPI = new System.Windows.Forms.CheckBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.Combobox_NumOfSlots);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.Textbox_AFI);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 60;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "B_Request Cmd ";
            // 
            // Combobox_NumOfSlots
            // 
            this.Combobox_NumOfSlots.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_NumOfSlots.FormattingEnabled = true;
            this.Combobox_NumOfSlots.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16"});
            this.Combobox_NumOfSlots.Location = new System.Drawing.Point(112, 40);
            this.Combobox_NumOfSlots.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_NumOfSlots.Name = "Combobox_NumOfSlots";
            this.Combobox_NumOfSlots.Size = new System.Drawing.Size(72, 21);
            this.Combobox_NumOfSlots.TabIndex = 44;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 40);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "Num of Slots";
            // 
            // Textbox_AFI
            // 
            this.Textbox_AFI.Location = new System.Drawing.Point(112, 16);
            this.Textbox_AFI.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_AFI.MaxLength = 2;
            this.Textbox_AFI.Name = "Textbox_AFI";
            this.Textbox_AFI.Size = new System.Drawing.Size(35, 20);
            this.Textbox_AFI.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "AFI Value";
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.checkBox_SavePUPI);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 59;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "B_Request Cmd Response";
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
            // checkBox_SavePUPI
            // 
            this.checkBox_SavePUPI.AutoSize = true;
            this.checkBox_SavePUPI.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_SavePUPI.Location = new System.Drawing.Point(152, 16);
            this.checkBox_SavePUPI.Name = "checkBox_SavePUPI";
            this.checkBox_SavePUPI.Size = new System.Drawing.Size(79, 17);
            this.checkBox_SavePUPI.TabIndex = 8;
            this.checkBox_SavePUPI.Text = "Save PUPI";
            this.checkBox_SavePUPI.UseVisualStyleBackColor = true;
            // 
            // Form_ISO14443B_Request
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443B_Request";
            this.Text = "Form_ISO14443B_Request";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Only stores the reference. The object is shared with the caller, so its log box and
		/// SavePUPI are the ones Run writes to.
		/// </summary>
		public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
		{
            LANRELIX_ISO14443B = myLANRELIX_ISO14443B;
		}

		/// <summary>
		/// Returns 1 when a well-formed OK reply was decoded. Returns 0 for bad AFI input, an error
		/// status, or an OK reply that failed to split. Otherwise it returns the PollingCmd result
		/// itself whenever polling did not return 1.
		/// </summary>
		public int Run()
		{
			UInt16 TYPESPC_Cmd=0;
			// 256-byte buffers for the packed command and the raw reply, filled by the object
			// through ref parameters.
			byte[] TYPESPC_Data = new byte[256];
			int TYPESPC_LenOfData=0;
			UInt16 TYPESPC_RxFlags = 0;
			byte[] STDRxData = new byte[256];
			int STDRxLen=0;
            int result;
        
			byte InputData=0;

			//clear response
			richTextBox_Resp.Text ="";
			// Refresh repaints now, so the cleared box is drawn before the poll call rather than
			// after Run returns.
			richTextBox_Resp.Refresh();

			//TX
			result = LANRELIX_ISO14443B.ConvertHexStr2Byte(Textbox_AFI.Text.PadLeft(2,'0'), ref InputData);
			// The AFI text is left-padded with '0' to two characters, so "5" becomes "05" and an
			// empty box becomes "00". Any conversion result other than 1 ends Run with 0 before
			// anything is sent or logged.
			if(result != 1)
			{
				return 0;
			}
			// Packs the AFI byte and slot choice into the command code and data buffer that
			// PollingCmd consumes next.
			LANRELIX_ISO14443B.TYPESTD_B_Request_CONVTX(InputData, (ClassLANRELIX_ISO14443B.NumOfSlot)Combobox_NumOfSlots.SelectedIndex, ref TYPESPC_Cmd, ref TYPESPC_Data, ref TYPESPC_LenOfData);
			result = LANRELIX_ISO14443B.PollingCmd( TYPESPC_Cmd, TYPESPC_Data, TYPESPC_LenOfData, ref TYPESPC_RxFlags, ref STDRxData, ref STDRxLen);
			// Each listed poll outcome appends one line to the shared log. Any other value adds
			// nothing but still ends Run below.
			switch(result)
			{
				case 1:
					LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!"+ "\r\n";
					break;
				case 0:
					LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!"+ "\r\n";
					break;
				case -1:
					LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!"+ "\r\n";
					break;
				case -2:
					LANRELIX_ISO14443B.TextBoxLog.Text += "\r\n"+ "TX Data Pck not correct!" + "\r\n";
					break;
				case -3:
					LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!"+ "\r\n";
					break;
			}
			// Moving the caret to the end and scrolling to it keeps the newest log line visible.
			LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
			LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443B.TextBoxLog.Refresh();
			// Only a result of 1 goes on to decoding; every other value is handed back to the
			// caller unchanged.
			if(result != 1) return result;

			//RX
			string s1="";
			// The first reply byte is a status; 0x01 means OK and the bytes after it are split
			// below.
			if(STDRxData[0] == 0x01)
			{
				byte[] PUPI = new byte[4];
				byte[] AppData = new byte[4];
				byte[] ProtocalInfo = new byte[3];

				// Splits the reply into a 4-byte PUPI, 4-byte application data and 3-byte protocol
				// info, matching the array sizes allocated here.
				result = LANRELIX_ISO14443B.TYPESTD_B_Request_CONVRX_OK(STDRxData, STDRxLen, ref PUPI, ref AppData, ref ProtocalInfo);
				if(result == 1)
				{
					// App Data (4 Byte) 
					byte AFI = 0;
					byte[] App_CRC = new byte[2];
					byte NumOfApp = 0;
					// Protocal Info (3 Byte)
					byte BitRateCap = 0;
					// These starting values exist because ref arguments must be definitely
					// assigned. What gets printed is whatever the conversion calls leave in them.
					ClassLANRELIX_ISO14443B.MaxFrameSize MaxFrameSize = ClassLANRELIX_ISO14443B.MaxFrameSize.Size16bytes;
					bool ProtocalType = false;
					ClassLANRELIX_ISO14443B.FWT FWT = ClassLANRELIX_ISO14443B.FWT.Wait_302us;
					ClassLANRELIX_ISO14443B.ADC ADC = ClassLANRELIX_ISO14443B.ADC.Application_is_proprietary;
					byte FO = 0;
                
					bool Value_FSK_search_106k_ISO14443TypeB_proximity_card_tag=false;
					bool Value_Tag_cannot_use_the_same_bit_rates_for_tx_and_rx=false;
					bool Value_fobficc_424kbps_PCD_to_PICC=false;
					bool Value_fobficc_212kbps_PCD_to_PICC=false;
					bool Value_fobficc_848kbps_PCD_to_PICC=false;
					bool Value_fobficc_424kbps_PICC_to_PCD=false;
					bool Value_fobficc_212kbps_PICC_to_PCD=false;
					bool Value_fobficc_848kbps_PICC_to_PCD=false;
					bool Value_NAD_supported=false;
					bool Value_CID_supported=false;
                
					// SavePUPI holds the PUPI as eight hex digits without separators; for example,
					// bytes 12 AB 00 7F give "12AB007F".
					if(checkBox_SavePUPI.Checked) LANRELIX_ISO14443B.SavePUPI = BitConverter.ToString(PUPI, 0, 4).Replace("-", "");

					s1 = "Response> 01 - Resp OK" + "\r\n";
					s1 += "ATQB Response" + "\r\n";
					s1 += "PUPI> " + BitConverter.ToString(PUPI, 0, 4).Replace("-", "") +"\r\n";
					s1 += "App Data> " + BitConverter.ToString(AppData, 0, 4).Replace("-", "") +"\r\n";

					LANRELIX_ISO14443B.ASTFUNC_CONV_AppData(AppData, ref AFI, ref App_CRC, ref NumOfApp);
					// Convert.ToString with base 16 gives lower-case digits without a leading
					// zero, so 0x0A becomes "a", then "A", then "0A".
					s1 += "    AFI = "+ Convert.ToString(AFI, 16).ToUpper().PadLeft(2,'0') + "\r\n";
					s1 += "    CRC_B = "+ BitConverter.ToString(App_CRC, 0, 2).Replace("-", "")+ "\r\n";
					s1 += "    NumOfApp = "+ Convert.ToString(NumOfApp, 16).ToUpper().PadLeft(2,'0') + "\r\n";

					s1 += "ProtocalInfo> " + BitConverter.ToString(ProtocalInfo, 0, 3).Replace("-", "") +"\r\n";
					LANRELIX_ISO14443B.ASTFUNC_CONV_ProtocalInfo(ProtocalInfo, ref BitRateCap, ref MaxFrameSize, ref ProtocalType, ref FWT, ref ADC, ref FO);
					s1 += "    BitRateCap = "+ Convert.ToString(BitRateCap, 16).ToUpper().PadLeft(2,'0') + "\r\n";
					// Arguments bind by position, so the 848/424/212 order here must follow the
					// method's parameter order, not the order of the declarations above.
					LANRELIX_ISO14443B.ASTFUNC_CONV_BitRateCap(BitRateCap, 
						ref Value_FSK_search_106k_ISO14443TypeB_proximity_card_tag,
						ref Value_Tag_cannot_use_the_same_bit_rates_for_tx_and_rx, 
						ref Value_fobficc_848kbps_PCD_to_PICC,
						ref Value_fobficc_424kbps_PCD_to_PICC, 
						ref Value_fobficc_212kbps_PCD_to_PICC, 
						ref Value_fobficc_848kbps_PICC_to_PCD,
						ref Value_fobficc_424kbps_PICC_to_PCD,
						ref Value_fobficc_212kbps_PICC_to_PCD);
					if(Value_Tag_cannot_use_the_same_bit_rates_for_tx_and_rx) s1 += "       Tag Must Use same Bit Rate both Tx and Rx"+"\r\n";
					else s1 += "       Tag can use Bit Rate Tx and Rx differentiable"+"\r\n";
					s1 += "       Tag Tx Bit Rate - ";
					// The 106 kbit flag is appended to both the Tx and the Rx line.
					if(Value_FSK_search_106k_ISO14443TypeB_proximity_card_tag) s1 += "106kbit ";
					if(Value_fobficc_212kbps_PCD_to_PICC) s1 += "212kbit ";
					if(Value_fobficc_424kbps_PCD_to_PICC) s1 += "424kbit ";
					if(Value_fobficc_848kbps_PCD_to_PICC) s1 += "848kbit ";
					s1 += "\r\n";
					s1 += "       Tag Rx Bit Rate - ";
					if(Value_FSK_search_106k_ISO14443TypeB_proximity_card_tag) s1 += "106kbit ";
					if(Value_fobficc_212kbps_PICC_to_PCD) s1 += "212kbit ";
					if(Value_fobficc_424kbps_PICC_to_PCD) s1 += "424kbit ";
					if(Value_fobficc_848kbps_PICC_to_PCD) s1 += "848kbit ";
					s1 += "\r\n";
					s1 += "    MaxFrameSize = "+ MaxFrameSize.ToString() +"\r\n";
					if(ProtocalType) s1 += "    ProtocalType = Tag Compliant level 4 "+"\r\n";
					else s1 += "    ProtocalType = Tag not Compliant level 4 "+"\r\n";
					s1 += "    Frame Waiting time = "+ FWT.ToString() +"\r\n";
					s1 += "    Application Data Coding = "+ ADC.ToString() +"\r\n";
					LANRELIX_ISO14443B.ASTFUNC_CONV_FO(FO, 
						ref Value_NAD_supported, 
						ref Value_CID_supported);
					s1 += "    Frame Option = ";
					if(Value_NAD_supported) 
					{s1 += "Support NAD ," ;}
					else 
					{s1 += "Not Support NAD ," ;}
					if(Value_CID_supported) 
					{s1 += "Support CID " ;}
					else 
					{s1 += "Not Support CID " ;}
					s1 += "\r\n";
					result = 1;
				}
				else
				{
					// The status is OK but the body did not split, so no PUPI is saved and Run
					// returns 0.
					s1 = "Response> 01 - Resp OK"+ "\r\n";
					s1 += "But Wrong Data format"+ "\r\n" ;
					result = 0;
				}
			}
			else
			{
				// Any other status is printed as two upper-case hex digits, followed by the
				// remaining reply bytes when STDRxLen exceeds 1.
				s1 = "Response> " + Convert.ToString(STDRxData[0], 16).ToUpper().PadLeft(2,'0') + " - Resp Err"+ "\r\n";
				if(STDRxLen > 1)s1 += "Err Data> "+ BitConverter.ToString(STDRxData, 1, STDRxLen-1).Replace("-", "") +"\r\n";
				result = 0;
			}
			richTextBox_Resp.Text =s1;
			richTextBox_Resp.Refresh();
			return result;
        }
	}
}
