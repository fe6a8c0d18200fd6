/*
 * Turns an address and a 32-bit value, typed either as hex or as decimal, into a 16-byte value
 * block, writes it to one block number through the shared LANRELIX_ISO14443A object, and shows the
 * device status. Run parses every input before building anything, and returns 0 without sending if
 * one of them fails. The built block is shown in Textbox_SendBlockData before PollingCmd runs. A
 * transport status line is then appended to the shared TextBoxLog, and the reply is examined only
 * when transport succeeded. SetClassLANRELIX_ISO14443A must be called before Run.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_WriteValueBlock : Form
    {
        /// <summary>
        /// Not set by the constructor; Run dereferences it, so SetClassLANRELIX_ISO14443A must be
        /// called before the first Run.
        /// </summary>
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public Form_ISO14443A_WriteValueBlock()
        {
            InitializeComponent();
            // Because the decimal button is checked by default, Run reads TextBox_DataValueDec
            // unless the MSB button is chosen.
            radioButton_DataValueDec.Checked = true;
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

            Byte BAddress = 0;
            Byte BBlockNum = 0;
            Byte[] BValueBlock = new Byte[16];
            Byte[] ArrValue = new Byte[4];
            Byte[] LSBValue = new Byte[4];
            int ArrIndex = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            Resp = LANRELIX_ISO14443A.ConvertHexStr2Byte(textBox_Address.Text.PadLeft(2, '0'), ref BAddress);
            if (Resp != (int)ClassLANRELIX_ISO14443A.RESPONSE_OK) return 0;


            // Any state other than the decimal button being checked takes the hex path.
            if (radioButton_DataValueDec.Checked == false)
            {
                // Hex text is left-padded to 8 characters, so "1234" becomes "00001234".
                Resp = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(TextBox_DataValue.Text.PadLeft(8, '0'), ref ArrValue, ref ArrIndex);
                if (Resp != (int)ClassLANRELIX_ISO14443A.RESPONSE_OK) return 0;

                
                // Reverses the byte order into LSBValue, which is what ASTFUNC_CONV_ValueBlock
                // receives, so bytes 00 00 12 34 become 34 12 00 00.
                for (int i = 0; i < 4; i++)
                {
                    LSBValue[i] = ArrValue[3 - i];
                }
                
                
            }
            else
            {
                // The decimal text goes straight into LSBValue with no reversal, and the box's
                // MaxLength of 11 fits "-2147483648".
                Resp = LANRELIX_ISO14443A.ConvertInt32Str2ByteArray(TextBox_DataValueDec.Text, ref LSBValue);
                if (Resp != (int)ClassLANRELIX_ISO14443A.RESPONSE_OK) return 0;
            }



            Resp = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BBlockNum);
            if (Resp != (int)ClassLANRELIX_ISO14443A.RESPONSE_OK) return 0;


            // The 16-byte block is displayed as 32 hex digits before sending, so it stays visible
            // even if the write later fails.
            LANRELIX_ISO14443A.ASTFUNC_CONV_ValueBlock(BAddress, LSBValue, ref BValueBlock);
            Textbox_SendBlockData.Text = BitConverter.ToString(BValueBlock, 0, 16).Replace("-", "");


            LANRELIX_ISO14443A.TYPEMIFARE_A_WriteBlock_CONVTX(BBlockNum, BValueBlock, ref SedDataLength, ref SendDataPck, ref SendDataPckLength);           

            Resp = LANRELIX_ISO14443A.PollingCmd(SedDataLength, SendDataPck, SendDataPckLength, ref RespDataLength, ref RespDataPck, ref RespDataPckLength);

            switch (Resp)
            {
                case (int)ClassLANRELIX_ISO14443A.PollingReponse.RESPONSE_OK: LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case (int)ClassLANRELIX_ISO14443A.PollingReponse.CANT_COMMUNICATE: LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case (int)ClassLANRELIX_ISO14443A.PollingReponse.RESPONSE_NG_TIMEOUT: LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n"; break;
                case (int)ClassLANRELIX_ISO14443A.PollingReponse.RESPONSE_TXPCK_NG: LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case (int)ClassLANRELIX_ISO14443A.PollingReponse.RESPONSE_RXPCK_NG: LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }

            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            // A transport failure returns its status unchanged and leaves the response box empty.
            if (Resp != (int)ClassLANRELIX_ISO14443A.RESPONSE_OK) return Resp;


            String TextResp = "";
            // An OK status shows no further data. An error status is shown as two hex digits,
            // followed by any remaining reply bytes.
            if (RespDataPck[0] == ClassLANRELIX_ISO14443A.RESPONSE_OK)
            {
                TextResp = "Response> 01 - Resp OK\r\n";
                Resp = ClassLANRELIX_ISO14443A.RESPONSE_OK;
            }
            else
            {
                TextResp = "Response> " + Convert.ToString(RespDataPck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RespDataPckLength > 1) TextResp += "Err Data> " + BitConverter.ToString(RespDataPck, 1, (RespDataPckLength - 1)).Replace("-", "") + "\r\n";
                Resp = 0;
            }

            richTextBox_Resp.Text = TextResp;
            richTextBox_Resp.Refresh();

            return Resp;
        }
    }
}
