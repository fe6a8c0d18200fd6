/*
 * A borderless WinForms panel that sends one WriteOTP_UID (WriteXUID) command and shows the tag's
 * reply. SetClassLANRELIX_ISO15693 must be called before Run, because Run uses that shared object
 * for everything: the saved UID, the flag byte, hex parsing, packet encoding, polling and the
 * shared log box. Run reads the flag checkboxes and the operation mode, then parses the UID and
 * XUID hex text. It has the shared object build and poll the packet, logs the polling outcome, and
 * decodes the first response byte into this form's response box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;



namespace WindowsApplication1
{
    public class Form_ISO15693_WriteOTP_UID : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared protocol helper; it stays null until SetClassLANRELIX_ISO15693 is called.
        /// </summary>
        ClassLANRELIX_ISO15693 LANRELIX_ISO15693;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox Textbox_SendOTP_UID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox ComboBox_OptMode;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        private System.Windows.Forms.TextBox Textbox_SendUID;
        private System.Windows.Forms.Label label_UID;
        private RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        /// <summary>
        /// Returns 0 if either hex field fails to parse, PollingCmd's code if that code is not 1,
        /// and otherwise 1 or 0 depending on the first response byte.
        /// </summary>
        public int Run()  //write OTP_UID
        {
            // local variables

            // for send
            UInt16 TX_Pck_Len = 0;
            Byte[] TX_Pck_DataBytes = new Byte[256];
            int b_IEC_CHECK_OK = 0;

            // for rec
            UInt16 RX_Pck_Len = 0;
            Byte[] RX_Pck_DataBytes = new Byte[256];
            int RX_DataBytesLen = 0;
            int re;

            // The box is cleared first so an old reply is not left showing when Run returns early;
            // Refresh repaints it at once.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();


            // 1. form cmd packet
            Byte b_OptionFlag = 0;
            // This overwrites the UID text even while the field is disabled, and the field is
            // parsed below in every mode.
            if (checkBox_LoadSavedUID.Checked)
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            // The three checkboxes and the mode are packed into b_OptionFlag; SelectedIndex is
            // cast straight to OperationMode, so the combo item order must match the enum values.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(
                Checkbox_RFU_Flag.Checked,
                Checkbox_Option_Flag.Checked,
                Checkbox_ProtoExtFlag.Checked,
                (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,
                ref b_OptionFlag);

            Byte[] UID = new Byte[8];
            int UID_len = 0;
            // Both failure results, 0 and -1, return 0 quietly, with nothing written to the log.
            int UID_isOK = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref UID, ref UID_len);
            if (UID_isOK == 0)
            {
                return 0;
            }
            else if (UID_isOK == -1)
            {
                return 0;
            }

            // XUID
            Byte[] XUID = new Byte[6];
            int XUID_len = 0;
            // The XUID textbox has MaxLength 12, matching the 6-byte buffer at two characters per
            // byte; the UID textbox's MaxLength 16 matches its 8 bytes in the same way.
            UID_isOK = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendOTP_UID.Text, ref XUID, ref XUID_len);
            if (UID_isOK == 0)
            {
                return 0;
            }
            else if (UID_isOK == -1)
            {
                return 0;
            }

            // This fills the TX buffer, its length and b_IEC_CHECK_OK, and all three are passed to
            // PollingCmd unchanged.
            LANRELIX_ISO15693.TYPESICCus_WriteOTP_UID_CONVTX(
                    b_OptionFlag,
                    UID,
                    XUID,
                    ref TX_Pck_Len,
                    ref TX_Pck_DataBytes,
                    ref b_IEC_CHECK_OK);


            // On success PollingCmd fills RX_Pck_DataBytes and sets RX_DataBytesLen, which sizes
            // the error dump below.
            int re1 = LANRELIX_ISO15693.PollingCmd(TX_Pck_Len, TX_Pck_DataBytes, b_IEC_CHECK_OK,
                                      ref RX_Pck_Len, ref RX_Pck_DataBytes, ref RX_DataBytesLen);

            // A return code outside 1 to -3 adds no log text.
            switch (re1)
            {
                case 1:  // already send out cmd and received response
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:  // can not send out cmd, need error handling
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1: // can not receive response
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2: //Tx data packet not correct
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3: //Rx data packet not correct
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }


            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // On any polling failure the response box stays empty.
            if (re1 != 1)
                return re1;




            string strResp = "";
            // Only a first byte of 1 counts as success; every other value is shown as an error.
            if (RX_Pck_DataBytes[0] == 1)
            {
                strResp = "Response> 01 - Resp OK" + "\r\n";
                re = 1;

            }
            else
            {
                // For example, a first byte of 0x0A gives "a", then "A", then padded "0A".
                strResp = "Response> " + System.Convert.ToString(RX_Pck_DataBytes[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
                if (RX_DataBytesLen > 1)
                {
                    // Here the remaining bytes are dumped without separators; for example, RX 02
                    // 0F with length 2 gives "Err Data> 0F".
                    strResp = strResp + "Err Data> " + System.BitConverter.ToString(RX_Pck_DataBytes, 1, RX_DataBytesLen - 1).Replace("-", "") + "\r\n";
                }
                re = 0;
            }
            richTextBox_Resp.Text = strResp;
            richTextBox_Resp.Refresh();
            return re;
        }
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Setting SelectedIndex from -1 to 0 raises SelectedIndexChanged, which starts the UID
        /// field disabled.
        /// </summary>
        public Form_ISO15693_WriteOTP_UID()
        {
            InitializeComponent();

            // 
            // UI Set
            // 
            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }

        /// <summary>
        /// The UID entry is enabled only for Address Mode (index 1); Non Address and Select Mode
        /// disable it.
        /// </summary>
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ComboBox_OptMode.SelectedIndex == 1) // Addressing Mode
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
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; it also wires the combo's SelectedIndexChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.Textbox_SendOTP_UID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 71;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "WriteXUID Cmd Response";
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
            this.groupBox_Send.Controls.Add(checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.Textbox_SendOTP_UID);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label_UID);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 72;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "WriteXUID Cmd ";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 176);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 70;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // Textbox_SendOTP_UID
            // 
            this.Textbox_SendOTP_UID.Location = new System.Drawing.Point(112, 152);
            this.Textbox_SendOTP_UID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Textbox_SendOTP_UID.MaxLength = 12;
            this.Textbox_SendOTP_UID.Name = "Textbox_SendOTP_UID";
            this.Textbox_SendOTP_UID.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendOTP_UID.TabIndex = 52;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 152);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 51;
            this.label1.Text = "XUID";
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
            this.groupBox1.TabIndex = 50;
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
            this.Textbox_SendUID.TabIndex = 49;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 48;
            this.label_UID.Text = "UID";
            // 
            // Form_ISO15693_WriteOTP_UID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_WriteOTP_UID";
            this.Text = "Form_ISO15693_WriteOTP_UID";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
