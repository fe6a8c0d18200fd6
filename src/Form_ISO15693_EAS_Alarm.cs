/*
 * Sends one EAS alarm request through a shared ClassLANRELIX_ISO15693 object and shows the reply.
 * The host must pass that object in through SetClassLANRELIX_ISO15693 before calling Run, because
 * Run uses its saved UID, flag and frame helpers, polling routine and log box. Run turns the
 * checkboxes and mode list into a request flag byte, parses the UID text, builds the transmit
 * frame, polls, logs the link outcome and then decodes the first response byte. The mode list's
 * change handler shows the UID field only in address mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{   
    public class Form_ISO15693_EAS_Alarm : Form
    {
        /// <summary>
        /// Holds the saved UID, the link and the log box; it stays null until the setter runs, and
        /// Run reads it without checking.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }          
 
    /// <summary>
    /// Returns 1 when the reply starts with 0x01 and its payload decodes. Returns 0 on an
    /// unparsable UID, a malformed EAS payload or an error reply. Otherwise it returns the non-1
    /// code that PollingCmd gave.
    /// </summary>
    public int Run()
        {
        
        UInt16 wCom_TX_len=0;
		byte[] bCom_TX_Data = new byte[256];
		int nCom_TX_DataLen = 0;
		
		UInt16 wCom_RX_len=0;
		byte[] bCom_RX_err = new byte[256];
		int nCom_RX_err = 0;
        int ret;
        
		byte	bReqFlag = 0;
	
		byte[] bCusUID	= new byte[8];					
        int     nlen = 0;
 

        
 		// The box is cleared and repainted first, so a run that stops early leaves it empty
 		// instead of showing the previous reply.
 		richTextBox_Resp.Text = "";
		richTextBox_Resp.Refresh();

        
        // The saved UID is copied into the box before parsing, so the box shows the UID that is
        // actually parsed and sent.
        if(checkBox_LoadSavedUID.Checked == true)
            Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;


		LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, 
												  Checkbox_Option_Flag.Checked,
												  Checkbox_ProtoExtFlag.Checked,
												  (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,
												  ref bReqFlag);
        // The UID is parsed in every mode. Text that fails to parse (result 0 or -1) makes Run
        // return 0 and nothing is sent, even while the UID box is hidden.
        ret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref bCusUID, ref nlen);
        if (ret == 0) return 0;
        if (ret == -1) return 0;
        

		LANRELIX_ISO15693.TYPESICCus_EAS_Alarm_CONVTX(bReqFlag, bCusUID,
							   ref wCom_TX_len, ref bCom_TX_Data, ref nCom_TX_DataLen);

       
        


        
        // Sends and receives in one call. The reply's first byte and any data after it land in
        // bCom_RX_err, and nCom_RX_err holds the reply length.
        ret = LANRELIX_ISO15693.PollingCmd(wCom_TX_len, bCom_TX_Data, nCom_TX_DataLen, ref wCom_RX_len, ref bCom_RX_err, ref nCom_RX_err);

         if(ret==1)
            LANRELIX_ISO15693.TextBoxLog.Text +=  "Complete Communicate!\r\n";
		else if(ret==0)
            LANRELIX_ISO15693.TextBoxLog.Text +=  "Can not Communicate!\r\n";
		else if(ret==-1)
            LANRELIX_ISO15693.TextBoxLog.Text +=  "No RX response!\r\n";
		else if(ret==-2)
            LANRELIX_ISO15693.TextBoxLog.Text +=  "\r\nTX Data Pck not correct!\r\n";
		else if(ret==-3)
            LANRELIX_ISO15693.TextBoxLog.Text +=  "RX Data Pck not correct!\r\n";
            
         // Moving the caret to the end and scrolling keeps the newest log line in view.
         LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
         LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
         LANRELIX_ISO15693.TextBoxLog.Refresh(); 

        // Link failures end here with PollingCmd's own code and leave the response box empty.
        if (ret != 1)return (ret);

        string strtemp="";
        // Response
           if(bCom_RX_err[0]==0x01)
           {
                byte[] bEASData = new byte[32];  
                // A first byte of 0x01 marks success. The helper then fills the 32-byte buffer and
                // returns 1 only when the payload has the expected form.
                ret = LANRELIX_ISO15693.TYPESICCus_EAS_Alarm_CONVRX_OK(bCom_RX_err, nCom_RX_err, ref bEASData);
                  
                if(ret == 1)
                {
                    strtemp = "Response> " + "01 - Resp OK\r\n";			
                    // All 32 bytes are shown as 64 hex digits, with the dashes that BitConverter
                    // inserts removed.
                    strtemp+= "EAS> " + BitConverter.ToString(bEASData, 0,32).Replace("-", "") + "\r\n";
                    ret=1;
                }else
                {
                    strtemp = "Response> " + "01 - Resp OK\r\n";	
                               strtemp+="But Wrong Data format\r\n";		
                               ret=0;
                }
                
				
           }
           else
           {
                // Other status values are shown as two upper-case hex digits; for example, 0x0F
                // becomes "f", then "F", then "0F". Following bytes are listed only when the reply
                // has at least 2 bytes, so nCom_RX_err = 3 prints bytes 1 and 2.
                strtemp = "Response> " + Convert.ToString(bCom_RX_err[0], 16).ToUpper().PadLeft(2, '0');	
			    strtemp+= " - Resp Err\r\n"; 
 			if(nCom_RX_err>=2)
				strtemp += "Err Data> " + BitConverter.ToString(bCom_RX_err, 1,nCom_RX_err-1).Replace("-", "") + "\r\n";
                ret=0;
           }

 		richTextBox_Resp.Text = strtemp;
		richTextBox_Resp.Refresh();

 return (ret);       


        	  
        }
        

 

         private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox_Send;
        private GroupBox groupBox_Resp;
        private GroupBox groupBox1;
        private Label label20;
        private ComboBox ComboBox_OptMode;
        private CheckBox Checkbox_ProtoExtFlag;
        private CheckBox Checkbox_Option_Flag;
        private CheckBox Checkbox_RFU_Flag;
        private TextBox Textbox_SendUID;
        private Label label_UID;
        private RichTextBox richTextBox_Resp;
        private CheckBox checkBox_LoadSavedUID;

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged, so the UID controls start in the
        /// state that matches the first mode.
        /// </summary>
        public Form_ISO15693_EAS_Alarm()
        {
            InitializeComponent();
      
            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;

        }
        /// <summary>
        /// Run casts this index straight to OperationMode, so the list order has to match that enum
        /// for the AddrMode check here to line up with the mode that is sent.
        /// </summary>
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ComboBox_OptMode.SelectedIndex == (int)ClassLANRELIX_ISO15693.OperationMode.AddrMode)
            {
                label_UID.Visible = true;
                Textbox_SendUID.Visible = true;
            }
            else
            {
                label_UID.Visible = false;
                Textbox_SendUID.Visible = false;
            }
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
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.label_UID = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label_UID);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 50;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "EAS_Alarm Cmd ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.ComboBox_OptMode);
            this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
            this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
            this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 104);
            this.groupBox1.TabIndex = 36;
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
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(83, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag ";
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
            this.Textbox_SendUID.TabIndex = 35;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 34;
            this.label_UID.Text = "UID";
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 49;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "EAS_Alarm Cmd Response";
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
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 37;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO15693_EAS_Alarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_EAS_Alarm";
            this.Text = "Form_ISO15693_EAS_Alarm";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
 
 


  
 
         
 
 
        #endregion
    }
}
