/*
 * Reads a block number and an increment amount, checks that the amount fits in 31 bits, and has
 * the shared ISO14443A helper build and poll the command. It then logs the transport outcome and
 * shows the card's status byte. The designer code comes first and the setter and Run follow it.
 * The setter must be called before Run, because Run reaches the helper's converters, frame builder
 * and TextBoxLog through that field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;






namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443A_Increment.
	/// </summary>
	public class Form_ISO14443A_Increment : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox Textbox_BlockNum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.TextBox TextBox_IncrementValueMSB;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.TextBox TextBox_IncrementValueDec;
		private System.Windows.Forms.RadioButton radioButton_IncrementValueDec;
		private System.Windows.Forms.RadioButton radioButton_IncrementValueMSB;

		/// <summary>
		/// Assigned only by SetClassLANRELIX_ISO14443A; it stays null until then.
		/// </summary>
		private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
		

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public Form_ISO14443A_Increment()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Decimal entry is preselected, so the hex box is ignored unless the MSB option is
			// chosen.
			radioButton_IncrementValueDec.Checked = true;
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
			this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox_Resp = new System.Windows.Forms.GroupBox();
			this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
			this.groupBox_Send = new System.Windows.Forms.GroupBox();
			this.radioButton_IncrementValueMSB = new System.Windows.Forms.RadioButton();
			this.TextBox_IncrementValueDec = new System.Windows.Forms.TextBox();
			this.radioButton_IncrementValueDec = new System.Windows.Forms.RadioButton();
			this.TextBox_IncrementValueMSB = new System.Windows.Forms.TextBox();
			this.groupBox_Resp.SuspendLayout();
			this.groupBox_Send.SuspendLayout();
			this.SuspendLayout();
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
			// groupBox_Resp
			// 
			this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
			this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
			this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox_Resp.Name = "groupBox_Resp";
			this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
			this.groupBox_Resp.TabIndex = 79;
			this.groupBox_Resp.TabStop = false;
			this.groupBox_Resp.Text = "A_Increment Cmd Response";
			// 
			// richTextBox_Resp
			// 
			this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
			this.richTextBox_Resp.Name = "richTextBox_Resp";
			this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
			this.richTextBox_Resp.TabIndex = 3;
			this.richTextBox_Resp.Text = "";
			this.richTextBox_Resp.WordWrap = false;
			// 
			// groupBox_Send
			// 
			this.groupBox_Send.Controls.Add(this.radioButton_IncrementValueMSB);
			this.groupBox_Send.Controls.Add(this.TextBox_IncrementValueDec);
			this.groupBox_Send.Controls.Add(this.radioButton_IncrementValueDec);
			this.groupBox_Send.Controls.Add(this.TextBox_IncrementValueMSB);
			this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
			this.groupBox_Send.Controls.Add(this.label3);
			this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
			this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox_Send.Name = "groupBox_Send";
			this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
			this.groupBox_Send.TabIndex = 80;
			this.groupBox_Send.TabStop = false;
			this.groupBox_Send.Text = "A_Increment Cmd ";
            // 
            // radioButton_IncrementValueMSB
            // 
            this.radioButton_IncrementValueMSB.AutoSize = true;
            this.radioButton_IncrementValueMSB.Location = new System.Drawing.Point(16, 40);
            this.radioButton_IncrementValueMSB.Name = "radioButton_IncrementValueMSB";
            this.radioButton_IncrementValueMSB.Size = new System.Drawing.Size(133, 17);
            this.radioButton_IncrementValueMSB.TabIndex = 47;
            this.radioButton_IncrementValueMSB.TabStop = true;
            this.radioButton_IncrementValueMSB.Text = "Increment value (MSB)";
            this.radioButton_IncrementValueMSB.UseVisualStyleBackColor = true;
            // 
            // TextBox_IncrementValueDec
            // 
            this.TextBox_IncrementValueDec.Location = new System.Drawing.Point(152, 64);
            this.TextBox_IncrementValueDec.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.TextBox_IncrementValueDec.MaxLength = 11;
            this.TextBox_IncrementValueDec.Name = "TextBox_IncrementValueDec";
            this.TextBox_IncrementValueDec.Size = new System.Drawing.Size(80, 20);
            this.TextBox_IncrementValueDec.TabIndex = 45;
            // 
            // radioButton_IncrementValueDec
            // 
            this.radioButton_IncrementValueDec.AutoSize = true;
            this.radioButton_IncrementValueDec.Location = new System.Drawing.Point(16, 64);
            this.radioButton_IncrementValueDec.Name = "radioButton_IncrementValueDec";
            this.radioButton_IncrementValueDec.Size = new System.Drawing.Size(133, 17);
            this.radioButton_IncrementValueDec.TabIndex = 46;
            this.radioButton_IncrementValueDec.TabStop = true;
            this.radioButton_IncrementValueDec.Text = "Increment value  (Dec)";
            this.radioButton_IncrementValueDec.UseVisualStyleBackColor = true;
            // 
            // TextBox_IncrementValueMSB
            // 
            this.TextBox_IncrementValueMSB.Location = new System.Drawing.Point(152, 40);
            this.TextBox_IncrementValueMSB.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.TextBox_IncrementValueMSB.MaxLength = 8;
            this.TextBox_IncrementValueMSB.Name = "TextBox_IncrementValueMSB";
            this.TextBox_IncrementValueMSB.Size = new System.Drawing.Size(80, 20);
            this.TextBox_IncrementValueMSB.TabIndex = 30;
            // 
            // Form_ISO14443A_Increment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Increment";
            this.Text = "Form_ISO14443A_Increment";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	


		
		public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
		{
			LANRELIX_ISO14443A		= myLANRELIX_ISO14443A;		
		}
		/// <summary>
		/// Returns 1 only for a 0x01 card status. Input errors and other statuses give 0, and a
		/// transport failure returns PollingCmd's code as is.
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
			int		valueLength	= 0;
			byte[]	value_		= new byte[4];

			richTextBox_Resp.Text	= "";
			richTextBox_Resp.Refresh();
			
			// Two hex digits name the block, and "A" is parsed as "0A"; a failed parse stops Run
			// before any frame is built.
			Result = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2,'0') , ref Block_Num );
			if(Result != 1)
			{
				return 0;
			}

			if(radioButton_IncrementValueDec.Checked == false)
			{
				// Both the 0 and -1 results from the converter end Run with 0 and no message box
				// from this method.
				Result = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(TextBox_IncrementValueMSB.Text.PadLeft(8,'0') , ref Value , ref  valueLength  );
				if(Result == 0)
				{
					return 0;
				}
				if(Result == -1)
				{
					return 0;
				}
				// Value[0] is the most significant byte of the padded hex text, so any entry from
				// 80000000 upward is refused.
				if((Value[0] & 0x80) != 0 )
				{
					MessageBox.Show("Incrementvalue over 31 bit !" , "Warnning" , MessageBoxButtons.OK);
					return 0;
				}


				// For "00000064", the bytes 00 00 00 64 are reversed into 64 00 00 00, the
				// least-significant-first order the frame builder receives.
				for (int i = 0; i < 4;i++)
				{
					value_[i] = Value[3-i];
				}
			}
			else
			{
				Result = LANRELIX_ISO14443A.ConvertInt32Str2ByteArray(TextBox_IncrementValueDec.Text , ref value_);
				if(Result != 1)
				{
					return 0;
				}
				// The decimal converter leaves the sign in byte 3, so this catches negative
				// entries such as "-1".
				if((value_[3] & 0x80) != 0 )
				{
					MessageBox.Show("Incrementvalue Cannot Negative !" , "Warnning" , MessageBoxButtons.OK);
					return 0;
				}
			}

			
			// value_ is in the same byte order whichever input mode filled it.
			LANRELIX_ISO14443A.TYPEMIFARE_A_Increment_CONVTX(Block_Num , value_ , ref CmdType, ref TXBuffer ,  ref TXLength );
			Result = LANRELIX_ISO14443A.PollingCmd(  CmdType, 
				TXBuffer , TXLength , 
				ref RXStatus  , ref RXBuffer, ref RXLength);
			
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
			// Only a completed exchange goes on to read the card status in RXBuffer[0].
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
				// The status is shown as two uppercase hex digits, so 0x4 appears as "04".
				tempstr = "Response> " +  Convert.ToString(RXBuffer[0], 16).ToUpper().PadLeft(2,'0') + " - Resp Err\r\n";
		
				// Any remaining reply bytes are joined without separators after "Err Data>".
				if(RXLength > 1)
					tempstr += "Err Data> " + BitConverter.ToString( RXBuffer , 1 , RXLength - 1 ).Replace("-", "")  + "\r\n";

				Result = 0;
			}
			richTextBox_Resp.Text = tempstr;
			richTextBox_Resp.Refresh();

			return Result;
		}
	}
}
