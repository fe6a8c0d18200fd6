/*
 * Sends a Reset EAS command in non-inventory mode through the shared ISO15693 helper. The helper
 * folds the three flag check boxes and the operation-mode list into one option byte. The UID text,
 * which the helper's SaveUID can replace, is parsed into bytes, and the helper builds the frame
 * and sends it with PollingCmd. The transport outcome goes to the helper's log box. Only a
 * successful exchange has its first reply byte decoded into the response box.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_ResetEAS : Form
    {
        /// <summary>
        /// Shared reader helper supplied by SetClassLANRELIX_ISO15693; Run dereferences it, so it
        /// must be set before Run is called.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public Form_ISO15693_ResetEAS()
        {
            InitializeComponent();

            // Moving the index from its initial -1 raises SelectedIndexChanged, so the UID row
            // starts hidden for Non Address Mode.
            ComboBox_OptMode.SelectedIndex = 0;

            checkBox_LoadSavedUID.Checked = true;
            
        }

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 1, Address Mode, shows the UID row. Non Address Mode and Select Mode hide
            // it.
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



        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        public int Run()
        {
            UInt16 txLen = 0;
            byte[] send_data = new byte[256];
            int actual_send_len = 0;
            UInt16 rxLen = 0;
            byte[] rece_data = new byte[256];
            int actual_rece_len = 0;
            int ret;
            string strTmp;
            byte my_OptionMode = 0;
            byte[] UID_bytes = new byte[8];
            int Tmp_ResLen = 0;


            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // This overwrites anything the user typed, so the box shows the UID that is actually
            // parsed and sent.
            if (checkBox_LoadSavedUID.Checked == true) Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;

            // The cast maps list positions 0, 1 and 2 directly to OperationMode values, so the
            // list order must match that enum.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked,
                                                        Checkbox_Option_Flag.Checked, 
                                                        Checkbox_ProtoExtFlag.Checked, 
                                                        (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,
                                                        ref my_OptionMode);

            // The UID is parsed in every mode, even when its row is hidden. A result of 0 or -1
            // ends Run with 0 before anything is sent or logged.
            ret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref UID_bytes,ref Tmp_ResLen);
            if (ret == 0) 
            {
                return 0;
            }
            else if (ret == -1) 
            {
                return 0;
            }

            // UID_bytes holds 8 bytes, which matches the 16 hex characters the UID box accepts.
            LANRELIX_ISO15693.TYPESICCus_ResetEAS_CONVTX(my_OptionMode,UID_bytes,ref txLen, ref send_data, ref actual_send_len); //ISO15693_ResetEAS

            ret = LANRELIX_ISO15693.PollingCmd(txLen, send_data, actual_send_len, ref rxLen, ref rece_data, ref actual_rece_len);

            switch (ret)
            {
                case 1:
                    //'正常'
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    //'不正常'
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    //'無RX回應'
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    // 送出檢查碼錯誤
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    // 回應檢查碼錯誤
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }

            //捲到最下面
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            // A transport failure returns the helper's code unchanged and leaves the response box
            // empty.
            if (ret != 1) return ret;

            //'接收正常
            strTmp = "";
            // A first reply byte of 0x01 counts as success. Any other value is reported as an
            // error along with the bytes after it.
            if (rece_data[0] == 0x01)
            {
                strTmp = "Response> 01 - Resp OK\r\n";
                ret = 1;
            }
            else
            {
                // Example: the reply 0F 03 with actual_rece_len 2 shows "Response> 0F - Resp Err"
                // and "Err Data> 03". With a one-byte reply the Err Data line is skipped.
                strTmp = "Response> " + Convert.ToString(rece_data[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (actual_rece_len > 1) strTmp += "Err Data> " + BitConverter.ToString(rece_data, 1, actual_rece_len - 1).Replace("-", "") + "\r\n";
                ret = 0;
            }
            richTextBox_Resp.Text = strTmp;
            richTextBox_Resp.Refresh();

            return ret;

        }



    }
}
