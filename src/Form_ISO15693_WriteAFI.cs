/*
 * Sends a WriteAFI command to a tag through the shared ClassLANRELIX_ISO15693 helper and shows the
 * tag's reply. SetClassLANRELIX_ISO15693 must be called before Run, because Run uses that object
 * to read the saved UID, build the frame, poll the reader and write to the log. Run reads the flag
 * checkboxes, operation mode, UID and AFI boxes, and turns them into a request flag byte and byte
 * values. The helper then builds the transmit frame, and PollingCmd sends it. Transport results
 * are appended to the helper's shared log, and the tag's status byte is shown in this form's
 * response box.
 */
using System.Windows.Forms;

/////////////////////////////////////////////////////////////////////////
// PURPOSE: Write AFI Command
/////////////////////////////////////////////////////////////////////////
namespace WindowsApplication1
{
	public partial class Form_ISO15693_WriteAFI: Form
	{
		//==========================================================================
		public Form_ISO15693_WriteAFI()
		{
			InitializeComponent();
			// Setting the index runs the change handler wired in InitializeComponent, so the UID
			// row's visibility matches the starting mode.
			ComboBox_OptMode.SelectedIndex=0;
            checkBox_LoadSavedUID.Checked = true; //UID
        }

		public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
		{
			// Run uses this reference with no null check, so it has to be set first.
			LANRELIX_ISO15693 = myLANRELIX_ISO15693;
		}


		//==========================================================================
		public int Run()
		{
			ushort Convert_TxLen = 0;
			byte[] Convert_TXBuff = new byte[256];
			int Convert_TxDataLen=0;

			ushort RxPckLength = 0;
			byte[] RxDataBuff = new byte[256];
			int RxDataLen = 0;

			int ReturnCode;

			byte Convert_ReqFlag=0;
			byte[] Convert_UID = new byte[8];
			int Convert_UIDLen = 0;
			byte Convert_AFI=0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // With the box ticked, the UID last saved on the helper overwrites whatever was typed.
            if (checkBox_LoadSavedUID.Checked == true) { Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID; } //UID

            // The cast relies on the combo items being listed in the same order as the
            // OperationMode values.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref Convert_ReqFlag);

			// The UID is parsed in every mode, even while its box is hidden. A result of 0 or -1
			// ends Run with 0 before anything is sent.
			ReturnCode = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref Convert_UID, ref Convert_UIDLen);
			if (ReturnCode==0)
			{
				return 0;
			}
			if (ReturnCode == -1)
			{
				return 0;
			}


			// Left padding lets a one-digit entry work: "5" becomes "05", which gives 0x05.
			ReturnCode = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_AFI.Text.PadLeft(2, '0'), ref Convert_AFI);
			if (ReturnCode != 1)
			{
				return 0;
			}


			LANRELIX_ISO15693.TYPESTD_WriteAFI_CONVTX(Convert_ReqFlag, Convert_UID, Convert_AFI,
			ref Convert_TxLen, ref Convert_TXBuff, ref Convert_TxDataLen);


			ReturnCode = LANRELIX_ISO15693.PollingCmd(Convert_TxLen, Convert_TXBuff, Convert_TxDataLen,
			ref RxPckLength,  ref RxDataBuff, ref RxDataLen);

            switch (ReturnCode)
            {
                case 1:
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
            // The log is owned by the helper, so it scrolls to the newest line across all command
            // forms.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length; //Set the current caret position at the end
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret(); //Now scroll it automatically
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // A transport code other than 1 is returned unchanged, so callers can receive 1, 0 or
            // a negative value.
            if (ReturnCode != 1) return ReturnCode;

            string ErrStr="";
			// Only a first reply byte of 0x01 counts as OK. For example, the reply 0F 12 34 with
			// length 3 shows "Response> 0F - Resp Err" and "Err Data> 1234", and Run returns 0.
			if (RxDataBuff[0] == 0x01)
			{
				ErrStr="Response> 01 - Resp OK\r\n";
				ReturnCode=1;
			}
			else
			{
				ErrStr = "Response> " + System.Convert.ToString(RxDataBuff[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
				if (RxDataLen > 1) ErrStr += "Err Data> " + System.BitConverter.ToString(RxDataBuff, 1, (RxDataLen - 1)).Replace("-", "") + "\r\n";
				ReturnCode=0;
			}

			richTextBox_Resp.Text = ErrStr;
			richTextBox_Resp.Refresh();
			return ReturnCode;
		}
		


		//==========================================================================
		private void ComboBox_OptMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only Address Mode shows the UID entry; every other mode hides it.
			if (ComboBox_OptMode.SelectedIndex == (int)ClassLANRELIX_ISO15693.OperationMode.AddrMode)
			{
				label_UID.Visible=true;
				Textbox_SendUID.Visible=true;
			}
			else
			{
				label_UID.Visible=false;
				Textbox_SendUID.Visible=false;
			}
		}
	}
}
