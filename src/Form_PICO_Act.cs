/*
 * Sends one request built by TYPESICCus_Act_CONVTX and shows the reply in this borderless panel.
 * The caller first hands over a shared ClassLANRELIX_PICO object through SetClassLANRELIX_PICO,
 * then calls Run. Run reads the timeout list and has that object build and poll the request. It
 * appends a status line to the object's shared log box and, on a successful poll, writes the
 * decoded reply into the panel's own text box. Run returns the polling code when polling fails,
 * otherwise 1 for an OK reply or 0 for an error reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Resources;
namespace WindowsApplication1
{
    /// <summary>
    /// Panel that sends the activate command with the chosen timeout and shows the tag's reply;
    /// SetClassLANRELIX_PICO must be called before Run.
    /// </summary>
    public class Form_PICO_Act : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
        /// <summary>
        /// Shared link object set by SetClassLANRELIX_PICO; it is null until then, so Run must not
        /// be called before it.
        /// </summary>
        private ClassLANRELIX_PICO LANRELIX_PICO;
        private System.ComponentModel.IContainer components = null;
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
            groupBox_Resp = new System.Windows.Forms.GroupBox();
            richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            groupBox_Send = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
            groupBox_Resp.SuspendLayout();
            groupBox_Send.SuspendLayout();
            SuspendLayout();
            //groupBox_Resp
            groupBox_Resp.Controls.Add(richTextBox_Resp);
            groupBox_Resp.Location = new System.Drawing.Point(7, 89);
            groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            groupBox_Resp.Name = "groupBox_Resp";
            groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            groupBox_Resp.TabIndex = 83;
            groupBox_Resp.TabStop = false;
            groupBox_Resp.Text = "Active Cmd Response";
            //richTextBox_Resp
            richTextBox_Resp.Location = new System.Drawing.Point(5, 18);
            richTextBox_Resp.Name = "richTextBox_Resp";
            richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            richTextBox_Resp.TabIndex = 1;
            richTextBox_Resp.Text = "";
            richTextBox_Resp.WordWrap = false;
            //groupBox_Send
            groupBox_Send.Controls.Add(label1);
            groupBox_Send.Controls.Add(Combobox_TimeoutMode);
            groupBox_Send.Location = new System.Drawing.Point(7, 7);
            groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            groupBox_Send.Name = "groupBox_Send";
            groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            groupBox_Send.Size = new System.Drawing.Size(246, 78);
            groupBox_Send.TabIndex = 84;
            groupBox_Send.TabStop = false;
            groupBox_Send.Text = "Timeout Setting";
            //label1
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(33, 37);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(45, 13);
            label1.TabIndex = 32;
            label1.Text = "Timeout";
            // Combobox_TimeoutMode
            Combobox_TimeoutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Combobox_TimeoutMode.FormattingEnabled = true;
            Combobox_TimeoutMode.Items.AddRange(new object[] {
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
            Combobox_TimeoutMode.Location = new System.Drawing.Point(108, 34);
            Combobox_TimeoutMode.Name = "Combobox_TimeoutMode";
            Combobox_TimeoutMode.Size = new System.Drawing.Size(96, 21);
            Combobox_TimeoutMode.TabIndex = 31;
            // Form_PICO_Act
            
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(260, 510);
            Controls.Add(groupBox_Resp);
            Controls.Add(groupBox_Send);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "Form_PICO_Act";
            Text = "Form_PICO_TransparentWithoutCRC";
            groupBox_Resp.ResumeLayout(false);
            groupBox_Send.ResumeLayout(false);
            groupBox_Send.PerformLayout(); 
            ResumeLayout(false);
        }
        public Form_PICO_Act() : base()
        {
            InitializeComponent();
            // Run casts SelectedIndex straight to TimeOutMode, so the item order must match that
            // enum; selecting 0 ('PreviousSetting') keeps the cast away from -1, the value when
            // nothing is selected.
            Combobox_TimeoutMode.SelectedIndex = 0;
        }
        public void SetClassLANRELIX_PICO(ClassLANRELIX_PICO myLANRELIX_PICO)
        {
            LANRELIX_PICO = myLANRELIX_PICO;
        }

        public int Run()
        {
            // polling PICO for Active Response

            ushort TimeOut = 0;         // Fnd2Tag Timeout for this command
            Byte[] SendBuf = new byte[256]; //MAX Size = 256
            int SendLen = 0;

            ushort RespTimeOut = 0;     // Respond timeout value
            Byte[] RespBuf = new byte[256]; //MAX Size = 256;
            int RespLen = 0;

            int rc;


            // Convert Transparent Without CRC
            LANRELIX_PICO.TYPESICCus_Act_CONVTX(
                (ClassLANRELIX_PICO.TimeOutMode)Combobox_TimeoutMode.SelectedIndex,
                ref TimeOut, ref SendBuf, ref SendLen);

            // Send to PICO
            rc = LANRELIX_PICO.PollingCmd(TimeOut, SendBuf, SendLen, ref RespTimeOut,
                ref RespBuf, ref RespLen);
            // Each of the codes 1, 0, -1, -2 and -3 appends exactly one line to the shared log;
            // any other code logs nothing but is still returned below.
            switch (rc)
            {
                case 1: LANRELIX_PICO.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0 : LANRELIX_PICO.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1: LANRELIX_PICO.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2: LANRELIX_PICO.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3: LANRELIX_PICO.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length; //Set the current caret position at the end
            LANRELIX_PICO.TextBoxLog.ScrollToCaret(); //Now scroll it automatically

            // Refresh forces the log to repaint at once instead of waiting for the next paint
            // message.
            LANRELIX_PICO.TextBoxLog.Refresh();

            // Show Response
            if (rc != 1)
                return rc;

            string richTextBox_Resp_Display = "";

            // Only the first reply byte decides the outcome, and the OK line is fixed text rather
            // than formatted from that byte.
            if (RespBuf[0] == (Byte)ClassLANRELIX_PICO.TransparentCmd.RESP_OK)
            {
                richTextBox_Resp_Display = "Response> 01 - Resp OK\r\n";
                rc = 1;

                //Check data integrity => no need for active command
            }
            else
            {
                // An error reply shows its first byte as two upper-case hex digits, then any
                // further bytes joined without dashes: bytes 0A 12 AB with RespLen 3 give
                // 'Response> 0A - Resp Err' and 'Err Data> 12AB'; with RespLen 1 only the first
                // line appears.
                richTextBox_Resp_Display = "Response> " + Convert.ToString(RespBuf[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RespLen > 1)
                    richTextBox_Resp_Display += "Err Data> " + BitConverter.ToString(RespBuf, 1, RespLen - 1).Replace("-", "") + "\r\n";
                rc = 0;
            }

            richTextBox_Resp.Text = richTextBox_Resp_Display;
            richTextBox_Resp.Refresh();

            return rc;
        }
    }
}
