/*
 * Borderless form that sends a halt command through a shared ClassLANRELIX_PICO object and shows
 * the device's reply. SetClassLANRELIX_PICO must be called before Run, because Run uses that
 * object for building, sending and logging. Run turns the selected timeout into a packet, polls
 * for the answer and writes the outcome to the shared log box. When the exchange succeeds, it
 * decodes the reply's first byte into the response box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_PICO_Halt : Form
    {

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox_Resp;
        private RichTextBox richTextBox_Resp;
        private GroupBox groupBox_Send;
        private Label label1;
        private ComboBox Combobox_TimeoutMode;

        private ClassLANRELIX_PICO  LANRELIX_PICO;
        public Form_PICO_Halt()
        {
            InitializeComponent();
            // Starts on "PreviousSetting", so Run always has a valid index to cast.
            Combobox_TimeoutMode.SelectedIndex = 0;
        }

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
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 89);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 83;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "Halt Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(5, 18);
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
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 78);
            this.groupBox_Send.TabIndex = 84;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "Halt Cmd Response";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 37);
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
            this.Combobox_TimeoutMode.Location = new System.Drawing.Point(108, 34);
            this.Combobox_TimeoutMode.Name = "Combobox_TimeoutMode";
            this.Combobox_TimeoutMode.Size = new System.Drawing.Size(96, 21);
            this.Combobox_TimeoutMode.TabIndex = 31;
            // 
            // Form_PICO_Halt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_PICO_Halt";
            this.Text = "Form_PICO_TransparentWithoutCRC";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        public void SetClassLANRELIX_PICO (ClassLANRELIX_PICO myLANRELIX_PICO)
        {
            LANRELIX_PICO = myLANRELIX_PICO;
        }
        public int Run()
        {
            UInt16 RxExpectLen = 0;
            Byte[] TxBuffer = new Byte[256];
            int TxBuffLen = 0;
            UInt16 RespCode = 0;
            Byte[] RxBuffer = new Byte[256];
            int RxBuffLen = 0;

            int retValue = 0;

            // The combo index is cast straight to TimeOutMode, so item N becomes enum value N and
            // the list order matters.
            LANRELIX_PICO.TYPESICCus_Halt_CONVTX((ClassLANRELIX_PICO.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, ref RxExpectLen, ref TxBuffer, ref TxBuffLen);
            retValue = LANRELIX_PICO.PollingCmd(RxExpectLen, TxBuffer, TxBuffLen, ref RespCode, ref RxBuffer, ref RxBuffLen);
            switch (retValue)
            {
                case 1:
                    LANRELIX_PICO.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0:
                    LANRELIX_PICO.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1:
                    LANRELIX_PICO.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2:
                    LANRELIX_PICO.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3:
                    LANRELIX_PICO.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
                default:
                    break;
            }
            // Moves the caret to the end and scrolls so the newest log line shows, then repaints
            // at once.
            LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
            LANRELIX_PICO.TextBoxLog.ScrollToCaret();
            LANRELIX_PICO.TextBoxLog.Refresh();
           
            // Only 1 goes on to decoding; every other code returns unchanged, and codes outside
            // the switch log nothing.
            if (retValue != 1) return retValue;

            //display
            String refStrValue;

            refStrValue = "";
            // A first byte of 1 means the device accepted the halt.
            if (RxBuffer[0] == 1)
            {
                refStrValue = "Response> 01 - Resp OK\r\n";
                   
                retValue = 1;
            }
            else
            {
                // Status is shown as two upper-case hex digits, e.g. byte 10 gives "0A".
                refStrValue = "Response> " + (Convert.ToString(RxBuffer[0], 16).ToUpper().PadLeft(2, '0')) + " - Resp Err\r\n";
                // Bytes after the status are joined as hex without dashes, e.g. 0x12, 0x34 gives
                // "1234".
                if (RxBuffLen > 1) refStrValue += "Err Data> " + (BitConverter.ToString(RxBuffer, 1, RxBuffLen - 1).Replace("-", "")) + "\r\n";
                retValue = 0;
            }
            richTextBox_Resp.Text = refStrValue;
            richTextBox_Resp.Refresh();
            return retValue;
        }
    }
}
