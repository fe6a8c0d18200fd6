/*
 * Provides a borderless panel whose Run method reads a hex block number, sends a restore command
 * for that block through the shared ClassLANRELIX_ISO14443A object and shows the reply.
 * SetClassLANRELIX_ISO14443A must be called before Run, because Run uses that object to convert
 * the input, build the frame, poll the device and write to its log box. Run returns 1 when the
 * first reply byte is 0x01. It returns 0 on bad input or an error status, and otherwise returns
 * the code from PollingCmd.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443A_Restore : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared protocol helper, set by SetClassLANRELIX_ISO14443A; it stays null until then and
        /// Run dereferences it.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;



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

            //Local
            byte BlkNum = 0;

            // The previous reply is cleared first, so a failed attempt leaves the box empty rather
            // than showing stale text.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();


            //Arg Ctrl
            Ret = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlkNum);
            // The box takes at most two characters and PadLeft fills a single digit, so "5" is
            // parsed as "05"; any conversion result other than 1 ends Run with 0 before anything
            // is sent.
            if (Ret != 1)
            {
                return 0;
            }

            //Tx
            LANRELIX_ISO14443A.TYPEMIFARE_A_Restore_CONVTX(BlkNum, ref TX_FiFoLen, ref TX_FiFo, ref TX_Idx);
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

            if (Ret != 1)
                return Ret;

            //RX Msg
            string Str_Temp;

            Str_Temp = "";
            // The first reply byte is the status, and only 0x01 counts as success.
            if (RX_FiFo[0] == 0x01)//Successful
            {
                Str_Temp = "Response> 01 - Resp OK\r\n";
                Ret = 1;
            }
            else
            {
                // The status shows as two upper-case hex digits, e.g. 0x0A gives "0A". With
                // Ret_RX_Idx 4 and bytes 02 AB CD EF, the text is "02 - Resp Err" followed by "Err
                // Data> ABCDEF".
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

        public Form_ISO14443A_Restore()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing from code and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 84;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Restore Cmd ";
            // 
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 16);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockNum.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 20);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Block Num";
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 83;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Restore Cmd Response";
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
            // Form_ISO14443A_Restore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Restore";
            this.Text = "Form_ISO14443A_Restore";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
