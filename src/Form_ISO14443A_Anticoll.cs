/*
 * Hosts the controls for one ISO 14443A anticollision command and runs it through a
 * ClassLANRELIX_ISO14443A object, which must be supplied with SetClassLANRELIX_ISO14443A before
 * Run is called. Run builds the request from the two list positions and exchanges it with
 * PollingCmd. It then appends a status line to the object's shared log box. If the reply's first
 * byte is 0x01, Run decodes a 4-byte UID into the response box. When the checkbox is ticked, Run
 * also stores that UID on the shared object as SaveUID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindowsApplication1;

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443A_Anticoll.
	/// </summary>
	public class Form_ISO14443A_Anticoll : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.ComboBox Combobox_CascadeLevel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox Combobox_CollMaskVal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_SaveUID;
        /// <summary>
        /// Stays null until SetClassLANRELIX_ISO14443A is called; Run uses it without checking.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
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
            this.Combobox_CollMaskVal = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Combobox_CascadeLevel = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.groupBox_Resp.TabIndex = 71;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Anticoll Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 40);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 208);
            this.richTextBox_Resp.TabIndex = 0;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.Combobox_CollMaskVal);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Combobox_CascadeLevel);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 72;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Anticoll Cmd ";
            // 
            // Combobox_CollMaskVal
            // 
            this.Combobox_CollMaskVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CollMaskVal.FormattingEnabled = true;
            this.Combobox_CollMaskVal.Items.AddRange(new object[] {
            "0",
            "1"});
            this.Combobox_CollMaskVal.Location = new System.Drawing.Point(112, 40);
            this.Combobox_CollMaskVal.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_CollMaskVal.Name = "Combobox_CollMaskVal";
            this.Combobox_CollMaskVal.Size = new System.Drawing.Size(56, 21);
            this.Combobox_CollMaskVal.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 44);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "CollMaskVal";
            // 
            // Combobox_CascadeLevel
            // 
            this.Combobox_CascadeLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CascadeLevel.FormattingEnabled = true;
            this.Combobox_CascadeLevel.Items.AddRange(new object[] {
            "Default value",
            "Cascade Level 1",
            "Cascade Level 2",
            "Cascade Level 3"});
            this.Combobox_CascadeLevel.Location = new System.Drawing.Point(112, 16);
            this.Combobox_CascadeLevel.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_CascadeLevel.Name = "Combobox_CascadeLevel";
            this.Combobox_CascadeLevel.Size = new System.Drawing.Size(112, 21);
            this.Combobox_CascadeLevel.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Cascade Level";
            // 
            // checkBox_SaveUID
            // 
            this.checkBox_SaveUID.AutoSize = true;
            this.checkBox_SaveUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_SaveUID.Location = new System.Drawing.Point(160, 16);
            this.checkBox_SaveUID.Name = "checkBox_SaveUID";
            this.checkBox_SaveUID.Size = new System.Drawing.Size(73, 17);
            this.checkBox_SaveUID.TabIndex = 8;
            this.checkBox_SaveUID.Text = "Save UID";
            this.checkBox_SaveUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO14443A_Anticoll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Anticoll";
            this.Text = "Form_ISO14443A_Anticoll";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
		private System.ComponentModel.IContainer components = null;
		public Form_ISO14443A_Anticoll()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			//Combo
            Combobox_CascadeLevel.SelectedIndex = 0;
            // Both lists start at position 0, so Run always casts a valid index: "Default value"
            // for the cascade level and 0 for the mask.
            Combobox_CollMaskVal.SelectedIndex = 0;
            // UID saving starts switched on.
            checkBox_SaveUID.Checked = true;
		}

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }
 
        /// <summary>
        /// Runs one anticollision exchange and returns 1 on success, 0 on a reply or format error,
        /// or the negative PollingCmd status. The settings object must be supplied through
        /// SetClassLANRELIX_ISO14443A first.
        /// </summary>
        public int Run()
        {
            ushort TxBuffLen_Pck = 0;
			byte[] TxBuff_Pck = new byte[256];
			int TxBuffIndx_Pck=0;
			ushort RxBuffLen_Pck = 0; 
	        byte[] RxBuff_Pck = new byte[256];
	        int RxBuffLen=0;

			richTextBox_Resp.Text="";
	        richTextBox_Resp.Refresh();

            // The list index is cast directly to each enum, so the item order must match the
            // enum's value order, from "Default value" at 0 to "Cascade Level 3" at 3.
            LANRELIX_ISO14443A.TYPESTD_A_Anticoll_CONVTX((ClassLANRELIX_ISO14443A.CascadeLevel)Combobox_CascadeLevel.SelectedIndex,
                                                    (ClassLANRELIX_ISO14443A.CollisionMarkValue)(Combobox_CollMaskVal.SelectedIndex),
                                                     ref TxBuffLen_Pck, ref TxBuff_Pck, ref TxBuffIndx_Pck);

	        // A return of 1 means success, and 0, -1, -2 and -3 each log a failure reason. Any
	        // other value adds no log line.
	        int StatusFlag = LANRELIX_ISO14443A.PollingCmd(TxBuffLen_Pck, TxBuff_Pck, TxBuffIndx_Pck, ref RxBuffLen_Pck, ref RxBuff_Pck, ref RxBuffLen);	 
			switch(StatusFlag)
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

	        // Communication failures are returned unchanged, and the response box stays empty
	        // because it was cleared above.
	        if(StatusFlag!=1) return StatusFlag;

	        string RespStr;
	        byte[] TestBuff; 

	        // The reply's first byte is a status; 0x01 is the only value treated as success.
	        if(RxBuff_Pck[0]== 0x01) //-------------------- Resp OK
	        {
		        TestBuff= new byte[4];
		        // Decodes the reply into 4 UID bytes. A result other than 1 is reported as a
		        // format error and makes Run return 0.
		        StatusFlag = LANRELIX_ISO14443A.TYPESTD_A_Anticoll_CONVRX_OK(RxBuff_Pck, RxBuffLen, ref TestBuff);

		        if(StatusFlag ==1) //-------------------- UID OK
		        {			       
                    // Stored as 8 hex characters with the separators removed; for example, bytes
                    // 12 34 AB CD become "1234ABCD".
                    if(checkBox_SaveUID.Checked == true)LANRELIX_ISO14443A.SaveUID=BitConverter.ToString(TestBuff, 0, 4).Replace("-", "");

                    RespStr="Response> 01 - Resp OK\r\n";
		         
			        RespStr += "UID> " + BitConverter.ToString(TestBuff, 0, 4).Replace("-", "") + "\r\n";
			        
			        // A first byte of 0x88 is the ISO 14443-3 cascade tag, so the remaining bytes
			        // are only part of the UID and another level follows.
			        if(TestBuff[0]==0x88) RespStr+="   UID have more Cascade levels\r\n";
			        else  RespStr+="   UID complete\r\n";

			        StatusFlag=1;    
		        }
		        else
		        {
			        RespStr="Response> 01 - Resp OK\r\n";
			        RespStr+="But Wrong Data format\r\n";
			        StatusFlag=0;
		        }
	        }
	        else
	        {
		        // The error status is printed as two uppercase hex digits (0x0A gives "0A"). The
		        // remaining RxBuffLen-1 bytes are dumped only when more than the status byte
		        // arrived.
		        RespStr="Response> " + Convert.ToString(RxBuff_Pck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
		        if(RxBuffLen>1) RespStr+="Err Data> " + BitConverter.ToString(RxBuff_Pck, 1, RxBuffLen-1).Replace("-", "") + "\r\n";
		        StatusFlag=0;
	        }		

	        richTextBox_Resp.Text=RespStr;
	        richTextBox_Resp.Refresh();

	        return StatusFlag;
        }

    }
}
