/*
 * Sends a select command carrying a UID to the reader and shows the UID from the reply. By default
 * the UID is taken from the shared object's SaveUID, and the UID from a reply that passes the CRC
 * check is stored back there, so Select can reuse a UID saved by an earlier command.
 * SetClassLANRELIX_PICO must be called before Run, and it also turns on both the load and the save
 * checkboxes.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1 {
    public partial class Form_PICO_SelectSNB : Form {
        /// <summary>
        /// Shared reader object, set by SetClassLANRELIX_PICO; Run dereferences it, so it must be
        /// set before Run is called.
        /// </summary>
        private ClassLANRELIX_PICO LANRELIX_PICO;

        public Form_PICO_SelectSNB() {
            InitializeComponent();
            Combobox_TimeoutMode.SelectedIndex = 0;
        }


        public void SetClassLANRELIX_PICO(ClassLANRELIX_PICO myLANRELIX_PICO) {
            LANRELIX_PICO = myLANRELIX_PICO;
            // Set here rather than in the constructor, so both options switch on each time the
            // shared object is handed over.
            checkBox_LoadSavedUID.Checked = true;
            checkBox_SaveUID.Checked = true;
        }

        /// <summary>
        /// Returns 1 for a CRC-checked ACK, the CRC comparison's result when that check fails, 0
        /// for a NACK, and otherwise the polling code unchanged.
        /// </summary>
        public int Run() {
            byte[] TxBuf_CmdByte = new byte[2];
            ushort TxBuf_CmdBitCount = 0;
            byte[] TxBuf_Data = new byte[256];
            int TxBuf_Count = 0;
            ushort RxBuf_CmdBitCount = 0;
            byte[] RxBuf_Data = new byte[256];
            int RxBuf_Count = 0;
            int Retcd;
            byte[] HexValue = new byte[100];
            byte[] HexValueBuf = new byte[8];
            byte[] TempUID = new byte[8];
            int bufLen = 0;
            byte[] UID = new byte[8];
            string RespStr;

            #region New add
            // When checked, the saved UID replaces whatever the user typed, and the box then shows
            // the UID being sent.
            if (checkBox_LoadSavedUID.Checked == true) {
                Textbox_SendUID.Text = LANRELIX_PICO.SaveUID;
            }
            // bufLen receives the number of bytes parsed, and the builder uses it as the UID
            // length.
            Retcd = LANRELIX_PICO.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref TempUID, ref bufLen);
            #endregion

            #region Construct Tx Buffer
            // The timeout index is cast straight to TimeOutMode, so the combo's item order picks
            // the enum value.
            LANRELIX_PICO.TYPESICCus_Select_CONVTX((ClassLANRELIX_PICO.TimeOutMode)Combobox_TimeoutMode.SelectedIndex,
                                              TempUID, bufLen, ref TxBuf_CmdBitCount, ref TxBuf_Data, ref TxBuf_Count);
            #endregion

            #region Polling Command
            Retcd = LANRELIX_PICO.PollingCmd(TxBuf_CmdBitCount, TxBuf_Data, TxBuf_Count,
                                        ref RxBuf_CmdBitCount, ref RxBuf_Data, ref RxBuf_Count);
            switch (Retcd) {
                case ((int)(ClassLANRELIX_PICO.PollingReturn.POLLING_Retcd_NormalEnd)):
                    LANRELIX_PICO.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case ((int)(ClassLANRELIX_PICO.PollingReturn.POLLING_Retcd_PollingFail)):
                    LANRELIX_PICO.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case ((int)(ClassLANRELIX_PICO.PollingReturn.POLLING_Retcd_PollingNoRx)):
                    LANRELIX_PICO.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case ((int)(ClassLANRELIX_PICO.PollingReturn.POLLING_Retcd_TxDataPckError)):
                    LANRELIX_PICO.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case ((int)(ClassLANRELIX_PICO.PollingReturn.POLLING_Retcd_RxDataPckError)):
                    LANRELIX_PICO.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
            LANRELIX_PICO.TextBoxLog.ScrollToCaret();
            LANRELIX_PICO.TextBoxLog.Refresh();

            // Only a polling result of 1 goes on to decoding; other codes are returned unchanged.
            if (Retcd != 1)
                return (Retcd);
            #endregion

            #region Display Result Message to screen
            RespStr = "";
            #region ACK
            if (RxBuf_Data[0] == 0x01) {
                #region Decode RX data into ommand Response
                // The UID is extracted into the 8-byte buffer before the CRC is checked, and it is
                // used only if that check returns 1.
                LANRELIX_PICO.TYPESICCus_Get_ASNB_UID_CONVTX_OK(RxBuf_Data, RxBuf_Count, ref UID);
                #endregion

                ////double check crc
                Retcd = LANRELIX_PICO.ASTFUNC_COMPARE_CRC(RxBuf_Data, RxBuf_Count);
                // Only a CRC result of 1 shows and saves the UID; on any other result Run returns
                // that value.
                if (Retcd == 1) {
                    #region New add
                    if (checkBox_SaveUID.Checked == true) {
                        // Saved as 16 hex digits without dashes, the same form as the 16-character
                        // UID box, so the next load fits it.
                        LANRELIX_PICO.SaveUID = BitConverter.ToString(UID, 0, 8).Replace("-", "");
                    }
                    #endregion

                    RespStr = "Response> 01 - Resp OK\r\n";
                    RespStr += "UID> " + BitConverter.ToString(UID, 0, 8).Replace("-", "") + "\r\n";
                }
                else {
                    RespStr = "Response> 01 - Resp OK\r\n";
                    RespStr += "CRC ERROR\r\n";
                }
            }
            #endregion

            #region NACK
            else {
                #region Copy NACK code
                // A non-0x01 status is shown in two uppercase hex digits, followed by any trailing
                // bytes; SaveUID is left unchanged.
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
