/*
 * Sends a hex frame typed by the user and shows the reader's reply. Run strips spaces from the
 * text, parses it into bytes, and has LANRELIX_ISO14443A build a command from those bytes and the
 * chosen timeout index. It then calls PollingCmd and appends a status line for the result code to
 * that object's TextBoxLog. On success it decodes the first response data byte as a status into
 * richTextBox_Resp. SetClassLANRELIX_ISO14443A must be called before Run, which uses the field
 * unchecked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace WindowsApplication1
{
	/// <summary>
	/// Form sending ISO14443A transparent frames without CRC.
	/// </summary>
	public class Form_ISO14443A_TransparentWithoutCRC : System.Windows.Forms.Form
	{
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        private System.Windows.Forms.TextBox Textbox_TxRF;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
        private System.Windows.Forms.GroupBox groupBox_Resp;

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        public int Run()
        {
            UInt16 txcmd = 0;
            byte[] serilog = new Byte[0x100];
            int     countlog = 0;
            UInt16 rxCmd=0;
            byte[] DataPck = new byte[0x100];
            int countData = 0;
            int result;
            byte[] bufferA = new byte[100];
            int countA = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Odd-length text returns -1 and non-hex text returns 0; both end Run with 0 before
            // anything is sent. bufferA holds 100 bytes, while MaxLength 100 caps the text at 50
            // bytes.
            result = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ", ""), ref bufferA, ref countA);
            if (result == 0)
            {
                return 0;
            }
            if (result == -1)
            {
                return 0;
            }

            // The combobox index is cast straight to the timeout enum, so the list order must
            // match the enum order; index 0 is "PreviousSetting". The byte count is narrowed to a
            // byte.
            LANRELIX_ISO14443A.TYPESPC_TransparentWithoutCRC_CONVTX((ClassLANRELIX_ISO14443A.TimeOutMode)Combobox_TimeoutMode.SelectedIndex,
                                            bufferA, (byte)countA, ref txcmd, ref serilog, ref countlog);
            // Polling
            result = LANRELIX_ISO14443A.PollingCmd(txcmd, serilog, countlog, ref rxCmd, ref DataPck, ref countData);

            // Each code from -3 to 1 adds one line to the shared log. Any other value adds
            // nothing.
            switch (result)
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

            // Moves the caret to the end so the log shows its newest lines.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            // Failure codes are returned unchanged, and the response box stays cleared.
            if (result != 1)
            {
                return result;
            }

            String tempString;

            tempString = "";

            // A first data byte of 0x01 counts as success and the remaining bytes are printed as
            // hex. Example: data 01 12 34 with countData 3 gives "Data> 1234" and returns 1. Any
            // other first byte returns 0.
            if (DataPck[0] == 0x01)
            {
                tempString = "Response> 01 - Resp OK\r\n";
                if (countData > 1)
                    tempString = tempString + "Data> " + BitConverter.ToString(DataPck, 1, (countData - 1)).Replace("-", "") + "\r\n";
                result = 1;
            }
            else
            {
                tempString = "Response> " + Convert.ToString(DataPck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (countData > 1)
                    tempString = tempString + "Err Data> " + BitConverter.ToString(DataPck, 1, (countData - 1)).Replace("-", "") + "\r\n";
                result = 0;
            }


            richTextBox_Resp.Text = tempString;
            richTextBox_Resp.Refresh();


            return result;
        }
		private System.ComponentModel.IContainer components = null;
		public Form_ISO14443A_TransparentWithoutCRC()
		{
			InitializeComponent();
            // Preselecting index 0 keeps SelectedIndex from being -1 when Run casts it.
            Combobox_TimeoutMode.SelectedIndex = 0;
		}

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

		private void InitializeComponent()
		{
            this.Textbox_TxRF = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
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
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 1;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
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
            this.groupBox_Send.TabIndex = 78;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_TransparentWithoutCRC Cmd ";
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
            this.groupBox_Resp.TabIndex = 77;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_TransparentWithoutCRC Cmd Response";
            // 
            // Form_ISO14443A_TransparentWithoutCRC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_TransparentWithoutCRC";
            this.Text = "Form_ISO14443A_TransparentWithoutCRC";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

		}

      
	}

    /// <summary>
    /// Initial Crc Values for Calculating the CRC.
    /// </summary>
    public enum InitialCrcValue : int
    {
        NonZero1 = 0xFFFF,
        NonZero2 = 0x1D0F,
        NonZero3 = 0x4807
    }//enum InitialCrcValue
}
