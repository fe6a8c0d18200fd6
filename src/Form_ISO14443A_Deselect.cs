/*
 * Hosts a borderless panel that sends one ISO 14443A deselect request through a shared protocol
 * object and shows the reply. The host passes that object in with SetClassLANRELIX_ISO14443A
 * before any call to Run. Run has the object build the request frame and exchanges it with
 * PollingCmd. It then appends a link-status line to the object's shared log box and, when the
 * exchange completed, decodes only the first reply byte into the response box.
 */
namespace WindowsApplication1
{	
	public class Form_ISO14443A_Deselect : System.Windows.Forms.Form
	{
		#region '繪圖'
		// -------------------------繪圖-------------------------------------------
        private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.GroupBox groupBox_Send;

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}		

		/// <summary>
		/// 此為設計工具支援 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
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
			this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Resp.Name = "groupBox_Resp";
			this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
			this.groupBox_Resp.TabIndex = 73;
			this.groupBox_Resp.TabStop = false;
			this.groupBox_Resp.Text = "A_Deselect Cmd Response";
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
			this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Name = "groupBox_Send";
			this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
			this.groupBox_Send.TabIndex = 74;
			this.groupBox_Send.TabStop = false;
			this.groupBox_Send.Text = "A_Deselect Cmd ";
			// 
			// Form_ISO14443A_Deselect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 510);
			this.Controls.Add(this.groupBox_Resp);
			this.Controls.Add(this.groupBox_Send);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form_ISO14443A_Deselect";
			this.Text = "Form_ISO14443A_Deselect";
			this.groupBox_Resp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Designer產生的Code
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form_ISO14443A_Deselect()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();

		}
		#endregion

		#region '自行加入的members'

		ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

		/// <summary>
		/// Must be called before Run, because Run dereferences the stored object without checking
		/// for null.
		/// </summary>
		public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
		{
			LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
		}

		public int Run()
		{
			ushort iLen_ExpectRecv = 0;
			byte[] bSendCmd = new byte[256];
			int iLen_SendCmd = 0;

			ushort iLen_RecvResp = 0;
			byte[] bRecvResp = new byte[256];
			int iLen_Recv = 0;
			int iRet;

            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.Refresh();

			// Fills the send buffer, its length and the expected reply length, and PollingCmd then
			// uses all three as they are.
			LANRELIX_ISO14443A.TYPESTD_A_Deselect_CONVTX(ref iLen_ExpectRecv,
										ref bSendCmd,
										ref iLen_SendCmd);

			iRet = LANRELIX_ISO14443A.PollingCmd(iLen_ExpectRecv,
						bSendCmd,
						iLen_SendCmd,
						ref iLen_RecvResp,
						ref bRecvResp,
						ref iLen_Recv);

			// Codes outside 1 to -3 add no log line, but the log is still scrolled and repainted
			// below.
			switch(iRet)
			{
				case 1:
					LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;
				case 0:
					LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				case -1:
					LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";
					break;
				case -2:
					LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;
				case -3:
					LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
			}
			
			LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
			LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443A.TextBoxLog.Refresh();
				

			// Returns 1 only when the exchange completed and the first reply byte is 0x01. A reply
			// with any other status byte returns 0, the same value as a failed link, and every
			// other PollingCmd code is passed through unchanged.
			if(iRet == 1)
			{
				string szDisplay = "";
							
				if(bRecvResp[0] == 0x01)
				{					
					szDisplay = "Response> 01 - Resp OK\r\n";

					iRet =	1;
				}
				else
				{
					szDisplay =
						"Response> " +
						System.Convert.ToString(bRecvResp[0], 16).ToUpper().PadLeft(2, '0') +
						" - Resp Err\r\n";
                    
					// Example: with iLen_Recv 3 and bytes 02 AB CD, the box shows "Response> 02 -
					// Resp Err" and "Err Data> ABCD"; a one-byte reply shows no data line.
					if(iLen_Recv > 1) szDisplay += "Err Data> " + System.BitConverter.ToString(bRecvResp, 1, iLen_Recv - 1).Replace("-", "") + "\r\n";

					iRet =	0;
				}

                this.richTextBox_Resp.Text = szDisplay;
                this.richTextBox_Resp.Refresh();

				return iRet;
			}
			else
			{
				return iRet;
			}
		}
		#endregion
	}
}
