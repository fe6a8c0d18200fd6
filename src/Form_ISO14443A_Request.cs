/*
 * Runs one ISO14443A Request exchange through a shared ClassLANRELIX_ISO14443A object and shows
 * the decoded reply in a borderless form. SetClassLANRELIX_ISO14443A must be called before Run,
 * because Run uses that object to build the frame, poll the reader, decode the reply and write to
 * the shared TextBoxLog. Run builds the TX frame, polls, and appends the transport outcome to the
 * log. It parses the reply only when polling returns 1: a leading status byte of 0x01 leads to
 * ATQA decoding, and any other status is shown with its trailing bytes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443A_Request : Form
    {
        
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        //------------------------------------
        #region GUI
        private System.ComponentModel.IContainer components = null;
        public Form_ISO14443A_Request()
            :
            base()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        //---------------------
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
		
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            //---------------------

            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            
            #region 初始化 Resp 區
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 69;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Request Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
			#endregion
            #region 初始化 Send 區

            // 
            // groupBox_Send
            //
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 70;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Request Cmd ";

            #endregion

            //----------------------------------
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            //--------------------
            this.Name = "Form_ISO14443A_Request";
            this.Text = "Form_ISO14443A_Request";
            //------------
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);
            
        }

        #endregion

        //------------------
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
		{
		    LANRELIX_ISO14443A=myLANRELIX_ISO14443A;
		}


        /// <summary>
        /// Returns 1 when the reply has status 0x01 and decodes, and 0 for an error status or a
        /// wrong data format. Any other PollingCmd result is passed back unchanged.
        /// </summary>
        public int Run()
        {
            UInt16 TXCmd = 0;
            // Both buffers hold 256 bytes. PollingCmd fills RXDataArray and RXDataLen, and the
            // parsing below reads index 0 and then bytes up to RXDataLen.
            byte[] TXDataArray=new byte[256] ;
            int TXDataLen  = 0;
            UInt16 RXCmd = 0;
            byte[] RXDataArray=new byte[256];
            int  RXDataLen=0;                        
            //---------------------
            int ret;
            //---------------------

            richTextBox_Resp.Text = "";
            // Refresh repaints at once, so the cleared box shows while Run keeps the UI thread
            // busy waiting for PollingCmd.
            richTextBox_Resp.Refresh();
            //-----------------------
            LANRELIX_ISO14443A.TYPESTD_A_Request_CONVTX(ref TXCmd, ref TXDataArray, ref TXDataLen);
            ret=LANRELIX_ISO14443A.PollingCmd(TXCmd, TXDataArray, TXDataLen,ref RXCmd,ref RXDataArray,ref RXDataLen); 
            // A return code with no case here adds nothing to the log, but it still reaches the
            // scroll and the early return.
            switch(ret)
            {
			    case 1:
				    LANRELIX_ISO14443A.TextBoxLog.Text+="Complete Communicate!\r\n";
				    break;
			    case 0:
				    LANRELIX_ISO14443A.TextBoxLog.Text+="Can not Communicate!\r\n";
				    break;
			    case -1:
				    LANRELIX_ISO14443A.TextBoxLog.Text+="No RX response!\r\n";
				    break;
                case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;	 
                case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
			}
            // Putting the caret at the end of the text and scrolling to it keeps the newest log
            // line in view.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            // Only a completed exchange is parsed; every other code goes straight back to the
            // caller.
            if (ret != 1)
                return ret;

            #region // Convert to ATQA and show result
            string RespStr;
            byte[] ATQAArray;
            ClassLANRELIX_ISO14443A.UIDSize myUIDSize;
            byte BitFrameAnti;
            RespStr = "";
            if (RXDataArray[0] == 0x01) // Respond OK
            {
                ATQAArray = new byte[2];
                ret = LANRELIX_ISO14443A.TYPESTD_A_Request_CONVRX_OK(RXDataArray, RXDataLen, ref ATQAArray);
                if (ret == 1)// Convert Resp OK
                {
                    
                    // C# requires ref arguments to be definitely assigned, so these defaults are
                    // set first. They remain if ASTFUNC_CONV_ATQA leaves them untouched.
                    myUIDSize = ClassLANRELIX_ISO14443A.UIDSize.SingleLvl;
                    BitFrameAnti = 0;
                    RespStr = "Response> 01 - Resp OK\r\n";
                    // Prints the first two ATQA bytes as four hex digits with the dashes removed,
                    // e.g. bytes 0x44 and 0x00 give "4400".
                    RespStr = RespStr + "ATQA> "+BitConverter.ToString(ATQAArray, 0, 2).Replace("-", "") + " - ";
                    LANRELIX_ISO14443A.ASTFUNC_CONV_ATQA(ATQAArray, ref myUIDSize, ref BitFrameAnti);
                    RespStr = RespStr + "UIDSize = " + myUIDSize.ToString() +" , ";
                    // Converts to base 16, upper-cases and pads to two digits, so a value of 1
                    // prints as "01".
                    RespStr = RespStr + "BitFrameAnti = " + System.Convert.ToString(BitFrameAnti, 16).ToUpper().PadLeft(2, '0');
                    RespStr += "\r\n";
                    ret = 1;
                }
                else
                {
                    RespStr = "Response> 01 - Resp OK\r\n";
                    RespStr += "But Wrong Data format\r\n"; 
                    ret = 0;
                }
                

            }
            else
            {
                // Example: RXDataLen 3 with bytes 05 AB CD shows "Response> 05 - Resp Err" and
                // then "Err Data> ABCD". With RXDataLen 1 the Err Data line is skipped.
                RespStr = "Response> " + System.Convert.ToString(RXDataArray[0], 16).ToUpper().PadLeft(2, '0') + " - " + "Resp Err\r\n";
                if (RXDataLen > 1)
                    RespStr = RespStr + "Err Data> "+BitConverter.ToString(RXDataArray, 1, RXDataLen - 1).Replace("-", "") + "\r\n";
                ret = 0;
            }
            richTextBox_Resp.Text = RespStr;
            richTextBox_Resp.Refresh();
            #endregion
            //-------------------
            return ret;

        }

    }

}
