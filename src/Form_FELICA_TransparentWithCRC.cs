/*
 * Form that sends one raw byte sequence, typed as hex, to the device and shows the reply. Run
 * converts the text with ClassLANRELIX_FELICA, builds the command with the chosen timeout mode,
 * and sends it through PollingCmd. It writes the transport outcome to that object's shared log box
 * and shows the reply status and data in its own response box. SetClassLANRELIX_FELICA must be
 * called before Run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Form_FELICA_TransparentWithCRC の概要の説明です。
	/// </summary>
	public class Form_FELICA_TransparentWithCRC : System.Windows.Forms.Form
	{
		public Form_FELICA_TransparentWithCRC()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();

			// Run casts SelectedIndex straight to TimeOutMode, so it must never be -1, and the
			// order of the combo box items must match the numeric order of that enum.
			Combobox_TimeoutMode.SelectedIndex = 0;

		}

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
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
			this.groupBox_Send.Text = "C_TransparentWithCRC Cmd ";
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
			this.groupBox_Resp.Text = "C_TransparentWithCRC Cmd Response";
			// 
			// Form_ISO14443B_TransparentWithCRC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 510);
			this.Controls.Add(this.groupBox_Send);
			this.Controls.Add(this.groupBox_Resp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form_ISO14443B_TransparentWithCRC";
			this.Text = "Form_ISO14443B_TransparentWithCRC";
			this.groupBox_Send.ResumeLayout(false);
			this.groupBox_Send.PerformLayout();
			this.groupBox_Resp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        private ClassLANRELIX_FELICA LANRELIX_FELICA;

        public void SetClassLANRELIX_FELICA(ClassLANRELIX_FELICA myLANRELIX_FELICA)
        {
            LANRELIX_FELICA = myLANRELIX_FELICA;
        }

		/// <summary>
		/// Returns 1 when the device replies with status 1, and 0 on bad hex input or any other
		/// reply status. Otherwise it returns PollingCmd's own negative code.
		/// </summary>
		public int Run()
		{
			ushort TxCmd = 0;
			byte[] TxDataPck = new byte[256];
			int countTxData = 0;
			ushort RxCmd = 0;
			byte[] RxDataPck = new byte[256];
			int countRxData = 0;
			int mystatus;
            byte[] myTempByte = new byte[100];
            int countmyTempByte = 0;

			richTextBox_Resp.Text = "";
			richTextBox_Resp.Refresh();

			// Spaces are removed first, so "A5 01" is read as "A501". A return of 0 or -1 stops
			// Run with 0, before anything is sent or logged.
			mystatus = LANRELIX_FELICA.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ", ""), ref myTempByte, ref countmyTempByte);
			if(mystatus == 0) return 0;
			if(mystatus == -1) return 0;

			// The byte count is cast to byte, and myTempByte holds 100 bytes.
			LANRELIX_FELICA.TYPESPC_TransparentWithCRC_CONVTX((ClassLANRELIX_FELICA.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, myTempByte, (byte)countmyTempByte, ref TxCmd, ref TxDataPck, ref countTxData);
			mystatus = LANRELIX_FELICA.PollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
            switch (mystatus)
            {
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
            }

            // Moves the caret to the end and scrolls there, so the newest log line stays visible.
            LANRELIX_FELICA.TextBoxLog.SelectionStart = LANRELIX_FELICA.TextBoxLog.Text.Length;
            LANRELIX_FELICA.TextBoxLog.ScrollToCaret();
            LANRELIX_FELICA.TextBoxLog.Refresh();

			// On a transport failure the response box stays empty, because it was cleared at the
			// start of Run.
			if(mystatus != 1) return mystatus;

			string RespString = "";

			// The first reply byte is the device status. Any remaining bytes are shown as one hex
			// run without dashes: a reply of 01 12 AB with count 3 shows "Data> 12AB".
			if(RxDataPck[0] == 1) 
			{
				RespString = "Response> 01 - Resp OK\r\n";
				if(countRxData > 1) RespString += "Data> " + BitConverter.ToString(RxDataPck, 1, countRxData -1).Replace("-", "") + "\r\n";
                mystatus = 1;
			}
			else
			{
				// An error status is shown as two uppercase hex digits, so 0x0A appears as "0A".
				RespString = "Response> " + Convert.ToString(RxDataPck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
				if(countRxData > 1) RespString += "Err Data> " + BitConverter.ToString(RxDataPck, 1, countRxData -1).Replace("-", "") + "\r\n";
				mystatus = 0; //error return value 1:OK 0:NG
			}

			richTextBox_Resp.Text = RespString;
			richTextBox_Resp.Refresh();

			return mystatus;
		}

		private System.Windows.Forms.TextBox Textbox_TxRF;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.ComponentModel.IContainer components = null;
	}
}
