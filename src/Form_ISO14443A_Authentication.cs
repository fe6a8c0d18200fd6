/*
 * Runs one A_Authentication exchange. It takes a key choice, a block number and a UID from the
 * form's controls, converts them to bytes, and builds the packet with the ClassLANRELIX_ISO14443A
 * helper. It sends the packet through that helper's PollingCmd and logs the transport result in
 * the helper's shared TextBoxLog. It then shows the reader's status byte in the response box.
 * SetClassLANRELIX_ISO14443A must be called before Run.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Authentication : Form
    {
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public Form_ISO14443A_Authentication()
        {
            InitializeComponent();

            // Defaults to Key A, and to reusing the helper's stored UID on each run.
            Combobox_SelectKey.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// 執行A_Authentication，成功回傳1，失敗回傳0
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
            byte[] UIDBytes = new byte[4];
            int returnArraycount = 0;
            byte BlockNum = 0;
            //前面我們會定義一個richTexBox，來看responds的回傳值狀態，我們此時會將前面的資訊先刪除
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();
            //這邊只是決定是否要讀取前一次rfid的ID
            if (checkBox_LoadSavedUID.Checked == true)
                Textbox_SendUID.Text = LANRELIX_ISO14443A.SaveUID;

            //去檢查ID是否合法=此ID來自於前一次的request 或是Authenticate所回應的
            temp = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_SendUID.Text.PadLeft(8, '0'), ref UIDBytes, ref returnArraycount);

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
            //檢查block的值
            temp = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlockNum);
            if (temp != 1)
            {
                return 0;
            }

            //Pck_ISO14443TYPE_A_Authentication
            LANRELIX_ISO14443A.TYPEMIFARE_A_Authentication_CONVTX((ClassLANRELIX_ISO14443A.SelectKey)Combobox_SelectKey.SelectedIndex, BlockNum, UIDBytes, ref TxCmd, ref TxDataPck, ref countTxData);
            //送出cmd
            temp = LANRELIX_ISO14443A.PollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
            // Maps the transport result to a log line: 1 complete, 0 no communication, -1 no
            // reply, -2 bad TX packet, -3 bad RX packet. Other values log nothing.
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
            // Negative transport codes are returned unchanged, so callers can receive values other
            // than 0 or 1.
            if (temp != 1)
            {
                //若是沒有成功，就會將結果回傳，不然一切OK
                return temp;
            }


            string strTemp = "";
            // Status 1 means success. Any other status is shown in hex with the bytes after it;
            // for example, reply 05 12 34 with count 3 shows "05 - Resp Err" and "Err Data> 1234".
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
