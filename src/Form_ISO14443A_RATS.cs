/*
 * Hosts a borderless panel that sends an ISO 14443A RATS request and decodes the returned ATS,
 * with FSD and CID chosen in two drop-down lists. Run packs the two list positions into one
 * parameter byte and has the shared protocol object build the frame. It exchanges the frame
 * through PollingCmd and logs the link status in that object's log box. On a completed exchange
 * with status byte 0x01, it parses the reply into a Pck_A_ATS and lists TL, T0, each interface
 * byte the packet flags as present with its decoded meaning, and the historical bytes.
 */
namespace WindowsApplication1
{	
	public class Form_ISO14443A_RATS : System.Windows.Forms.Form
	{
		#region '自行加入的members'

		ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

		/// <summary>
		/// Stores the shared object whose log box and conversion methods Run relies on, so it must
		/// be called before Run.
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

			byte bCmdPara = 0;

            // Cleared and repainted first so an earlier reply is not left on screen while
            // PollingCmd waits.
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.Refresh();

			// Each list position is cast straight to its enum, so the order of the list items must
			// match the enum's underlying values.
			LANRELIX_ISO14443A.ASTFUNC_CONV_PARAM((ClassLANRELIX_ISO14443A.FSD)this.Combobox_FSD.SelectedIndex,
										(ClassLANRELIX_ISO14443A.CID)this.Combobox_CID.SelectedIndex,
										ref bCmdPara);

			LANRELIX_ISO14443A.TYPESTD_A_RATS_CONVTX(bCmdPara,
											ref iLen_ExpectRecv,
											ref bSendCmd,
											ref iLen_SendCmd);

			iRet = LANRELIX_ISO14443A.PollingCmd(iLen_ExpectRecv,
						bSendCmd,
						iLen_SendCmd,
						ref iLen_RecvResp,
						ref bRecvResp,
						ref iLen_Recv);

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
			
			// Moves the caret to the end and scrolls so the newest log line stays visible, then
			// repaints at once.
			LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
			LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443A.TextBoxLog.Refresh();
				

			// Returns 1 only when the link completed, the status byte is 0x01 and the ATS parses.
			// A parse failure or any other status byte gives 0, and non-1 PollingCmd codes are
			// returned as they are.
			if(iRet == 1)
			{
				string szDisplay = "";
							
				if(bRecvResp[0] == 0x01)
				{
					Pck_A_ATS ATSPck = new Pck_A_ATS();
					
					// Receives the whole buffer together with the received length; any result
					// other than 1 leads to the "Wrong Data format" text.
					iRet = LANRELIX_ISO14443A.TYPESTD_A_RATS_CONVRX_OK(bRecvResp,
														iLen_Recv,
														ref ATSPck)	;
					if(iRet == 1)
					{
						szDisplay = "Response> 01 - Resp OK\r\n";
					
						szDisplay += "TL> ";
						szDisplay += System.Convert.ToString(ATSPck.TL, 16).ToUpper().PadLeft(2, '0');
						szDisplay += "\r\n";		

						szDisplay += "T0> ";
						szDisplay += System.Convert.ToString(ATSPck.T0, 16).ToUpper().PadLeft(2, '0');
						szDisplay += "\r\n";		

						if(ATSPck.EnableTA)
						{
							bool bSupport_848kbit_TypeA_PICC_To_PCD,
									bSupport_424kbit_TypeA_PICC_To_PCD,
									bSupport_212kbit_TypeA_PICC_To_PCD,
									bSupport_106kbit_TypeA_PICC_To_PCD,
									bSupport_848kbit_TypeA_PCD_To_PICC,
									bSupport_424kbit_TypeA_PCD_To_PICC,
									bSupport_212kbit_TypeA_PCD_To_PICC;	
					
							// Set to false before the call because C# requires ref arguments to be
							// assigned; ASTFUNC_CONV_TA then reports which bit rates TA allows in
							// each direction.
							bSupport_848kbit_TypeA_PICC_To_PCD = 
								bSupport_424kbit_TypeA_PICC_To_PCD = 
								bSupport_212kbit_TypeA_PICC_To_PCD = 
								bSupport_106kbit_TypeA_PICC_To_PCD = 
								bSupport_848kbit_TypeA_PCD_To_PICC = 
								bSupport_424kbit_TypeA_PCD_To_PICC = 	
								bSupport_212kbit_TypeA_PCD_To_PICC = false;

							szDisplay += "TA> ";
							szDisplay += System.Convert.ToString(ATSPck.TA, 16).ToUpper().PadLeft(2, '0');
							szDisplay += "\r\n";		

							LANRELIX_ISO14443A.ASTFUNC_CONV_TA(ATSPck.TA,
								ref bSupport_106kbit_TypeA_PICC_To_PCD, 
								ref bSupport_848kbit_TypeA_PICC_To_PCD,
								ref bSupport_424kbit_TypeA_PICC_To_PCD,
								ref bSupport_212kbit_TypeA_PICC_To_PCD,
								ref bSupport_848kbit_TypeA_PCD_To_PICC,
								ref bSupport_424kbit_TypeA_PCD_To_PICC,
								ref bSupport_212kbit_TypeA_PCD_To_PICC);
										
							// The PICC_To_PCD flags make up the tag's transmit line.
							szDisplay += "    Tag Tx Bit Rate - ";
							if(bSupport_106kbit_TypeA_PICC_To_PCD) szDisplay += "106kbit ";
							if(bSupport_212kbit_TypeA_PICC_To_PCD) szDisplay += "212kbit ";
							if(bSupport_424kbit_TypeA_PICC_To_PCD) szDisplay += "424kbit ";
							if(bSupport_848kbit_TypeA_PICC_To_PCD) szDisplay += "848kbit ";
							szDisplay += "\r\n";

							szDisplay += "    Tag Rx Bit Rate - ";
							if(bSupport_106kbit_TypeA_PICC_To_PCD) szDisplay += "106kbit ";
							if(bSupport_212kbit_TypeA_PCD_To_PICC) szDisplay += "212kbit ";
							if(bSupport_424kbit_TypeA_PCD_To_PICC) szDisplay += "424kbit ";
							if(bSupport_848kbit_TypeA_PCD_To_PICC) szDisplay += "848kbit ";
							szDisplay += "\r\n";		
						}

						if(ATSPck.EnableTB)
						{
							// These starting values are given because ref arguments must be
							// assigned. ToString below prints the enum member's name, so a result
							// of Wait_302us reads "Wait_302us".
							ClassLANRELIX_ISO14443A.FWT fwt = ClassLANRELIX_ISO14443A.FWT.Wait_302us;
							ClassLANRELIX_ISO14443A.SFGT sfgt = ClassLANRELIX_ISO14443A.SFGT.Wait_302us;
							szDisplay += "TB> ";
							szDisplay += System.Convert.ToString(ATSPck.TB, 16).ToUpper().PadLeft(2, '0');
							szDisplay += "\r\n";		

                            LANRELIX_ISO14443A.ASTFUNC_CONV_TB(ATSPck.TB,
							                            ref fwt,
							                            ref sfgt);
										
							szDisplay += "    Frame Waiting time - ";
							szDisplay += fwt.ToString();
							szDisplay += "\r\n";

							szDisplay += "    Start-up Frame Guard Time - ";
							szDisplay += sfgt.ToString();
							szDisplay += "\r\n";
						}

						if(ATSPck.EnableTC)
						{
							bool bSupport_DID,
									bSupport_NAD;
							
							// Cleared for the same ref rule. The call takes NAD before DID, and
							// the DID flag is shown under the CID label.
							bSupport_DID = bSupport_NAD = false;

							szDisplay += "TC> ";
							szDisplay += System.Convert.ToString(ATSPck.TC, 16).ToUpper().PadLeft(2, '0');
							szDisplay += "\r\n";		

							LANRELIX_ISO14443A.ASTFUNC_CONV_TC(ATSPck.TC,
								ref bSupport_NAD,
								ref bSupport_DID);
										
							szDisplay += "    PICC - ";
							
							if(bSupport_NAD)
							{
								szDisplay += "Support NAD ,";
							}
							else
							{
								szDisplay += "Not Support NAD ,";
							}

							if(bSupport_DID)
							{
								szDisplay += "Support CID ";
							}
							else
							{
								szDisplay += "Not Support CID ";
							}

							szDisplay += "\r\n";

						}

						//Historical Byte
						szDisplay += "HistoryBytes> ";
				
						// Shows exactly HistoryByteLen bytes as unbroken hex, so a length of 0
						// gives an empty line.
						szDisplay +=
							System.BitConverter.ToString(ATSPck.HistoryByte, 0, ATSPck.HistoryByteLen).Replace("-", "");

						szDisplay += "\r\n";		

						iRet =	1;
					}
					else
					{
						szDisplay = "Response> 01 - Resp OK\r\n";
						szDisplay += "But Wrong Data format\r\n";

						iRet =	0;
					}
				}
				else
				{
					szDisplay =
						"Response> " +
						System.Convert.ToString(bRecvResp[0], 16).ToUpper().PadLeft(2, '0') +
						" - Resp Err\r\n";
                    
					// Everything after the status byte is shown as hex; with iLen_Recv of 1, only
					// the status line appears.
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

		#region Designer產生的Code
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form_ISO14443A_RATS()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();
			// Preselects "256 Bytes" and CID 0 so both lists have a position before Run casts
			// them; without this, SelectedIndex would be -1.
			Combobox_FSD.SelectedIndex = 8;
			Combobox_CID.SelectedIndex = 0;
		}
				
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
		#endregion

		#region '繪圖'
		// -------------------------繪圖-------------------------------------------
        private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox Combobox_CID;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox Combobox_FSD;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;

		/// <summary>
		/// 此為設計工具支援 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox_Resp = new System.Windows.Forms.GroupBox();
			this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
			this.groupBox_Send = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Combobox_CID = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Combobox_FSD = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox_Resp.SuspendLayout();
			this.groupBox_Send.SuspendLayout();
			this.groupBox1.SuspendLayout();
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
            this.groupBox_Resp.Text = "A_RATS Cmd Response";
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
			this.groupBox_Send.Controls.Add(this.groupBox1);
			this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
			this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Name = "groupBox_Send";
			this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
			this.groupBox_Send.TabIndex = 74;
			this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_RATS Cmd ";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Combobox_CID);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.Combobox_FSD);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(232, 72);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Param";
			// 
			// Combobox_CID
			// 
			this.Combobox_CID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Combobox_CID.FormattingEnabled = true;
			this.Combobox_CID.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14"});
			this.Combobox_CID.Location = new System.Drawing.Point(104, 40);
			this.Combobox_CID.Name = "Combobox_CID";
			this.Combobox_CID.Size = new System.Drawing.Size(72, 21);
			this.Combobox_CID.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(25, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "CID";
			// 
			// Combobox_FSD
			// 
			this.Combobox_FSD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Combobox_FSD.FormattingEnabled = true;
			this.Combobox_FSD.Items.AddRange(new object[] {
            "16 Bytes",
            "24 Bytes",
            "32 Bytes",
            "40 Bytes",
            "48 Bytes",
            "64  Bytes",
            "96 Bytes",
            "128  Bytes",
            "256 Bytes",
            "> 256 Bytes"});
			this.Combobox_FSD.Location = new System.Drawing.Point(152, 16);
			this.Combobox_FSD.Name = "Combobox_FSD";
			this.Combobox_FSD.Size = new System.Drawing.Size(72, 21);
			this.Combobox_FSD.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(135, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "FSD (Max PCD frame size )";
			// 
			// Form_ISO14443A_RATS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 510);
			this.Controls.Add(this.groupBox_Resp);
			this.Controls.Add(this.groupBox_Send);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form_ISO14443A_RATS";
			this.Text = "Form_ISO14443A_RATS";
			this.groupBox_Resp.ResumeLayout(false);
			this.groupBox_Send.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
