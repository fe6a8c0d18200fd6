/*
 * Hosts a borderless panel that sends one "Active All" request through a shared PICO protocol
 * object, using a timeout picked from a drop-down list, and shows the reply's status byte.
 * SetClassLANRELIX_PICO must supply that object before Run. Run builds the frame from the timeout
 * choice, exchanges it with PollingCmd and logs the link result in the object's log box. When the
 * exchange completed, it reports the first reply byte.
 */
namespace WindowsApplication1
{
	public class Form_PICO_ActAll : System.Windows.Forms.Form
	{
		#region '繪圖'
		// -------------------------繪圖-------------------------------------------
        private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox Combobox_TimeoutMode;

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
			this.label1 = new System.Windows.Forms.Label();
			this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
			this.groupBox_Resp.SuspendLayout();
			this.groupBox_Send.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_Resp
			// 
			this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
			this.groupBox_Resp.Location = new System.Drawing.Point(7, 89);
			this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Resp.Name = "groupBox_Resp";
			this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
			this.groupBox_Resp.TabIndex = 83;
			this.groupBox_Resp.TabStop = false;
			this.groupBox_Resp.Text = "Active All Cmd Response";
			// 
			// richTextBox_Resp
			// 
			this.richTextBox_Resp.Location = new System.Drawing.Point(5, 18);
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
			this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
			this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Name = "groupBox_Send";
			this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Size = new System.Drawing.Size(246, 78);
			this.groupBox_Send.TabIndex = 84;
			this.groupBox_Send.TabStop = false;
			this.groupBox_Send.Text = "Active All Cmd";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(33, 37);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 13);
			this.label1.TabIndex = 32;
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
			this.Combobox_TimeoutMode.Location = new System.Drawing.Point(108, 34);
			this.Combobox_TimeoutMode.Name = "Combobox_TimeoutMode";
			this.Combobox_TimeoutMode.Size = new System.Drawing.Size(96, 21);
			this.Combobox_TimeoutMode.TabIndex = 31;
			// 
			// Form_PICO_ActAll
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 510);
			this.Controls.Add(this.groupBox_Resp);
			this.Controls.Add(this.groupBox_Send);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form_PICO_ActAll";
			this.Text = "Form_PICO_TransparentWithoutCRC";
			this.groupBox_Resp.ResumeLayout(false);
			this.groupBox_Send.ResumeLayout(false);
			this.groupBox_Send.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Designer產生的Code
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form_PICO_ActAll()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();
			// Position 0 is "PreviousSetting"; selecting it here keeps Run from casting -1 to the
			// enum.
			Combobox_TimeoutMode.SelectedIndex = 0;

		}

		#endregion

		#region '自行加入的members'

		ClassLANRELIX_PICO LANRELIX_PICO;

		public void SetClassLANRELIX_PICO(ClassLANRELIX_PICO myLANRELIX_PICO)
		{
			LANRELIX_PICO = myLANRELIX_PICO;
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

			byte[] bUID = new byte[100];			
			
			// The list position is cast directly to TimeOutMode, so the twelve list items must
			// stay in the enum's order.
			LANRELIX_PICO.TYPESICCus_ActAll_CONVTX((ClassLANRELIX_PICO.TimeOutMode)this.Combobox_TimeoutMode.SelectedIndex,
										ref iLen_ExpectRecv,
										ref bSendCmd,
										ref iLen_SendCmd);


			iRet = LANRELIX_PICO.PollingCmd(iLen_ExpectRecv,
						bSendCmd,
						iLen_SendCmd,
						ref iLen_RecvResp,
						ref bRecvResp,
						ref iLen_Recv);

			// Codes 1 to -3 each add one log line, and any other code adds nothing.
			switch(iRet)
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
			
			// Scrolls the log to its newest line and repaints it before the reply is shown.
			LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
			LANRELIX_PICO.TextBoxLog.ScrollToCaret();
			LANRELIX_PICO.TextBoxLog.Refresh();
				

			// Returns 1 for status 0x01 and 0 for any other status byte, which is shown with any
			// following bytes in hex; other PollingCmd codes pass through unchanged.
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
                    
					if(iLen_Recv > 1) szDisplay += "Err Data> " + System.BitConverter.ToString(bRecvResp, 1, iLen_Recv - 1).Replace("-", "") + "\r\n";

					iRet =	0;
				}

                richTextBox_Resp.Text = szDisplay;
                richTextBox_Resp.Refresh();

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
