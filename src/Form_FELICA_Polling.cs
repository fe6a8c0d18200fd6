/*
 * Builds a FeliCa polling command from the System Code, Reserved and time-slot inputs, sends it,
 * logs the exchange status and lists each card that answered. Run parses the hex fields through
 * the shared LANRELIX_FELICA object, which also packs the TX frame, sends it with PollingCmd and,
 * on success, splits the reply into per-slot records. SetClassLANRELIX_FELICA must be called
 * before Run, since every step goes through that object and its TextBoxLog. Run returns 0 for
 * unreadable input, the PollingCmd code when the exchange fails, and otherwise 1 or 0 from the
 * reply status byte.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_FELICA_Polling.
	/// </summary>
	public class Form_FELICA_Polling : Form
	{
		/// <summary>
		/// Shared helper set by SetClassLANRELIX_FELICA; it supplies the converters, PollingCmd and
		/// the log text box used by Run.
		/// </summary>
		private ClassLANRELIX_FELICA	LANRELIX_FELICA;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.TextBox textBox_System_Code;
		private System.Windows.Forms.Label label_AFIvalue;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.TextBox textBox_Reserved;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox Combobox_Time_Slot;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;

		public void SetClassLANRELIX_FELICA(ClassLANRELIX_FELICA myLANRELIX_FELICA) {
			this.LANRELIX_FELICA = myLANRELIX_FELICA;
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

			//Felica
				ushort	FelicaSystemCodeValue=0;

				byte	FelicaReservedValue=0;

			//for display
				string strLine;
				int  i;
				short NumOfCard=0;
				byte [] FlagResp  = new byte[16] ;
				byte FlagErr = 0;
				// One record per possible slot, sixteen being the largest time-slot choice; the
				// array is passed by ref to the RX converter, which reports answering slots as
				// bits of NumOfCard.
				SubPck_Polling[] SubResp = {new SubPck_Polling(), new SubPck_Polling(), new SubPck_Polling(), new SubPck_Polling(),
											new SubPck_Polling(), new SubPck_Polling(), new SubPck_Polling(), new SubPck_Polling(),
											new SubPck_Polling(), new SubPck_Polling(), new SubPck_Polling(), new SubPck_Polling(),
											new SubPck_Polling(), new SubPck_Polling(), new SubPck_Polling(), new SubPck_Polling()};
			

			// Clearing first means a failed run leaves no stale answer on screen.
			richTextBox_Resp.Text="";
			richTextBox_Resp.Refresh();

			//1. Check Input Data
				Result = LANRELIX_FELICA.ConvertHexStr2Ushort(textBox_System_Code.Text.PadLeft(4, '0'), ref FelicaSystemCodeValue);
				// The System Code text is left-padded to four digits before parsing, so "FF" reads
				// as 00FF and an empty box as 0000; a return other than 1 ends Run with 0 before
				// anything is sent.
				if (Result!=1) 
				{
					return 0;
				}
				// The Reserved text is padded to two digits the same way, e.g. "5" becomes "05".
				Result = LANRELIX_FELICA.ConvertHexStr2Byte(textBox_Reserved.Text.PadLeft(2,'0'), ref FelicaReservedValue);
				if (Result!=1) 
				{
					return 0;
				}

			//2. Convert Input Data to Tx Data Package
				LANRELIX_FELICA.TYPESTD_Polling_CONVTX(FelicaSystemCodeValue, FelicaReservedValue , (ClassLANRELIX_FELICA.NumTimeSlot)Combobox_Time_Slot.SelectedIndex, 
													ref BTxPckLen, ref TxPck,  ref TxPckLen);

			//3. Converse Polling Cmd
				Result = LANRELIX_FELICA.PollingCmd( BTxPckLen, TxPck, TxPckLen, ref BRxPckLen, ref RxPck, ref RxPckLen);

			//4. Display Result
				switch(Result) 
				{
					// Each PollingCmd code appends one line to the shared log; codes outside 1 to
					// -3 add nothing but still go through the scroll and refresh below.
					case 1:
						LANRELIX_FELICA.TextBoxLog.Text += "Complete Communicate!\r\n";
						break;
					case 0:
						LANRELIX_FELICA.TextBoxLog.Text += "Can not Communicate!\r\n";
						break;
					case -1:
						LANRELIX_FELICA.TextBoxLog.Text += "No RX response!\r\n";
						break;
					case -2:
						LANRELIX_FELICA.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
						break;
					case -3:
						LANRELIX_FELICA.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
						break;

					default:
						break;
				}
				// Moving the caret to the end and scrolling keeps the newest log line visible.
				LANRELIX_FELICA.TextBoxLog.SelectionStart = LANRELIX_FELICA.TextBoxLog.Text.Length;
				LANRELIX_FELICA.TextBoxLog.ScrollToCaret();
				LANRELIX_FELICA.TextBoxLog.Refresh();

				// A failed exchange is returned unchanged and leaves the response box empty.
				if (Result!=1) return Result;

				strLine = "" ;
				if (RxPck[0] == 0x01)
				{
					strLine = "Response> 01 - Resp OK\r\n";
					// The per-slot breakdown is shown only when the RX converter returns 1;
					// otherwise a format note replaces it.
					if (LANRELIX_FELICA.TYPESTD_Polling_CONVRX_OK(RxPck, RxPckLen, ref NumOfCard, ref SubResp)==1)
					{
						strLine = "Response> 01 - Resp OK\r\n";
						for (i=0;i<16;i++)
						{
							// Shift binds tighter than &, so this tests bit i of NumOfCard; e.g.
							// 0x0005 lists slots 0 and 2 only.
							if ((NumOfCard & 0x0001<<i)!=0)
							{
								strLine += "-------------------------------------------\r\n";

								strLine  = strLine + "slot " + i.ToString() + "\r\n";

								// Sub-status 0x01 prints the 16-byte UID as hex, plus the two-byte
								// system code when the record's flag is set.
								if (SubResp[i].SubResp == 0x01)
								{
									strLine += "SubResp> 01 - SubResp OK\r\n";

									//UID
										strLine = strLine + "UID> " + BitConverter.ToString(SubResp[i].UID16Bytes, 0, 16).Replace("-","") + "\r\n";

									//Systemcode
										if (SubResp[i].FlgSysCode==true) 
										{
											strLine = strLine + "System Code> " + BitConverter.ToString(SubResp[i].SysCode2Bytes, 0, 2).Replace("-","") + "\r\n";
										}
										
								}
								else
								{
									// 0xFF marks a slot record that could not be parsed; any other
									// sub-status is printed in two-digit hex, e.g. 0x0A as "0A",
									// and both cases dump ErrDatalen bytes of ErrData.
									if (SubResp[i].SubResp == 0xff)
									{
										strLine += "Data Wrong Format\r\n";
										strLine = strLine + "Err Data> " + BitConverter.ToString(SubResp[i].ErrData, 0, SubResp[i].ErrDatalen).Replace("-","") + "\r\n";
									}
									else
									{
										strLine = strLine + "SubResp> " + Convert.ToString(SubResp[i].SubResp, 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
										strLine = strLine + "Err Data> " + BitConverter.ToString(SubResp[i].ErrData, 0, SubResp[i].ErrDatalen).Replace("-","") + "\r\n";
									}
									// FlagErr notes that at least one listed slot failed.
									FlagErr |= 1;
								}
							}
						}
						if (FlagErr==1) Result = 0;
						else Result = 1;
					}
					else
					{
						strLine = "Response> 01 - Resp OK\r\n";
						strLine += "But Wrong Data format\r\n";
						Result = 0;
					}

					Result = 1;
				}
				else
				{
					// A status other than 0x01 is shown in two-digit hex with the remaining bytes
					// as error data; a one-byte reply adds no data line.
					strLine = "Response> " + Convert.ToString(RxPck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
					if (RxPckLen>1) strLine += "Err Data> " + BitConverter.ToString(RxPck, 1, RxPckLen-1).Replace("-","") + "\r\n";
					Result = 0;
				}
				richTextBox_Resp.Text = strLine;
				richTextBox_Resp.Refresh();
				return Result;

		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		public Form_FELICA_Polling()
		{
			// 
			// Required for Windows Form Designer support
			// 
			InitializeComponent();
			// Starts on the "1" slot choice so Run does not cast an index of -1 before the user
			// picks one.
			Combobox_Time_Slot.SelectedIndex = 0;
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.groupBox_Resp = new System.Windows.Forms.GroupBox();
			this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
			this.groupBox_Send = new System.Windows.Forms.GroupBox();
			this.Combobox_Time_Slot = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox_Reserved = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_System_Code = new System.Windows.Forms.TextBox();
			this.label_AFIvalue = new System.Windows.Forms.Label();
			this.groupBox_Resp.SuspendLayout();
			this.groupBox_Send.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_Resp
			// 
			this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
			this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
			this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Resp.Name = "groupBox_Resp";
			this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
			this.groupBox_Resp.TabIndex = 20;
			this.groupBox_Resp.TabStop = false;
			this.groupBox_Resp.Text = "Polling Cmd Response";
			// 
			// richTextBox_Resp
			// 
			this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
			this.richTextBox_Resp.Name = "richTextBox_Resp";
			this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
			this.richTextBox_Resp.TabIndex = 4;
			this.richTextBox_Resp.Text = "";
			this.richTextBox_Resp.WordWrap = false;
			// 
			// groupBox_Send
			// 
			this.groupBox_Send.Controls.Add(this.Combobox_Time_Slot);
			this.groupBox_Send.Controls.Add(this.label3);
			this.groupBox_Send.Controls.Add(this.label2);
			this.groupBox_Send.Controls.Add(this.textBox_Reserved);
			this.groupBox_Send.Controls.Add(this.label1);
			this.groupBox_Send.Controls.Add(this.textBox_System_Code);
			this.groupBox_Send.Controls.Add(this.label_AFIvalue);
			this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
			this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Name = "groupBox_Send";
			this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Size = new System.Drawing.Size(248, 232);
			this.groupBox_Send.TabIndex = 15;
			this.groupBox_Send.TabStop = false;
			this.groupBox_Send.Text = "Polling Cmd ";
			// 
			// Combobox_Time_Slot
			// 
			this.Combobox_Time_Slot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Combobox_Time_Slot.FormattingEnabled = true;
			this.Combobox_Time_Slot.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16"});
			this.Combobox_Time_Slot.Location = new System.Drawing.Point(114, 79);
			this.Combobox_Time_Slot.Margin = new System.Windows.Forms.Padding(2);
			this.Combobox_Time_Slot.Name = "Combobox_Time_Slot";
			this.Combobox_Time_Slot.Size = new System.Drawing.Size(41, 21);
			this.Combobox_Time_Slot.TabIndex = 13;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(159, 83);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(25, 13);
			this.label3.TabIndex = 12;
			this.label3.Text = "Slot";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(18, 83);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 13);
			this.label2.TabIndex = 12;
			this.label2.Text = "# Slot";
			// 
			// textBox_Reserved
			// 
			this.textBox_Reserved.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBox_Reserved.Location = new System.Drawing.Point(114, 54);
			this.textBox_Reserved.Margin = new System.Windows.Forms.Padding(2);
			this.textBox_Reserved.MaxLength = 2;
			this.textBox_Reserved.Name = "textBox_Reserved";
			this.textBox_Reserved.Size = new System.Drawing.Size(36, 20);
			this.textBox_Reserved.TabIndex = 6;
			this.textBox_Reserved.Text = "00";
			this.textBox_Reserved.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 57);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Reserved";
			// 
			// textBox_System_Code
			// 
			this.textBox_System_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBox_System_Code.Location = new System.Drawing.Point(114, 30);
			this.textBox_System_Code.Margin = new System.Windows.Forms.Padding(2);
			this.textBox_System_Code.MaxLength = 4;
			this.textBox_System_Code.Name = "textBox_System_Code";
			this.textBox_System_Code.Size = new System.Drawing.Size(36, 20);
			this.textBox_System_Code.TabIndex = 6;
			this.textBox_System_Code.Text = "FFFF";
			this.textBox_System_Code.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label_AFIvalue
			// 
			this.label_AFIvalue.AutoSize = true;
			this.label_AFIvalue.Location = new System.Drawing.Point(18, 33);
			this.label_AFIvalue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_AFIvalue.Name = "label_AFIvalue";
			this.label_AFIvalue.Size = new System.Drawing.Size(69, 13);
			this.label_AFIvalue.TabIndex = 5;
			this.label_AFIvalue.Text = "System Code";
			// 
			// Form_FELICA_Polling
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 510);
			this.Controls.Add(this.groupBox_Send);
			this.Controls.Add(this.groupBox_Resp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form_FELICA_Polling";
			this.Text = "Form_ISO15693_Inventory16Slot";
			this.groupBox_Resp.ResumeLayout(false);
			this.groupBox_Send.ResumeLayout(false);
			this.groupBox_Send.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
