/*
 * Runs one A_Loadkey exchange. It converts the key text to six bytes, builds the packet with the
 * ClassLANRELIX_ISO14443A helper, and sends it through that helper's PollingCmd. The transport
 * result goes to the helper's shared log and the reader's status byte to the response box.
 * SetClassLANRELIX_ISO14443A must be called before Run.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// A_loadkey
    /// </summary>
    public partial class Form_ISO14443A_Loadkey : Form
    {
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public Form_ISO14443A_Loadkey()
        {
            InitializeComponent();
        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// 執行A_Loadkey，成功回傳1，失敗回傳0
        /// </summary>
        /// <returns></returns>
        public int Run()
        {
            ushort TxCmd = 0;
            byte[] TxDataPck = new byte[256];
            int countTxData = 0;

            ushort RxCmd = 0;
            byte[] RxDataPck = new byte[256];
            int countRxData = 0;

            int temp;
            byte[] SendkeyAB = new byte[6];
            int returnArraycount = 0;
            //前面我們會定義一個richTexBox，來看responds的回傳值狀態，我們此時會將前面的資訊先刪除
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();
            //去檢查Key是否合法
            temp = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_Key.Text.PadLeft(12, '0'), ref SendkeyAB, ref returnArraycount);
            //不合法，就會return error
            if (temp == 0)
            {
                return 0;
            }
            //是否為16進位的值
            if (temp == -1)
            {
                return 0;
            }
            //Pck_ISO14443TYPE_A_Loadkey
            LANRELIX_ISO14443A.TYPEMIFARE_A_Loadkey_CONVTX(SendkeyAB, ref TxCmd, ref TxDataPck, ref countTxData);
            //送出cmd
            temp = LANRELIX_ISO14443A.PollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
            // Logs the transport result with the same code table as the authentication form, then
            // scrolls the log to the end.
            switch (temp)
            {
                case 1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }//log中先紀錄是否成功
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();
            // A failed transport returns its own code, which may be negative, without touching the
            // response box.
            if (temp != 1)
            {
                //若是沒有成功，就會將結果回傳，不然一切OK
                return temp;
            }


            string strTemp = "";
            // Only status 1 counts as success. For any other status, the status and the remaining
            // countRxData-1 bytes are shown in hex, and the method returns 0.
            if (RxDataPck[0] == 1)
            {
                strTemp = "Response> 01 - Resp OK" + "\r\n";
                temp = 1;
            }
            else
            {
                strTemp = "Response> " + Convert.ToString(RxDataPck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
                //回應失敗，如果有增加RxDataPck，要將原因印出
                if (countRxData > 1) strTemp = strTemp + "Err Data> " + BitConverter.ToString(RxDataPck, 1, countRxData - 1).Replace("-", "") + "\r\n";
                temp = 0;
            }
            //再來我們會定義一個richTexBox，來看responds的回傳值狀態
            this.richTextBox_Resp.Text = strTemp;
            this.richTextBox_Resp.Refresh();

            return temp;
        }
    }
}
