/*
 * Sends a halt command that takes no user input. The shared ISO14443A helper builds the frame,
 * PollingCmd exchanges it, the transport outcome is appended to the shared log, and the card's
 * status byte is shown in this form's response box. SetClassLANRELIX_ISO14443A must be called
 * before Run, which uses the helper through that field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;






namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443A_Halt.
	/// </summary>
	public class Form_ISO14443A_Halt : System.Windows.Forms.Form
	{
		/// <summary>
		/// Run dereferences this helper, so it must be assigned through the setter first.
		/// </summary>
		private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;


		public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
		{
			LANRELIX_ISO14443A		= myLANRELIX_ISO14443A;		
		}
		/// <summary>
		/// Returns 1 for a 0x01 status and 0 for any other status. It returns PollingCmd's code
		/// when the exchange itself did not complete.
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


			richTextBox_Resp.Text	= "";
			richTextBox_Resp.Refresh();
			
			
			
			LANRELIX_ISO14443A.TYPESTD_A_Halt_CONVTX( ref CmdType, ref TXBuffer ,  ref TXLength );
			Result = LANRELIX_ISO14443A.PollingCmd(  CmdType, 
				TXBuffer , TXLength , 
				ref RXStatus  , ref RXBuffer, ref RXLength);
			
			// Each listed PollingCmd code appends one line to the shared log; any other code adds
			// nothing, but the log is still scrolled.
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
			// Putting the caret at the end and scrolling keeps the newest log line in view.
			LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
			LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443A.TextBoxLog.Refresh();
			if(Result != 1)
				return Result;

			string tempstr		= "";
			// 0x01 is the only status treated as success.
			if(RXBuffer[0] == 0x01)
			{
				tempstr = "Response> 01 - Resp OK\r\n";

				Result = 1;
			}
			else  
			{
				tempstr = "Response> " +  Convert.ToString(RXBuffer[0], 16).ToUpper().PadLeft(2,'0') + " - Resp Err\r\n";
		
				// Bytes after the status are listed as plain hex only when the reply is longer
				// than one byte, so {0x05, 0xAB} gives "Err Data> AB".
				if(RXLength > 1)
					tempstr += "Err Data> " + BitConverter.ToString( RXBuffer , 1 , RXLength - 1 ).Replace("-", "")  + "\r\n";

				Result = 0;
			}
			richTextBox_Resp.Text = tempstr;
			richTextBox_Resp.Refresh();

			return Result;
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form_ISO14443A_Halt()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			this.groupBox_Send = new System.Windows.Forms.GroupBox();
			this.groupBox_Resp.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_Resp
			// 
			this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
			this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
			this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox_Resp.Name = "groupBox_Resp";
			this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
			this.groupBox_Resp.TabIndex = 71;
			this.groupBox_Resp.TabStop = false;
			this.groupBox_Resp.Text = "A_Halt Cmd Response";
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
			this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
			this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox_Send.Name = "groupBox_Send";
			this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
			this.groupBox_Send.TabIndex = 72;
			this.groupBox_Send.TabStop = false;
			this.groupBox_Send.Text = "A_Halt Cmd ";
			// 
			// Form_ISO14443A_Halt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 510);
			this.Controls.Add(this.groupBox_Resp);
			this.Controls.Add(this.groupBox_Send);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form_ISO14443A_Halt";
			this.Text = "Form_ISO14443A_Halt";
			this.groupBox_Resp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
