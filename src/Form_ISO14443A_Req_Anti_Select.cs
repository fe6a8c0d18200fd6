/*
 * Shows a borderless WinForms panel that sends an ISO 14443A request, anticollision and select
 * combo command and displays the card's answer. The protocol object must be attached with
 * SetClassLANRELIX_ISO14443A before Run is called. Run reads the two drop-downs and has the
 * protocol object build the TX packet. It then polls the reader, appends the link result to the
 * protocol object's log box, and decodes the reply into cascade level, SAK and UID text. When Save
 * UID is ticked, the UID hex string is also stored in the protocol object's SaveUID property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443A_Req_Anti_Select : Form
    {
        private GroupBox groupBox_Resp;
        private GroupBox groupBox_Send;
        private RichTextBox richTextBox_Resp;
        private ComboBox ComboBox_ReqMode;
        private Label label2;
        private ComboBox Combobox_CollMaskVal;
        private Label label4;
        private CheckBox checkBox_SaveUID;
        /// <summary>
        /// Protocol helper supplied through SetClassLANRELIX_ISO14443A; it is null until then and
        /// Run dereferences it directly, so the setter must come first.
        /// </summary>
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// components is never assigned in this class, so only the base disposal does work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.checkBox_SaveUID = new System.Windows.Forms.CheckBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Combobox_CollMaskVal = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ComboBox_ReqMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.checkBox_SaveUID);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 75;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Req_Anti_Select_Cmd Response";
            // 
            // checkBox_SaveUID
            // 
            this.checkBox_SaveUID.AutoSize = true;
            this.checkBox_SaveUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_SaveUID.Location = new System.Drawing.Point(160, 16);
            this.checkBox_SaveUID.Name = "checkBox_SaveUID";
            this.checkBox_SaveUID.Size = new System.Drawing.Size(73, 17);
            this.checkBox_SaveUID.TabIndex = 9;
            this.checkBox_SaveUID.Text = "Save UID";
            this.checkBox_SaveUID.UseVisualStyleBackColor = true;
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 40);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 208);
            this.richTextBox_Resp.TabIndex = 3;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.Combobox_CollMaskVal);
            this.groupBox_Send.Controls.Add(this.label4);
            this.groupBox_Send.Controls.Add(this.ComboBox_ReqMode);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 76;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Req_Anti_Select_Cmd";
            // 
            // Combobox_CollMaskVal
            // 
            this.Combobox_CollMaskVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CollMaskVal.FormattingEnabled = true;
            this.Combobox_CollMaskVal.Items.AddRange(new object[] {
            "0",
            "1"});
            this.Combobox_CollMaskVal.Location = new System.Drawing.Point(112, 46);
            this.Combobox_CollMaskVal.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_CollMaskVal.Name = "Combobox_CollMaskVal";
            this.Combobox_CollMaskVal.Size = new System.Drawing.Size(56, 21);
            this.Combobox_CollMaskVal.TabIndex = 34;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 50);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 33;
            this.label4.Text = "CollMaskVal";
            // 
            // ComboBox_ReqMode
            // 
            this.ComboBox_ReqMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_ReqMode.FormattingEnabled = true;
            this.ComboBox_ReqMode.Items.AddRange(new object[] {
            "Request Cmd",
            "Wakeup Cmd"});
            this.ComboBox_ReqMode.Location = new System.Drawing.Point(112, 19);
            this.ComboBox_ReqMode.Name = "ComboBox_ReqMode";
            this.ComboBox_ReqMode.Size = new System.Drawing.Size(104, 21);
            this.ComboBox_ReqMode.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 19);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Req Mode";
            // 
            // Form_ISO14443A_Req_Anti_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Req_Anti_Select";
            this.Text = "Form_ISO14443A_Req_Anti_LoadKey_Authent";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Attaches the shared protocol object that builds packets, polls the reader and owns the
        /// log box; call this before Run.
        /// </summary>
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            this.LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }
        /// <summary>
        /// Returns 1 on success, passes through PollingCmd's code unchanged whenever it is not 1,
        /// and returns 0 when the card reports an error status or the decoder rejects the reply.
        /// </summary>
        public int Run()
        {


            ushort usTxLen = 0;
            // 256-byte buffers are passed by ref, so the packet builder and PollingCmd can fill
            // them or replace them.
            byte[] pbtTxData = new byte[256];
            int iTxDataLen = 0;

            ushort usMaxReturnLen = 0;
            byte[] pbtRxData = new byte[256];
            int piGetByteAmount = 0;


            // Clears the previous response before the exchange; on a link failure the box is left
            // empty.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The selected indices are cast straight to the enums, so the item order in each combo
            // box must stay in step with the enum member order.
            LANRELIX_ISO14443A.TYPESTDCombo_A_Req_Anti_Select_CONVTX(
                (ClassLANRELIX_ISO14443A.ReqMode)ComboBox_ReqMode.SelectedIndex,
                (ClassLANRELIX_ISO14443A.CollisionMarkValue)Combobox_CollMaskVal.SelectedIndex,
                ref usTxLen, ref pbtTxData, ref iTxDataLen);


            //'polling
            int iRetCode = LANRELIX_ISO14443A.PollingCmd(usTxLen, pbtTxData, iTxDataLen, ref usMaxReturnLen, ref pbtRxData, ref piGetByteAmount);

            // Only these five codes produce a log line; any other code adds nothing.
            switch (iRetCode)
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
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            if (iRetCode != 1)
                return iRetCode;



            string strDisp = "";
            // The first reply byte is the status; 0x01 means the card answered OK, and any other
            // value is shown as an error code.
            if (pbtRxData[0] == 0x01)
            { //'resp ok
                byte[] pbtUID = new byte[10]; ;
                byte btUIDCascadeLv = 0;
                byte btSAK = 0;
                // Fills the cascade level, SAK and up to 10 UID bytes; a return of 1 means the
                // reply format was accepted.
                iRetCode = LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_Select_CONVRX_OK(pbtRxData, piGetByteAmount, ref btUIDCascadeLv, ref btSAK, ref pbtUID);
                if (iRetCode == 1)
                {
                    ;
                    bool blUIDComplete = false;
                    bool blStdCompliant = false;

                    strDisp = "Response> 01 - Resp OK\r\n";

                    // PadLeft(1) leaves the single hex digit as is, e.g. level 2 prints "2".
                    strDisp += "UID Cascade> " + Convert.ToString(((byte)(btUIDCascadeLv)), 16).ToUpper().PadLeft(1, '0') + " Level - ";
                    // Level 1, 2 and 3 map to 4, 7 and 10 UID bytes; any other level prints no
                    // length and, below, no UID line.
                    if (btUIDCascadeLv == 0x01)
                    {
                        strDisp += "(UID 4 Bytes)";
                    }
                    else if (btUIDCascadeLv == 0x02)
                    {
                        strDisp += "(UID 7 Bytes)";
                    }
                    else if (btUIDCascadeLv == 0x03)
                    {
                        strDisp += "(UID 10 Bytes)"; ;
                    }
                    strDisp += "\r\n";
                    // The SAK is printed as two hex digits, e.g. 0x08 gives "08", then split by
                    // ASTFUNC_CONV_SAK into the complete and compliance flags.
                    strDisp += "SAK> " + Convert.ToString(((byte)(btSAK)), 16).ToUpper().PadLeft(2, '0') + " - ";

                    LANRELIX_ISO14443A.ASTFUNC_CONV_SAK(btSAK, ref blUIDComplete, ref blStdCompliant);
                    if (blUIDComplete == false)
                        strDisp += "UID Not Complete";
                    else
                    {
                        strDisp += "UID Complete ,";
                        if (blStdCompliant == true)
                            strDisp += "Compliant Lv4";
                        else
                            strDisp += "Not compliant Lv4";
                    }

                    strDisp += "\r\n";
                    // Display and SaveUID use the same byte count, e.g. level 2 with bytes 04 A1
                    // B2 C3 D4 E5 F6 gives "04A1B2C3D4E5F6".
                    if (btUIDCascadeLv == 0x01)
                    {
                        if (checkBox_SaveUID.Checked == true)
                            LANRELIX_ISO14443A.SaveUID = BitConverter.ToString(pbtUID, 0, 4).Replace("-", "");
                        strDisp += "UID> " + BitConverter.ToString(pbtUID, 0, 4).Replace("-", "") + "\r\n";
                    }
                    else if (btUIDCascadeLv == 0x02)
                    {
                        if (checkBox_SaveUID.Checked == true)
                            LANRELIX_ISO14443A.SaveUID = BitConverter.ToString(pbtUID, 0, 7).Replace("-", "");
                        strDisp += "UID> " + BitConverter.ToString(pbtUID, 0, 7).Replace("-", "") + "\r\n";
                    }
                    else if (btUIDCascadeLv == 0x03)
                    {
                        if (checkBox_SaveUID.Checked == true)
                            LANRELIX_ISO14443A.SaveUID = BitConverter.ToString(pbtUID, 0, 10).Replace("-", "");
                        strDisp += "UID> " + BitConverter.ToString(pbtUID, 0, 10).Replace("-", "") + "\r\n";
                    }



                    iRetCode = 1;
                }
                else
                {
                    strDisp = "Response> 01 - Resp OK\r\n";
                    strDisp += "But Wrong Data format\r\n";

                    iRetCode = 0;
                }
            }
            else
            {
                // Prints the status as two hex digits, followed by bytes 1 to piGetByteAmount-1;
                // e.g. the reply 02 1A 2B gives "Response> 02 - Resp Err" and "Err Data> 1A2B".
                strDisp = "Response> " + Convert.ToString(((byte)(pbtRxData[0])), 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (piGetByteAmount > 1)
                    strDisp += "Err Data> " + BitConverter.ToString(pbtRxData, 1, (int)(piGetByteAmount - 1)).Replace("-", "") + "\r\n";
                iRetCode = 0;
            }
            richTextBox_Resp.Text = strDisp;
            richTextBox_Resp.Refresh();
            return iRetCode;


        }
        /// <summary>
        /// Defaults are Request Cmd, mask 0 and Save UID ticked, so Run starts with valid indices
        /// for both enum casts.
        /// </summary>
        public Form_ISO14443A_Req_Anti_Select()
        {
            InitializeComponent();
            ComboBox_ReqMode.SelectedIndex = 0;
            Combobox_CollMaskVal.SelectedIndex = 0;
            checkBox_SaveUID.Checked = true;
        }
    }
}
