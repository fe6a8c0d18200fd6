/*
 * Reads one block from an ISO14443A card through the shared protocol object and shows it decoded
 * in the response box. Run parses the block number, builds the transmit frame, polls the reader,
 * logs the polling outcome to the shared log box, and on a status byte of 0x01 decodes the 16
 * returned bytes. Block 0 is labelled the manufacturer block, addresses with remainder 3 modulo 4
 * are decoded as sector trailers, and all others as value blocks. SetClassLANRELIX_ISO14443A must
 * be called before Run, because Run dereferences the stored object.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1 {
    public partial class Form_ISO14443A_ReadBlock : Form {
        /// <summary>
        /// Protocol object given by SetClassLANRELIX_ISO14443A; Run needs it set first.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public Form_ISO14443A_ReadBlock() {
            InitializeComponent();
            // Starts checked, so the trailer access-condition text is built with the detail flag
            // true unless the user clears it.
            checkBox_OriginalDetail.Checked = true;
        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A) {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Returns 1 for a decoded ACK, 0 for bad input, a decode failure or a NACK, and otherwise
        /// the polling code unchanged.
        /// </summary>
        public int Run() {
            ushort TxBuf_CmdBitCount = 0;
            // Both 256-byte buffers are passed by ref and filled by the protocol object; the
            // counts say how much of each is used.
            byte[] TxBuf_Data = new byte[256];
            int TxBuf_Count = 0;
            ushort RxBuf_CmdBitCount = 0;
            byte[] RxBuf_Data = new byte[256];
            int RxBuf_Count = 0;
            int Retcd;
            byte HexValue = 0;
            string RespStr;
            
            byte[] RxData,KeyA,KeyB,AccessBit;
            bool AccessBitCpl;
            byte AC_Blk0, AC_Blk1, AC_Blk2, AC_Trailer, AC_Extra;
            bool BackUnblock;
            byte BlockAddress;
            byte[] BackDataValue,DataValue;
            int i;

            #region Check inputs
            // Clearing and repainting first keeps an old result from staying visible while the
            // poll runs.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // PadLeft turns a single digit such as "A" into "0A", and empty text into "00";
            // MaxLength 2 limits the input to one byte.
            Retcd = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref HexValue);
            // Any conversion result other than 1 ends Run with 0 before anything is sent, leaving
            // the response box empty.
            if (Retcd != 1) {
                #region CONVERT_FAIL
                return (0);
                #endregion
            }
            #endregion

            #region Construct Tx Buffer
            LANRELIX_ISO14443A.TYPEMIFARE_A_ReadBlock_CONVTX(HexValue,
                            ref TxBuf_CmdBitCount, ref TxBuf_Data, ref TxBuf_Count);
            #endregion

            #region Polling Command
            Retcd = LANRELIX_ISO14443A.PollingCmd(TxBuf_CmdBitCount, TxBuf_Data, TxBuf_Count,
                                             ref RxBuf_CmdBitCount, ref RxBuf_Data, ref RxBuf_Count);
            // The switch only writes a log line; a code not listed here adds nothing to the log.
            switch (Retcd) {
                case ((int)(ClassLANRELIX_ISO14443A.PollingReturn.POLLING_Retcd_NormalEnd)):
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case ((int)(ClassLANRELIX_ISO14443A.PollingReturn.POLLING_Retcd_PollingFail)):
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case ((int)(ClassLANRELIX_ISO14443A.PollingReturn.POLLING_Retcd_PollingNoRx)):
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case ((int)(ClassLANRELIX_ISO14443A.PollingReturn.POLLING_Retcd_TxDataPckError)):
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case ((int)(ClassLANRELIX_ISO14443A.PollingReturn.POLLING_Retcd_RxDataPckError)):
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            // Only a polling result of 1 goes on to decoding; any other code is handed back to the
            // caller as is.
            if (Retcd != 1)
                return (Retcd);
            #endregion

            #region Display Result Message to screen
            RespStr = "";
            #region ACK
            // The first reply byte is the status; 0x01 is taken as ACK and anything else goes to
            // the NACK branch.
            if (RxBuf_Data[0] == 0x01) {
                #region Decode RX data into ommand Response
                RxData = new byte[16];
                // RxData must hold 16 bytes, because the hex dump below and the trailer and value
                // decoders all read 16.
                Retcd = LANRELIX_ISO14443A.TYPEMIFARE_A_ReadBlock_CONVRX_OK(RxBuf_Data, RxBuf_Count, ref RxData);
                #endregion

                if (Retcd == 1) {
                    RespStr = "Response> 01 - Resp OK\r\n";
                    RespStr += "BlockData> " + BitConverter.ToString(RxData, 0, 16).Replace("-", "") + "\r\n";

                    // The address is tested in this order, so block 0 never reaches the trailer or
                    // value checks.
                    if (HexValue == 0) {
                        RespStr += "Manufacturer Block\r\n";
                    } else if (HexValue % 4 == 3) {
                        KeyA = new byte[6];
                        KeyB = new byte[6];
                        AccessBit = new byte[4];
                        AccessBitCpl = false;
                        AC_Blk0 = 0; AC_Blk1 = 0; AC_Blk2 = 0; AC_Trailer = 0; AC_Extra = 0;
                        // The trailer is split into KeyA, the access bytes and KeyB, and only the
                        // access bytes are decoded further.
                        LANRELIX_ISO14443A.ASTFUNC_REVERT_SectorTrailer(RxData, ref KeyA, ref AccessBit, ref KeyB);
                        LANRELIX_ISO14443A.ASTFUNC_REVERT_AccessCondition(AccessBit, ref AccessBitCpl, 
                                        ref AC_Trailer, ref AC_Blk0, ref AC_Blk1, ref AC_Blk2, ref AC_Extra);
                        // The trailer is printed only when the access-condition decoder sets this
                        // flag; otherwise just a one-line notice is shown.
                        if (AccessBitCpl == true) {
                            RespStr += "SectorTrailer Block\r\n";
                            RespStr += "  Key A - " + BitConverter.ToString(KeyA, 0, 6).Replace("-", "") + "\r\n";
                            RespStr += "  Key B - " + BitConverter.ToString(KeyB, 0, 6).Replace("-", "") + "\r\n";
                            RespStr += "==========================================\r\n";
                            RespStr += "Access Conditions\r\n";
                            RespStr += LANRELIX_ISO14443A.Announce_AccCondForSectorTrailerMode(AC_Trailer, checkBox_OriginalDetail.Checked);
                            RespStr += "------------------------------------------\r\n";
                            // Conditions for the sector's three data blocks follow the trailer's,
                            // indexed 0, 1 and 2.
                            RespStr += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(0, AC_Blk0, checkBox_OriginalDetail.Checked);
                            RespStr += "\r\n";
                            RespStr += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(1, AC_Blk1, checkBox_OriginalDetail.Checked);
                            RespStr += "\r\n";
                            RespStr += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(2, AC_Blk2, checkBox_OriginalDetail.Checked);
                        } else {
                            RespStr += "Not Correct SectorTrailer Block\r\n";
                        }
                    } else {
                        BackDataValue = new byte[4];
                        DataValue = new byte[4];
                        BackUnblock = false;
                        BlockAddress = 0;
                        // The decoder reports through BackUnblock whether the 16 bytes form a
                        // value block, and fills in the address and the four value bytes.
                        LANRELIX_ISO14443A.ASTFUNC_REVERT_ValueBlock(RxData, ref BackUnblock, ref BlockAddress, ref BackDataValue);
                        if (BackUnblock == true) {
                            // Reverses the byte order for an MSB-first hex display. Example:
                            // stored bytes 0A 00 00 00 show as "0000000A".
                            for (i = 0; i < 4; i++)
                                DataValue[i] = BackDataValue[3-i];
                            RespStr += "Value Block\r\n";
                            // Shown as two uppercase hex digits, so address 5 prints as "05".
                            RespStr += "  Address      - " + Convert.ToString(BlockAddress, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                            RespStr += "  DataValueMsb - " + BitConverter.ToString(DataValue, 0, 4).Replace("-", "") + "\r\n";
                            // ToInt32 reads the unreversed bytes in machine byte order, so on a
                            // little-endian machine 0A 00 00 00 prints as 10.
                            RespStr += "     DataValueDec  = " + BitConverter.ToInt32(BackDataValue, 0) + "\r\n";
                        } else {
                            RespStr += "Not Correct Value Block\r\n";
                        }
                    }
                    // Set to 1 for any successful decode, including when a "Not Correct" notice
                    // was printed for the trailer or value block.
                    Retcd = 1;
                }
                else {
                    RespStr = "Response> 01 - Resp OK\r\n";
                    RespStr += "But Wrong Data format\r\n";
                    // An ACK whose data could not be decoded still makes Run return 0.
                    Retcd = 0;
                }
            }
            #endregion

            #region NACK
            else {
                #region Copy NACK code
                // The status byte in two uppercase hex digits, e.g. 0x0A shows as "0A".
                RespStr = "Response> " + Convert.ToString(RxBuf_Data[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                // Bytes after the status are dumped only when there are any.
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
