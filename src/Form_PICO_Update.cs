/*
 * Writes one 8-byte data block to a chosen block address and shows the reply in this borderless
 * panel. SetClassLANRELIX_PICO must supply the shared link object before Run is called. Run parses
 * the hex address and data text boxes, returning 0 without sending if either fails. It then has
 * the shared object build the request with TYPESICCus_Update_CONVTX, polls, and logs a status
 * line. On a reply starting with RESP_OK, it checks the reply's CRC with ASTFUNC_COMPARE_CRC and,
 * if that passes, shows the 8 bytes taken from the reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Resources;

namespace WindowsApplication1
{
    public class Form_PICO_Update : System.Windows.Forms.Form
    {
        private ClassLANRELIX_PICO LANRELIX_PICO;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
        /// <summary>
        /// Hex text for the data block; MaxLength 16 allows at most 16 hex digits, which is 8 bytes
        /// and the size of DataBlock in Run.
        /// </summary>
        private System.Windows.Forms.TextBox Textbox_SendDataBlock;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Hex text for the block address; MaxLength 2 limits it to one byte.
        /// </summary>
        private System.Windows.Forms.TextBox Textbox_BlockAddr;
        private System.Windows.Forms.Label label3;
        public void SetClassLANRELIX_PICO(ClassLANRELIX_PICO myLANRELIX_PICO)
        {
            // Remind myself can not use this "LANRELIX_PICO" in the constructor "Form_PICO_Update" 
            // due to no LANRELIX_PICO until this Set function is executed
            LANRELIX_PICO = myLANRELIX_PICO;
        }

        public int Run()
        {
            // polling PICO for Update Response

            ushort TimeOut = 0;         // Fnd2Tag Timeout for this command
            Byte[] SendBuf = new byte[256]; //MAX Size = 256
            int SendLen = 0;

            ushort RespTimeOut = 0;     // Respond timeout value
            Byte[] RespBuf = new byte[256]; //MAX Size = 256;
            int RespLen = 0;

            int rc;

            Byte BlockAddr = 0;
            int MaxDataLen;
            Byte[] DataBlock = new byte[8];


            // A one-digit entry is padded, so '5' is parsed as '05'; any result other than 1 stops
            // Run with 0 before anything is logged or sent.
            rc = LANRELIX_PICO.ConvertHexStr2Byte(
                Textbox_BlockAddr.Text.PadLeft(2, '0'), ref BlockAddr);
            if (rc != 1)
                return 0; //Invalid format or length for Page Index

            // MaxDataLen enters as the capacity of DataBlock and is passed by ref; whatever value
            // it holds afterwards is sent as the data length.
            MaxDataLen = 8;
            rc = LANRELIX_PICO.ConvertHexStr2ByteArray(
                Textbox_SendDataBlock.Text, ref DataBlock, ref MaxDataLen);

            // Results 0 and -1 both abort with 0 and no log entry; any other result goes on to
            // send.
            if (rc == 0)
                return 0; //Invalid format for Data Block
            if (rc == -1)
                return 0; //Invalid length for Data Block

            // Convert Transparent Without CRC
            LANRELIX_PICO.TYPESICCus_Update_CONVTX(
                (ClassLANRELIX_PICO.TimeOutMode)Combobox_TimeoutMode.SelectedIndex,
                BlockAddr, DataBlock, MaxDataLen,
                ref TimeOut, ref SendBuf, ref SendLen);

            // Send to PICO
            rc = LANRELIX_PICO.PollingCmd(TimeOut, SendBuf, SendLen, ref RespTimeOut,
                ref RespBuf, ref RespLen);
            switch (rc)
            {
                case 1 : LANRELIX_PICO.TextBoxLog.Text += "Complete Communicate!\r\n";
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

            LANRELIX_PICO.TextBoxLog.Refresh();

            // Show Response
            if (rc != 1)
                return rc;

            Byte[] Resp_BlockAddr;

            string richTextBox_Resp_Display = "";

            if (RespBuf[0] == (Byte)ClassLANRELIX_PICO.TransparentCmd.RESP_OK)
            {
                // In the OK branch rc becomes the CRC check result and is returned unchanged, so
                // the caller gets that value rather than a fixed 1 or 0.
                rc =LANRELIX_PICO.ASTFUNC_COMPARE_CRC(RespBuf,RespLen);  //check CRC
                if (rc == 1)
                {
                    //Check data integrity - ok
                    Resp_BlockAddr = new Byte[8];
                    // Resp_BlockAddr must hold at least 8 bytes afterwards, because the display
                    // below reads exactly 8 from index 0.
                    LANRELIX_PICO.TYPESICCus_Get_BlockAddr_CONVTX_OK(RespBuf, RespLen, ref Resp_BlockAddr);

                    richTextBox_Resp_Display = "Response> 01 - Resp OK\r\n";
                    // The address is shown as typed, not padded: entry '5' with returned bytes 00
                    // 11 22 33 44 55 66 77 shows 'Block Data > 5> 0011223344556677'.
                    richTextBox_Resp_Display += "Block Data > " + Textbox_BlockAddr.Text + "> " + BitConverter.ToString(Resp_BlockAddr, 0, 8).Replace("-", "") + "\r\n";
                }
                else
                {
                    //Check data integrity - ko
                    richTextBox_Resp_Display = "Response> 01 - Resp OK\r\n";
                    richTextBox_Resp_Display += "CRC ERROR\r\n";
                }
            }
            else
            {
                // An error reply shows its first byte as two upper-case hex digits (0x0B gives
                // '0B') and, when RespLen exceeds 1, the rest as undashed hex.
                richTextBox_Resp_Display = "Response> " + Convert.ToString(RespBuf[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RespLen > 1)
                    richTextBox_Resp_Display += "Err Data> " + BitConverter.ToString(RespBuf, 1, RespLen - 1).Replace("-", "") + "\r\n";
                rc = 0;
            }

            richTextBox_Resp.Text = richTextBox_Resp_Display;
            richTextBox_Resp.Refresh();

            return rc;
        }
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form_PICO_Update() : base()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Run casts this index to TimeOutMode, so the list order must match that enum; index 0
            // ('PreviousSetting') avoids the -1 of an empty selection.
            Combobox_TimeoutMode.SelectedIndex = 0;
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

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox_Resp = new System.Windows.Forms.GroupBox();
            richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            groupBox_Send = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
            Textbox_SendDataBlock = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            Textbox_BlockAddr = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            groupBox_Resp.SuspendLayout();
            groupBox_Send.SuspendLayout();
            SuspendLayout();
            // groupBox_Resp
            groupBox_Resp.Controls.Add(richTextBox_Resp);
            groupBox_Resp.Location = new System.Drawing.Point(7, 153);
            groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            groupBox_Resp.Name = "groupBox_Resp";
            groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            groupBox_Resp.TabIndex = 83;
            groupBox_Resp.TabStop = false;
            groupBox_Resp.Text = "Update Cmd Response";
            // richTextBox_Resp
            richTextBox_Resp.Location = new System.Drawing.Point(5, 18);
            richTextBox_Resp.Name = "richTextBox_Resp";
            richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            richTextBox_Resp.TabIndex = 1;
            richTextBox_Resp.Text = "";
            richTextBox_Resp.WordWrap = false;
            // groupBox_Send
            groupBox_Send.Controls.Add(label1);
            groupBox_Send.Controls.Add(Textbox_SendDataBlock);
            groupBox_Send.Controls.Add(Combobox_TimeoutMode);
            groupBox_Send.Controls.Add(label3);
            groupBox_Send.Controls.Add(label2);
            groupBox_Send.Controls.Add(Textbox_BlockAddr);
            groupBox_Send.Location = new System.Drawing.Point(7, 7);
            groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            groupBox_Send.Name = "groupBox_Send";
            groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            groupBox_Send.Size = new System.Drawing.Size(246, 142);
            groupBox_Send.TabIndex = 84;
            groupBox_Send.TabStop = false;
            groupBox_Send.Text = "Update Cmd ";
            // label1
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
            Combobox_TimeoutMode.Location = new System.Drawing.Point(113, 34);
            Combobox_TimeoutMode.Name = "Combobox_TimeoutMode";
            Combobox_TimeoutMode.Size = new System.Drawing.Size(96, 21);
            Combobox_TimeoutMode.TabIndex = 31;
            // Textbox_SendDataBlock
            Textbox_SendDataBlock.Location = new System.Drawing.Point(113, 104);
            Textbox_SendDataBlock.Margin = new System.Windows.Forms.Padding(2);
            Textbox_SendDataBlock.MaxLength = 16;
            Textbox_SendDataBlock.Name = "Textbox_SendDataBlock";
            Textbox_SendDataBlock.Size = new System.Drawing.Size(120, 20);
            Textbox_SendDataBlock.TabIndex = 78;
            // label2
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(17, 104);
            label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(60, 13);
            label2.TabIndex = 77;
            label2.Text = "Data Block";
            // Textbox_BlockAddr
            Textbox_BlockAddr.Location = new System.Drawing.Point(113, 80);
            Textbox_BlockAddr.Margin = new System.Windows.Forms.Padding(2);
            Textbox_BlockAddr.MaxLength = 2;
            Textbox_BlockAddr.Name = "Textbox_BlockAddr";
            Textbox_BlockAddr.Size = new System.Drawing.Size(35, 20);
            Textbox_BlockAddr.TabIndex = 76;
            // label3
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(17, 80);
            label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(75, 13);
            label3.TabIndex = 75;
            label3.Text = "Block Address";
            // Form_PICO_Update
            
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(260, 510);
            Controls.Add(groupBox_Resp);
            Controls.Add(groupBox_Send);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "Form_PICO_Update";
            Text = "Form_PICO_TransparentWithoutCRC";
            groupBox_Resp.ResumeLayout(false);
            groupBox_Send.ResumeLayout(false);
            groupBox_Send.PerformLayout();
            ResumeLayout(false);

        }
        #endregion
    }
}
