/*
 * Sends raw bytes, typed as hex, through the shared ClassLANRELIX_ISO14443B object using the
 * transparent without-CRC command with a chosen timeout, and shows the reply.
 * SetClassLANRELIX_ISO14443B must be called before Run. Run parses the hex text, has the object
 * pack the timeout and bytes, and polls. It logs the poll outcome to the object's log box, then
 * prints the status byte and any data that follows it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443B_TransparentWithoutCRC.
	/// </summary>
	public class Form_ISO14443B_TransparentWithoutCRC : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared protocol object; it stays null until SetClassLANRELIX_ISO14443B is called, and
		/// Run uses it without a check.
		/// </summary>
		private ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
		private System.Windows.Forms.TextBox Textbox_TxRF;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		public Form_ISO14443B_TransparentWithoutCRC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Index 0 is "PreviousSetting". Run casts the index, not the text, to TimeOutMode, so
			// the item order must match that enum.
			Combobox_TimeoutMode.SelectedIndex = 0;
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
		    this.label1 = new System.Windows.Forms.Label();
		    this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
		    this.Textbox_TxRF = new System.Windows.Forms.TextBox();
		    this.label13 = new System.Windows.Forms.Label();
		    this.groupBox_Resp = new System.Windows.Forms.GroupBox();
		    this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
		    this.groupBox_Send.SuspendLayout();
		    this.groupBox_Resp.SuspendLayout();
		    this.SuspendLayout();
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
		    this.groupBox_Send.TabIndex = 80;
		    this.groupBox_Send.TabStop = false;
		    this.groupBox_Send.Text = "B_TransparentWithoutCRC Cmd ";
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
		    // groupBox_Resp
		    // 
		    this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
		    this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
		    this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
		    this.groupBox_Resp.Name = "groupBox_Resp";
		    this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
		    this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
		    this.groupBox_Resp.TabIndex = 79;
		    this.groupBox_Resp.TabStop = false;
		    this.groupBox_Resp.Text = "B_TransparentWithoutCRC Cmd Response";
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
		    // Form_ISO14443B_TransparentWithoutCRC
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(260, 510);
		    this.Controls.Add(this.groupBox_Send);
		    this.Controls.Add(this.groupBox_Resp);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		    this.Name = "Form_ISO14443B_TransparentWithoutCRC";
		    this.Text = "Form_ISO14443B_TransparentWithoutCRC";
		    this.groupBox_Send.ResumeLayout(false);
		    this.groupBox_Send.PerformLayout();
		    this.groupBox_Resp.ResumeLayout(false);
		    this.ResumeLayout(false);

		}
		#endregion


		public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
		{
			LANRELIX_ISO14443B = myLANRELIX_ISO14443B;
		}

		/// <summary>
		/// Returns 1 for an OK status and 0 for unparsable input or an error status. Otherwise it
		/// returns the PollingCmd result whenever polling did not return 1.
		/// </summary>
		public int Run()
		{
			UInt16 TYPESPC_Cmd=0;
			byte[] TYPESPC_Data = new byte[256];
			int TYPESPC_LenOfData=0;
            UInt16 TYPESPC_RxFlags = 0;
			byte[] STDRxData = new byte[256];
			int STDRxLen=0;
            int result;
        
			// Receives the parsed bytes; TxLen receives their count.
			byte[] TxData = new byte[100];
			int TxLen=0;
        
			//clear response
			richTextBox_Resp.Text ="";
			richTextBox_Resp.Refresh();

            //TX
			result = LANRELIX_ISO14443B.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ",""), ref TxData,ref TxLen);
            // Spaces are removed first, so "01 02" and "0102" parse alike. Results 0 and -1 stop
            // Run with 0; any other value goes on to send.
            if (result == 0 || result == -1)
            {
                return 0;
            }
            else
            {
                // TxLen is narrowed to a byte here, so the count is passed as a single byte.
                LANRELIX_ISO14443B.TYPESPC_TransparentWithoutCRC_CONVTX((ClassLANRELIX_ISO14443B.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, TxData, (byte)TxLen,
                    ref TYPESPC_Cmd, ref TYPESPC_Data, ref TYPESPC_LenOfData);
                result = LANRELIX_ISO14443B.PollingCmd(TYPESPC_Cmd, TYPESPC_Data, TYPESPC_LenOfData, ref TYPESPC_RxFlags, ref STDRxData, ref STDRxLen);
                // Each listed poll outcome appends one line to the shared log; any other value
                // adds nothing.
                switch (result)
                {
                    case 1:
                        LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                        break;
                    case 0:
                        LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                        break;
                    case -1:
                        LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!" + "\r\n";
                        break;
                    case -2:
                        LANRELIX_ISO14443B.TextBoxLog.Text += "\r\n" + "TX Data Pck not correct!" + "\r\n";
                        break;
                    case -3:
                        LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                        break;
                }
                LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
                LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
                LANRELIX_ISO14443B.TextBoxLog.Refresh();
                // Only a result of 1 reaches the reply display; other values go back to the caller
                // unchanged.
                if (result != 1) return result;

                //RX
                string s1 = "";
                // Status 0x01 is OK, and any following bytes are shown as continuous hex; for
                // example, a reply 01 AA 55 shows "Data> AA55".
                if (STDRxData[0] == 0x01)
                {
                    s1 = "Response> 01 - Resp OK" + "\r\n";
                    if (STDRxLen > 1) s1 += "Data> " + BitConverter.ToString(STDRxData, 1, STDRxLen - 1).Replace("-", "") + "\r\n";
                    result = 1;
                }
                else
                {
                    // Any other status is printed as two upper-case hex digits, followed by the
                    // remaining bytes when there are more than one.
                    s1 = "Response> " + Convert.ToString(STDRxData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
                    if (STDRxLen > 1) s1 += "Err Data> " + BitConverter.ToString(STDRxData, 1, STDRxLen - 1).Replace("-", "") + "\r\n";
                    result = 0;
                }
                richTextBox_Resp.Text = s1;
                richTextBox_Resp.Refresh();
                return result;
            }
		}
		
	}
}
