/*
 * Sends one PPS command to the reader and shows the answer. Run turns the CID, "Transmit PPS1" and
 * DSI/DRI choices into the PPSS, PPS0 and PPS1 bytes through the shared ClassLANRELIX_ISO14443A
 * object. That object then builds the send frame and exchanges it through PollingCmd. The exchange
 * status is appended to the object's TextBoxLog. Only a completed exchange is decoded into
 * richTextBox_Resp. Run returns 1 for a decoded OK reply, 0 for an error status or a bad format,
 * and otherwise the PollingCmd code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization; //藉 Converting a String to an Int32

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443A_PPS.
	/// </summary>
	public class Form_ISO14443A_PPS : System.Windows.Forms.Form
	{
        /// <summary>
        /// Run uses this field without a null check, so SetClassLANRELIX_ISO14443A must be called
        /// before Run.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Run casts SelectedIndex straight to the CID enum, so an item's position, not its text,
        /// sets the value sent.
        /// </summary>
        private System.Windows.Forms.ComboBox Combobox_CID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Its SelectedIndex is cast to DSI, just as DRI's is cast below, so item order decides the
        /// rate value.
        /// </summary>
        private System.Windows.Forms.ComboBox Combobox_DSI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox Checkbox_TransmitPPS1;
        private System.Windows.Forms.ComboBox Combobox_DRI;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
       
      	//碰搬忿璃
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            // Keeps only the reference; the helper object and its TextBoxLog are shared with the
            // caller.
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        //借踱
        public int Run()
        {
            //叱巴恍眻珨属ㄓ
            UInt16 SndLen = 0;
            // The buffers go in by ref, so the callee may refill or replace them; the lengths are
            // filled the same way.
            Byte[] SndBuf = new Byte[256];
            int SndRealLen = 0;


            UInt16 RcvLen = 0;
            Byte[] RcvBuf = new Byte[256];
            int RcvRealLen = 0;
           
            //跑计
            Int32 retu;

            //より
            Byte PPSS = 0;
            // These start at zero and get their values from the ASTFUNC_CONV_* calls below.
            Byte PPS0 = 0;
            Byte PPS1 = 0;
    
            //k把计
            richTextBox_Resp.Text = "";
            // Repaints at once so the old reply is cleared on screen before the exchange starts.
            richTextBox_Resp.Refresh();


            //灌计ㄧ计盢甶PPSS秖PPS0ㄓ
            LANRELIX_ISO14443A.ASTFUNC_CONV_PPSS((ClassLANRELIX_ISO14443A.CID)Combobox_CID.SelectedIndex, ref PPSS);
            LANRELIX_ISO14443A.ASTFUNC_CONV_PPS0(Checkbox_TransmitPPS1.Checked, ref PPS0);
            LANRELIX_ISO14443A.ASTFUNC_CONV_PPS1((ClassLANRELIX_ISO14443A.DSI)Combobox_DSI.SelectedIndex, (ClassLANRELIX_ISO14443A.DRI)Combobox_DRI.SelectedIndex, ref PPS1);

            LANRELIX_ISO14443A.TYPESTD_A_PPS_CONVTX
                (PPSS, PPS0, PPS1,
                ref SndLen, ref SndBuf, ref SndRealLen);

            //龄rsandそ临tx_len篇扁瓜ㄢ础passおㄓㄓ

            //ㄇ⊿
            retu = LANRELIX_ISO14443A.PollingCmd(
                SndLen, SndBuf, SndRealLen,
                ref RcvLen, ref RcvBuf, ref RcvRealLen);

            // Each known PollingCmd code appends one line to the shared log; any other value
            // appends nothing.
            switch ( retu ) //更狦玡布瓜玻1ぃ环 瓜玻0ぃ瓜  瓜玻-1礚ぃ codeい蚈┮瓜玻-2ぃcode
            {
                case 1:
                    LANRELIX_ISO14443A.TextBoxLog.Text = LANRELIX_ISO14443A.TextBoxLog.Text + "Complete Communicate!\r\n";
                    break;

                case 0:
                    LANRELIX_ISO14443A.TextBoxLog.Text = LANRELIX_ISO14443A.TextBoxLog.Text + "Can not Communicate!\r\n";
                    break;

                case -1:
                    LANRELIX_ISO14443A.TextBoxLog.Text = LANRELIX_ISO14443A.TextBoxLog.Text + "No RX response!\r\n";
                    break;

                case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text = LANRELIX_ISO14443A.TextBoxLog.Text + "\r\nTX Data Pck not correct!\r\n";
                    break;

                case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text = LANRELIX_ISO14443A.TextBoxLog.Text + "RX Data Pck not correct!\r\n";
                    break;
                                        
                default:
                    break;
            }
            // Moves the caret to the end and scrolls, so the newest log line stays visible.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();


            //繦诀㏒
            string mystr;

            // On any failed exchange, the code is returned as is, and the reply box stays empty
            // from the clear above.
            if (retu != 1)
                return retu;

            //繦叭ぇㄓ
            mystr = "";
            // A first byte of 0x01 is the OK status; any other value is shown as an error code.
            if (RcvBuf[0] == 0x01)
            {
                Byte Var = 0;
                retu = LANRELIX_ISO14443A.TYPESTD_A_PPS_CONVRX_OK(RcvBuf, RcvRealLen, ref Var);
                if (retu == 1)
                {
                    ClassLANRELIX_ISO14443A.CID myvar = ClassLANRELIX_ISO14443A.CID.ID0;;

                    mystr = "Response> 01 - Resp OK\r\n";
                    // Example: PPSS 0x0A gives "a", which becomes "A" and then "0A".
                    mystr = mystr + "PPSS> " + Convert.ToString(PPSS, 16).ToUpper().PadLeft(2, '0') + " - ";

                    // The CID shown is decoded from the PPSS that was sent, not read from the
                    // reply.
                    LANRELIX_ISO14443A.ASTFUNC_CONV_PPSS(PPSS, ref myvar);
                    mystr = mystr + "CID = " + myvar.ToString(); 
                    mystr = mystr + "\r\n";
                    retu = 1;

                }
                else
                {
                    mystr = "Response> 01 - Resp OK\r\n";
                    mystr = mystr + "But Wrong Data format\r\n";
                    retu = 0;
                }
            }
            
            //繦岿粇腹
            else
            {
                // Example: a reply of 02 1F gives "Response> 02 - Resp Err" and "Err Data> 1F".
                mystr = "Response> " + Convert.ToString(RcvBuf[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";

                // The data line is written only when bytes follow the status byte.
                if (RcvRealLen > 1)
                    mystr = mystr + "Err Data> " + BitConverter.ToString(RcvBuf, 1, RcvRealLen - 1).Replace("-", "") + "\r\n"; //ToString(HEX)穝兜0钡-
                retu = 0;
            }
            
            //唉┪ボ
            richTextBox_Resp.Text = mystr;
            richTextBox_Resp.Refresh();
           


            // Reaching here, the result is 1 or 0.
            return retu;

        }
        
		private System.ComponentModel.IContainer components = null;

        public Form_ISO14443A_PPS()
        {
            InitializeComponent();

            // Selecting index 0 means Run casts 0 rather than -1 if the user never picks an item.
            Combobox_CID.SelectedIndex = 0;
            Combobox_DSI.SelectedIndex = 0;
            Combobox_DRI.SelectedIndex = 0;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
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
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Combobox_DRI = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Combobox_DSI = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Checkbox_TransmitPPS1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Combobox_CID = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            this.groupBox_Resp.Text = "A_PPS Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 3;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.groupBox3);
            this.groupBox_Send.Controls.Add(this.groupBox2);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 74;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_PPS Cmd ";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.Combobox_DRI);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.Combobox_DSI);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(7, 112);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(232, 88);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "PPS1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(24, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "( Tx of Reader )";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(24, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "( Rx of Reader )";
            // 
            // Combobox_DRI
            // 
            this.Combobox_DRI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_DRI.FormattingEnabled = true;
            this.Combobox_DRI.Location = new System.Drawing.Point(128, 48);
            this.Combobox_DRI.Name = "Combobox_DRI";
            this.Combobox_DRI.Size = new System.Drawing.Size(96, 21);
            this.Combobox_DRI.TabIndex = 7;
            this.Combobox_DRI.Items.AddRange(new object[] {
            "Div 1(106 KBits/s) ",
            "Div 2(212 KBits/s)",
            "Div 4(424 KBits/s)",
            "Div 8(848 KBits/s)"});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(-1, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(131, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Speed Tag Receive (DRI)";
            // 
            // Combobox_DSI
            // 
            this.Combobox_DSI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_DSI.FormattingEnabled = true;
            this.Combobox_DSI.Location = new System.Drawing.Point(128, 16);
            this.Combobox_DSI.Name = "Combobox_DSI";
            this.Combobox_DSI.Size = new System.Drawing.Size(96, 21);
            this.Combobox_DSI.TabIndex = 5;
            this.Combobox_DSI.Items.AddRange(new object[] {
            "Div 1(106 KBits/s) ",
            "Div 2(212 KBits/s)",
            "Div 4(424 KBits/s)",
            "Div 8(848 KBits/s)",
            " "});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Speed Tag Send (DSI)";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Checkbox_TransmitPPS1);
            this.groupBox2.Location = new System.Drawing.Point(7, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(232, 40);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "PPS0";
            // 
            // Checkbox_TransmitPPS1
            // 
            this.Checkbox_TransmitPPS1.AutoSize = true;
            this.Checkbox_TransmitPPS1.Location = new System.Drawing.Point(8, 16);
            this.Checkbox_TransmitPPS1.Name = "Checkbox_TransmitPPS1";
            this.Checkbox_TransmitPPS1.Size = new System.Drawing.Size(96, 17);
            this.Checkbox_TransmitPPS1.TabIndex = 5;
            this.Checkbox_TransmitPPS1.Text = "Transmit PPS1";
            this.Checkbox_TransmitPPS1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Combobox_CID);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(7, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 48);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PPSS";
            // 
            // Combobox_CID
            // 
            this.Combobox_CID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CID.FormattingEnabled = true;
            this.Combobox_CID.Location = new System.Drawing.Point(104, 16);
            this.Combobox_CID.Name = "Combobox_CID";
            this.Combobox_CID.Size = new System.Drawing.Size(72, 21);
            this.Combobox_CID.TabIndex = 3;
            this.Combobox_CID.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14"});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "CID";
            // 
            // Form_ISO14443A_PPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_PPS";
            this.Text = "Form_ISO14443A_PPS_";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion


	}
}
