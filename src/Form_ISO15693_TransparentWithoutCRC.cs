/*
 * Sends raw bytes typed by the user to an ISO15693 reader as a transparent command without CRC,
 * with a chosen timeout, and shows the reply status and data. Run parses the hex text, builds the
 * transmit frame from the timeout index and the bytes, polls, logs the polling outcome to the
 * shared log box, and then shows either the ACK data or the error bytes. SetClassLANRELIX_ISO15693
 * must be called before Run.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1 {
    public partial class Form_ISO15693_TransparentWithoutCRC : Form {
        /// <summary>
        /// Protocol object given by SetClassLANRELIX_ISO15693; it must be set before Run.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public Form_ISO15693_TransparentWithoutCRC() {
            InitializeComponent();
            // Index 0 is "PreviousSetting". The index is cast straight to TimeOutMode when the
            // frame is built, so the item order here picks the enum value.
            Combobox_TimeoutMode.SelectedIndex = 0;
        }

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693) {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        /// <summary>
        /// Returns 1 for an ACK, 0 for bad input or a NACK, and otherwise the polling code
        /// unchanged.
        /// </summary>
        public int Run() {
            ushort TxBuf_CmdBitCount = 0;
            byte[] TxBuf_Data = new byte[256];
            int TxBuf_Count = 0;
            ushort RxBuf_CmdBitCount = 0;
            byte[] RxBuf_Data = new byte[256];
            int RxBuf_Count = 0;
            int Retcd;
            byte[] HexValue = new byte[100];
            int HexValue_len = 0;
            string RespStr;

            #region Check inputs
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Spaces are removed first, so "01 02 FF" is parsed as "0102FF".
            Retcd = LANRELIX_ISO15693.ConvertHexStr2ByteArray((Textbox_TxRF.Text).Replace(" ", ""), ref HexValue, ref HexValue_len);
            // Results 0 and -1 both end Run with 0 before sending; any other result goes on.
            if (Retcd == 0) {
                #region CONVERT_FAIL
                return (0);
                #endregion
            }
            else if (Retcd == -1) {
                #region DATA_LENGTH_NOT_MATCH
                return (0);
                #endregion
            }
            #endregion

            #region Construct Tx Buffer
            // The length is cast to byte; typed text is capped at 100 characters, so at most 50
            // bytes fit in the frame.
            LANRELIX_ISO15693.TYPESPC_TransparentWithoutCRC_CONVTX((ClassLANRELIX_ISO15693.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, HexValue, (byte)HexValue_len,
                            ref TxBuf_CmdBitCount, ref TxBuf_Data, ref TxBuf_Count);
            #endregion

            #region Polling Command
            Retcd = LANRELIX_ISO15693.PollingCmd(TxBuf_CmdBitCount, TxBuf_Data, TxBuf_Count, ref RxBuf_CmdBitCount, ref RxBuf_Data, ref RxBuf_Count);
            switch (Retcd) {
                case ((int)(ClassLANRELIX_ISO15693.PollingReturn.POLLING_Retcd_NormalEnd)):
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case ((int)(ClassLANRELIX_ISO15693.PollingReturn.POLLING_Retcd_PollingFail)):
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case ((int)(ClassLANRELIX_ISO15693.PollingReturn.POLLING_Retcd_PollingNoRx)):
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case ((int)(ClassLANRELIX_ISO15693.PollingReturn.POLLING_Retcd_TxDataPckError)):
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case ((int)(ClassLANRELIX_ISO15693.PollingReturn.POLLING_Retcd_RxDataPckError)):
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // Only a polling result of 1 goes on to display; other codes are returned unchanged.
            if (Retcd != 1)
                return (Retcd);
            #endregion

            #region Display Result Message to screen
            RespStr = "";
            #region ACK
            // Status byte is shown; any reply data after it follows as "Data".
            if (RxBuf_Data[0] == 0x01) {
                RespStr = "Response> 01 - Resp OK\r\n";
                // Data is shown only when the reply holds more than the status byte.
                if (RxBuf_Count > 1)
                    RespStr += "Data> " + BitConverter.ToString(RxBuf_Data, 1, RxBuf_Count - 1).Replace("-", "") + "\r\n";
                Retcd = 1;
            }
            #endregion

            #region NACK
            else {
                #region Copy NACK code
                // A non-0x01 status is shown in two uppercase hex digits, e.g. 0x0A as "0A",
                // followed by any trailing bytes.
                RespStr = "Response> " + Convert.ToString(RxBuf_Data[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxBuf_Count > 1)
                    RespStr += "Err Data> " + BitConverter.ToString(RxBuf_Data, 1, RxBuf_Count - 1).Replace("-", "") + "\r\n";
                #endregion
                Retcd = 0;
            }
            #endregion

            // The response box is written once, after the whole text is built.
            richTextBox_Resp.Text = RespStr;
            richTextBox_Resp.Refresh();
            #endregion

            return (Retcd);
        }
    }
}
