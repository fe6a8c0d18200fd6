/*
 * Sends user-entered raw bytes through the shared ClassLANRELIX_ISO15693 object's
 * transparent-with-CRC command, using a chosen timeout setting, and shows the reply. Run parses
 * the hex text and passes the combo box index as the timeout mode. It has the shared object encode
 * and poll the frame and logs the transport outcome to that object's TextBoxLog. It then prints
 * the status byte and any trailing bytes. SetClassLANRELIX_ISO15693 has to be called before Run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO15693_TransparentWithCRC : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Must be set through SetClassLANRELIX_ISO15693 before Run is called, because Run
        /// dereferences it with no null check.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;
        private TextBox Textbox_TxRF;
        private Label label13;
        private RichTextBox richTextBox_Resp;
        private GroupBox groupBox_Send;
        private Label label1;
        /// <summary>
        /// SelectedIndex is cast straight to ClassLANRELIX_ISO15693.TimeOutMode, so the item order
        /// here must follow that enum's order, starting with "PreviousSetting" at 0.
        /// </summary>
        private ComboBox Combobox_TimeoutMode;
        private GroupBox groupBox_Resp;
  
        //-------------------------------------------------------
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        //-------------------------------------------------------
        public int Run() 
        {
            // Returns 0 on input failure or an error status, the raw PollingCmd code on transport
            // failure, and 1 only for status 0x01.
            int FuncResult;
            UInt16 CmdData_toTX = 0;
            byte[] aryData_fromRX = new byte[256];
            int aryData_fromRX_len = 0;
            UInt16 CmdData_fromRX = 0;
            byte[] aryData_toTX = new byte[256];
            int TX_lenData = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The text box allows 100 characters, so at most 50 bytes of hex can reach this
            // 100-byte buffer.
            byte[] TxRF_data = new byte[100];
            int TxRF_len     = 0;

            // Only spaces are stripped before conversion. A result of 0 or -1 aborts with no
            // message.
            FuncResult  = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ", ""), ref TxRF_data, ref TxRF_len);
            if (FuncResult == 0) 
                return 0;      

            if (FuncResult == -1)
                return 0;

            // The length is narrowed to a byte; the 50-byte input limit keeps it in range.
            LANRELIX_ISO15693.TYPESPC_TransparentWithCRC_CONVTX((ClassLANRELIX_ISO15693.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, TxRF_data, (byte)TxRF_len, ref CmdData_toTX, ref aryData_toTX, ref TX_lenData);
            FuncResult = LANRELIX_ISO15693.PollingCmd(CmdData_toTX, aryData_toTX, TX_lenData, ref CmdData_fromRX, ref aryData_fromRX, ref aryData_fromRX_len);
            switch (FuncResult)
            { 
                case  1:    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";            break;
                case  0:    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";             break;
                case -1:    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";                  break;
                case -2:    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";    break;
                case -3:    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";         break;
            }
            // Scrolling to the end keeps the newest log line visible.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();    

            // Transport failure codes are returned as they are.
            if (FuncResult != 1)           	
                return FuncResult;        
       
            string TextVar   = "";
            // On success the status is shown, followed by any payload bytes after it.
            if (aryData_fromRX[0] == 0x01)
            {
                TextVar      = "Response> 01 - Resp OK\r\n";
                if (aryData_fromRX_len > 1)
                    TextVar += "Data> " + BitConverter.ToString(aryData_fromRX, 1, aryData_fromRX_len - 1).Replace("-", "") + "\r\n";
                FuncResult   = 1;
            }
            else
            {
                // Any status other than 0x01 is an error. It is shown as two hex digits, followed
                // by the remaining bytes as error data.
                TextVar      = "Response> " + Convert.ToString(aryData_fromRX[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (aryData_fromRX_len > 1)
                    TextVar += "Err Data> " + BitConverter.ToString(aryData_fromRX, 1, aryData_fromRX_len - 1).Replace("-", "") + "\r\n";
                FuncResult    = 0;
            }

            richTextBox_Resp.Text = TextVar;
            richTextBox_Resp.Refresh();

            return FuncResult;
        }

        //-------------------------------------------------------

        public Form_ISO15693_TransparentWithCRC()
        {
            InitializeComponent();

            // Selecting index 0 ensures Run never casts -1, the value of an empty selection.
            Combobox_TimeoutMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Releases the components container when it exists, then the base form's resources.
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
            this.Textbox_TxRF = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.groupBox_Send.TabIndex = 82;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "TransparentWithCRC Cmd ";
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
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 81;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "TransparentWithCRC Cmd Response";
            // 
            // Form_ISO15693_TransparentWithCRC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_TransparentWithCRC";
            this.Text = "Form_ISO15693_TransparentWithCRC";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
