/*
 * Sends the read-OTP-UID command to a tag and shows the six-byte identifier from its reply, using
 * the same sequence as the system-information panel. Run gathers the flag checkboxes, operation
 * mode and UID text, and has the shared helper build the flag byte, UID bytes and TX frame. It
 * then polls the reader and logs the poll result to the helper's log box. A passing poll whose
 * reply starts with 0x01 is decoded into the identifier, and any other first byte is shown as an
 * error along with its trailing bytes. The mode combo box enables the UID input only in Address
 * Mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1
{  
    /// <summary>
    /// Panel that sends the read-OTP-UID command to one tag and shows the six-byte identifier from
    /// its reply. SetClassLANRELIX_ISO15693 must be called before Run, or every Run call throws on
    /// the null field.
    /// </summary>
    public class Form_ISO15693_ReadOTP_UID : System.Windows.Forms.Form
	{
        /// <summary>
        /// Helper supplying SaveUID, TextBoxLog and every conversion and polling call. It stays
        /// null until SetClassLANRELIX_ISO15693 is called.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox ComboBox_OptMode;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        private System.Windows.Forms.TextBox Textbox_SendUID;
        private System.Windows.Forms.Label label_UID;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private CheckBox checkBox_LoadSavedUID;


        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693; 
        }

        /// <summary>
        /// Returns the poll's code when the poll does not pass, Pass when the identifier decodes,
        /// and Fail for an error reply or rejected data. It returns 0, without sending, when UID
        /// conversion yields 0 or -1. The response box is not cleared first, so a run that stops
        /// early leaves the previous reply on screen.
        /// </summary>
        public int Run()
        {
            //TYPESICCus_ReadOTP_UID_CONVTX
            ushort TXMode = 0;
            Byte[] TXData = new Byte[256];
            int TXLen = 0;
            ushort RXMode = 0;
            Byte[] RXData = new Byte[256];
            int RXLen = 0;
            int RetVal = 0; 

            Byte Convert_ISO15693_Flag = 0;
            Byte[] Convert_SendUID = new Byte[8];
            int Convert_SendUIDSize = 0;

            // When checked, the saved UID replaces the typed text on every call. The constructor
            // checks it by default.
            if ( checkBox_LoadSavedUID.Checked == true )
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;

            //Button Send TX Command
            //Convert Interface CONVTX
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked,
                Checkbox_Option_Flag.Checked,
                Checkbox_ProtoExtFlag.Checked,
                (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,
                ref Convert_ISO15693_Flag);
            // The UID text is parsed whatever the mode, even while the input is disabled. Results
            // 0 and -1 end Run before any frame is built.
            RetVal = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref Convert_SendUID, ref Convert_SendUIDSize);
            if (RetVal == 0)
            {
                return 0;
            }
            else if (RetVal == -1)
            {
                return 0;
            }
            // TXMode, TXData and TXLen come out of this call and feed PollingCmd directly.
            LANRELIX_ISO15693.TYPESICCus_ReadOTP_UID_CONVTX(Convert_ISO15693_Flag, Convert_SendUID, ref TXMode, ref TXData, ref TXLen);

            //Polling Cmd
            RetVal = LANRELIX_ISO15693.PollingCmd(TXMode, TXData, TXLen, ref RXMode, ref RXData, ref RXLen);

            //Display
            //polling ret val
            switch (RetVal)
            {
                // Each known result code adds one log line. Other values add nothing, but the log
                // is still scrolled.
                case (int)ClassLANRELIX_ISO15693.ResultCode.Pass:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO15693.ResultCode.Fail:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO15693.ResultCode.NoResponse:
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO15693.ResultCode.TxDataFormatErr:
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO15693.ResultCode.RxDataFormatErr:
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            // The caret is moved to the end of the text and scrolled to, so the newest log entry
            // stays visible.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            // Only a passing poll leaves a reply to decode.
            if (RetVal != (int)ClassLANRELIX_ISO15693.ResultCode.Pass)
                return RetVal; // Error Not Pass 

            //Method 2: Check RXOK with CONVRX 
            String richTextBox_RespStr = "";
            // A first reply byte of 0x01 is decoded as a good reply, and any other value is
            // printed as an error code.
            if (RXData[0] == 0x01)
            {
                // Sized for the six bytes the display prints, which appear as 12 hex characters
                // once the dashes are removed.
                Byte[] Convert_ReceiveUID = new Byte[6];
                //Convert CONVRXOK >> Display
                RetVal = LANRELIX_ISO15693.TYPESICCus_ReadOTP_UID_CONVRX_OK(RXData, RXLen,
                    ref Convert_ReceiveUID);
                if (RetVal == (int)ClassLANRELIX_ISO15693.ResultCode.Pass)
                {
                    //display data
                    richTextBox_RespStr = "Response> 01 - Resp OK\r\n";
                    richTextBox_RespStr += "OTPUID> " + BitConverter.ToString(Convert_ReceiveUID,
                        0, 6).Replace("-", "") + "\r\n";
                    RetVal = (int)ClassLANRELIX_ISO15693.ResultCode.Pass;
                }
                else //Format Err
                {
                    //display data
                    richTextBox_RespStr = "Response> 01 - Resp OK\r\n";
                    richTextBox_RespStr += "But Wrong Data format\r\n";
                    // The status byte was 0x01 but the decoder rejected the data, so the run still
                    // fails.
                    RetVal = (int)ClassLANRELIX_ISO15693.ResultCode.Fail;
                }
            }
            else //Method 1: Resp Err
            {
                //Display data
                richTextBox_RespStr = "Response> " + RXData[0].ToString("X").PadLeft(2, '0') + " - Resp Err\r\n";
                // Bytes after the status byte are dumped as hex, so RXLen 4 prints three bytes and
                // RXLen 1 prints only the status line.
                if (RXLen > 1)
                    richTextBox_RespStr += "Err Data> " + BitConverter.ToString(RXData, 1,
                        RXLen - 1).Replace("-", "") + "\r\n";
                RetVal = (int)ClassLANRELIX_ISO15693.ResultCode.Fail;
            }
            //Display
            richTextBox_Resp.Text = richTextBox_RespStr;
            // The text is assigned once and repainted immediately.
            richTextBox_Resp.Refresh();
            return RetVal;
        }

        private System.ComponentModel.IContainer components = null;

		public Form_ISO15693_ReadOTP_UID()
		{
			InitializeComponent();

            // Setting index 0 after the handler is attached raises SelectedIndexChanged, which
            // disables the UID input at startup.
            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
		}

        /// <summary>
        /// Dispose Allocated All Resource
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The component container is disposed only on the explicit-dispose path, before the
			// base form is disposed.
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
        /// Initial All Components of Form
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.label_UID = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.groupBox_Resp.TabIndex = 73;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "ReadXUID Cmd Response";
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
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 74;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "ReadXUID Cmd ";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 61;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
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
            this.groupBox1.TabIndex = 53;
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
            this.ComboBox_OptMode.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox_OptMode.Name = "ComboBox_OptMode";
            this.ComboBox_OptMode.Size = new System.Drawing.Size(120, 21);
            this.ComboBox_OptMode.TabIndex = 16;
            this.ComboBox_OptMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_OptMode_SelectedIndexChanged);
            // 
            // Checkbox_ProtoExtFlag
            // 
            this.Checkbox_ProtoExtFlag.AutoSize = true;
            this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
            this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2);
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
            this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(80, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag";
            this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_RFU_Flag
            // 
            this.Checkbox_RFU_Flag.AutoSize = true;
            this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
            this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
            this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
            this.Checkbox_RFU_Flag.TabIndex = 13;
            this.Checkbox_RFU_Flag.Text = "RFU Flag";
            this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
            // 
            // Textbox_SendUID
            // 
            this.Textbox_SendUID.Location = new System.Drawing.Point(112, 128);
            this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendUID.MaxLength = 16;
            this.Textbox_SendUID.Name = "Textbox_SendUID";
            this.Textbox_SendUID.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendUID.TabIndex = 52;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 51;
            this.label_UID.Text = "UID";
            // 
            // Form_ISO15693_ReadOTP_UID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_ReadOTP_UID";
            this.Text = "Form_ISO15693_ReadOTP_UID";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private void Textbox_RespOTP_UID_TextChanged(object sender, EventArgs e)
        {

        }

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Address Mode (index 1) enables the UID input. Unlike the system-information
            // panel, the input stays visible but greyed out in the other modes.
            if (ComboBox_OptMode.SelectedIndex == 1) //Address Mode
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
	}
}
