/*
 * Builds and sends a write-password request from the form's inputs, then shows the tag's reply.
 * The host must call SetClassLANRELIX_ISO15693 before Run, because Run uses that object for the
 * saved UID, the hex conversion, packet building, polling and the shared log box. Run first turns
 * the flag checkboxes and the operation mode into a request flag byte. It then parses the UID and
 * password hex text, builds and polls the transmit packet, and logs the outcome. On a status of 1
 * it decodes the first reply byte into the response box.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_WritePassword : Form
    {
        public Form_ISO15693_WritePassword()
        {
            InitializeComponent();
            // Setting index 0 fires SelectedIndexChanged, which disables the UID label and box
            // from the start. It also keeps both combo indexes at 0 or above for the casts in Run.
            ComboBox_OptMode.SelectedIndex = 0;
            ComboBox_SelectPWDaddr.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 1 ("Address Mode") enables UID entry. Run still parses the UID text in
            // every mode.
            if (ComboBox_OptMode.SelectedIndex == 1)
            {
                label_UID.Enabled = true;
                Textbox_SendUID.Enabled = true;
            }
            else
            {
                label_UID.Enabled = false;
                Textbox_SendUID.Enabled = false;
            }
        }

        public int Run()
        {
            ushort TX_DataPck_Len = 0;
            byte[] TX_Buf = new byte[256];
            int TX_Buf_Len = 0;

            ushort RX_DataPck_Len = 0;
            byte[] RX_Buf = new byte[256];
            int RX_Buf_Len = 0;

            int Status_CONVTxData = 0;
            byte RqFlag = 0;
            byte[] UID_Buf = new byte[8];
            int UIDBytes_Len = 0;
            byte[] Password_Buf = new byte[4];
            int PasswordBytes_Len = 0;


            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // When checked, the shared saved UID replaces whatever is in the UID box, even while
            // that box is disabled.
            if (checkBox_LoadSavedUID.Checked) Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;

            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref RqFlag);

            // A conversion result of 0 or -1 makes Run return 0 before anything is sent or logged;
            // any other result continues.
            Status_CONVTxData = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref UID_Buf, ref UIDBytes_Len);
            if (Status_CONVTxData == 0) return 0;
            if (Status_CONVTxData == -1) return 0;

            Status_CONVTxData = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_PWD.Text, ref Password_Buf, ref PasswordBytes_Len);
            if (Status_CONVTxData == 0) return 0;
            if (Status_CONVTxData == -1) return 0;
            // The index is shifted by one, so "Password 0" passes 1, "Password 1" passes 2 and
            // "Kill Code" passes 3 as the PasswordAddr value.
            LANRELIX_ISO15693.TYPESICCus_WritePassword_CONVTX(RqFlag,UID_Buf,(ClassLANRELIX_ISO15693.PasswordAddr)(ComboBox_SelectPWDaddr.SelectedIndex+1),Password_Buf,
                ref TX_DataPck_Len, ref TX_Buf, ref TX_Buf_Len);       // Convert TX Data

            int rt_status;
            // A status outside the switch's cases adds nothing to the log but is still returned to
            // the caller.
            rt_status = LANRELIX_ISO15693.PollingCmd(TX_DataPck_Len,TX_Buf, TX_Buf_Len,ref RX_DataPck_Len,ref RX_Buf, ref RX_Buf_Len);

            switch (rt_status)
            {
                case 1:         // success
                    LANRELIX_ISO15693.TextBoxLog.Text += ("Complete Communicate!\r\n");
                    break;
                case 0:         // port can not open
                    LANRELIX_ISO15693.TextBoxLog.Text += ("Can not Communicate!\r\n");
                    break;
                case -1:        // no RX response
                    LANRELIX_ISO15693.TextBoxLog.Text += ("No RX response!\r\n");
                    break;
                case -2:        // TX data Pck not correct
                    LANRELIX_ISO15693.TextBoxLog.Text += ("\r\nTX Data Pck not correct!\r\n");
                    break;
                case -3:        // RX data Pck not correct
                    LANRELIX_ISO15693.TextBoxLog.Text += ("RX Data Pck not correct!\r\n");
                    break;
                default:
                    break;
            } // end of switch(rt_status)

            // Moving the caret to the end and scrolling keeps the newest log line visible.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // Any status other than 1 is returned unchanged, and the response box stays empty
            // because it was cleared at the start.
            if (rt_status != 1) return rt_status;

            // // // // Display Resp Value /Status
            string rt;
            rt = "";
            // A first reply byte of 0x01 returns 1. Any other value returns 0 and shows the
            // remaining RX_Buf_Len - 1 bytes as hex; for example, bytes 0F AB 12 give "Response>
            // 0F - Resp Err" and "Err Data> AB12".
            if (RX_Buf[0] == 0x01)
            {
                rt = "Response> 01 - Resp OK\r\n";
                rt_status = 1;
            }
            else
            {
                rt = "Response> " + Convert.ToString(RX_Buf[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RX_Buf_Len > 1) rt += "Err Data> " + BitConverter.ToString(RX_Buf, 1, RX_Buf_Len - 1).Replace("-", "") + "\r\n";
                rt_status = 0;
            }
            richTextBox_Resp.Text = rt;
            richTextBox_Resp.Refresh();

            return rt_status;
        }


    }
}
