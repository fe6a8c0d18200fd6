/*
 * Sends a select command carrying an identifier taken from a text box through a shared
 * ClassLANRELIX_PICO object, and shows the reply. SetClassLANRELIX_PICO must be called first; it
 * stores that object and turns on both the load-saved and save options. Run can fill the text box
 * from the object's SaveASNB, converts the text to bytes, and has the object frame and poll the
 * command with the chosen timeout. It then logs the outcome. On a status-1 reply that passes the
 * CRC comparison, Run shows the 8-byte UID and can store it in the object's SaveUID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_PICO_SelectASNB.
	/// </summary>
	public class Form_PICO_SelectASNB : System.Windows.Forms.Form
	{
        /// <summary>
        /// Set only through SetClassLANRELIX_PICO; Run dereferences it.
        /// </summary>
        ClassLANRELIX_PICO	LANRELIX_PICO;

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedASNB;
        private System.Windows.Forms.TextBox Textbox_SendASNB;
        private System.Windows.Forms.CheckBox checkBox_SaveUID;
        private System.Windows.Forms.Label label2;

		public void SetClassLANRELIX_PICO(ClassLANRELIX_PICO myLANRELIX_PICO)
		{
			LANRELIX_PICO = myLANRELIX_PICO;

            checkBox_LoadSavedASNB.Checked = true;
            checkBox_SaveUID.Checked = true;
		}

		/// <summary>
		/// Returns the PollingCmd result when communication fails and 0 for an error status. On a
		/// status-1 reply it returns the CRC comparison result, so 1 means both the status check
		/// and the CRC check passed.
		/// </summary>
		public int Run()
		{
			Byte[]	SendData = new Byte[2];
			UInt16  SendDataLen = 0;

			Byte[]	TxData = new Byte[256];
			Int32	TxDataLen = 0;

			UInt16  RxDataLen = 0;
			Byte[]	RxData = new Byte[256];
			Int32	RxDataPage = 0;

			Int32	Ret;
			Byte[]	SavedASNB = new Byte[100];
			Byte[]	ASNBData = new Byte[8];
			Int32	ASNBLen = 0;
			Byte[]	UIDData = new Byte[8];

            string  Str;

            // Load Process
            if (checkBox_LoadSavedASNB.Checked == true)
            {
                Textbox_SendASNB.Text = LANRELIX_PICO.SaveASNB;
            }

            // The converted bytes and their count go into the request. ASNBData holds 8 bytes,
            // which matches the 16-character limit on the text box at two characters per byte.
            Ret = LANRELIX_PICO.ConvertHexStr2ByteArray(Textbox_SendASNB.Text, ref ASNBData, ref ASNBLen);

            // The list position is cast straight to TimeOutMode, so the list order, with
            // PreviousSetting at 0, must match that enum.
            LANRELIX_PICO.TYPESICCus_Select_CONVTX(
                (ClassLANRELIX_PICO.TimeOutMode) Combobox_TimeoutMode.SelectedIndex,
                ASNBData, ASNBLen,
                ref SendDataLen, ref TxData, ref TxDataLen);

			Ret = LANRELIX_PICO.PollingCmd(SendDataLen, TxData, TxDataLen, ref RxDataLen, ref RxData, ref RxDataPage);

			// Process the Outcome Param
			switch(Ret)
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
				default:
					break;
			}
			LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
			LANRELIX_PICO.TextBoxLog.ScrollToCaret();
			LANRELIX_PICO.TextBoxLog.Refresh();

			if( Ret!=1 )
				return Ret;

            Str = "";

			if( RxData[0]==1 )
			{
				// UID extraction runs before the CRC check, but its result is displayed or saved
				// only when the check returns 1.
				LANRELIX_PICO.TYPESICCus_Get_ASNB_UID_CONVTX_OK(RxData, RxDataPage, ref UIDData);

				// Check CRC
				Ret = LANRELIX_PICO.ASTFUNC_COMPARE_CRC( RxData ,  RxDataPage );
				if(Ret==1)
				{
                    // Save Process
                    if (checkBox_SaveUID.Checked == true)
                    {
                        // BitConverter joins the 8 bytes with dashes, and removing them leaves 16
                        // characters, for example 01-A2-... as 01A2....
                        LANRELIX_PICO.SaveUID = BitConverter.ToString(UIDData, 0, 8).Replace("-", "");
                    }

                    Str = "Response> 01 - Resp OK" + "\r\n";
                    Str +=	"UID> " + BitConverter.ToString(UIDData, 0, 8).Replace("-", "") + "\r\n";
				}
				else
				{
                    Str = "Response> 01 - Resp OK" + "\r\n";
					Str +=	"CRC ERROR\r\n";
				}
			}
			else
			{
                Str = "Response> " + Convert.ToString(RxData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
				// Bytes after the status are listed only when the reply holds more than the status
				// byte.
				if(RxDataPage > 1)
                    Str +=	"Err Data> " + BitConverter.ToString(RxData, 1, RxDataPage - 1).Replace("-", "") + "\r\n";

				Ret = 0;
            }

            richTextBox_Resp.Text = Str;
            richTextBox_Resp.Refresh();

            return(Ret);
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form_PICO_SelectASNB()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Index 0 selects PreviousSetting.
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
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.checkBox_SaveUID = new System.Windows.Forms.CheckBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
            this.checkBox_LoadSavedASNB = new System.Windows.Forms.CheckBox();
            this.Textbox_SendASNB = new System.Windows.Forms.TextBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.checkBox_SaveUID);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 154);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(242, 256);
            this.groupBox_Resp.TabIndex = 83;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "Select Cmd Response";
            // 
            // checkBox_SaveUID
            // 
            this.checkBox_SaveUID.AutoSize = true;
            this.checkBox_SaveUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_SaveUID.Location = new System.Drawing.Point(146, 25);
            this.checkBox_SaveUID.Name = "checkBox_SaveUID";
            this.checkBox_SaveUID.Size = new System.Drawing.Size(73, 17);
            this.checkBox_SaveUID.TabIndex = 9;
            this.checkBox_SaveUID.Text = "Save UID";
            this.checkBox_SaveUID.UseVisualStyleBackColor = true;
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(5, 48);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 202);
            this.richTextBox_Resp.TabIndex = 1;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Combobox_TimeoutMode);
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedASNB);
            this.groupBox_Send.Controls.Add(this.Textbox_SendASNB);
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(242, 143);
            this.groupBox_Send.TabIndex = 84;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "Select Cmd ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 84);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 88;
            this.label2.Text = "ASNB";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 37);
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
            this.Combobox_TimeoutMode.Location = new System.Drawing.Point(101, 34);
            this.Combobox_TimeoutMode.Name = "Combobox_TimeoutMode";
            this.Combobox_TimeoutMode.Size = new System.Drawing.Size(96, 21);
            this.Combobox_TimeoutMode.TabIndex = 31;
            // 
            // checkBox_LoadSavedASNB
            // 
            this.checkBox_LoadSavedASNB.AutoSize = true;
            this.checkBox_LoadSavedASNB.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedASNB.Location = new System.Drawing.Point(101, 106);
            this.checkBox_LoadSavedASNB.Name = "checkBox_LoadSavedASNB";
            this.checkBox_LoadSavedASNB.Size = new System.Drawing.Size(113, 17);
            this.checkBox_LoadSavedASNB.TabIndex = 87;
            this.checkBox_LoadSavedASNB.Text = "Load SavedASNB";
            this.checkBox_LoadSavedASNB.UseVisualStyleBackColor = true;
            // 
            // Textbox_SendASNB
            // 
            this.Textbox_SendASNB.Location = new System.Drawing.Point(101, 81);
            this.Textbox_SendASNB.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendASNB.MaxLength = 16;
            this.Textbox_SendASNB.Name = "Textbox_SendASNB";
            this.Textbox_SendASNB.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendASNB.TabIndex = 86;
            // 
            // Form_PICO_SelectASNB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_PICO_SelectASNB";
            this.Text = "Form_PICO_TransparentWithoutCRC";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
