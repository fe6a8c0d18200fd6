/*
 * Sends a WriteDSFID command to a tag through the shared ClassLANRELIX_ISO15693 helper and
 * displays the tag's reply. SetClassLANRELIX_ISO15693 has to run before Run, because Run depends
 * on that object for the saved UID, frame building, polling and the shared log. Run combines the
 * flag checkboxes and the operation mode into a request flag byte, and parses the UID and DSFID
 * boxes into bytes. TYPESTD_WriteDSFID_CONVTX then fills the transmit buffer, and PollingCmd
 * exchanges it with the reader. The transport outcome is logged on the helper, and the tag's
 * status byte is written to the response box here.
 */
using System.Windows.Forms;


/////////////////////////////////////////////////////////////////////////
// PURPOSE: Write DSFID Command
/////////////////////////////////////////////////////////////////////////
namespace WindowsApplication1
{
	public partial class Form_ISO15693_WriteDSFID: Form
	{
		//==========================================================================
		
		public Form_ISO15693_WriteDSFID()
		{
			InitializeComponent();
			// Changing the index fires the handler hooked up in InitializeComponent, which sets
			// whether the UID row is visible for the initial mode.
			ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true; //UID
        }

		public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
		{
			// Run dereferences this field directly, so it must not be left unset.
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
			byte Convert_DSFID=0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // When ticked, the helper's saved UID replaces the text in the UID box.
            if (checkBox_LoadSavedUID.Checked == true) { Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID; } //UID

            // The combo index is cast straight to OperationMode, so the item order must follow the
            // enum order.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref Convert_ReqFlag);
			
			// Parsing happens whatever the mode, including when the UID box is hidden. A return of
			// 0 or -1 stops Run with 0 and nothing is transmitted.
			ReturnCode = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref Convert_UID, ref Convert_UIDLen);
			if (ReturnCode==0)
			{
				return 0;
			}
			if (ReturnCode == -1)
			{
				return 0;
			}

			// Padding to two characters makes a single digit valid: "A" becomes "0A", which gives
			// 0x0A.
			ReturnCode = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_SendDSFID.Text.PadLeft(2, '0'), ref Convert_DSFID);
			if (ReturnCode != 1)
			{
                return 0;
            }



            LANRELIX_ISO15693.TYPESTD_WriteDSFID_CONVTX(Convert_ReqFlag, Convert_UID, Convert_DSFID,
			ref Convert_TxLen, ref Convert_TXBuff, ref Convert_TxDataLen);


			ReturnCode = LANRELIX_ISO15693.PollingCmd(Convert_TxLen, Convert_TXBuff, Convert_TxDataLen,
			ref RxPckLength,  ref RxDataBuff, ref RxDataLen);

            switch (ReturnCode)
            {
                case 1:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO15693.TextBoxLog.Text +=  "Can not Communicate!\r\n";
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
            // Moving the caret to the end and scrolling keeps the latest log line in view.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length; //Set the current caret position at the end
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret(); //Now scroll it automatically
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // Failed transports return PollingCmd's own code, so the caller can tell them apart
            // from a tag error, which returns 0.
            if (ReturnCode != 1) return ReturnCode;

            string ErrStr="";
			// A first reply byte of 0x01 is treated as OK. Any other value is shown in hex with
			// the remaining bytes. For example, 03 0F with length 2 gives "Response> 03 - Resp
			// Err" and "Err Data> 0F".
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
			// The UID label and box are shown only for Address Mode.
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
