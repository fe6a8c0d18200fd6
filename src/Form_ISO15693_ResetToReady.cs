/*
 * Sends one ResetToReady command to a tag through a shared ClassLANRELIX_ISO15693 object and
 * reports only whether the tag accepted it. It keeps the same call order as the GetPasswordMode
 * form: SetClassLANRELIX_ISO15693 first, then Run. Run reads the flags, mode and UID, has the SDK
 * build the flag byte and frame, polls the reader, logs a status line, and prints the reply status
 * or error bytes. Here the mode combo hides the UID field rather than disabling it.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_ResetToReady : Form
    {
        //sdk class
        ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public Form_ISO15693_ResetToReady()
        {
            InitializeComponent();

            // This fires SelectedIndexChanged, so the UID label and box start hidden.
            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 (Address Mode) shows the UID field; Run casts the index to OperationMode, so
            // the item order must follow that enum.
            if (ComboBox_OptMode.SelectedIndex == 1)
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

        /// <summary>
        /// Must be called before Run, which uses the field without a null check.
        /// </summary>
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        /// <summary>
        /// Returns 1 for reply status 0x01, 0 for a UID parse failure or an error status, and
        /// PollingCmd's own code for any other communication result.
        /// </summary>
        public int Run()
        {
            UInt16 sendCmd = 0;
            byte[] sendData = new byte[256];
            int sendLen = 0;
            UInt16 ackCmd = 0;
            byte[] ackData = new byte[256];
            int ackLen = 0;
            int RetValue;
            byte myflag = 0;
            byte[] myUID = new byte[8];
            int myULen = 0;

	        richTextBox_Resp.Text = "";
	        richTextBox_Resp.Refresh();

	        //*******************
	        //* convert command *
	        //*******************
            String response;

	        if ( checkBox_LoadSavedUID.Checked == true )	
		        Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;

	        LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(	Checkbox_RFU_Flag.Checked, 
					        Checkbox_Option_Flag.Checked, 
					        Checkbox_ProtoExtFlag.Checked, 
					        (WindowsApplication1.ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, 
					        ref myflag	);
    	
	        // Even a hidden UID box is parsed; a result of 0 or -1 stops Run before sending.
	        RetValue = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref myUID, ref myULen);
	        if ( RetValue == 0 )
		        return 0;
	        if ( RetValue == -1 )
		        return 0;
	        LANRELIX_ISO15693.TYPESTD_ResetToReady_CONVTX(myflag, myUID, ref sendCmd, ref sendData, ref sendLen);
	        RetValue = LANRELIX_ISO15693.PollingCmd(sendCmd, sendData, sendLen, ref ackCmd, ref ackData, ref ackLen);
	        switch(RetValue)
	        {
	        case 1:
		        //comm OK
		        LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n"; 
		        break;
	        case 0:
		        LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n"; 
		        break;
	        case -1:
		        LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n"; 
		        break;
	        case -2:
		        LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; 
		        break;
	        case -3:
		        LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; 
		        break;
	        }

            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
	        LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

	        // On a communication failure the response box stays empty from the clear at the start.
	        if ( RetValue != 1 )
     		    return RetValue;

	        //*******************
	        //* response Ok --> check data format 
	        //*******************
	        response = "";

	        // A successful reset carries no data to decode, so only the status byte is shown.
	        if (ackData[0] == 0x01)
	        {
		        response="Response> 01 - Resp OK\r\n";

		        RetValue = 1; 
	        }
	        else 
	        {
		        // Bytes after the status are printed as packed hex, e.g. ackLen 3 with {0x02,
		        // 0x0A, 0x0B} gives "Response> 02 - Resp Err" and "Err Data> 0A0B".
		        response="Response> " + Convert.ToString(ackData[0],16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
		        if ( ackLen > 1 )
			        response = response + "Err Data> " + BitConverter.ToString(ackData, 1, ackLen-1).Replace("-", "") + "\r\n";
		        RetValue = 0; 
	        }
    	
	        richTextBox_Resp.Text = response;
	        richTextBox_Resp.Refresh();
    	
	        return RetValue; 
        }//end fun
    }
}
