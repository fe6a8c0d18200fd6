/*
 * Windows Forms panel for one read-block command. Run turns the two-digit hex block address and
 * the chosen timeout mode into a request through the shared ClassLANRELIX_PICO object, and sends
 * it with PollingCmd. It appends the transport result to that object's log box, then decodes the
 * reply into the panel's response box. The first reply byte selects the path: 1 leads to an 8-byte
 * block display after a CRC check, and any other value is shown as an error code followed by its
 * data bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Windows Forms page that sends one read-block command for a chosen block and timeout and
    /// prints the outcome. SetClassLANRELIX_PICO must be called before Run, because Run reaches
    /// LANRELIX_PICO without a null check.
    /// </summary>
    public class Form_PICO_Read : Form
    {
        /// <summary>
        /// Stays null until SetClassLANRELIX_PICO is called.
        /// </summary>
        ClassLANRELIX_PICO LANRELIX_PICO = null;

        /// <summary>
        /// Pass ClassLANRELIX_PICO to Form_PICO_Read
        /// </summary>
        /// <param name="myLANRELIX_PICO"></param>
        public void SetClassLANRELIX_PICO(ClassLANRELIX_PICO myLANRELIX_PICO)
        {
            LANRELIX_PICO = myLANRELIX_PICO;
        }

        /// <summary>
        /// Run Read command
        /// TYPESICCus_Read_Request / TYPESICCus_Read_Response
        /// </summary>
        /// <returns></returns>
        public int Run()
        {
            byte[] Flag = new byte[2];

            UInt16 LenDataPck = 0;
            // Request and reply data areas of 256 bytes each, passed by ref to the packet builder
            // and to PollingCmd.
            byte[] DataPck = new byte[256];
            int DataPckLen = 0;

            UInt16 RxLenDataPck = 0;
            byte[] RxDataPck = new byte[256];
            int RxDataPckLen = 0;

            byte blockAddr = 0;
            int ret = 0;

            byte[] Response = new byte[100];
            // Holds the 8 block bytes that are printed on success.
            byte[] ReceiveData = new byte[8];

            // MaxLength is 2, so padding makes a single digit such as "A" into "0A"; any return
            // other than 1 from the parse makes Run return 0 with nothing sent.
            ret = LANRELIX_PICO.ConvertHexStr2Byte(Textbox_BlockAddr.Text.PadLeft(2, '0'), ref blockAddr);
            if (ret != 1)
            {
                return 0;
            }

            //---------------------------------------------------
            // Set Data Section
            //---------------------------------------------------
            LANRELIX_PICO.TYPESICCus_Read_CONVTX(
                (ClassLANRELIX_PICO.TimeOutMode)Combobox_TimeoutMode.SelectedIndex,
                blockAddr,
                ref LenDataPck, ref DataPck, ref DataPckLen);

            //---------------------------------------------------
            // Polling
            //---------------------------------------------------
            ret = LANRELIX_PICO.PollingCmd(LenDataPck, DataPck, DataPckLen,
                        ref RxLenDataPck, ref RxDataPck, ref RxDataPckLen);

            // Return codes not listed here add no log line, but the early return below still
            // applies.
            switch (ret)
            {
                case 1:
                    LANRELIX_PICO.TextBoxLog.Text = LANRELIX_PICO.TextBoxLog.Text + "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_PICO.TextBoxLog.Text = LANRELIX_PICO.TextBoxLog.Text + "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_PICO.TextBoxLog.Text = LANRELIX_PICO.TextBoxLog.Text + "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_PICO.TextBoxLog.Text = LANRELIX_PICO.TextBoxLog.Text + "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_PICO.TextBoxLog.Text = LANRELIX_PICO.TextBoxLog.Text + "RX Data Pck not correct!\r\n";
                    break;
            }

            // Moves the caret to the end so the newest log line is scrolled into view.
            LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
            LANRELIX_PICO.TextBoxLog.ScrollToCaret();
            LANRELIX_PICO.TextBoxLog.Refresh();

            // Any transport failure is returned as is, and the response box is left unchanged.
            if (ret != 1)
            {
                return ret;
            }

            string resp = "";

            // A first reply byte of 1 is the success status.
            if (RxDataPck[0] == 1)
            {
                LANRELIX_PICO.TYPESICCus_Get_BlockAddr_CONVTX_OK(RxDataPck, RxDataPckLen, ref ReceiveData);

                // CRC Checking
                ret = LANRELIX_PICO.ASTFUNC_COMPARE_CRC(RxDataPck, RxDataPckLen);
                if (ret == 1)//CRC Success
                {
                    resp = "Response> 01 - Resp OK" + "\r\n";
                    // The 8 block bytes are shown as hex without dashes, for example 01 02 0A ...
                    // becomes "01020A...".
                    resp = resp + "Block Data > " + Textbox_BlockAddr.Text + "> " + BitConverter.ToString(ReceiveData, 0, 8).Replace("-", "") + "\r\n";
                }
                else//CRC Checking fail
                {
                    // When the CRC check fails, Run returns the value from ASTFUNC_COMPARE_CRC,
                    // which is not 1.
                    resp = "Response> 01 - Resp OK" + "\r\n";
                    resp = resp + "CRC ERROR" + "\r\n";
                }
            }
            else // Response has code error
            {
                // Prints the status byte as two upper-case hex digits, for example 5 as "05".
                resp = "Response> " + Convert.ToString(RxDataPck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";

                // Any bytes after the status byte are shown as error data.
                if (RxDataPckLen > 1)
                    resp = resp + "Err Data> " + BitConverter.ToString(RxDataPck, 1, (RxDataPckLen - 1)).Replace("-", "") + "\r\n";

                ret = 0;
            }

            //---------------------------------------------------
            // Update textbox
            //---------------------------------------------------
            richTextBox_Resp.Text = resp;
            richTextBox_Resp.Refresh();

            return ret;
        }

        #region designer

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
        private System.Windows.Forms.TextBox Textbox_BlockAddr;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form_PICO_Read()
        {
            InitializeComponent();
            // Selects "PreviousSetting" so that SelectedIndex is never -1 when Run casts it to
            // TimeOutMode; the combo item order must follow that enum.
            Combobox_TimeoutMode.SelectedIndex = 0;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // IMPORTANT
        // -----------------------------------------------------------------------
        // Don't modify the content following (designer content)
        // You will lose the capability to edit this form in Visual Studio Designer
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Textbox_BlockAddr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 132);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(242, 256);
            this.groupBox_Resp.TabIndex = 83;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "Read Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(5, 18);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 202);
            this.richTextBox_Resp.TabIndex = 1;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.Textbox_BlockAddr);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.Combobox_TimeoutMode);
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(242, 121);
            this.groupBox_Send.TabIndex = 84;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "Read Cmd ";
            // 
            // Textbox_BlockAddr
            // 
            this.Textbox_BlockAddr.Location = new System.Drawing.Point(108, 75);
            this.Textbox_BlockAddr.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockAddr.MaxLength = 2;
            this.Textbox_BlockAddr.Name = "Textbox_BlockAddr";
            this.Textbox_BlockAddr.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockAddr.TabIndex = 88;
            this.Textbox_BlockAddr.Text = "0";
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 78);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 87;
            this.label3.Text = "Block Addr";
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
            // Form_PICO_Read
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_PICO_Read";
            this.Text = "Form_PICO_TransparentWithoutCRC";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
