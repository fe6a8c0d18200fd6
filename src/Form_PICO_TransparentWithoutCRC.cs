/*
 * Sends raw bytes typed as hex through the shared LANRELIX_PICO object, using its
 * transparent-without-CRC framing, and shows the reply. Run strips spaces from the input and
 * converts it to bytes. The helper packs them with the chosen timeout into a TX frame and sends it
 * with PollingCmd, after which Run logs the exchange code and prints the reply status and data.
 * SetClassLANRELIX_PICO must be called before Run. Run returns 0 for bad hex, the PollingCmd code
 * when the exchange fails, and otherwise 1 or 0 from the reply status byte.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_PICO_TransparentWithoutCRC.
	/// </summary>
	public class Form_PICO_TransparentWithoutCRC : Form 
	{
		private ClassLANRELIX_PICO	LANRELIX_PICO;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.TextBox Textbox_TxRF;
		private System.Windows.Forms.Label label13;
	
		public void SetClassLANRELIX_PICO(ClassLANRELIX_PICO myLANRELIX_PICO) {
			this.LANRELIX_PICO = myLANRELIX_PICO;
		}


		public int Run()
		{
			//1. Convert to TX data package
				ushort	BTxPckLen=0;
				Byte[]	TxPck = new Byte[256];
				int TxPckLen=0;

			//2. Convert to Rx data package
				ushort	BRxPckLen=0;
				Byte[]	RxPck = new Byte[256];
				int RxPckLen=0;
	
			int	Result;
			// Holds the converted payload; typed input is capped at 100 characters, so at most 50
			// bytes of hex arrive here.
			Byte[] TxRF_binarray = new byte[100];
			int TxRF_binarray_Ret=0;

			//for display
				string strLine;
				int  Result2;

				richTextBox_Resp.Text="";
				richTextBox_Resp.Refresh();


			// Spaces are removed first, so "0A 1B" is passed as "0A1B".
			Result = LANRELIX_PICO.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ",""), ref TxRF_binarray, ref TxRF_binarray_Ret);
			// Conversion results 0 and -1 both end Run with 0 before anything is sent.
			if (Result==0) return 0;
			else if (Result==-1) return 0;

			// The timeout combo index is cast straight to TimeOutMode, so index 0 is
			// "PreviousSetting"; the byte count is narrowed to a byte.
			LANRELIX_PICO.TYPESPC_TransparentWithoutCRC_CONVTX((ClassLANRELIX_PICO.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, TxRF_binarray, (byte)TxRF_binarray_Ret, 
																ref BTxPckLen, ref TxPck,  ref TxPckLen);

			Result = LANRELIX_PICO.PollingCmd( BTxPckLen, TxPck, TxPckLen, ref BRxPckLen, ref RxPck, ref RxPckLen);

			// Codes outside 1 to -3 add no log line, but the log is still scrolled to its end.
			switch(Result) 
			{
				case 1:
					LANRELIX_PICO.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;
				case 0:
					LANRELIX_PICO.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				case -1:
					LANRELIX_PICO.TextBoxLog.Text += "No RX response!\r\n";
					break;
				case -2:
					LANRELIX_PICO.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;
				case -3:
					LANRELIX_PICO.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
			}
			LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
			LANRELIX_PICO.TextBoxLog.ScrollToCaret();
			LANRELIX_PICO.TextBoxLog.Refresh();

			// A failed exchange is returned unchanged and leaves the response box cleared.
			if (Result!=1) return Result;

			strLine = "" ;
			// The first reply byte is the status; anything after it is shown as data or error data.
			if (RxPck[0] == 0x01)
			{
				strLine = "Response> 01 - Resp OK\r\n";
				if (RxPckLen>1) strLine += "Data> " + BitConverter.ToString(RxPck, 1, RxPckLen-1).Replace("-","") + "\r\n";
				Result2 = 1;
			}
			else
			{
				strLine = "Response> " + Convert.ToString(RxPck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
				if (RxPckLen>1) strLine += "Err Data> " + BitConverter.ToString(RxPck, 1, RxPckLen-1).Replace("-","") + "\r\n";
				Result2 = 0;
			}
			richTextBox_Resp.Text = strLine;
			richTextBox_Resp.Refresh();

			return Result2;

		}



		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		public Form_PICO_TransparentWithoutCRC()
		{
			// 
			// Required for Windows Form Designer support
			// 
			InitializeComponent();
			// Starts on "PreviousSetting" so Run does not cast -1 before the user picks a timeout.
			Combobox_TimeoutMode.SelectedIndex = 0;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
	

		private void InitializeComponent() 
		{
			this.label1 = new System.Windows.Forms.Label();
			this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
			this.groupBox_Resp = new System.Windows.Forms.GroupBox();
			this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
			this.groupBox_Send = new System.Windows.Forms.GroupBox();
			this.Textbox_TxRF = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox_Resp.SuspendLayout();
			this.groupBox_Send.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 13);
			this.label1.TabIndex = 30;
			this.label1.Text = "Timeout";
			// 
			// Combobox_TimeoutMode
			// 
			this.Combobox_TimeoutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Combobox_TimeoutMode.FormattingEnabled = true;
			this.Combobox_TimeoutMode.Items.AddRange(new object[] {
            "PreviousSetting",
            "1 ms",
            "2 ms",
            "4 ms",
            "8 ms",
            "16 ms",
            "32 ms",
            "64 ms",
            "128 ms",
            "256 ms",
            "512ms",
            "1 s"});
			this.Combobox_TimeoutMode.Location = new System.Drawing.Point(112, 24);
			this.Combobox_TimeoutMode.Name = "Combobox_TimeoutMode";
			this.Combobox_TimeoutMode.Size = new System.Drawing.Size(96, 21);
			this.Combobox_TimeoutMode.TabIndex = 29;
			// 
			// groupBox_Resp
			// 
			this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
			this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
			this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Resp.Name = "groupBox_Resp";
			this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
			this.groupBox_Resp.TabIndex = 83;
			this.groupBox_Resp.TabStop = false;
			this.groupBox_Resp.Text = "TransparentWithoutCRC Cmd Response";
			// 
			// richTextBox_Resp
			// 
			this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
			this.richTextBox_Resp.Name = "richTextBox_Resp";
			this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
			this.richTextBox_Resp.TabIndex = 1;
			this.richTextBox_Resp.Text = "";
			this.richTextBox_Resp.WordWrap = false;
			// 
			// groupBox_Send
			// 
			this.groupBox_Send.Controls.Add(this.label1);
			this.groupBox_Send.Controls.Add(this.Combobox_TimeoutMode);
			this.groupBox_Send.Controls.Add(this.Textbox_TxRF);
			this.groupBox_Send.Controls.Add(this.label13);
			this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
			this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Name = "groupBox_Send";
			this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
			this.groupBox_Send.TabIndex = 84;
			this.groupBox_Send.TabStop = false;
			this.groupBox_Send.Text = "TransparentWithoutCRC Cmd ";
			// 
			// Textbox_TxRF
			// 
			this.Textbox_TxRF.Location = new System.Drawing.Point(16, 64);
			this.Textbox_TxRF.Margin = new System.Windows.Forms.Padding(2);
			this.Textbox_TxRF.MaxLength = 100;
			this.Textbox_TxRF.Multiline = true;
			this.Textbox_TxRF.Name = "Textbox_TxRF";
			this.Textbox_TxRF.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Textbox_TxRF.Size = new System.Drawing.Size(216, 160);
			this.Textbox_TxRF.TabIndex = 26;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(16, 48);
			this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(33, 13);
			this.label13.TabIndex = 25;
			this.label13.Text = "TxRF";
			// 
			// Form_ISO15693_TransparentWithoutCRC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 510);
			this.Controls.Add(this.groupBox_Resp);
			this.Controls.Add(this.groupBox_Send);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form_ISO15693_TransparentWithoutCRC";
			this.Text = "Form_ISO15693_TransparentWithoutCRC";
			this.groupBox_Resp.ResumeLayout(false);
			this.groupBox_Send.ResumeLayout(false);
			this.groupBox_Send.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
