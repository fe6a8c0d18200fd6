/*
 * Sends an ISO14443B Halt command addressed to a four-byte PUPI through a shared
 * ClassLANRELIX_ISO14443B object, and reports the reply in a borderless form.
 * SetClassLANRELIX_ISO14443B must be called before Run. Run takes the PUPI from the text box,
 * first copying the object's SavePUPI into it when the checkbox is ticked. It then converts the
 * hex text to bytes, polls the reader, logs the transport outcome, and shows only whether the
 * reply's status byte is 0x01.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443B_Halt : Form
    {
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.GroupBox groupBox_Resp;		
		//------------------------------------
		private ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;
		//------------------------------------
        #region GUI

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion
		
		private System.Windows.Forms.TextBox Textbox_SendPUPI;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.CheckBox checkBox_LoadSavedPUPI;
		
        private void InitializeComponent() 
        {
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
			this.Textbox_SendPUPI = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
			this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
			this.checkBox_LoadSavedPUPI = new System.Windows.Forms.CheckBox();
            //------------------------
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            //------------------------
			// 
			// groupBox_Send
			// 
			this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedPUPI);
			this.groupBox_Send.Controls.Add(this.Textbox_SendPUPI);
			this.groupBox_Send.Controls.Add(this.label4);
			this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
			this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Name = "groupBox_Send";
			this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
			this.groupBox_Send.TabIndex = 58;
			this.groupBox_Send.TabStop = false;
			this.groupBox_Send.Text = "B_Halt Cmd ";
			// 
			// Textbox_SendPUPI
			// 
			this.Textbox_SendPUPI.Location = new System.Drawing.Point(112, 16);
			this.Textbox_SendPUPI.Margin = new System.Windows.Forms.Padding(2);
			this.Textbox_SendPUPI.MaxLength = 8;
			this.Textbox_SendPUPI.Name = "Textbox_SendPUPI";
			this.Textbox_SendPUPI.Size = new System.Drawing.Size(88, 20);
			this.Textbox_SendPUPI.TabIndex = 43;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 16);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 13);
			this.label4.TabIndex = 42;
			this.label4.Text = "PUPI";
			//
			// groupBox_Resp
			//
			this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
			this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
			this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Resp.Name = "groupBox_Resp";
			this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
			this.groupBox_Resp.TabIndex = 57;
			this.groupBox_Resp.TabStop = false;
			this.groupBox_Resp.Text = "B_Halt Cmd Response";
			this.groupBox_Resp.Enter += new System.EventHandler(this.groupBox_Resp_Enter);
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
			// checkBox_LoadSavedPUPI
			// 
			this.checkBox_LoadSavedPUPI.AutoSize = true;
			this.checkBox_LoadSavedPUPI.ForeColor = System.Drawing.Color.DarkOrange;
			this.checkBox_LoadSavedPUPI.Location = new System.Drawing.Point(128, 40);
			this.checkBox_LoadSavedPUPI.Name = "checkBox_LoadSavedPUPI";
			this.checkBox_LoadSavedPUPI.Size = new System.Drawing.Size(109, 17);
			this.checkBox_LoadSavedPUPI.TabIndex = 71;
			this.checkBox_LoadSavedPUPI.Text = "Load SavedPUPI";
			this.checkBox_LoadSavedPUPI.UseVisualStyleBackColor = true;
			//---------------
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			
			//---------------
			this.ClientSize = new System.Drawing.Size(260, 510);
			this.Controls.Add(this.groupBox_Send);
			this.Controls.Add(this.groupBox_Resp);
			//--------------
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;


            //--------------------
            this.Name = "Form_ISO14443B_Halt";
            this.Text = "Form_ISO14443B_Halt";
			//-----------------------------
			groupBox_Send.ResumeLayout(false);
			groupBox_Send.PerformLayout();
			//-------
		    groupBox_Resp.ResumeLayout(false);
			this.ResumeLayout(false);
            
        }
        //------------------
		public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
		{
		    LANRELIX_ISO14443B=myLANRELIX_ISO14443B;
		}

        public Form_ISO14443B_Halt()
            :
            base()
        {
            InitializeComponent();
            // The box starts ticked, so by default Run replaces whatever was typed with the saved
            // PUPI.
            checkBox_LoadSavedPUPI.Checked = true;
        }

        /// <summary>
        /// Returns 0 when the PUPI text does not convert, and then no frame is sent. It returns the
        /// PollingCmd code when that is not 1, and otherwise 1 or 0 by the reply's status byte.
        /// </summary>
        public int Run()
        {
            UInt16 TXCmd = 0;
            byte[] TXDataArray=new byte[256] ;
            int TXDataLen  = 0;
            UInt16 RXCmd = 0;
            byte[] RXDataArray=new byte[256];
            int  RXDataLen=0;                         
            //---------------------
            byte[] ADCArray = new byte[4];
            int  ADCLen = 0;
            int ret;
            

            //--------------------------
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();
            //-----------------------
            string RespStr;
            // Copying into the text box also shows the user which PUPI is being sent.
            if (checkBox_LoadSavedPUPI.Checked == true)
                Textbox_SendPUPI.Text = LANRELIX_ISO14443B.SavePUPI;
            
            // Left-padding to eight hex digits yields four bytes for ADCArray, e.g. "1A2B" becomes
            // "00001A2B". MaxLength 8 only limits typing: a longer SavePUPI passes through PadLeft
            // unchanged.
            ret = LANRELIX_ISO14443B.ConvertHexStr2ByteArray(Textbox_SendPUPI.Text.PadLeft(8,'0'), ref ADCArray, ref ADCLen);
            if (ret == 0)
                return 0;
            if (ret == -1) // Null Case
            {
                return 0;
            }
            LANRELIX_ISO14443B.TYPESTD_B_Halt_CONVTX(ADCArray, ref TXCmd, ref TXDataArray, ref TXDataLen);
            ret=LANRELIX_ISO14443B.PollingCmd(TXCmd, TXDataArray, TXDataLen,ref RXCmd,ref RXDataArray,ref RXDataLen); 
            // A return code not listed here is not logged, but it still causes the early return
            // below.
            switch(ret)
            {
			 case 1:
				 LANRELIX_ISO14443B.TextBoxLog.Text+="Complete Communicate!\r\n";
				 break;
			 case 0:
				  LANRELIX_ISO14443B.TextBoxLog.Text+="Can not Communicate!\r\n";
				  break;
			 case -1:
				 LANRELIX_ISO14443B.TextBoxLog.Text+="No RX response!\r\n";
				 break;
             case -2:
                 LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
				 break;	 
             case -3:
                 LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
				 break;
			}
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();

            if (ret != 1)
                return ret;
            RespStr = "";
            // No reply bytes beyond the status byte are read, so 0x01 alone counts as success.
            if (RXDataArray[0] == 0x01) // Respond OK
            {
              
                RespStr = "Response> 01 - Resp OK\r\n";
                ret = 1;

            }
            else
            {
                // Example: RXDataLen 2 with bytes 04 10 shows "Response> 04 - Resp Err" and "Err
                // Data> 10". With RXDataLen 1 only the first line appears.
                RespStr = "Response> " + System.Convert.ToString(RXDataArray[0], 16).ToUpper().PadLeft(2, '0') + " - " + "Resp Err\r\n";
                if (RXDataLen > 1)
                    RespStr = RespStr + "Err Data> "+BitConverter.ToString(RXDataArray, 1, RXDataLen - 1).Replace("-", "") + "\r\n";
                ret = 0;
            }
            richTextBox_Resp.Text = RespStr;
            richTextBox_Resp.Refresh();

            //-------------------
            return ret;

        }

        private void groupBox_Resp_Enter(object sender, EventArgs e)
        {

        }
    }

}
