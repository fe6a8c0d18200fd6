/*
 * Runs one combined MIFARE command from a single form: request, anticollision, key load,
 * authentication and a block write. Run first parses the hex key, the block number and the block
 * data, and returns 0 with nothing sent if any parse fails. The shared ClassLANRELIX_ISO14443A
 * object then builds the frame from those bytes and the combo selections, exchanges it with
 * PollingCmd and logs the status to its TextBoxLog. On an OK reply, Run decodes a 4-byte UID,
 * shows it as hex and, when "Save UID" is checked, stores it in the object's SaveUID.
 * SetClassLANRELIX_ISO14443A must be called before Run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization; //藉 Converting a String to an Int32

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443A_Req_Anti_LoadKey_Authent_Write.
	/// </summary>
	public class Form_ISO14443A_Req_Anti_LoadKey_Authent_Write : System.Windows.Forms.Form
	{		
        /// <summary>
        /// Run uses this field without a null check, so SetClassLANRELIX_ISO14443A must be called
        /// before Run.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox Textbox_SendBlockData;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Like ReqMode and CollMaskVal, its SelectedIndex is cast straight to an enum, so item
        /// order sets the value.
        /// </summary>
        private System.Windows.Forms.ComboBox Combobox_SelectKey;
        private System.Windows.Forms.ComboBox Combobox_CollMaskVal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ComboBox_ReqMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Textbox_Key;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Controls whether a decoded UID is written to the shared SaveUID string; the constructor
        /// checks it by default.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_SaveUID;
		
        //碰搬忿璃
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        //借踱
        public int Run()
        {
            //叱巴恍眻珨属ㄓ
            UInt16 SndLen = 0;
            // The helper calls fill the buffers by ref and may replace them.
            Byte[] SndBuf = new Byte[256];
            int SndRealLen = 0;


            UInt16 RcvLen = 0;
            Byte[] RcvBuf = new Byte[256];
            int RcvRealLen = 0;
           
            //跑计
            Int32 retu;

            //より步跑计
            Byte Command_Var;
            // Six bytes hold the 12 hex digits that Textbox_Key allows through its MaxLength.
            Byte[] Key_Var = new Byte[6];
            int Key_Var_Len = 0;

            Byte BlockNum_Var = 0;

            // Sixteen bytes hold the 32 hex digits allowed by Textbox_SendBlockData's MaxLength.
            Byte[] SendBlockData_Var = new Byte[16];
            int SendBlockData_Var_Len = 0;


            //k把计
            richTextBox_Resp.Text = "";
            // Clears the old reply on screen before any parsing or sending.
            richTextBox_Resp.Refresh();


            //D锣砞竚
            retu = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_Key.Text.PadLeft(12, '0'), ref Key_Var, ref Key_Var_Len);  //0欷瞷2欷8瞀┯匡莱布100蹦瞼1ㄏ0
            // A parse failure returns 0 before anything is sent or logged, leaving the reply box
            // empty.
            if (retu != 1)
                return 0;

            //D耎舱腹brock计
            retu = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlockNum_Var);
            if (retu != 1)
                return 0;

            //D耎举羛匡+КБ舱腹brock计
            retu = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_SendBlockData.Text, ref SendBlockData_Var, ref SendBlockData_Var_Len);
            if (retu != 1)
                return 0;

            //锣籔皌见盢皘砆ㄓ
            LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Write_CONVTX(
                (ClassLANRELIX_ISO14443A.ReqMode)ComboBox_ReqMode.SelectedIndex,
                (ClassLANRELIX_ISO14443A.CollisionMarkValue)Combobox_CollMaskVal.SelectedIndex,
                (ClassLANRELIX_ISO14443A.SelectKey)Combobox_SelectKey.SelectedIndex,
                Key_Var, BlockNum_Var,SendBlockData_Var,  
                ref SndLen, ref SndBuf, ref SndRealLen);

            //龄rsandそ临tx_len篇扁瓜ㄢ础passおㄓㄓ

            //ㄇ⊿
            retu = LANRELIX_ISO14443A.PollingCmd(
                SndLen, SndBuf, SndRealLen,
                ref RcvLen, ref RcvBuf, ref RcvRealLen);

            // Each known PollingCmd code appends one line to the shared log; other values append
            // nothing.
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
            // Keeps the newest log line in view and repaints at once.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();


            //繦诀㏒
            string mystr;

            // A failed exchange returns its code unchanged without touching the reply box.
            if (retu != 1)
                return retu;

            //繦叭ぇㄓ
            mystr = "";
            // Status byte 0x01 means OK; any other first byte is reported as an error.
            if (RcvBuf[0] == 0x01)
            {

                // Receives the 4-byte UID that the decode call below extracts from the reply.
                Byte[] UID_48bit_Var = new Byte[4];
                retu = LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_CONVRX_OK(RcvBuf, RcvRealLen, ref UID_48bit_Var);
                // SaveUID is overwritten only on a good decode with the box checked; otherwise the
                // previous value remains.
                if (retu == 1)
                {
                    //SavedUID
                    if(checkBox_SaveUID.Checked==true)
                        LANRELIX_ISO14443A.SaveUID = BitConverter.ToString(UID_48bit_Var,0,4).Replace("-", "");

                    mystr = "Response> 01 - Resp OK\r\n";
                    // Example: UID bytes 12 34 AB CD print as "1234ABCD".
                    mystr = mystr + "UID> " + BitConverter.ToString(UID_48bit_Var, 0, 4).Replace("-", "") + "\r\n"; //ToString(HEX)穝兜0钡-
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
                // Shows the status byte as two-digit uppercase hex, followed by any remaining
                // bytes as one hex run.
                mystr = "Response> " + Convert.ToString(RcvBuf[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";

                if (RcvRealLen > 1)
                    mystr = mystr + "Err Data> " + BitConverter.ToString(RcvBuf, 1, RcvRealLen - 1).Replace("-", "") + "\r\n"; //ToString(HEX)穝兜0钡-
                retu = 0;
            }
            
            //唉┪ボ
            richTextBox_Resp.Text = mystr;
            richTextBox_Resp.Refresh();
           


            // The value is 1 for a decoded UID and 0 for an error status or a bad format.
            return retu;

        }


	private System.ComponentModel.IContainer components = null;

    public Form_ISO14443A_Req_Anti_LoadKey_Authent_Write()
        {
            InitializeComponent();

            // The combos start at index 0, so Run never casts -1 unless the selection is changed
            // in code.
            ComboBox_ReqMode.SelectedIndex = 0;
            Combobox_CollMaskVal.SelectedIndex = 0;
            Combobox_SelectKey.SelectedIndex = 0;
            checkBox_SaveUID.Checked = true;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing explicitly.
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
            this.label5 = new System.Windows.Forms.Label();
            this.Combobox_SelectKey = new System.Windows.Forms.ComboBox();
            this.Combobox_CollMaskVal = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ComboBox_ReqMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Textbox_Key = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Textbox_SendBlockData = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBox_SaveUID = new System.Windows.Forms.CheckBox();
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
            this.groupBox_Resp.TabIndex = 79;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Req_Anti_LoadKey_Authent_Write Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 48);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 200);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.label5);
            this.groupBox_Send.Controls.Add(this.Combobox_SelectKey);
            this.groupBox_Send.Controls.Add(this.Combobox_CollMaskVal);
            this.groupBox_Send.Controls.Add(this.label4);
            this.groupBox_Send.Controls.Add(this.ComboBox_ReqMode);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.Textbox_Key);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendBlockData);
            this.groupBox_Send.Controls.Add(this.label13);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 80;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Req_Anti_LoadKey_Authent_Write Cmd ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 72);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 46;
            this.label5.Text = "Select Key";
            // 
            // Combobox_SelectKey
            // 
            this.Combobox_SelectKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_SelectKey.FormattingEnabled = true;
            this.Combobox_SelectKey.Location = new System.Drawing.Point(112, 64);
            this.Combobox_SelectKey.Name = "Combobox_SelectKey";
            this.Combobox_SelectKey.Size = new System.Drawing.Size(72, 21);
            this.Combobox_SelectKey.TabIndex = 45;
            this.Combobox_SelectKey.Items.AddRange(new object[] {
            "Key A",
            "Key B"});
            // 
            // Combobox_CollMaskVal
            // 
            this.Combobox_CollMaskVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CollMaskVal.FormattingEnabled = true;
            this.Combobox_CollMaskVal.Location = new System.Drawing.Point(112, 40);
            this.Combobox_CollMaskVal.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_CollMaskVal.Name = "Combobox_CollMaskVal";
            this.Combobox_CollMaskVal.Size = new System.Drawing.Size(56, 21);
            this.Combobox_CollMaskVal.TabIndex = 44;
            this.Combobox_CollMaskVal.Items.AddRange(new object[] {
            "0",
            "1"});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 44);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "CollMaskVal";
            // 
            // ComboBox_ReqMode
            // 
            this.ComboBox_ReqMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_ReqMode.FormattingEnabled = true;
            this.ComboBox_ReqMode.Location = new System.Drawing.Point(112, 16);
            this.ComboBox_ReqMode.Name = "ComboBox_ReqMode";
            this.ComboBox_ReqMode.Size = new System.Drawing.Size(104, 21);
            this.ComboBox_ReqMode.TabIndex = 42;
            this.ComboBox_ReqMode.Items.AddRange(new object[] {
            "Request Cmd",
            "Wakeup Cmd"});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "Req Mode";
            // 
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 112);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockNum.TabIndex = 40;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 116);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Block Num";
            // 
            // Textbox_Key
            // 
            this.Textbox_Key.Location = new System.Drawing.Point(112, 88);
            this.Textbox_Key.MaxLength = 12;
            this.Textbox_Key.Name = "Textbox_Key";
            this.Textbox_Key.Size = new System.Drawing.Size(96, 20);
            this.Textbox_Key.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Key";
            // 
            // Textbox_SendBlockData
            // 
            this.Textbox_SendBlockData.Location = new System.Drawing.Point(16, 152);
            this.Textbox_SendBlockData.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendBlockData.MaxLength = 32;
            this.Textbox_SendBlockData.Multiline = true;
            this.Textbox_SendBlockData.Name = "Textbox_SendBlockData";
            this.Textbox_SendBlockData.Size = new System.Drawing.Size(216, 24);
            this.Textbox_SendBlockData.TabIndex = 34;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 136);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 13);
            this.label13.TabIndex = 33;
            this.label13.Text = "Block Data";
            // 
            // checkBox_SaveUID
            // 
            this.checkBox_SaveUID.AutoSize = true;
            this.checkBox_SaveUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_SaveUID.Location = new System.Drawing.Point(160, 24);
            this.checkBox_SaveUID.Name = "checkBox_SaveUID";
            this.checkBox_SaveUID.Size = new System.Drawing.Size(73, 17);
            this.checkBox_SaveUID.TabIndex = 9;
            this.checkBox_SaveUID.Text = "Save UID";
            this.checkBox_SaveUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO14443A_Req_Anti_LoadKey_Authent_Write
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Req_Anti_LoadKey_Authent_Write";
            this.Text = "Form_ISO14443A_Req_Anti_LoadKey_Authent_Write";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion


	}
}
