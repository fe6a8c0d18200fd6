/*
 * Turns hex text and a timeout choice into one transparent-with-CRC request, sends it through the
 * shared ISO14443B object and shows the reader's reply. Run converts the inputs with
 * TYPESPC_TransparentWithCRC_CONVTX into a command code and packet, then passes them to
 * PollingCmd. It logs the link status to the shared TextBoxLog and, on success, writes the result
 * byte and any following bytes to richTextBox_Resp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Screen that sends user-entered bytes through TYPESPC_TransparentWithCRC and shows the
    /// reader's result byte. SetClassLANRELIX_ISO14443B must be called before Run.
    /// </summary>
    public class Form_ISO14443B_TransparentWithCRC : Form
    {
        /// <summary>
        /// Supplies hex conversion, packet building, PollingCmd and TextBoxLog; it stays null until
        /// SetClassLANRELIX_ISO14443B is called, so Run cannot work before that.
        /// </summary>
        private ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;

        public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
        {
            this.LANRELIX_ISO14443B = myLANRELIX_ISO14443B;
        }

        /// <summary>
        /// Returns 1 when the reply's first byte is 1. Returns 0 when the input is rejected or the
        /// reply reports an error. For any other link result it returns PollingCmd's own status.
        /// </summary>
        public int Run()
        {
            ushort CmdCode = 0;
			byte[]  TxDataPck =new byte[256];
			int	TxDataPckLen=0;
			ushort	StatusCode=0;
			byte[]  RxDataPck =new byte[256];
			int 	RxDataPckLen=0;
			int	stat;
			byte[]	TxRF =new byte[100];
			int	TxRFLen=0;


			richTextBox_Resp.Text="";	
			richTextBox_Resp.Refresh();

			// Spaces are removed first, so "01 02 0A" and "01020A" are parsed alike; a status of 0
			// or -1 ends Run before anything is sent.
			stat= LANRELIX_ISO14443B.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ",""),ref TxRF,ref TxRFLen);
			if(stat==0)  return 0;
			if(stat==-1) return 0;

			// SelectedIndex is cast straight to TimeOutMode, so the combo's item order must match
			// that enum; index 0, "PreviousSetting", is preselected in the constructor.
			LANRELIX_ISO14443B.TYPESPC_TransparentWithCRC_CONVTX
									(  (ClassLANRELIX_ISO14443B.TimeOutMode)this.Combobox_TimeoutMode.SelectedIndex,
										TxRF,
										(byte)TxRFLen,
										ref CmdCode,
										ref TxDataPck,
										ref TxDataPckLen
									);
			stat=LANRELIX_ISO14443B.PollingCmd(CmdCode,TxDataPck,TxDataPckLen,
										ref StatusCode, ref RxDataPck, ref RxDataPckLen
											);
			switch(stat)
			{
				case 1: 
					LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;
				case 0: 
					LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				case -1: 
					LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
					break;
				case -2: 
					LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;
				case -3: 
					LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
				default:
					break;
			}
			// Moving the caret to the end before scrolling keeps the newest log line in view.
			LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length; 
			LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443B.TextBoxLog.Refresh();
			if(stat !=1)return(stat);

			

			string strRespMsg;
			strRespMsg="";
			// First byte 1 means success, and the rest is shown as hex without dashes: 01 12 AB
			// with length 3 gives "Data> 12AB".
			if(RxDataPck[0]==1)
			{
				strRespMsg="Response> 01 - Resp OK\r\n";
				if(RxDataPckLen>1)
					strRespMsg+= "Data> "+System.BitConverter.ToString(RxDataPck,1,
										RxDataPckLen-1).Replace("-","")+"\r\n";
				stat=1;
			}
			else
			{
				strRespMsg="Response> "+System.Convert.ToString(RxDataPck[0],16).ToUpper().PadLeft(
										2,'0')+" - Resp Err\r\n";
				if(RxDataPckLen>1) 
					strRespMsg+= "Err Data> "+System.BitConverter.ToString(RxDataPck,1,
										RxDataPckLen-1).Replace("-","")+"\r\n";
				stat=0;
			}

			richTextBox_Resp.Text = strRespMsg;
			richTextBox_Resp.Refresh();
			return(stat);
        }
        

        #region Main Dispose
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.Textbox_TxRF = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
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
            this.groupBox_Send.TabIndex = 78;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "B_TransparentWithCRC Cmd ";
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
            this.groupBox_Resp.TabIndex = 77;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "B_TransparentWithCRC Cmd Response";
            // 
            // Form_ISO14443B_TransparentWithCRC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443B_TransparentWithCRC";
            this.Text = "Form_ISO14443B_TransparentWithCRC";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox Textbox_TxRF;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.ComboBox Combobox_TimeoutMode;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        #endregion


        public Form_ISO14443B_TransparentWithCRC()
        {
            InitializeComponent();
            Combobox_TimeoutMode.SelectedIndex = 0;
        }

    }
}
