/*
 * Provides a borderless panel whose Run method sends a select command built from a cascade level
 * and a 4-byte hex UID, then decodes the SAK byte of the reply. The shared ClassLANRELIX_ISO14443A
 * object, set through SetClassLANRELIX_ISO14443A before Run, supplies the saved UID, hex
 * conversion, frame building, polling, SAK parsing and the log box. The constructor picks the
 * first cascade entry and checks "Load SavedUID", so by default each Run first copies SaveUID into
 * the UID box. Run returns 1 only when the status is 0x01 and the SAK parses. Bad input, an error
 * status or a malformed reply give 0, and a failed poll returns PollingCmd's code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace WindowsApplication1
{
    public class Form_ISO14443A_Select : System.Windows.Forms.Form
    {
        /// <summary>
        /// Item order matters: Run casts SelectedIndex straight to
        /// ClassLANRELIX_ISO14443A.CascadeLevel, so "Default value" at index 0 maps to enum value
        /// 0.
        /// </summary>
        private System.Windows.Forms.ComboBox Combobox_CascadeLevel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.TextBox Textbox_SendUID;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.Combobox_CascadeLevel = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // Combobox_CascadeLevel
            // 
            this.Combobox_CascadeLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CascadeLevel.FormattingEnabled = true;
            this.Combobox_CascadeLevel.Items.AddRange(new object[] {
            "Default value",
            "Cascade Level 1",
            "Cascade Level 2",
            "Cascade Level 3"});
            this.Combobox_CascadeLevel.Location = new System.Drawing.Point(112, 16);
            this.Combobox_CascadeLevel.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_CascadeLevel.Name = "Combobox_CascadeLevel";
            this.Combobox_CascadeLevel.Size = new System.Drawing.Size(112, 21);
            this.Combobox_CascadeLevel.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Cascade Level";
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label13);
            this.groupBox_Send.Controls.Add(this.Combobox_CascadeLevel);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 74;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Select Cmd ";
            // 
            // Textbox_SendUID
            // 
            this.Textbox_SendUID.Location = new System.Drawing.Point(112, 40);
            this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendUID.MaxLength = 8;
            this.Textbox_SendUID.Name = "Textbox_SendUID";
            this.Textbox_SendUID.Size = new System.Drawing.Size(97, 20);
            this.Textbox_SendUID.TabIndex = 22;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 40);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 13);
            this.label13.TabIndex = 21;
            this.label13.Text = "UID";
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
            this.groupBox_Resp.Text = "A_Select Cmd Response";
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
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 64);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 38;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO14443A_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Select";
            this.Text = "Form_ISO14443A_Select";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        //Function : Set LANRELIX_ISO14443A
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }


        //Function : Execution
        public int Run()
        {

            UInt16 TX_FiFoLen = 0;
            byte[] TX_FiFo = new byte[256];
            int TX_Idx = 0;
            UInt16 RX_FiFoLen = 0;
            byte[] RX_FiFo = new byte[256];
            int Ret_RX_Idx = 0;
            int Ret;
            // Sized for the four bytes that an eight-digit hex string yields.
            byte[] UID = new byte[4];
            int UID_Len = 0;


            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            //User Ctrl UID Load
            if (checkBox_LoadSavedUID.Checked == true)
                Textbox_SendUID.Text = LANRELIX_ISO14443A.SaveUID;


            // While the box is checked, the saved UID overwrites whatever was typed. A short UID
            // is left-padded to eight hex digits, e.g. "1234" becomes "00001234". Conversion
            // results 0 and -1 both end Run with 0 before anything is sent.
            Ret = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_SendUID.Text.PadLeft(8, '0'), ref UID, ref UID_Len);
            if (Ret == 0)
            {
                return 0;
            }
            else if (Ret == -1)
            {
                return 0;
            }

            //TX
            LANRELIX_ISO14443A.TYPESTD_A_Select_CONVTX((ClassLANRELIX_ISO14443A.CascadeLevel)Combobox_CascadeLevel.SelectedIndex, UID, ref TX_FiFoLen, ref TX_FiFo, ref TX_Idx);
            //Send & Rx
            Ret = LANRELIX_ISO14443A.PollingCmd(TX_FiFoLen, TX_FiFo, TX_Idx, ref RX_FiFoLen, ref RX_FiFo, ref Ret_RX_Idx);

            // PollingCmd results 1 through -3 each append one line to the shared log; any other
            // code logs nothing but is still returned below.
            switch (Ret)
            {
                case 1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view, and
            // Refresh repaints now instead of waiting for the message loop.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            // Only a completed exchange goes on to decode the reply; otherwise the reply box stays
            // empty.
            if (Ret != 1)
                return Ret;


            //RX Msg
            string Str_Temp;

            Str_Temp = "";
            if (RX_FiFo[0] == 0x01)//Successful
            {
                byte SAK = 0;
                // The helper extracts SAK from the reply; any result other than 1 is reported as a
                // wrong data format even though the status byte was OK.
                Ret = LANRELIX_ISO14443A.TYPESTD_A_Select_CONVRX_OK(RX_FiFo, Ret_RX_Idx, ref SAK);
                if (Ret == 1)
                {
                    bool Endof_UID;
                    bool Compliant_ISO14;


                    // Both flags start false, so if the helper leaves them untouched the text
                    // reads "UID Not Complete".
                    Endof_UID = false;
                    Compliant_ISO14 = false;

                    Str_Temp = "Response> 01 - Resp OK\r\n";
                    Str_Temp += "SAK> " + Convert.ToString(SAK, 16).ToUpper().PadLeft(2, '0') + " - ";


                    // Level 4 compliance is shown only when the UID is reported complete; an
                    // incomplete UID prints no compliance text.
                    LANRELIX_ISO14443A.ASTFUNC_CONV_SAK(SAK, ref Endof_UID, ref Compliant_ISO14);
                    if (Endof_UID == false)
                    {
                        Str_Temp += "UID Not Complete";
                    }
                    else
                    {
                        Str_Temp += "UID Complete ,";
                        if (Compliant_ISO14 == true)
                            Str_Temp += "Compliant Lv4";
                        else
                            Str_Temp += "Not compliant Lv4";
                    }
                    Str_Temp += "\r\n";
                    Ret = 1;

                }
                else
                {
                    Str_Temp = "Response> 01 - Resp OK\r\n";
                    Str_Temp += "But Wrong Data format\r\n";
                    Ret = 0;
                }
            }
            else
            {
                // The status shows as two upper-case hex digits, and any bytes after it are joined
                // without separators, e.g. 02 AB CD gives "02 - Resp Err" and "Err Data> ABCD".
                Str_Temp = "Response> " + Convert.ToString(RX_FiFo[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (Ret_RX_Idx > 1)
                    Str_Temp += "Err Data> " + BitConverter.ToString(RX_FiFo, 1, Ret_RX_Idx - 1).Replace("-", "") + "\r\n";
                Ret = 0;
            }


            richTextBox_Resp.Text = Str_Temp;
            richTextBox_Resp.Refresh();

            return Ret;
        }

        private System.ComponentModel.IContainer components = null;

        public Form_ISO14443A_Select()
        {
            InitializeComponent();
            // Index 0 gives Run a defined cascade level from the start, and the checked box makes
            // the saved UID the default source.
            Combobox_CascadeLevel.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }

    }
}
