/*
 * Reads a block number and a decrement amount from the form, builds a command frame through the
 * shared ISO14443A helper, sends it with PollingCmd and shows the card's reply.
 * SetClassLANRELIX_ISO14443A must be called before Run, which reaches the helper's converters and
 * TextBoxLog through that field. Both input modes end in a four-byte amount whose byte 3 is the
 * most significant. The transport result goes to the shared log and the card's status byte to this
 * form's response box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;






namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443A_Decrement.
	/// </summary>
	public class Form_ISO14443A_Decrement : System.Windows.Forms.Form
	{
		private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.TextBox Textbox_BlockNum;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.RadioButton radioButton_DecrementValueMSB;
		private System.Windows.Forms.TextBox TextBox_DecrementValueDec;
		private System.Windows.Forms.RadioButton radioButton_DecrementValueDec;
		private System.Windows.Forms.TextBox TextBox_DecrementValueMSB;

		public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
		{
			LANRELIX_ISO14443A		= myLANRELIX_ISO14443A;		
		}
		/// <summary>
		/// Returns 1 when the card answers 0x01, and 0 on rejected input or any other status.
		/// Otherwise it returns PollingCmd's own code. Nothing is sent if an input check fails.
		/// </summary>
		public int Run()
		{
			UInt16	CmdType		= 0;
			byte[]	TXBuffer	= new byte[256];
            int		TXLength	= 0;

			UInt16	RXStatus	= 0;
			byte[]	RXBuffer	= new byte[256];
            int		RXLength	= 0;
			int		Result;

			byte	Block_Num	= 0;
			byte[]	Value		= new byte[4];
			int		valueLength = 0;
			byte[]	value_		= new byte[4];

			richTextBox_Resp.Text	= "";
			richTextBox_Resp.Refresh();
			
			// A one-digit entry is left-padded, so "5" is parsed as "05".
			Result = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2,'0') , ref Block_Num );
			if(Result != 1)
			{
				return 0;
			}
			if(radioButton_DecrementValueDec.Checked == false)
			{
				// Padding to eight digits lets short hex such as "1F4" parse as "000001F4", first
				// byte most significant.
				Result = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(TextBox_DecrementValueMSB.Text.PadLeft(8,'0') , ref Value , ref  valueLength  );
				if(Result == 0)
				{
					return 0;
				}
				if(Result == -1)
				{
					return 0;
				}
				// A set top bit in the leading byte rejects 80000000 and above before anything is
				// sent.
				if((Value[0] & 0x80) != 0 )
				{
					MessageBox.Show("Decrementvalue over 31 bit !" , "Warnning" , MessageBoxButtons.OK);
					return 0;
				}


				// Reversing puts the least significant byte first, so 000001F4 becomes F4 01 00
				// 00. This matches the decimal path, whose byte 3 holds the sign.
				for (int i = 0; i < 4;i++)
				{
					value_[i] = Value[3-i];
				}

			}
			else
			{
				Result = LANRELIX_ISO14443A.ConvertInt32Str2ByteArray(TextBox_DecrementValueDec.Text , ref value_);
				if(Result != 1)
				{
					return 0;
				}
				// Byte 3 is the sign byte here, so a negative decimal entry is refused.
				if((value_[3] & 0x80) != 0 )
				{
					MessageBox.Show("Decrementvalue Cannot Negative !" , "Warnning" , MessageBoxButtons.OK);
					return 0;
				}
			}


			LANRELIX_ISO14443A.TYPEMIFARE_A_Decrement_CONVTX  (Block_Num , value_ , ref CmdType, ref TXBuffer ,  ref TXLength );
			Result = LANRELIX_ISO14443A.PollingCmd(  CmdType, 
				TXBuffer , TXLength , 
				ref RXStatus  , ref RXBuffer, ref RXLength);
			
			// Only the shared log records which transport failure occurred; the response box stays
			// empty for those.
			switch (Result)
			{
				case 1:
					LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n" ;
					break;
				case 0:
					LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n" ;
					break;
				case -1:
					LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n" ;
					break;
				case -2:
					LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n" ;
					break;
				case -3:
					LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n" ;
					break;
			}
			LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
			LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443A.TextBoxLog.Refresh();
			// Failure codes are passed back unchanged, and RXBuffer is not read.
			if(Result != 1)
				return Result;

			string tempstr		= "";
			if(RXBuffer[0] == 0x01)
			{
				tempstr = "Response> 01 - Resp OK\r\n";

				Result = 1;
			}
			else  
			{
				// For RXBuffer {0x0A, 0x12, 0x34} with RXLength 3, this shows "Response> 0A - Resp
				// Err" and then "Err Data> 1234".
				tempstr = "Response> " +  Convert.ToString(RXBuffer[0], 16).ToUpper().PadLeft(2,'0') + " - Resp Err\r\n";
		
				if(RXLength > 1)
					tempstr += "Err Data> " + BitConverter.ToString( RXBuffer , 1 , RXLength - 1 ).Replace("-", "")  + "\r\n";

				Result = 0;
			}
			richTextBox_Resp.Text = tempstr;
			richTextBox_Resp.Refresh();

			return Result;
		}

		private System.ComponentModel.IContainer components = null;

		public Form_ISO14443A_Decrement()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Decimal entry is the selected mode when the form opens.
			radioButton_DecrementValueDec.Checked = true;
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
			this.groupBox_Resp = new System.Windows.Forms.GroupBox();
			this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
			this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
			this.groupBox_Send = new System.Windows.Forms.GroupBox();
			this.TextBox_DecrementValueDec = new System.Windows.Forms.TextBox();
			this.TextBox_DecrementValueMSB = new System.Windows.Forms.TextBox();
			this.radioButton_DecrementValueMSB = new System.Windows.Forms.RadioButton();
			this.radioButton_DecrementValueDec = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox_Resp.SuspendLayout();
			this.groupBox_Send.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_Resp
			// 
			this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
			this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
			this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox_Resp.Name = "groupBox_Resp";
			this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
			this.groupBox_Resp.TabIndex = 81;
			this.groupBox_Resp.TabStop = false;
			this.groupBox_Resp.Text = "A_Decrement Cmd Response";
			// 
			// richTextBox_Resp
			// 
			this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
			this.richTextBox_Resp.Name = "richTextBox_Resp";
			this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
			this.richTextBox_Resp.TabIndex = 2;
			this.richTextBox_Resp.Text = "";
			this.richTextBox_Resp.WordWrap = false;
			// 
			// Textbox_BlockNum
			// 
			this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 16);
			this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Textbox_BlockNum.MaxLength = 2;
			this.Textbox_BlockNum.Name = "Textbox_BlockNum";
			this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
			this.Textbox_BlockNum.TabIndex = 28;
			// 
			// groupBox_Send
			// 
			this.groupBox_Send.Controls.Add(this.TextBox_DecrementValueDec);
			this.groupBox_Send.Controls.Add(this.TextBox_DecrementValueMSB);
			this.groupBox_Send.Controls.Add(this.radioButton_DecrementValueMSB);
			this.groupBox_Send.Controls.Add(this.radioButton_DecrementValueDec);
			this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
			this.groupBox_Send.Controls.Add(this.label3);
			this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
			this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox_Send.Name = "groupBox_Send";
			this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
			this.groupBox_Send.TabIndex = 82;
			this.groupBox_Send.TabStop = false;
			this.groupBox_Send.Text = "A_Decrement Cmd ";
            // 
            // TextBox_DecrementValueDec
            // 
            this.TextBox_DecrementValueDec.Location = new System.Drawing.Point(152, 64);
            this.TextBox_DecrementValueDec.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.TextBox_DecrementValueDec.MaxLength = 11;
            this.TextBox_DecrementValueDec.Name = "TextBox_DecrementValueDec";
            this.TextBox_DecrementValueDec.Size = new System.Drawing.Size(80, 20);
            this.TextBox_DecrementValueDec.TabIndex = 49;
            // 
            // TextBox_DecrementValueMSB
            // 
            this.TextBox_DecrementValueMSB.Location = new System.Drawing.Point(152, 40);
            this.TextBox_DecrementValueMSB.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.TextBox_DecrementValueMSB.MaxLength = 8;
            this.TextBox_DecrementValueMSB.Name = "TextBox_DecrementValueMSB";
            this.TextBox_DecrementValueMSB.Size = new System.Drawing.Size(80, 20);
            this.TextBox_DecrementValueMSB.TabIndex = 48;
            // 
            // radioButton_DecrementValueMSB
            // 
            this.radioButton_DecrementValueMSB.AutoSize = true;
            this.radioButton_DecrementValueMSB.Location = new System.Drawing.Point(16, 40);
            this.radioButton_DecrementValueMSB.Name = "radioButton_DecrementValueMSB";
            this.radioButton_DecrementValueMSB.Size = new System.Drawing.Size(138, 17);
            this.radioButton_DecrementValueMSB.TabIndex = 51;
            this.radioButton_DecrementValueMSB.TabStop = true;
            this.radioButton_DecrementValueMSB.Text = "Decrement value (MSB)";
            this.radioButton_DecrementValueMSB.UseVisualStyleBackColor = true;
            // 
            // radioButton_DecrementValueDec
            // 
            this.radioButton_DecrementValueDec.AutoSize = true;
            this.radioButton_DecrementValueDec.Location = new System.Drawing.Point(16, 64);
            this.radioButton_DecrementValueDec.Name = "radioButton_DecrementValueDec";
            this.radioButton_DecrementValueDec.Size = new System.Drawing.Size(138, 17);
            this.radioButton_DecrementValueDec.TabIndex = 50;
            this.radioButton_DecrementValueDec.TabStop = true;
            this.radioButton_DecrementValueDec.Text = "Decrement value  (Dec)";
            this.radioButton_DecrementValueDec.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 20);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Block Num";
            // 
            // Form_ISO14443A_Decrement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Decrement";
            this.Text = "Form_ISO14443A_Decrement";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion      
	}
}
