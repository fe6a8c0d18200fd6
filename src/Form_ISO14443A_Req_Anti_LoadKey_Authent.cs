/*
 * Builds one combined reader command from the form's fields (request mode, collision mask value,
 * key choice, a 6-byte key and a block number), sends it through the shared LANRELIX_ISO14443A
 * object, and shows the outcome. Run parses the key and block text first, and returns 0 without
 * sending anything if either one fails. After PollingCmd, a transport status line is appended to
 * the shared TextBoxLog. The first reply byte is checked only when transport succeeded, and on
 * success a 4-byte UID is decoded, shown and optionally saved into the shared object's SaveUID.
 * SetClassLANRELIX_ISO14443A must be called before Run.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Req_Anti_LoadKey_Authent : Form
    {
        /// <summary>
        /// Must be assigned through SetClassLANRELIX_ISO14443A before Run, which dereferences it.
        /// </summary>
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        public Form_ISO14443A_Req_Anti_LoadKey_Authent()
        {
            InitializeComponent();
            // Each combo box starts at index 0, and the DropDownList style keeps the user from
            // clearing it, so the SelectedIndex casts in Run never see -1; reordering the items in
            // InitializeComponent changes which enum value is sent.
            ComboBox_ReqMode.SelectedIndex = 0;
            Combobox_CollMaskVal.SelectedIndex = 0;
            Combobox_SelectKey.SelectedIndex = 0;
            checkBox_SaveUID.Checked = true;
        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            this.LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        public int Run()
        {
            UInt16 SedDataLength = 0;
            Byte[] SendDataPck = new Byte[256];
            int SendDataPckLength = 0;
            UInt16 RespDataLength = 0;
            Byte[] RespDataPck = new Byte[256];
            int RespDataPckLength = 0;
            int Resp = 0;

            Byte BBlockNum = 0;
            Byte[] BKeyData = new Byte[6];
            int ArrIndex = 0;



            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The key text is zero-padded on the left to 12 characters, so "A1B2" becomes
            // "00000000A1B2"; a failed conversion makes Run return 0 before anything is sent.
            Resp = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_Key.Text.PadLeft(12, '0'), ref BKeyData, ref ArrIndex);
            if (Resp != (int)ClassLANRELIX_ISO14443A.RESPONSE_OK) return 0;


            // Block text is padded the same way to 2 characters, so "4" becomes "04".
            Resp = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BBlockNum);
            if (Resp != (int)ClassLANRELIX_ISO14443A.RESPONSE_OK) return 0;


            LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_CONVTX((ClassLANRELIX_ISO14443A.ReqMode)ComboBox_ReqMode.SelectedIndex, (ClassLANRELIX_ISO14443A.CollisionMarkValue)Combobox_CollMaskVal.SelectedIndex, (ClassLANRELIX_ISO14443A.SelectKey)Combobox_SelectKey.SelectedIndex, BKeyData, BBlockNum, ref SedDataLength, ref SendDataPck, ref SendDataPckLength);


            Resp = LANRELIX_ISO14443A.PollingCmd(SedDataLength, SendDataPck, SendDataPckLength, ref RespDataLength, ref RespDataPck, ref RespDataPckLength);

            switch (Resp)
            {
                case (int)ClassLANRELIX_ISO14443A.PollingReponse.RESPONSE_OK: LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case (int)ClassLANRELIX_ISO14443A.PollingReponse.CANT_COMMUNICATE: LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case (int)ClassLANRELIX_ISO14443A.PollingReponse.RESPONSE_NG_TIMEOUT: LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n"; break;
                case (int)ClassLANRELIX_ISO14443A.PollingReponse.RESPONSE_TXPCK_NG: LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case (int)ClassLANRELIX_ISO14443A.PollingReponse.RESPONSE_RXPCK_NG: LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }

            // Moving the caret to the end and scrolling keeps the newest log line visible, and
            // Refresh repaints at once rather than waiting for the message loop.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            // Any transport status other than RESPONSE_OK is returned as is, and the response box
            // stays empty.
            if (Resp != (int)ClassLANRELIX_ISO14443A.RESPONSE_OK) return Resp;


            String TextResp = "";
            // The first reply byte is the device status, and UID decoding happens only when it
            // matches RESPONSE_OK.
            if (RespDataPck[0] == ClassLANRELIX_ISO14443A.RESPONSE_OK)
            {
                Byte[] BaUID = new Byte[4];
                Resp = LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_CONVRX_OK(RespDataPck, RespDataPckLength, ref BaUID);
                if (Resp == (int)ClassLANRELIX_ISO14443A.RESPONSE_OK)
                {

                    // The UID is stored as 8 hex digits without dashes, so bytes 12 34 AB CD
                    // become "1234ABCD"; when the box is unchecked, the earlier SaveUID is left
                    // unchanged.
                    if (checkBox_SaveUID.Checked == true) LANRELIX_ISO14443A.SaveUID = BitConverter.ToString(BaUID, 0, 4 ).Replace("-", ""); ;

                    TextResp = "Response> 01 - Resp OK\r\n";
                    TextResp += "UID> " + BitConverter.ToString(BaUID, 0, 4 ).Replace("-", "") + "\r\n";
                    Resp = ClassLANRELIX_ISO14443A.RESPONSE_OK;
                }
                else
                {
                    TextResp = "Response> 01 - Resp OK\r\n";
                    TextResp += "But Wrong Data format\r\n";
                    Resp = 0;
                }
            }
            else
            {
                // The status byte is shown as two uppercase hex digits: 0x0A gives "a", then "A",
                // then "0A". Any bytes after it are listed as error data.
                TextResp = "Response> " + Convert.ToString(RespDataPck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RespDataPckLength > 1) TextResp += "Err Data> " + BitConverter.ToString(RespDataPck, 1, (RespDataPckLength - 1)).Replace("-", "") + "\r\n";
                Resp = 0;
            }



            richTextBox_Resp.Text = TextResp;
            richTextBox_Resp.Refresh();

            return Resp;
        }

        private void Combobox_CollMaskVal_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
