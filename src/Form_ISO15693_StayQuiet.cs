/*
 * Builds a stay-quiet packet from three flag checkboxes, the operation mode and a UID, sends it
 * through the helper's PollingCmd, logs the transfer status to the helper's log box and shows the
 * reply in this panel's response box. The constructor fixes the mode at index 1 and disables the
 * combo box, so the UID field stays visible and a UID is always parsed. Run returns 1 only when
 * PollingCmd returned 1 and the reply's first byte is 0x01; otherwise it returns 0 or PollingCmd's
 * non-1 code.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1 
{
	/// <summary>
	/// Panel that sends one StayQuiet command and shows the tag's reply. SetClassLANRELIX_ISO15693
	/// must be called before Run, because Run uses that object for the saved UID, the conversions,
	/// the transfer and the log.
	/// </summary>
	public class Form_ISO15693_StayQuiet : System.Windows.Forms.Form
	{
		
		private ClassLANRELIX_ISO15693 LANRELIX_ISO15693 ;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.TextBox Textbox_SendUID;
		private System.Windows.Forms.Label label_UID;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.ComboBox ComboBox_OptMode;
		private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
		private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
		private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;
      /// <summary>
      /// Keeps a reference only; Run reads SaveUID and TextBoxLog from it on each call.
      /// </summary>
      public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
		{
         LANRELIX_ISO15693 = myLANRELIX_ISO15693 ;
      }
      public int Run()
		{
			UInt16 TX_length = 0 ;
			byte[] TX_DataPck = new byte[256] ;
			int TX_DataCnt=0;
			UInt16 RX_length = 0 ;
			byte[] RX_DataPck = new byte[256] ;
			int RX_DataCnt = 0 ;
			int iRetVal;

         byte FlagByte = 0;
         byte[] UIDByte = new byte[8] ;
			int UIDCnt = 0 ;

			// Repaints at once so the old reply disappears before the transfer.
			richTextBox_Resp.Text ="";
         richTextBox_Resp.Refresh() ; 
         
			string RespDisplay;
			// When checked, the saved UID replaces any typed UID on every run.
			if( this.checkBox_LoadSavedUID.Checked)
            this.Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;

			// The mode is always index 1 here because the combo box is locked.
			LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked,Checkbox_Option_Flag.Checked,Checkbox_ProtoExtFlag.Checked,(ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,ref FlagByte) ;
			

			// A result of 0 or -1 ends Run with 0, before any packet is built, sent or logged.
			iRetVal = LANRELIX_ISO15693.ConvertHexStr2ByteArray(this.Textbox_SendUID.Text,ref UIDByte,ref UIDCnt);
			if( iRetVal == 0 )
				return  0 ;
			if( iRetVal == -1 )
				return  0 ;
         
			LANRELIX_ISO15693.TYPESTD_StayQuiet_CONVTX(FlagByte,UIDByte,ref TX_length,ref TX_DataPck,ref TX_DataCnt);
         
			// PollingCmd fills RX_DataPck and RX_DataCnt, which the reply display below reads.
			iRetVal = LANRELIX_ISO15693.PollingCmd(TX_length,TX_DataPck,TX_DataCnt,ref RX_length,ref RX_DataPck,ref RX_DataCnt);
         // Unlisted codes add no log line, but the log still scrolls to its end.
         switch(iRetVal)
         {
            case 1:
               LANRELIX_ISO15693.TextBoxLog.Text +="Complete Communicate!\r\n";
               break ;
            case 0:
               LANRELIX_ISO15693.TextBoxLog.Text +="Can not Communicate!\r\n";
               break ;
            case -1:
               LANRELIX_ISO15693.TextBoxLog.Text +="No RX response!\r\n";
               break ;
            case -2:
               LANRELIX_ISO15693.TextBoxLog.Text +="\r\nTX Data Pck not correct!\r\n";
               break ;
            case -3:
               LANRELIX_ISO15693.TextBoxLog.Text +="RX Data Pck not correct!\r\n" ;
               break ;
         }
         LANRELIX_ISO15693.TextBoxLog.SelectionStart =  LANRELIX_ISO15693.TextBoxLog.Text.Length;
         LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
         LANRELIX_ISO15693.TextBoxLog.Refresh() ;
			
         // On a failed transfer the code is passed back as is and the response box stays empty.
         if(iRetVal!=1)
            return  iRetVal ;
			
			RespDisplay = "" ;
			// Only a first reply byte of 0x01 counts as success.
			if( RX_DataPck[0] ==0x01 )
			{
				RespDisplay = "Response> 01 - Resp OK\r\n" ;
				iRetVal = 1 ;
			} 
			else
			{
				// For example, byte 0x0F becomes "f", then "F", then "0F". Any remaining bytes are
				// shown as one hex run with the dashes removed.
				RespDisplay = "Response> " + System.Convert.ToString(RX_DataPck[0], 16).ToUpper().PadLeft(2,'0') + " - Resp Err\r\n";
				if(RX_DataCnt>1)
					RespDisplay = RespDisplay +"Err Data> " + BitConverter.ToString(RX_DataPck,1,RX_DataCnt-1).Replace("-","") + "\r\n";
				iRetVal = 0 ;
			}
         richTextBox_Resp.Text = RespDisplay ;
         richTextBox_Resp.Refresh();
			return iRetVal ;
		}
      

		private System.ComponentModel.IContainer components = null;

		public Form_ISO15693_StayQuiet()
		{
			InitializeComponent();

			// Setting index 1 fires the handler, which shows the UID row; disabling the box keeps
			// that mode fixed.
			ComboBox_OptMode.SelectedIndex = 1 ;
			ComboBox_OptMode.Enabled = false ;
			checkBox_LoadSavedUID.Checked = true ;

		}
		/// <summary>
		/// Shows the UID label and box only for index 1.
		/// </summary>
		private void ComboBox_OptMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( ComboBox_OptMode.SelectedIndex == 1 )
			{
				label_UID.Visible = true ;
				Textbox_SendUID.Visible = true ;

			}
			else
			{
				label_UID.Visible = false ;
				Textbox_SendUID.Visible = false ;
			}
            
		}


		/// <summary>
		/// Disposes the designer container only on an explicit dispose; the base form disposes its
		/// child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}					
		private void InitializeComponent()
		{
         this.groupBox_Resp = new System.Windows.Forms.GroupBox();
         this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
         this.groupBox_Send = new System.Windows.Forms.GroupBox();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.label20 = new System.Windows.Forms.Label();
         this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
         this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
         this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
         this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
         this.Textbox_SendUID = new System.Windows.Forms.TextBox();
         this.label_UID = new System.Windows.Forms.Label();
         this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
         this.groupBox_Resp.SuspendLayout();
         this.groupBox_Send.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBox_Resp
         // 
         this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);

      this.groupBox_Resp.Location = new System.Drawing.Point (8, 248);
      this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
      this.groupBox_Resp.Name = "groupBox_Resp";
      this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
      this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
      this.groupBox_Resp.TabIndex = 21;
      this.groupBox_Resp.TabStop = false;
      this.groupBox_Resp.Text = "StayQuiet Cmd Response";
      // 
      // richTextBox_Resp
      // 
      this.richTextBox_Resp.Location = new System.Drawing.Point (8, 16);
      this.richTextBox_Resp.Name = "richTextBox_Resp";
         this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
      this.richTextBox_Resp.TabIndex = 4;
      this.richTextBox_Resp.Text = "";
         this.richTextBox_Resp.WordWrap = false;
      // 
      // groupBox_Send
      // 
         this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
         this.groupBox_Send.Controls.Add(this.groupBox1);
         this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
         this.groupBox_Send.Controls.Add(this.label_UID);

      this.groupBox_Send.Location = new System.Drawing.Point (8, 8);
      this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
      this.groupBox_Send.Name = "groupBox_Send";
      this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
      this.groupBox_Send.Size = new System.Drawing.Size(248, 232);
      this.groupBox_Send.TabIndex = 22;
      this.groupBox_Send.TabStop = false;
      this.groupBox_Send.Text = "StayQuiet Cmd ";
      // 
      // groupBox1
      // 
         this.groupBox1.Controls.Add(this.label20);
         this.groupBox1.Controls.Add(this.ComboBox_OptMode);
         this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
         this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
         this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);

      this.groupBox1.Location = new System.Drawing.Point (8, 16);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(232, 104);
      this.groupBox1.TabIndex = 13;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Non Inventory Mode";
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(8, 80);
      this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label20.Name = "label20";
         this.label20.Size = new System.Drawing.Size(83, 13);
      this.label20.TabIndex = 17;
      this.label20.Text = "Operation Mode";
      // 
      // ComboBox_OptMode
      // 
      this.ComboBox_OptMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ComboBox_OptMode.FormattingEnabled = true;
      this.ComboBox_OptMode.Items.AddRange(new object[] {
                                                            "Non Address Mode",
                                                            "Address Mode",
                                                            "Select Mode"});
      this.ComboBox_OptMode.Location = new System.Drawing.Point(104, 80);
      this.ComboBox_OptMode.Margin = new System.Windows.Forms.Padding(2);
      this.ComboBox_OptMode.Name = "ComboBox_OptMode";
      this.ComboBox_OptMode.Size = new System.Drawing.Size(120, 21);
      this.ComboBox_OptMode.TabIndex = 16;
      this.ComboBox_OptMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_OptMode_SelectedIndexChanged);
      // 
      // Checkbox_ProtoExtFlag
      // 
      this.Checkbox_ProtoExtFlag.AutoSize = true;
      this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
      this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2);
      this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
         this.Checkbox_ProtoExtFlag.Size = new System.Drawing.Size(137, 17);
      this.Checkbox_ProtoExtFlag.TabIndex = 15;
      this.Checkbox_ProtoExtFlag.Text = "Protocal Extension Flag";
      this.Checkbox_ProtoExtFlag.UseVisualStyleBackColor = true;
      // 
      // Checkbox_Option_Flag
      // 
      this.Checkbox_Option_Flag.AutoSize = true;
      this.Checkbox_Option_Flag.Location = new System.Drawing.Point(8, 38);
      this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2);
      this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
      this.Checkbox_Option_Flag.Size = new System.Drawing.Size(80, 17);
      this.Checkbox_Option_Flag.TabIndex = 14;
      this.Checkbox_Option_Flag.Text = "Option Flag";
      this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
      // 
      // Checkbox_RFU_Flag
      // 
      this.Checkbox_RFU_Flag.AutoSize = true;
      this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
      this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2);
      this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
      this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
      this.Checkbox_RFU_Flag.TabIndex = 13;
      this.Checkbox_RFU_Flag.Text = "RFU Flag";
      this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
      // 
      // Textbox_SendUID
      // 
      this.Textbox_SendUID.Location = new System.Drawing.Point(112, 128);
      this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2);
      this.Textbox_SendUID.MaxLength = 16;
      this.Textbox_SendUID.Name = "Textbox_SendUID";
      this.Textbox_SendUID.Size = new System.Drawing.Size(120, 20);
      this.Textbox_SendUID.TabIndex = 10;
      // 
      // label_UID
      // 
      this.label_UID.AutoSize = true;
      this.label_UID.Location = new System.Drawing.Point(16, 128);
      this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label_UID.Name = "label_UID";
      this.label_UID.Size = new System.Drawing.Size(26, 13);
      this.label_UID.TabIndex = 9;
      this.label_UID.Text = "UID";
      // 
      // checkBox_LoadSavedUID
      // 
      this.checkBox_LoadSavedUID.AutoSize = true;
      this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
      this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 152);
      this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
      this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
      this.checkBox_LoadSavedUID.TabIndex = 68;
      this.checkBox_LoadSavedUID.Text = "Load SavedUID";
      this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
      // 
      // Form_ISO15693_StayQuiet
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(260, 510);
      this.Controls.Add(this.groupBox_Resp);
      this.Controls.Add(this.groupBox_Send);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "Form_ISO15693_StayQuiet";
      this.Text = "Form_ISO15693_StayQuiet";
         this.groupBox_Resp.ResumeLayout(false);
         this.groupBox_Send.ResumeLayout(false);
         this.groupBox_Send.PerformLayout();
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);

		}

		
	}
}
