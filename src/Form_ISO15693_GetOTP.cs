/*
 * Builds, sends and decodes a GetOTP command through a shared ClassLANRELIX_ISO15693 helper, which
 * SetClassLANRELIX_ISO15693 must supply before Run is called, because Run dereferences it
 * throughout. Run turns the flag checkboxes and mode combo into one flag byte and parses the UID
 * text. It has the helper build the TX packet and poll it, then logs the transport status to the
 * helper's shared log box. On a 0x01 status byte it decodes the OTP mode; otherwise it shows the
 * status byte and any trailing bytes in hex. Choosing Address Mode in the combo enables UID entry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Form_ISO15693_GetOTP 
	/// </summary>
	public class Form_ISO15693_GetOTP : System.Windows.Forms.Form
	{
        /// <summary>
        /// Set only through SetClassLANRELIX_ISO15693; the helper also owns TextBoxLog, so log
        /// lines from this form land in a box shared with other forms.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox ComboBox_OptMode;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        private System.Windows.Forms.TextBox Textbox_SendUID;
        private System.Windows.Forms.Label label_UID;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;

        /// <summary>
        /// Command Send and response event handler.
        /// </summary>
        /// <returns></returns>
        public int Run()
        {
            ushort TX_ProtocalLen = 0;
            // Both 0x100-byte buffers are passed by ref, so the helper calls fill them or may
            // replace them.
            byte[] TX_Protocal = new byte[0x100];
            int TX_DataPckLen = 0;

            ushort DataOUTLen = 0;
            byte[] DataOUTBuf = new byte[0x100];

            int DataOUTBufLen = 0;

            byte TempIN = 0;
            byte[] TempUID = new byte[8];
            int uidLen = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The saved UID overwrites the textbox before parsing, even while the box is disabled
            // in non-address modes.
            if (checkBox_LoadSavedUID.Checked == true)
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;

            int chars;

            // The three flag states and the combo index (0 Non Address, 1 Address, 2 Select), cast
            // to OperationMode, are folded into the single byte TempIN.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked,
                                                  Checkbox_Option_Flag.Checked,
                                                  Checkbox_ProtoExtFlag.Checked,
                                                  (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,
                                               ref TempIN);

            // The UID is parsed in every mode, so an empty or malformed UID stops Run even when no
            // address is sent.
            chars = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref TempUID, ref uidLen);
            // A parse result of 0 or -1 returns 0 with nothing logged, and the response box is
            // left as it was cleared above.
            if (chars == 0)
            {
                return 0;
            }
            if (chars == -1)
            {
                return 0;
            }

            #region TX Binary Protocal

            LANRELIX_ISO15693.TYPESICCus_GetOTP_CONVTX(TempIN,
                                                TempUID,
                                                ref TX_ProtocalLen,
                                                ref TX_Protocal,
                                                ref TX_DataPckLen
                                                );

            #endregion

            // Return codes 1, 0, -1, -2 and -3 each get a log line below; any other value logs
            // nothing but still ends Run.
            int Resp = LANRELIX_ISO15693.PollingCmd(TX_ProtocalLen,
                                             TX_Protocal,
                                             TX_DataPckLen,
                                             ref DataOUTLen,
                                             ref DataOUTBuf,
                                             ref DataOUTBufLen
                                             );

            #region Communicate Response

            if (Resp == 1)
            {
                LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
            }
            else if (Resp == 0)
            {
                LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
            }
            else if (Resp == -1)
            {
                LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
            }
            else if (Resp == -2)
            {
                LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
            }
            else if (Resp == -3)
            {
                LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
            }
            // Moves the caret to the end and scrolls, so the newest log line stays visible.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // Transport codes are returned unchanged, so a caller sees negative values only for
            // transport failures; decode failures below yield 0.
            if (Resp != 1)
                return Resp;
            #endregion

            string Msg = "";

            if (DataOUTBuf[0] == 0x01) //Response OK?
            {
                byte OTPMode = 0;

                // A result of 1 means the reply held a well-formed payload and OTPMode was filled.
                Resp = LANRELIX_ISO15693.TYPESICCus_GetOTP_CONVRX_OK(DataOUTBuf,
                                                DataOUTBufLen,
                                                ref OTPMode
                                                );

            if (Resp == 1)
            {
                Msg = "Response> 01 - Resp OK\r\n";
                // Formats as two uppercase hex digits, e.g. OTPMode 0x0A gives "OTPMode> 0A".
                Msg += "OTPMode> " + Convert.ToString(OTPMode, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                Resp = 1;
            }
            else
            {
                Msg = "Response> 01 - Resp OK\r\n";
                Msg += "But Wrong Data format\r\n";
                    Resp = 0;
            }

        }
        else
        {
            Msg = "Response> " + Convert.ToString(DataOUTBuf[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                // Example: a status of 02 followed by 0F 10, with DataOUTBufLen 3, gives
                // "Response> 02 - Resp Err" and "Err Data> 0F10".
                if (DataOUTBufLen > 1)
            Msg += "Err Data> " + BitConverter.ToString(DataOUTBuf, 1, DataOUTBufLen - 1).Replace("-", "") + "\r\n";
                Resp = 0;
        }

            richTextBox_Resp.Text = Msg;
            richTextBox_Resp.Refresh();
            
            return Resp;
        }
        
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form_ISO15693_GetOTP()
		{
			// Windows Form Designer 
			InitializeComponent();
            // Moving the index from -1 to 0 fires SelectedIndexChanged, which was wired in
            // InitializeComponent, so the UID entry starts disabled.
            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
		}

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only index 1 enables the UID entry; Select Mode leaves it disabled like Non Address
            // Mode.
            if (ComboBox_OptMode.SelectedIndex == 1) // Address Mode
            {
                label_UID.Enabled = true;
                Textbox_SendUID.Enabled = true;
            }
            else
            {
                label_UID.Enabled = false;
                Textbox_SendUID.Enabled = false;
            }
        }

		/// <summary>
		/// 清除任何使用中的資源.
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

		/// <summary>
		/// Lays out a borderless form with a send group (flags, mode, UID) above a response group;
		/// the UID textbox caps typed input at 16 characters.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.label_UID = new System.Windows.Forms.Label();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 69;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "GetOTP Cmd Response";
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
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label_UID);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 70;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "GetOTP Cmd ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.ComboBox_OptMode);
            this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
            this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
            this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 104);
            this.groupBox1.TabIndex = 47;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Non Inventory Mode";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 80);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 13);
            this.label20.TabIndex = 17;
            this.label20.Text = "Operation Mode";
            // 
            // ComboBox_OptMode
            // 
            this.ComboBox_OptMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_OptMode.FormattingEnabled = true;
            this.ComboBox_OptMode.Items.AddRange(new object[] {
            "Non Address Mode",
            "Address Mode",
            "Select Mode"});
            this.ComboBox_OptMode.Location = new System.Drawing.Point(104, 80);
            this.ComboBox_OptMode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ComboBox_OptMode.Name = "ComboBox_OptMode";
            this.ComboBox_OptMode.Size = new System.Drawing.Size(120, 21);
            this.ComboBox_OptMode.TabIndex = 16;
            this.ComboBox_OptMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_OptMode_SelectedIndexChanged);
            // 
            // Checkbox_ProtoExtFlag
            // 
            this.Checkbox_ProtoExtFlag.AutoSize = true;
            this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
            this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
            this.Checkbox_ProtoExtFlag.Size = new System.Drawing.Size(137, 17);
            this.Checkbox_ProtoExtFlag.TabIndex = 15;
            this.Checkbox_ProtoExtFlag.Text = "Protocal Extension Flag";
            this.Checkbox_ProtoExtFlag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_Option_Flag
            // 
            this.Checkbox_Option_Flag.AutoSize = true;
            this.Checkbox_Option_Flag.Location = new System.Drawing.Point(8, 38);
            this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(83, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag ";
            this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_RFU_Flag
            // 
            this.Checkbox_RFU_Flag.AutoSize = true;
            this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
            this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
            this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
            this.Checkbox_RFU_Flag.TabIndex = 13;
            this.Checkbox_RFU_Flag.Text = "RFU Flag";
            this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
            // 
            // Textbox_SendUID
            // 
            this.Textbox_SendUID.Location = new System.Drawing.Point(112, 128);
            this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Textbox_SendUID.MaxLength = 16;
            this.Textbox_SendUID.Name = "Textbox_SendUID";
            this.Textbox_SendUID.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendUID.TabIndex = 46;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 45;
            this.label_UID.Text = "UID";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 48;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO15693_GetOTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_GetOTP";
            this.Text = "Form_ISO15693_GetOTP";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
