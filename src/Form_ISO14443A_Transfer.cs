/*
 * Runs one A_Transfer command for a block number typed by the user. Run reads the text box as a
 * byte, has the shared ClassLANRELIX_ISO14443A object build the outgoing frame, sends it with
 * PollingCmd and logs the outcome to that object's log box. When the exchange succeeds, Run shows
 * the reply status in the response box. SetClassLANRELIX_ISO14443A must be called before Run,
 * because Run uses that object directly.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Transfer : Form
    {

        public Form_ISO14443A_Transfer()
        {
            InitializeComponent();
        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            this.LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        public int Run()
        {

            UInt16 nCmdLen1 = 0;
            Byte[] aCmd1 = new Byte[256];
            int nPcd2PiccLen1 = 0;

            UInt16 nCmdLen2 = 0;
            Byte[] aCmd2 = new Byte[256];
            int nPcd2PiccLen2 = 0;

            int nRet;
            Byte bVal = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // PadLeft turns a one-character entry such as "5" into "05", and an empty box into
            // "00". Any conversion result other than 1 makes Run return 0 before anything is sent.
            nRet = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref bVal);
            if (nRet != 1) return 0;

            // Fills aCmd1 and the two length outputs that PollingCmd consumes next.
            LANRELIX_ISO14443A.TYPEMIFARE_A_Transfer_CONVTX(bVal, ref nCmdLen1, ref aCmd1, ref nPcd2PiccLen1);
            nRet = LANRELIX_ISO14443A.PollingCmd(nCmdLen1, aCmd1, nPcd2PiccLen1, ref nCmdLen2, ref aCmd2, ref nPcd2PiccLen2);
            switch (nRet)
            {
                case 1:
                    LANRELIX_ISO14443A.TextBoxLog.Text = LANRELIX_ISO14443A.TextBoxLog.Text + "Complete Communicate!" + "\r\n";
                    break;
                case 0:
                    LANRELIX_ISO14443A.TextBoxLog.Text = LANRELIX_ISO14443A.TextBoxLog.Text + "Can not Communicate!" + "\r\n";
                    break;
                case -1:
                    LANRELIX_ISO14443A.TextBoxLog.Text = LANRELIX_ISO14443A.TextBoxLog.Text + "No RX response!" + "\r\n";
                    break;
                case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text = LANRELIX_ISO14443A.TextBoxLog.Text + "\r\n" + "TX Data Pck not correct!" + "\r\n";
                    break;
                case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text = LANRELIX_ISO14443A.TextBoxLog.Text + "RX Data Pck not correct!" + "\r\n";
                    break;
            }
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();
            // Failure codes go back to the caller unchanged. A code outside the switch is also
            // returned, with no log line.
            if (nRet != 1) return nRet;



            String StrTmp = "";

            // A first reply byte of 0x01 means success. Any other byte is shown as two uppercase
            // hex digits, for example 0x0A as "0A". The remaining nPcd2PiccLen2 - 1 bytes are
            // shown as error data, and Run returns 0.
            if (aCmd2[0] == 0x01)
            {
                StrTmp = "Response> 01 - Resp OK" + "\r\n";
                nRet = 1;
            }
            else
            {
                StrTmp = "Response> " + Convert.ToString(aCmd2[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
                if (nPcd2PiccLen2 > 1)
                    StrTmp = StrTmp + "Err Data> " + BitConverter.ToString(aCmd2, 1, nPcd2PiccLen2 - 1).Replace("-", "") + "\r\n";
                nRet = 0;
            }
            richTextBox_Resp.Text = StrTmp;
            richTextBox_Resp.Refresh();
            return nRet;

        }

    }
}
