/*
 * Sends one deselect command through the shared ISO14443B helper and shows the result. Run clears
 * the response box, has the helper build the frame, and sends it with PollingCmd. It then writes
 * the transport outcome to the helper's log box. Only when the exchange succeeds does it decode
 * the first reply byte into the response box.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443B_Deselect : Form
    {
        /// <summary>
        /// Set through SetClassLANRELIX_ISO14443B; Run dereferences it, so it must be set first.
        /// </summary>
        private ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;

        public Form_ISO14443B_Deselect()
        {
            InitializeComponent();

        }

        public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
        {
            LANRELIX_ISO14443B = myLANRELIX_ISO14443B;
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

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();
            // The helper fills the frame buffer and both lengths through the ref arguments, and
            // PollingCmd receives them unchanged.
            LANRELIX_ISO14443B.TYPESTD_B_Deselect_CONVTX(ref txLen, ref send_data, ref actual_send_len);
            ret = LANRELIX_ISO14443B.PollingCmd(txLen, send_data, actual_send_len, ref rxLen, ref rece_data, ref actual_rece_len);

            // A code outside 1 to -3 adds no log line, but it still ends Run below, because only 1
            // continues.
            switch (ret)
            {
                case 1:
                    //'正常'
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    //'不正常'
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    //'無RX回應'
                    LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    // 送出檢查碼錯誤
                    LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    // 回應檢查碼錯誤
                    LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }

            //捲到最下面
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();
            // A transport failure is returned as the helper's own code and leaves the response box
            // empty.
            if (ret != 1) return ret;

            //'接收正常
            strTmp = "";
            // A first reply byte of 0x01 means success. Any other value is shown as an error,
            // followed by the remaining bytes.
            if (rece_data[0] == 0x01)
            {
                strTmp = "Response> 01 - Resp OK\r\n";
                ret = 1;
            }
            else
            {
                // Example: the reply 0A 12 34 with actual_rece_len 3 shows "Response> 0A - Resp
                // Err" and "Err Data> 1234". PadLeft puts back the leading zero that the hex
                // conversion drops.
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
