/*
 * Builds a Type B wake-up request from the AFI hex text and the slot-count choice, sends it
 * through the shared ClassLANRELIX_ISO14443B helper, and shows the reply. Run writes the transfer
 * status to the helper's log box. If the reply's first byte is 0x01, it decodes the PUPI,
 * application data and protocol info into readable lines and can save the PUPI on the helper.
 * SetClassLANRELIX_ISO14443B must be called before Run, because Run dereferences that field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443B_WakeUp.
	/// </summary>
	public class Form_ISO14443B_WakeUp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies hex conversion, the reader exchange, the log text box and the SavePUPI slot; it
		/// is assigned only through SetClassLANRELIX_ISO14443B.
		/// </summary>
		private ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;

		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.ComboBox Combobox_NumOfSlots;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox Textbox_AFI;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.CheckBox checkBox_SavePUPI;

		public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
		{
			LANRELIX_ISO14443B = myLANRELIX_ISO14443B;
		}

		/// <summary>
		/// Returns 0 when the AFI text does not convert or the reply is not a well-formed success.
		/// Returns the PollingCmd code when the exchange itself fails, and 1 after a decoded ATQB
		/// is displayed.
		/// </summary>
		public int Run()
		{
			UInt16 counter_Tx = 0;
			byte[] TxData = new byte[256];
			int NumOfSend = 0;
			
			UInt16 iBytesReceived = 0;
			byte[] ReceiveBuff = new byte[256];
			int NumOfRec = 0;
			int ledik;

			byte AFI_value = 0;
								
			richTextBox_Resp.Text = "";
			richTextBox_Resp.Refresh();

			// An empty box becomes "00" and a single digit such as "5" becomes "05" before
			// conversion; MaxLength caps the text at two characters.
			ledik = LANRELIX_ISO14443B.ConvertHexStr2Byte(Textbox_AFI.Text.PadLeft(2, '0'), ref AFI_value);
			if (ledik != 1) return 0;

			// The list index is cast straight to NumOfSlot, so the list order 1, 2, 4, 8, 16 must
			// match that enum's underlying values.
			LANRELIX_ISO14443B.TYPESTD_B_WakeUp_CONVTX(AFI_value, (ClassLANRELIX_ISO14443B.NumOfSlot)Combobox_NumOfSlots.SelectedIndex, ref counter_Tx, ref TxData, ref NumOfSend);

            ledik = LANRELIX_ISO14443B.PollingCmd(counter_Tx, TxData, NumOfSend, ref iBytesReceived, ref ReceiveBuff, ref NumOfRec);

			// Codes other than 1 through -3 add no log line, but they are still returned below.
			switch (ledik)
			{
				case 1:
					LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;
				case 0:
					LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				case -1:
					LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
					break;
				case -2:
					LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;
				case -3:
					LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
			}
			// Moving the caret to the end before ScrollToCaret keeps the newest log line visible.
			LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
			LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443B.TextBoxLog.Refresh();

			if (ledik != 1) return ledik;

			String Str_RxDiaplay = "";
			// The first received byte is a status; 0x01 is treated as "Resp OK", and the bytes
			// after it are parsed as the ATQB payload.
			if(ReceiveBuff[0] == 0x01)
			{
				byte[] PUPI = new byte[4];
				byte[] AppData = new byte[4];
				byte[] ProInfo = new byte[3];
				byte AFI = 0;
				byte[] CRC_B = new byte[2];
				byte NumOfApp = 0;
				byte BitRateCap = 0;
				ClassLANRELIX_ISO14443B.MaxFrameSize Maxframesize = ClassLANRELIX_ISO14443B.MaxFrameSize.Size16bytes;
				bool ProtType = false;
				ClassLANRELIX_ISO14443B.FWT Fwt = ClassLANRELIX_ISO14443B.FWT.Wait_302us;
				ClassLANRELIX_ISO14443B.ADC Adc = ClassLANRELIX_ISO14443B.ADC.Application_is_proprietary;
				byte FO = 0;
				bool tx_105 = false, tx_equal_rx = false, tx_848 = false, tx_424 = false, tx_212 = false;
				bool rx_848 = false, rx_424 = false, rx_212 = false;
				bool NAD_SUP = false, CID_SUP = false;

				ledik = LANRELIX_ISO14443B.TYPESTD_B_WakeUp_CONVRX_OK(ReceiveBuff, NumOfRec, ref PUPI, ref AppData, ref ProInfo);
				if (ledik == 1)
				{	
					// Stored as eight uppercase hex digits with the dashes removed; for example,
					// bytes 12 34 56 78 give "12345678".
					if(checkBox_SavePUPI.Checked) LANRELIX_ISO14443B.SavePUPI = BitConverter.ToString(PUPI, 0, 4).Replace("-","");
					Str_RxDiaplay = "Response> 01 - Resp OK\r\n";
					Str_RxDiaplay += "ATQB Response\r\n";
					Str_RxDiaplay += "PUPI> " + BitConverter.ToString(PUPI, 0, 4).Replace("-","") + "\r\n";
					Str_RxDiaplay += "App Data> " + BitConverter.ToString(AppData, 0, 4).Replace("-","") + "\r\n";
					// AppData is split into AFI, CRC_B and the application count. ProInfo then
					// yields bit rates, frame size, protocol type, waiting time, coding and frame
					// options, each turned into text.
					LANRELIX_ISO14443B.ASTFUNC_CONV_AppData(AppData, ref AFI, ref CRC_B, ref NumOfApp);
					Str_RxDiaplay += "    AFI = " + Convert.ToString(AFI, 16).ToUpper().PadLeft(2, '0') + "\r\n";
					Str_RxDiaplay += "    CRC_B = " + BitConverter.ToString(CRC_B, 0, 2).Replace("-","") + "\r\n";
					Str_RxDiaplay += "    NumOfApp = " + Convert.ToString(NumOfApp, 16).ToUpper().PadLeft(2, '0') + "\r\n";

					Str_RxDiaplay += "ProtocalInfo> " + BitConverter.ToString(ProInfo, 0, 3).Replace("-","") + "\r\n";
					LANRELIX_ISO14443B.ASTFUNC_CONV_ProtocalInfo(ProInfo, ref BitRateCap, ref Maxframesize, ref ProtType, ref Fwt, ref Adc, ref FO);
					Str_RxDiaplay += "    BitRateCap = " + Convert.ToString(BitRateCap, 16).ToUpper().PadLeft(2, '0') + "\r\n";
					LANRELIX_ISO14443B.ASTFUNC_CONV_BitRateCap(BitRateCap, ref tx_105, ref tx_equal_rx, ref tx_848, ref tx_424, ref tx_212, ref rx_848, ref rx_424, ref rx_212);
					if(tx_equal_rx) Str_RxDiaplay += "       Tag Must Use same Bit Rate both Tx and Rx\r\n";
					else Str_RxDiaplay += "       Tag can use Bit Rate Tx and Rx differentiable\r\n";
					Str_RxDiaplay += "       Tag Tx Bit Rate - ";
					if(tx_105) Str_RxDiaplay += "106kbit ";
					if(tx_212) Str_RxDiaplay += "212kbit ";
					if(tx_424) Str_RxDiaplay += "424kbit ";
					if(tx_848) Str_RxDiaplay += "848kbit ";
					Str_RxDiaplay += "\r\n";
					Str_RxDiaplay += "       Tag Rx Bit Rate - ";
					if(tx_105) Str_RxDiaplay += "106kbit ";
					if(rx_212) Str_RxDiaplay += "212kbit ";
					if(rx_424) Str_RxDiaplay += "424kbit ";
					if(rx_848) Str_RxDiaplay += "848kbit ";
					Str_RxDiaplay += "\r\n";
					Str_RxDiaplay += "    MaxFrameSize = " + Maxframesize.ToString() + "\r\n";
					if(ProtType) Str_RxDiaplay += "    ProtocalType = Tag Compliant level 4 \r\n";
					else Str_RxDiaplay += "    ProtocalType = Tag not Compliant level 4 \r\n";
					Str_RxDiaplay += "    Frame Waiting time = " + Fwt.ToString() + "\r\n";
					Str_RxDiaplay += "    Application Data Coding = " + Adc.ToString() + "\r\n";
					LANRELIX_ISO14443B.ASTFUNC_CONV_FO(FO, ref NAD_SUP, ref CID_SUP);
					Str_RxDiaplay += "    Frame Option = ";
					if(NAD_SUP)
					{ 
						Str_RxDiaplay += "Support NAD ,";
					}	
					else 
					{
						Str_RxDiaplay += "Not Support NAD ,";
					}
					if(CID_SUP)
					{ 
						Str_RxDiaplay += "Support CID ";
					}	
					else 
					{ 
						Str_RxDiaplay += "Not Support CID ";
					}
					Str_RxDiaplay += "\r\n";
					ledik = 1;
				}
				else
				{
					Str_RxDiaplay = "Response> 01 - Resp OK\r\n";
					Str_RxDiaplay += "But Wrong Data format\r\n";
					// A 0x01 status whose payload fails TYPESTD_B_WakeUp_CONVRX_OK still returns
					// 0.
					ledik = 0;
				}
			}
			else 
			{
				Str_RxDiaplay = "Response> " + Convert.ToString(ReceiveBuff[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
				// Bytes after the status are shown only when there are any; with NumOfRec of 1,
				// only the status line appears.
				if(NumOfRec >1) Str_RxDiaplay += "Err Data> " + BitConverter.ToString(ReceiveBuff, 1, NumOfRec-1).Replace("-","")  + "\r\n";
				ledik = 0;
			}				

			richTextBox_Resp.Text = Str_RxDiaplay;
			richTextBox_Resp.Refresh();
			return ledik;
		}
		
		private System.ComponentModel.IContainer components = null;

		public Form_ISO14443B_WakeUp()
		{
			InitializeComponent();

			// Selecting the first entry ("1" slot) ensures Run's cast never sees -1. PUPI saving
			// starts enabled.
			Combobox_NumOfSlots.SelectedIndex = 0;
			checkBox_SavePUPI.Checked = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 윈도우 폼 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메소드입니다. 
		/// 이 메소드의 내용을 코드 편집기로 수정하지 마십시오.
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
			this.groupBox_Send.TabIndex = 62;
			this.groupBox_Send.TabStop = false;
			this.groupBox_Send.Text = "B_WakeUp Cmd ";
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
			this.Combobox_NumOfSlots.TabIndex = 48;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 40);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 13);
			this.label3.TabIndex = 47;
			this.label3.Text = "Num of Slots";
			// 
			// Textbox_AFI
			// 
			this.Textbox_AFI.Location = new System.Drawing.Point(112, 16);
			this.Textbox_AFI.Margin = new System.Windows.Forms.Padding(2);
			this.Textbox_AFI.MaxLength = 2;
			this.Textbox_AFI.Name = "Textbox_AFI";
			this.Textbox_AFI.Size = new System.Drawing.Size(35, 20);
			this.Textbox_AFI.TabIndex = 46;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 13);
			this.label2.TabIndex = 45;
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
			this.groupBox_Resp.TabIndex = 61;
			this.groupBox_Resp.TabStop = false;
			this.groupBox_Resp.Text = "B_WakeUp Cmd Response";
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
			this.checkBox_SavePUPI.TabIndex = 9;
			this.checkBox_SavePUPI.Text = "Save PUPI";
			this.checkBox_SavePUPI.UseVisualStyleBackColor = true;
			// 
			// Form_ISO14443B_WakeUp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 510);
			this.Controls.Add(this.groupBox_Send);
			this.Controls.Add(this.groupBox_Resp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form_ISO14443B_WakeUp";
			this.Text = "Form_ISO14443B_WakeUp";
			this.groupBox_Send.ResumeLayout(false);
			this.groupBox_Send.PerformLayout();
			this.groupBox_Resp.ResumeLayout(false);
			this.groupBox_Resp.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
