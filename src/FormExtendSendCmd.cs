/*
 * Lets the user keep 24 rows of a hex command plus hex data packet and send any row through a
 * shared ClassCommu object, with results logged. SetInit must run before any Send click, since
 * SendCmd uses the communication object, the RX boxes and the log it stores. Every Send button
 * shares one handler, which finds its row's text boxes by name and passes them to SendCmd to
 * validate, convert, poll and log.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class FormExtendSendCmd : Form
    {
        internal ClassCommu Commu1;
        internal RichTextBox TextBoxLog;

        internal TextBox TextBoxRXCmd, TextBoxRXPck;

        public FormExtendSendCmd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores references owned by the caller; nothing is copied or validated here.
        /// </summary>
        public void SetInit(ClassCommu myCommu, TextBox myTextBoxRXCmd, TextBox myTextBoxRXPck, RichTextBox myTextBoxLog)
        {
            Commu1 = myCommu;
            TextBoxLog = myTextBoxLog;

            TextBoxRXCmd = myTextBoxRXCmd;
            TextBoxRXPck = myTextBoxRXPck;
        }

        /// <summary>
        /// Toggles between a narrow command panel (splitter at 88) and the layout width 349 set by
        /// the designer, using the button caption as the state.
        /// </summary>
        private void buttonZoom_Click(object sender, EventArgs e)
        {
            if (button_Zoom.Text == "<")
            {
                button_Zoom.Text = ">";
                splitContainer1.SplitterDistance = 88;
            }
            else
            {
                button_Zoom.Text = "<";
                splitContainer1.SplitterDistance = 349;
            }
        }

        private void SendAnyButton(object sender, EventArgs e)
        {
            string strTmp = "";
            string strCmd = "textBox_TXCmd_";
            string strData = "textBox_TXDataPck_";
            TextBox txtCmd, txtData;

            Button button = (Button)sender;

            // Takes the row number after the last underscore: "button_SendPck_24" has two
            // characters left so yields "24", while "button_SendPck_7" yields "7". Numbers above
            // 99 would be cut to two digits.
            int myLen = 0;
            myLen = button.Name.LastIndexOf("_") + 1;
            if (button.Name.Length > (myLen + 1))
                strTmp = button.Name.Substring(myLen, 2);
            else
                strTmp = button.Name.Substring(myLen, 1);

            strCmd += strTmp;
            strData += strTmp;

            // Reflection looks up the private designer fields by name, so renaming a row's
            // controls breaks this lookup.
            txtCmd = (TextBox)FindForm().GetType().GetField(strCmd, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(this);
            txtData = (TextBox)FindForm().GetType().GetField(strData, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(this);

            SendCmd(txtCmd, txtData, TextBoxLog);

        }

        private void SendCmd(TextBox myTextBoxCmd, TextBox myTextBoxPck, RichTextBox myTextBoxLog)
        {
            // The RX boxes are cleared first so a failed send leaves no stale reply on screen.
            TextBoxRXCmd.Text = "";
            TextBoxRXPck.Text = "";

            int myKeepTXPck;
            string myTXPck;
            ushort myTXCmd = 0,
                myRXCmd = 0;
            byte[] myTXData;
            byte[] myRXData = new byte[256];
            int myRXDataLen = 0,
                myRXDataPckLen = 0;


            myKeepTXPck = Commu1.ConvertHexStr2Ushort(myTextBoxCmd.Text, ref myTXCmd);
            // An empty command passes this check and is then rejected by the length check below.
            if (myKeepTXPck == 0)
            {
                if (myTextBoxCmd.Text.Length > 0)
                {
                    MessageBox.Show("Tx Cmd must be Hex Number!", "Warning!");
                    return;
                }
            }

            if (myTextBoxCmd.Text.Length != 4)
            {
                MessageBox.Show("Tx Cmd must have 4 digit!", "Warning!");
                return;
            }

            myTXPck = myTextBoxPck.Text.Replace(" ", "");

            myTXData = new byte[myTextBoxPck.Text.Length / 2];

            // Returns 0 for non-hex text and -1 for an odd digit count; the length it reports is
            // the one handed to PollingCmd.
            myKeepTXPck = Commu1.ConvertHexStr2ByteArray(myTXPck, ref myTXData, ref myRXDataLen);
            if (myKeepTXPck == 0)
            {
                MessageBox.Show("Tx Data must be Hex Number!", "Warning!");
                return;
            }
            else if (myKeepTXPck == -1)
            {
                MessageBox.Show("Tx Data must have even digit!", "Warning!");
                return;
            }

            myKeepTXPck = Commu1.PollingCmd(myTXCmd, myTXData, myRXDataLen, ref myRXCmd, ref myRXData, ref myRXDataPckLen);

            // Result codes not listed here add nothing to the log.
            switch (myKeepTXPck)
            {
                case 1:
                    myTextBoxLog.Text += "Complete Communicate!\r\n"; break;

                case 0:
                    myTextBoxLog.Text += "Can not Communicate!\r\n"; break;

                case -1:
                    myTextBoxLog.Text += "No RX response!\r\n"; break;

                case -2:
                    myTextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;

                case -3:
                    myTextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }

            // Moves the caret to the end so the newest log line is scrolled into view.
            myTextBoxLog.SelectionStart = myTextBoxLog.Text.Length;
            myTextBoxLog.ScrollToCaret();
            myTextBoxLog.Refresh();
        }
    }
}
