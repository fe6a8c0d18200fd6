/*
 * Builds and parses the byte packets of an ISO 14443-A and MIFARE command set, where each command
 * is a 16-bit command code plus a payload. The _CONVTX methods fill a caller-owned command code,
 * payload buffer and byte count. The caller passes these to PollingCmd, which forwards them to the
 * delegate registered through SetPollingCmdFunction, so that registration must come first. The
 * reply payload then goes to the matching _CONVRX_OK method, which accepts it only when its first
 * byte is the status 0x01 and its length fits, and copies the fields out. ASTFUNC helpers pack and
 * unpack protocol fields such as speeds, RATS and PPS parameters, ATQA, SAK, ATS interface bytes,
 * MIFARE access bits, sector trailers and value blocks; the string helpers parse hex or decimal
 * input, and the Announce methods render access modes as text.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
//22 JUN 2012
//
// Remark : Please using in namespace 
//          WindowsApplication1 {}
//
namespace WindowsApplication1
{
    //Sequence CommandType Class
    public class ClassLANRELIX_ISO14443A
    {
        internal RichTextBox TextBoxLog;
        internal ComboBox ComboBox_RF_Power;
        /// <summary>
        /// Delegate that PollingCmd calls. It stays null until SetPollingCmdFunction runs, so
        /// calling PollingCmd before that throws a NullReferenceException.
        /// </summary>
        private PollingCmdFunction TempPollingCmd;

        /// <summary>Return codes of PollingCmd (ClassCommu.PollingCmd).</summary>
        public enum PollingReturn
        {
            POLLING_Retcd_NormalEnd = 1,
            POLLING_Retcd_PollingFail = 0,
            POLLING_Retcd_PollingNoRx = -1,
            POLLING_Retcd_TxDataPckError = -2,
            POLLING_Retcd_RxDataPckError = -3
        }
        /// <summary>
        /// Holds the same five numeric values as PollingReturn (1, 0, -1, -2, -3), so an Int32
        /// returned by PollingCmd can be cast to either enum and the members match one to one.
        /// </summary>
        public enum PollingReponse
        {
            RESPONSE_OK = 1,
            CANT_COMMUNICATE = 0,
            RESPONSE_NG_TIMEOUT = -1,
            RESPONSE_TXPCK_NG = -2,
            RESPONSE_RXPCK_NG = -3
        }
        /// <summary>
        /// PollingCmd's success code, also compared with the reply's status byte (0x01 is OK).
        /// </summary>
        public const int RESPONSE_OK = 1;
        /// <summary>
        /// A third enum with the same value set. SUCCESS has the same value as RESPONSE_OK and
        /// POLLING_Retcd_NormalEnd, and the negative members have the same values as the no-reply
        /// and packet-error codes above.
        /// </summary>
        public enum LANRELIX_HF_SDK_API
        {
            SUCCESS = 1,
            FAILURE = 0,
            ERR_NO_RESP = -1,
            ERR_WRONG_TXPKT = -2,
            ERR_WRONG_RXPKT = -3
        }
        /// <summary>
        /// RESP_OK is the status value 0x01 that every _CONVRX_OK method requires in RxDataPck[0]
        /// before it reads any field.
        /// </summary>
        public enum ISO_14443A_RESP
        {
            RESP_OK = 0x01
        }
        /////////////////////////////////////////////////////////
        // Configuration ConvertTx Class
        ////////////////////////////////////////////////////////
        private String SaveStrUID;
        /// <summary>
        /// Holds a UID string that any caller can read but only code in the same assembly can
        /// assign; no method of this class writes it after the constructor.
        /// </summary>
        public String SaveUID
        {
            get
            {
                return SaveStrUID;
            }
            internal set
            {
                SaveStrUID = value;
            }
        }

        /// <summary>
        /// Starts the stored UID as an empty string rather than null, so SaveUID has a value before
        /// its first assignment.
        /// </summary>
        public ClassLANRELIX_ISO14443A()
        {
            SaveStrUID = "";
        }

        /// <summary>
        /// Each _CONVTX builder keeps the same contract: it writes the command code into
        /// ReturnTxCmd, writes its payload from index 0 of the caller's ReturnTxDataPck and sets
        /// ReturnCountTxData to the number of payload bytes. None of them reallocates the buffer,
        /// so it must already be long enough or an IndexOutOfRangeException escapes. Setup sends
        /// 0x0A00 with no payload and leaves the buffer as it was.
        /// </summary>
        public void TYPECONFIG_Setup_CONVTX(ref UInt16 ReturnTxCmd,
                                            ref Byte[] ReturnTxDataPck,
                                            ref Int32 ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A00;
            ReturnCountTxData = 0;                                   //Number of transmit byte

        }

        /// <summary>
        /// Sends one byte that holds both RF speeds; build it with ASTFUNC_CONV_SpeedTXRX. For
        /// example, TX 424 kbit and RX 106 kbit give 0x20, so the payload is 20 with a count of 1.
        /// </summary>
        public void TYPECONFIG_SetSpeed_CONVTX(Byte SpeedTXRX,
                                               ref UInt16 ReturnTxCmd,
                                               ref Byte[] ReturnTxDataPck,
                                               ref Int32 ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A01;
            ReturnTxDataPck[0] = SpeedTXRX;
            ReturnCountTxData = 1;                                      //Number of transmit byte 

        }

        /// <summary>
        /// Reads the current speed setting and sends no payload. The reply is unpacked by
        /// TYPECONFIG_GetSpeed_CONVRX_OK, and the returned byte can be split again with
        /// ASTFUNC_REVERT_SpeedTXRX.
        /// </summary>
        public void TYPECONFIG_GetSpeed_CONVTX(ref UInt16 ReturnTxCmd,
                                               ref Byte[] ReturnTxDataPck,
                                               ref Int32 ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A02;
            ReturnCountTxData = 0;                                   //Number of transmit byte

        }

        /////////////////////////////////////////////////////////
        // Command Protocol ConvertTx Class
        ////////////////////////////////////////////////////////
        public void TYPESTD_A_Request_CONVTX(ref UInt16 ReturnTxCmd,
                                             ref Byte[] ReturnTxDataPck,
                                             ref Int32 ReturnCountTxData)
        {
            // Command 0x0A10 with an empty payload. The two ATQA bytes come back through
            // TYPESTD_A_Request_CONVRX_OK and can be decoded by ASTFUNC_CONV_ATQA.
            ReturnTxCmd = 0x0A10;
            ReturnCountTxData = 0;                                   //Number of transmit byte

        }

        public void TYPESTD_A_WakeUp_CONVTX(ref UInt16 ReturnTxCmd,
                                            ref Byte[] ReturnTxDataPck,
                                            ref Int32 ReturnCountTxData)
        {
            // Same shape as the request builder but with command 0x0A11. Its reply goes to
            // TYPESTD_A_WakeUp_CONVRX_OK, which expects the same three-byte reply.
            ReturnTxCmd = 0x0A11;
            ReturnCountTxData = 0;                                   //Number of transmit byte

        }

        /// <summary>
        /// The payload is two bytes: the cascade level and the collision mask value, each cast from
        /// its enum. Example: CascadeL2 with MaskOne gives 02 01 and a count of 2. The four UID
        /// bytes of that level come back through TYPESTD_A_Anticoll_CONVRX_OK.
        /// </summary>
        public void TYPESTD_A_Anticoll_CONVTX(CascadeLevel CasLv,
                                              CollisionMarkValue CollMarkValue,
                                              ref UInt16 ReturnTxCmd,
                                              ref Byte[] ReturnTxDataPck,
                                              ref Int32 ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A12;
            ReturnTxDataPck[0] = (Byte)CasLv;
            ReturnTxDataPck[1] = (Byte)CollMarkValue;
            ReturnCountTxData = 2;                                   //Number of transmit byte

        }

        /// <summary>
        /// The payload is the cascade level followed by the four UID bytes of that level, so
        /// UIDEachLevel4Byte needs at least four bytes and the buffer at least five. Example:
        /// CascadeL1 with UID 11 22 33 44 gives 01 11 22 33 44.
        /// </summary>
        public void TYPESTD_A_Select_CONVTX(CascadeLevel CasLv,
                                            Byte[] UIDEachLevel4Byte,
                                            ref UInt16 ReturnTxCmd,
                                            ref Byte[] ReturnTxDataPck,
                                            ref Int32 ReturnCountTxData)
        {
            Int32 i = 0;
            ReturnTxCmd = 0x0A13;
            ReturnTxDataPck[0] = (Byte)CasLv;
            for (i = 0; i < 4; i++)
            {
                ReturnTxDataPck[1 + i] = UIDEachLevel4Byte[i];
            }
            // The loop leaves i at 4, so the count is 5. The SAK byte in the reply is read by
            // TYPESTD_A_Select_CONVRX_OK.
            ReturnCountTxData = 1 + i;                                   //Number of transmit byte
        }

        /// <summary>
        /// Command 0x0A14 with no payload, so only the command code and a zero count change.
        /// </summary>
        public void TYPESTD_A_Halt_CONVTX(ref UInt16 ReturnTxCmd,
                                          ref Byte[] ReturnTxDataPck,
                                          ref Int32 ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A14;
            ReturnCountTxData = 0;                                   //Number of transmit byte

        }

        /// <summary>
        /// Sends one parameter byte, normally the byte from ASTFUNC_CONV_PARAM with FSD in the high
        /// nibble and CID in the low nibble. The ATS reply is parsed by TYPESTD_A_RATS_CONVRX_OK
        /// into a Pck_A_ATS.
        /// </summary>
        public void TYPESTD_A_RATS_CONVTX(Byte Param,
                                          ref UInt16 ReturnTxCmd,
                                          ref Byte[] ReturnTxDataPck,
                                          ref Int32 ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A15;
            ReturnTxDataPck[0] = Param;
            ReturnCountTxData = 1;                                   //Number of transmit byte

        }

        /// <summary>
        /// Sends PPSS, PPS0 and PPS1 in that order, with a fixed count of 3. The ASTFUNC_CONV_PPSS,
        /// ASTFUNC_CONV_PPS0 and ASTFUNC_CONV_PPS1 helpers build these bytes, and the echoed PPSS
        /// comes back through TYPESTD_A_PPS_CONVRX_OK.
        /// </summary>
        public void TYPESTD_A_PPS_CONVTX(Byte PPSS,
                                         Byte PPS0,
                                         Byte PPS1,
                                         ref UInt16 ReturnTxCmd,
                                         ref Byte[] ReturnTxDataPck,
                                         ref Int32 ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A16;
            ReturnTxDataPck[0] = PPSS;
            ReturnTxDataPck[1] = PPS0;
            ReturnTxDataPck[2] = PPS1;
            ReturnCountTxData = 3;                                   //Number of transmit byte

        }

        public void TYPESTD_A_Deselect_CONVTX(ref UInt16 ReturnTxCmd,
                                              ref Byte[] ReturnTxDataPck,
                                              ref Int32 ReturnCountTxData)
        {
            // Uses 0x0AC0, the same command code as TYPESPC_TransparentWithCRC_CONVTX, so the
            // payload follows that command's layout. 0x01 sits in the TimeOutMode position
            // (Use1ms), and 0xC2 is the single RF byte sent.
            ReturnTxCmd = 0x0AC0;
            ReturnTxDataPck[0] = 0x01;
            ReturnTxDataPck[1] = 0xC2;
            ReturnCountTxData = 2;                                   //Number of transmit byte

        }

        /// <summary>
        /// Copies exactly six key bytes, so KEY6Bytes must hold at least six. The loop leaves i at
        /// 6, which becomes the count.
        /// </summary>
        public void TYPEMIFARE_A_Loadkey_CONVTX(Byte[] KEY6Bytes,
                                                ref UInt16 ReturnTxCmd,
                                                ref Byte[] ReturnTxDataPck,
                                                ref Int32 ReturnCountTxData)
        {
            int i = 0;
            ReturnTxCmd = 0x0A20;
            for (i = 0; i < 6; i++) ReturnTxDataPck[i] = KEY6Bytes[i];
            ReturnCountTxData = i;                                   //Number of transmit byte

        }

        /// <summary>
        /// The payload layout is the key selector (0 for KeyA, 1 for KeyB), the block number, then
        /// four UID bytes. Example: KeyB, block 4 and UID 11 22 33 44 give 01 04 11 22 33 44 with a
        /// count of 2 + 4 = 6.
        /// </summary>
        public void TYPEMIFARE_A_Authentication_CONVTX(SelectKey SelKey,
                                                       Byte BlockNum,
                                                       Byte[] UID4Bytes,
                                                       ref UInt16 ReturnTxCmd,
                                                       ref Byte[] ReturnTxDataPck,
                                                       ref Int32 ReturnCountTxData)
        {
            Int32 i = 0;
            ReturnTxCmd = 0x0A22;
            ReturnTxDataPck[0] = (Byte)SelKey;
            ReturnTxDataPck[1] = BlockNum;
            for (i = 0; i < 4; i++)
            {
                ReturnTxDataPck[2 + i] = UID4Bytes[i];
            }
            ReturnCountTxData = 2 + i;                               //Number of transmit byte
        }

        /// <summary>
        /// Sends one block-number byte. The 16 block bytes come back through
        /// TYPEMIFARE_A_ReadBlock_CONVRX_OK, which requires a 17-byte reply (status plus data).
        /// </summary>
        public void TYPEMIFARE_A_ReadBlock_CONVTX(Byte BlockNum,
                                                  ref UInt16 ReturnTxCmd,
                                                  ref Byte[] ReturnTxDataPck,
                                                  ref Int32 ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A23;
            ReturnTxDataPck[0] = BlockNum;
            ReturnCountTxData = 1;
        }


        /// <summary>
        /// Sends the block number then 16 data bytes, so the buffer needs 17 bytes and
        /// BlockData16Bytes at least 16. Sector-trailer and value-block contents can be built with
        /// ASTFUNC_CONV_SectorTrailer and ASTFUNC_CONV_ValueBlock.
        /// </summary>
        public void TYPEMIFARE_A_WriteBlock_CONVTX(Byte BlockNum,
                                                   Byte[] BlockData16Bytes,
                                                   ref UInt16 ReturnTxCmd,
                                                   ref Byte[] ReturnTxDataPck,
                                                   ref Int32 ReturnCountTxData)
        {
            Int32 i = 0;
            ReturnTxCmd = 0x0A24;
            ReturnTxDataPck[0] = BlockNum;
            for (i = 0; i < 16; i++)
            {
                ReturnTxDataPck[1 + i] = BlockData16Bytes[i];
            }
            // The loop leaves i at 16, so the count is 1 + 16 = 17.
            ReturnCountTxData = 1 + i;                               //Number of transmit byte
        }


        /// <summary>
        /// Sends the block number then four value bytes in the order supplied.
        /// ConvertInt32Str2ByteArray can produce those four bytes from decimal text. The count is 1
        /// + 4 = 5.
        /// </summary>
        public void TYPEMIFARE_A_Increment_CONVTX(Byte BlockNum,
                                                  Byte[] IncrementValue4Bytes,
                                                  ref UInt16 ReturnTxCmd,
                                                  ref Byte[] ReturnTxDataPck,
                                                  ref Int32 ReturnCountTxData)
        {
            Int32 i = 0;
            ReturnTxCmd = 0x0A25;
            ReturnTxDataPck[0] = BlockNum;
            for (i = 0; i < 4; i++)
            {
                ReturnTxDataPck[1 + i] = IncrementValue4Bytes[i];
            }
            ReturnCountTxData = 1 + i;                               //Number of transmit byte

        }


        /// <summary>
        /// Same five-byte layout and count as the increment builder, under command 0x0A26.
        /// </summary>
        public void TYPEMIFARE_A_Decrement_CONVTX(Byte BlockNum,
                                                  Byte[] DecrementValue4Bytes,
                                                  ref UInt16 ReturnTxCmd,
                                                  ref Byte[] ReturnTxDataPck,
                                                  ref Int32 ReturnCountTxData)
        {
            Int32 i = 0;
            ReturnTxCmd = 0x0A26;
            ReturnTxDataPck[0] = BlockNum;
            for (i = 0; i < 4; i++)
            {
                ReturnTxDataPck[1 + i] = DecrementValue4Bytes[i];
            }
            ReturnCountTxData = 1 + i;                               //Number of transmit byte

        }


        /// <summary>
        /// Restore and transfer each send only a block number with a count of 1. The combo builders
        /// further down pair an operation with a transfer in one command.
        /// </summary>
        public void TYPEMIFARE_A_Restore_CONVTX(Byte BlockNum,
                                                ref UInt16 ReturnTxCmd,
                                                ref Byte[] ReturnTxDataPck,
                                                ref Int32 ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A27;
            ReturnTxDataPck[0] = BlockNum;
            ReturnCountTxData = 1;                                   //Number of transmit byte

        }

        public void TYPEMIFARE_A_Transfer_CONVTX(Byte BlockNum,
                                                 ref UInt16 ReturnTxCmd,
                                                 ref Byte[] ReturnTxDataPck,
                                                 ref Int32 ReturnCountTxData)
        {
            // Command 0x0A28 with the block number as its only payload byte.
            ReturnTxCmd = 0x0A28;
            ReturnTxDataPck[0] = BlockNum;
            ReturnCountTxData = 1;                                  //Number of transmit byte

        }



        // Combo Command Start
        public void TYPESTDCombo_A_Req_Anti_Select_CONVTX(ReqMode RequestMode,
                                                          CollisionMarkValue CollMarkValue,
                                                          ref UInt16 ReturnTxCmd,
                                                          ref Byte[] ReturnTxDataPck,
                                                          ref Int32 ReturnCountTxData)
        {
            int i = 0;
            // Sends the request mode (0 RequestCmd, 1 WakeupCmd) and the collision mask value. The
            // reply carries the cascade level, the SAK and a 4-, 7- or 10-byte UID, parsed by
            // TYPEMIFARECombo_A_Req_Anti_Select_CONVRX_OK.
            ReturnTxCmd = 0x0AB0;
            ReturnTxDataPck[0] = (Byte)RequestMode;
            ReturnTxDataPck[1] = (Byte)CollMarkValue;
            ReturnCountTxData = 2;

        }


        /// <summary>
        /// Builds a 10-byte payload: [0] request mode, [1] collision mask value, [2] key selector,
        /// [3..8] the six key bytes, [9] block number. KEY6Bytes needs at least six bytes and the
        /// buffer at least ten.
        /// </summary>
        public void TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_CONVTX(ReqMode RequestMode,
                                                                      CollisionMarkValue CollMarkValue,
                                                                      SelectKey SelKey,
                                                                      Byte[] KEY6Bytes,
                                                                      Byte BlockNum,
                                                                      ref UInt16 ReturnTxCmd,
                                                                      ref Byte[] ReturnTxDataPck,
                                                                      ref Int32 ReturnCountTxData)
        {
            Int32 i = 0;
            ReturnTxCmd = 0x0AA0;
            ReturnTxDataPck[0] = (Byte)RequestMode;
            ReturnTxDataPck[1] = (Byte)CollMarkValue;
            ReturnTxDataPck[2] = (Byte)SelKey;
            for (i = 0; i < 6; i++) ReturnTxDataPck[3 + i] = KEY6Bytes[i];
            // After the key loop i is 6, so the block number lands at index 9 and the count
            // becomes 3 + 6 + 1 = 10.
            ReturnTxDataPck[3 + i] = BlockNum;
            ReturnCountTxData = 3 + i + 1;
        }

        /// <summary>
        /// Same 10-byte layout as the authenticate combo, under command 0x0AA1. The reply adds the
        /// 16 block bytes after the UID and is parsed by
        /// TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Read_CONVRX_OK.
        /// </summary>
        public void TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Read_CONVTX(ReqMode RequestMode,
                                                                           CollisionMarkValue CollMarkValue,
                                                                           SelectKey SelKey,
                                                                           Byte[] KEY6Bytes,
                                                                           Byte BlockNum,
                                                                           ref UInt16 ReturnTxCmd,
                                                                           ref Byte[] ReturnTxDataPck,
                                                                           ref Int32 ReturnCountTxData)
        {
            Int32 i = 0;
            ReturnTxCmd = 0x0AA1;
            ReturnTxDataPck[0] = (Byte)RequestMode;
            ReturnTxDataPck[1] = (Byte)CollMarkValue;
            ReturnTxDataPck[2] = (Byte)SelKey;
            for (i = 0; i < 6; i++) ReturnTxDataPck[3 + i] = KEY6Bytes[i];
            ReturnTxDataPck[3 + i] = BlockNum;
            ReturnCountTxData = 3 + i + 1;
        }

        /// <summary>
        /// Extends the 10-byte authenticate layout with 16 block bytes at indexes 10 to 25, so the
        /// buffer must hold 26 bytes and BlockData16Bytes at least 16.
        /// </summary>
        public void TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Write_CONVTX(ReqMode RequestMode,
                                                                            CollisionMarkValue CollMarkValue,
                                                                            SelectKey SelKey,
                                                                            Byte[] KEY6Bytes,
                                                                            Byte BlockNum,
                                                                            Byte[] BlockData16Bytes,
                                                                            ref UInt16 ReturnTxCmd,
                                                                            ref Byte[] ReturnTxDataPck,
                                                                            ref Int32 ReturnCountTxData)
        {
            Int32 i = 0;
            Byte Reply = 0;
            ReturnTxCmd = 0x0AA2;
            ReturnTxDataPck[0] = (Byte)RequestMode;
            ReturnTxDataPck[1] = (Byte)CollMarkValue;
            ReturnTxDataPck[2] = (Byte)SelKey;
            for (i = 0; i < 6; i++) ReturnTxDataPck[3 + i] = KEY6Bytes[i];
            ReturnTxDataPck[3 + i] = BlockNum;
            // Here Reply holds only the write offset: 3 + 6 + 1 = 10, the index right after the
            // block number.
            Reply = (Byte)(3 + i + 1);
            for (i = 0; i < 16; i++) ReturnTxDataPck[Reply + i] = BlockData16Bytes[i];
            // The data loop leaves i at 16, so the count is 10 + 16 = 26.
            ReturnCountTxData = Reply + i;
        }


        /// <summary>
        /// The payload is the source block, four value bytes, then the block that receives the
        /// transfer, six bytes in all. Example: block 5, value 01 00 00 00 and transfer to block 6
        /// give 05 01 00 00 00 06.
        /// </summary>
        public void TYPEMIFARECombo_A_Increment_Transfer_CONVTX(Byte BlockNum,
                                                                Byte[] IncrementValue4Bytes,
                                                                Byte TransferBLK,
                                                                ref UInt16 ReturnTxCmd,
                                                                ref Byte[] ReturnTxDataPck,
                                                                ref Int32 ReturnCountTxData)
        {
            Int32 i = 0;
            ReturnTxCmd = 0x0AA3;
            ReturnTxDataPck[0] = BlockNum;
            for (i = 0; i < 4; i++)
            {
                ReturnTxDataPck[1 + i] = IncrementValue4Bytes[i];
            }
            // i is 4 here, so the transfer block sits at index 5 and the count is 6.
            ReturnTxDataPck[1 + i] = TransferBLK;
            ReturnCountTxData = 1 + i + 1;                               //Number of transmit byte

        }

        /// <summary>
        /// Same six-byte layout as the increment-transfer combo, under command 0x0AA4.
        /// </summary>
        public void TYPEMIFARECombo_A_Decrement_Transfer_CONVTX(Byte BlockNum,
                                                                Byte[] DecrementValue4Bytes,
                                                                Byte TransferBLK,
                                                                ref UInt16 ReturnTxCmd,
                                                                ref Byte[] ReturnTxDataPck,
                                                                ref Int32 ReturnCountTxData)
        {
            Int32 i = 0;
            ReturnTxCmd = 0x0AA4;
            ReturnTxDataPck[0] = BlockNum;
            for (i = 0; i < 4; i++)
            {
                ReturnTxDataPck[1 + i] = DecrementValue4Bytes[i];
            }
            ReturnTxDataPck[1 + i] = TransferBLK;
            ReturnCountTxData = 1 + i + 1;                               //Number of transmit byte

        }



        /// <summary>
        /// Two bytes: the block to restore from and the block to transfer into.
        /// </summary>
        public void TYPEMIFARECombo_A_Restore_Transfer_CONVTX(Byte BlockNum,
                                                              Byte TransferBLK,
                                                              ref UInt16 ReturnTxCmd,
                                                              ref Byte[] ReturnTxDataPck,
                                                              ref Int32 ReturnCountTxData)
        {
            ReturnTxCmd = 0x0AA5;
            ReturnTxDataPck[0] = BlockNum;
            ReturnTxDataPck[1] = TransferBLK;
            ReturnCountTxData = 2;                                   //Number of transmit byte

        }
        // Combo Command Stop




        /////////////////////////////////////////////////////////
        // ISO14443 Class
        ////////////////////////////////////////////////////////
        public void ASTFUNC_CONV_SpeedTXRX(SpeedTx SpdTX,
                                           SpeedRx SpdRX,
                                           ref Byte ReturnSpeedTXRX)
        {
            ReturnSpeedTXRX = 0x00;

            // TX speed goes into the high nibble and RX speed into the low nibble. Example:
            // Spd_424Kb (2) and Spd_106Kb (0) give 0x20; Spd_848Kb for both gives 0x33.
            ReturnSpeedTXRX = (Byte)(ReturnSpeedTXRX | ((Byte)SpdTX << 4));
            ReturnSpeedTXRX = (Byte)(ReturnSpeedTXRX | ((Byte)SpdRX));
        }

        /// <summary>
        /// Reverses ASTFUNC_CONV_SpeedTXRX: the high nibble becomes TX and the low nibble RX. A
        /// nibble above 3 is still cast, which gives an enum value with no named member.
        /// </summary>
        public void ASTFUNC_REVERT_SpeedTXRX(Byte SpeedTXRX,
                                             ref SpeedTx ReturnSpdTX,
                                             ref SpeedRx ReturnSpdRX)
        {
            ReturnSpdTX = (SpeedTx)(SpeedTXRX >> 4);
            ReturnSpdRX = (SpeedRx)(SpeedTXRX & 0x0F);
        }

        /// <summary>
        /// Packs FSD into the high nibble and CID into the low nibble of the RATS parameter byte.
        /// Example: Size256Bytes (8) with ID0 gives 0x80, and Size64Bytes (5) with ID3 gives 0x53.
        /// </summary>
        public void ASTFUNC_CONV_PARAM(FSD FSDvalue,
                                       CID CIDvalue,
                                       ref Byte ReturnPARAM)
        {
            ReturnPARAM = 0x00;

            ReturnPARAM = (Byte)(ReturnPARAM | ((Byte)FSDvalue << 4));
            ReturnPARAM = (Byte)(ReturnPARAM | ((Byte)CIDvalue));
        }

        /// <summary>
        /// Splits the RATS parameter byte in reverse, so 0x53 gives Size64Bytes and ID3.
        /// </summary>
        public void ASTFUNC_REVERT_PARAM(Byte PARAM,
                                         ref FSD ReturnFSDvalue,
                                         ref CID ReturnCIDvalue)
        {
            ReturnFSDvalue = (FSD)(PARAM >> 4);
            ReturnCIDvalue = (CID)(PARAM & 0x0F);
        }

        public void ASTFUNC_CONV_PPSS(CID CIDvalue,
                                      ref Byte ReturnPPSS)
        {
            // Starts from 0xD0 and ORs the CID into the low nibble, so ID2 gives 0xD2. The CID
            // never reaches the high nibble because the enum stops at 14.
            ReturnPPSS = 0xD0;

            ReturnPPSS = (Byte)(ReturnPPSS | ((Byte)CIDvalue));
        }

        public void ASTFUNC_REVERT_PPSS(Byte PPSS,
                                        ref CID ReturnCIDvalue)
        {
            // Keeps only the low nibble, so 0xD2 yields ID2. The high nibble is not checked.
            ReturnCIDvalue = (CID)(PPSS & 0x0F);
        }

        public void ASTFUNC_CONV_PPS0(Boolean TransmitPPS1,
                                      ref Byte ReturnPPS0)
        {
            // Starts at 0x01 and sets bit 0x10 when a PPS1 byte is to follow, giving 0x11;
            // otherwise the result stays 0x01.
            ReturnPPS0 = 0x01;

            if (TransmitPPS1)
            {
                ReturnPPS0 = (Byte)(ReturnPPS0 | 0x10);
            }
        }

        public void ASTFUNC_REVERT_PPS0(Byte PPS0,
                                        ref Boolean ReturnTransmitPPS1)
        {
            // Reads only bit 0x10; the other bits of PPS0 do not affect the result.
            if ((PPS0 & 0x10) != 0) ReturnTransmitPPS1 = true;
            else ReturnTransmitPPS1 = false;
        }

        public void ASTFUNC_CONV_PPS1(DSI DSIvalue,
                                      DRI DRIvalue,
                                      ref Byte ReturnPPS1)
        {
            ReturnPPS1 = 0x00;

            // DSI takes bits 3..2 and DRI bits 1..0 of PPS1. Example: DSI DIV4 (2) and DRI DIV2
            // (1) give (2 << 2) | 1 = 0x09.
            ReturnPPS1 = (Byte)(ReturnPPS1 | ((Byte)DSIvalue << 2));
            ReturnPPS1 = (Byte)(ReturnPPS1 | ((Byte)DRIvalue));
        }

        public void ASTFUNC_REVERT_PPS1(Byte PPS1,
                                        ref DSI ReturnDSIvalue,
                                        ref DRI ReturnDRIvalue)
        {
            // Masks both fields to two bits after the shift, so 0x09 gives DSI DIV4 and DRI DIV2,
            // and bits 7..4 are dropped.
            ReturnDSIvalue = (DSI)((PPS1 >> 2) & 0x03);
            ReturnDRIvalue = (DRI)(PPS1 & 0x03);
        }

        public void ASTFUNC_CONV_ATQA(Byte[] ATQA2Bytes,
                                      ref UIDSize ReturnUIDSize,
                                      ref Byte ReturnBitFrameAnti)
        {
            // Only the first ATQA byte is read, and the second byte is not used. Bits 4..0 form
            // the anticollision bit-frame field.
            ReturnBitFrameAnti = (Byte)(ATQA2Bytes[0] & 0x1F);

            // Bits 7..6 give the UID size. Example: ATQA 44 00 gives a bit-frame value of 0x04 and
            // DoubleLvl, since 0x44 >> 6 = 1. Both bits set gives 3, which has no UIDSize member.
            ReturnUIDSize = (UIDSize)(ATQA2Bytes[0] >> 6);
        }

        /// <summary>
        /// Bit 0x04 of SAK marks the UID as incomplete (another cascade level follows), and bit
        /// 0x20 marks ISO 14443-4 support. Example: SAK 0x04 gives incomplete and not compliant;
        /// SAK 0x20 gives complete and compliant; SAK 0x08 gives complete and not compliant.
        /// </summary>
        public void ASTFUNC_CONV_SAK(Byte SAK,
                                     ref Boolean ReturnUIDComplete,
                                     ref Boolean ReturnCompliant4)
        {
            if ((SAK & 0x04) != 0) ReturnUIDComplete = false;
            else ReturnUIDComplete = true;

            if ((SAK & 0x20) != 0) ReturnCompliant4 = true;
            else ReturnCompliant4 = false;
        }

        /// <summary>
        /// Overload for the PPSS byte echoed in the PPS reply. Like ASTFUNC_REVERT_PPSS, it returns
        /// the low-nibble CID, so 0xD1 gives ID1.
        /// </summary>
        public void ASTFUNC_CONV_PPSS(Byte PPSS,
                                      ref CID ReturnCID)
        {
            ReturnCID = (CID)(PPSS & 0x0F);
        }


        /// <summary>
        /// Encodes four 3-bit access modes into the four access bytes of a sector trailer. Each
        /// mode holds C1 in bit 2, C2 in bit 1 and C3 in bit 0. Byte 6 gets inverted C2 high and
        /// inverted C1 low, byte 7 gets C1 high and inverted C3 low, byte 8 gets C3 high and C2
        /// low, and byte 9 is the user byte. In each nibble the sector trailer is the top bit and
        /// data block 0 the bottom bit, and bits of a mode above bit 2 are ignored.
        /// </summary>
        public void ASTFUNC_CONV_AccessCondition(Byte AccCondForSectorTrailerMode,
                                                 Byte AccCondForDataBlock0Mode,
                                                 Byte AccCondForDataBlock1Mode,
                                                 Byte AccCondForDataBlock2Mode,
                                                 Byte UserByte,
                                                 ref Byte[] ReturnAccCond4Bytes)
        {
            Byte SaveAccCondForSectorTrailerMode, SaveAccCondForDataBlock0Mode, SaveAccCondForDataBlock1Mode, SaveAccCondForDataBlock2Mode;

            // The inverted copies feed the complement nibbles; only bits 0..2 of them are ever
            // tested.
            SaveAccCondForSectorTrailerMode = (Byte)(~AccCondForSectorTrailerMode);
            SaveAccCondForDataBlock0Mode = (Byte)(~AccCondForDataBlock0Mode);
            SaveAccCondForDataBlock1Mode = (Byte)(~AccCondForDataBlock1Mode);
            SaveAccCondForDataBlock2Mode = (Byte)(~AccCondForDataBlock2Mode);


            // Each step ORs one bit into bit 0 and then shifts left, so the first bit tested ends
            // in bit 7 after the seven shifts of this byte. Worked example with the sector trailer
            // in mode 1 and all data blocks in mode 0: byte 6 becomes 0xFF, byte 7 becomes 0x07
            // and byte 8 becomes 0x80, giving FF 07 80 followed by the user byte.
            ReturnAccCond4Bytes[0] = 0;
            //------------ Start Byte 6
            //------------ Bit C23 / C22 / C21 / C20
            //------------
            if ((SaveAccCondForSectorTrailerMode & 0x02) != 0) ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;

            if ((SaveAccCondForDataBlock2Mode & 0x02) != 0) ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;

            if ((SaveAccCondForDataBlock1Mode & 0x02) != 0) ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;

            if ((SaveAccCondForDataBlock0Mode & 0x02) != 0) ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;

            //------------ Bit C13 / C12 / C11 / C10
            //------------
            if ((SaveAccCondForSectorTrailerMode & 0x04) != 0) ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;

            if ((SaveAccCondForDataBlock2Mode & 0x04) != 0) ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;

            if ((SaveAccCondForDataBlock1Mode & 0x04) != 0) ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;

            // The last bit of byte 6 gets no shift, which keeps the sector trailer's inverted C2
            // in bit 7 and data block 0's inverted C1 in bit 0.
            if ((SaveAccCondForDataBlock0Mode & 0x04) != 0) ReturnAccCond4Bytes[0] |= 0x01;
            //------------ End of Byte 6

            //------------ Start Byte 7
            //------------ Bit C13 / C12 / C11 / C10
            //------------
            ReturnAccCond4Bytes[1] = 0;
            // Byte 7 starts with the true C1 bits, so when the encoding is consistent its high
            // nibble is the complement of byte 6's low nibble.
            if ((AccCondForSectorTrailerMode & 0x04) != 0) ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;

            if ((AccCondForDataBlock2Mode & 0x04) != 0) ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;

            if ((AccCondForDataBlock1Mode & 0x04) != 0) ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;

            if ((AccCondForDataBlock0Mode & 0x04) != 0) ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;

            //------------ Bit C33 / C32 / C31 / C30
            //------------
            if ((SaveAccCondForSectorTrailerMode & 0x01) != 0) ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;

            if ((SaveAccCondForDataBlock2Mode & 0x01) != 0) ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;

            if ((SaveAccCondForDataBlock1Mode & 0x01) != 0) ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;

            if ((SaveAccCondForDataBlock0Mode & 0x01) != 0) ReturnAccCond4Bytes[1] |= 0x01;
            //------------ End of Byte 7                           



            //------------ Start Byte 8
            //------------ Bit C33
            //------------
            ReturnAccCond4Bytes[2] = 0;
            // Byte 8 puts C3 in the high nibble and C2 in the low nibble, sector trailer first.
            // These are the true values matching the inverted nibbles in bytes 7 and 6.
            if ((AccCondForSectorTrailerMode & 0x01) != 0) ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;

            //------------ Bit C32 / C31 / C30
            //------------
            if ((AccCondForDataBlock2Mode & 0x01) != 0) ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;

            if ((AccCondForDataBlock1Mode & 0x01) != 0) ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;

            if ((AccCondForDataBlock0Mode & 0x01) != 0) ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;

            //------------ Bit C23 
            //------------
            if ((AccCondForSectorTrailerMode & 0x02) != 0) ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;

            //------------ Bit C22 / C21 / C20
            //------------
            if ((AccCondForDataBlock2Mode & 0x02) != 0) ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;

            if ((AccCondForDataBlock1Mode & 0x02) != 0) ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;

            if ((AccCondForDataBlock0Mode & 0x02) != 0) ReturnAccCond4Bytes[2] |= 0x01;
            //------------ End of Byte 8   

            //------------ Start Byte 9
            //------------
            ReturnAccCond4Bytes[3] = UserByte;
            //------------ End of Byte 9   

        }

        /// <summary>
        /// Decodes the three access bytes back into four 3-bit modes and checks them against their
        /// inverted copies. Inverted bits are gathered into local modes in C1, C2, C3 order, and
        /// true bits into the returned modes the same way. A block passes when its true mode equals
        /// the complement of its inverted mode masked to three bits. ReturnCorrectAccessCondition
        /// becomes false at the first block that fails, but the four mode outputs and the user byte
        /// are written either way.
        /// </summary>
        public void ASTFUNC_REVERT_AccessCondition(Byte[] AccCond4Bytes,
                                                   ref Boolean ReturnCorrectAccessCondition,
                                                   ref Byte ReturnAccCondForSectorTrailerMode,
                                                   ref Byte ReturnAccCondForDataBlock0Mode,
                                                   ref Byte ReturnAccCondForDataBlock1Mode,
                                                   ref Byte ReturnAccCondForDataBlock2Mode,
                                                   ref Byte ReturnUserByte)
        {
            int i = 0;
            Byte[] SaveAccCond4Bytes = new Byte[4];
            Byte SaveAccCondForSectorTrailerMode = 0;
            Byte SaveAccCondForDataBlock0Mode = 0;
            Byte SaveAccCondForDataBlock1Mode = 0;
            Byte SaveAccCondForDataBlock2Mode = 0;

            // The user byte is copied through without any check.
            ReturnUserByte = AccCond4Bytes[3];   //Save UserByte

            ReturnAccCondForSectorTrailerMode = 0x00;          //Temp SectorTrailerMode
            ReturnAccCondForDataBlock0Mode = 0x00;             //Temp DataBlock0Mode
            ReturnAccCondForDataBlock1Mode = 0x00;             //Temp DataBlock1Mode
            ReturnAccCondForDataBlock2Mode = 0x00;             //Temp DataBlock2Mode

            // Works on a copy because decoding shifts the bytes right as it reads them, and this
            // leaves the caller's array unchanged.
            for (i = 0; i < 4; i++) SaveAccCond4Bytes[i] = AccCond4Bytes[i];  //Backup AccessCondition 4 Bytes;

            //------------ Start Byte 6
            //------------ Bit C10 / C11 / C12 / C13 (inverted)
            //------------
            if ((SaveAccCond4Bytes[0] & 0x01) != 0) SaveAccCondForDataBlock0Mode |= 0x01;
            // Byte 6 is read from bit 0 upwards. Its low nibble fills inverted C1 for data blocks
            // 0, 1, 2 and then the sector trailer, and its high nibble fills inverted C2 in the
            // same order. Each local mode is shifted left after each bit, so inverted C1 ends in
            // bit 2.
            SaveAccCondForDataBlock0Mode <<= 1;
            SaveAccCond4Bytes[0] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[0] & 0x01) != 0) SaveAccCondForDataBlock1Mode |= 0x01;
            SaveAccCondForDataBlock1Mode <<= 1;
            SaveAccCond4Bytes[0] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[0] & 0x01) != 0) SaveAccCondForDataBlock2Mode |= 0x01;
            SaveAccCondForDataBlock2Mode <<= 1;
            SaveAccCond4Bytes[0] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[0] & 0x01) != 0) SaveAccCondForSectorTrailerMode |= 0x01;
            SaveAccCondForSectorTrailerMode <<= 1;
            SaveAccCond4Bytes[0] >>= 1;  //Shift register 1 bit right

            //------------ Bit C20 / C21 / C22 / C23 (inverted)
            //------------
            if ((SaveAccCond4Bytes[0] & 0x01) != 0) SaveAccCondForDataBlock0Mode |= 0x01;
            SaveAccCondForDataBlock0Mode <<= 1;
            SaveAccCond4Bytes[0] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[0] & 0x01) != 0) SaveAccCondForDataBlock1Mode |= 0x01;
            SaveAccCondForDataBlock1Mode <<= 1;
            SaveAccCond4Bytes[0] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[0] & 0x01) != 0) SaveAccCondForDataBlock2Mode |= 0x01;
            SaveAccCondForDataBlock2Mode <<= 1;
            SaveAccCond4Bytes[0] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[0] & 0x01) != 0) SaveAccCondForSectorTrailerMode |= 0x01;
            SaveAccCondForSectorTrailerMode <<= 1;
            //------------ End of Byte 6

            //------------ Start Byte 7
            //------------ Bit C30 / C31 / C32 / C33 (inverted)
            //------------
            if ((SaveAccCond4Bytes[1] & 0x01) != 0) SaveAccCondForDataBlock0Mode |= 0x01;
            // The low nibble of byte 7 puts inverted C3 into bit 0 with no further shift,
            // completing each inverted mode.
            SaveAccCond4Bytes[1] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[1] & 0x01) != 0) SaveAccCondForDataBlock1Mode |= 0x01;
            SaveAccCond4Bytes[1] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[1] & 0x01) != 0) SaveAccCondForDataBlock2Mode |= 0x01;
            SaveAccCond4Bytes[1] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[1] & 0x01) != 0) SaveAccCondForSectorTrailerMode |= 0x01;
            SaveAccCond4Bytes[1] >>= 1;  //Shift register 1 bit right

            //------------ Bit C10 / C11 / C12 / C13
            //------------
            if ((SaveAccCond4Bytes[1] & 0x01) != 0) ReturnAccCondForDataBlock0Mode |= 0x01;
            // The high nibble of byte 7 gives the true C1 bits, byte 8's low nibble the true C2
            // bits and its high nibble the true C3 bits. Worked example: FF 07 80 gives
            // sector-trailer mode 1 with inverted mode 6 (~6 & 7 = 1, a match) and data-block
            // modes 0 with inverted modes 7, so the check passes.
            ReturnAccCondForDataBlock0Mode <<= 1;
            SaveAccCond4Bytes[1] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[1] & 0x01) != 0) ReturnAccCondForDataBlock1Mode |= 0x01;
            ReturnAccCondForDataBlock1Mode <<= 1;
            SaveAccCond4Bytes[1] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[1] & 0x01) != 0) ReturnAccCondForDataBlock2Mode |= 0x01;
            ReturnAccCondForDataBlock2Mode <<= 1;
            SaveAccCond4Bytes[1] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[1] & 0x01) != 0) ReturnAccCondForSectorTrailerMode |= 0x01;
            ReturnAccCondForSectorTrailerMode <<= 1;
            //------------ End of Byte 7

            //------------ Start Byte 8
            //------------ Bit C20 / C21 / C22 / C23
            //------------

            if ((SaveAccCond4Bytes[2] & 0x01) != 0) ReturnAccCondForDataBlock0Mode |= 0x01;
            ReturnAccCondForDataBlock0Mode <<= 1;
            SaveAccCond4Bytes[2] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[2] & 0x01) != 0) ReturnAccCondForDataBlock1Mode |= 0x01;
            ReturnAccCondForDataBlock1Mode <<= 1;
            SaveAccCond4Bytes[2] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[2] & 0x01) != 0) ReturnAccCondForDataBlock2Mode |= 0x01;
            ReturnAccCondForDataBlock2Mode <<= 1;
            SaveAccCond4Bytes[2] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[2] & 0x01) != 0) ReturnAccCondForSectorTrailerMode |= 0x01;
            ReturnAccCondForSectorTrailerMode <<= 1;
            SaveAccCond4Bytes[2] >>= 1;  //Shift register 1 bit right

            //------------ Bit C30 / C31 / C32 / C33
            //------------

            if ((SaveAccCond4Bytes[2] & 0x01) != 0) ReturnAccCondForDataBlock0Mode |= 0x01;
            SaveAccCond4Bytes[2] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[2] & 0x01) != 0) ReturnAccCondForDataBlock1Mode |= 0x01;
            SaveAccCond4Bytes[2] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[2] & 0x01) != 0) ReturnAccCondForDataBlock2Mode |= 0x01;
            SaveAccCond4Bytes[2] >>= 1;  //Shift register 1 bit right

            if ((SaveAccCond4Bytes[2] & 0x01) != 0) ReturnAccCondForSectorTrailerMode |= 0x01;
            //------------ End of Byte 8

            //------------ Check
            //------------
            if (ReturnAccCondForSectorTrailerMode != (Byte)(~SaveAccCondForSectorTrailerMode & 0x07)) ReturnCorrectAccessCondition = false;
            else if (ReturnAccCondForDataBlock0Mode != (Byte)(~SaveAccCondForDataBlock0Mode & 0x07)) ReturnCorrectAccessCondition = false;
            else if (ReturnAccCondForDataBlock1Mode != (Byte)(~SaveAccCondForDataBlock1Mode & 0x07)) ReturnCorrectAccessCondition = false;
            else if (ReturnAccCondForDataBlock1Mode != (Byte)(~SaveAccCondForDataBlock1Mode & 0x07)) ReturnCorrectAccessCondition = false;
            else if (ReturnAccCondForDataBlock2Mode != (Byte)(~SaveAccCondForDataBlock2Mode & 0x07)) ReturnCorrectAccessCondition = false;
            else ReturnCorrectAccessCondition = true;
        }

        /// <summary>
        /// Lays out a 16-byte sector trailer as key A in bytes 0..5, the four access bytes in 6..9
        /// and key B in 10..15. Pos tracks the next free index (6, then 10). The access bytes can
        /// come from ASTFUNC_CONV_AccessCondition, and the block is written with the WriteBlock
        /// builders.
        /// </summary>
        public void ASTFUNC_CONV_SectorTrailer(Byte[] KEYA6Bytes,
                                               Byte[] AccCond4Bytes,
                                               Byte[] KEYB6Bytes,
                                               ref Byte[] ReturnBlockData16Bytes)
        {
            int i = 0;
            int Pos;

            for (i = 0; i < 6; i++)
            {
                ReturnBlockData16Bytes[i] = KEYA6Bytes[i];
            }
            Pos = i;
            for (i = 0; i < 4; i++)
            {
                ReturnBlockData16Bytes[Pos + i] = AccCond4Bytes[i];
            }
            Pos += i;
            for (i = 0; i < 6; i++)
            {
                ReturnBlockData16Bytes[Pos + i] = KEYB6Bytes[i];
            }
        }

        /// <summary>
        /// Splits a 16-byte trailer using the same offsets as ASTFUNC_CONV_SectorTrailer. All three
        /// output arrays must already exist with at least 6, 4 and 6 bytes; they are filled in
        /// place, not replaced.
        /// </summary>
        public void ASTFUNC_REVERT_SectorTrailer(Byte[] BlockData16Bytes,
                                                 ref Byte[] ReturnKEYA6Bytes,
                                                 ref Byte[] ReturnAccCond4Bytes,
                                                 ref Byte[] ReturnKEYB6Bytes)
        {
            int i = 0;
            int Pos;

            for (i = 0; i < 6; i++)
            {
                ReturnKEYA6Bytes[i] = BlockData16Bytes[i];
            }
            Pos = i;
            for (i = 0; i < 4; i++)
            {
                ReturnAccCond4Bytes[i] = BlockData16Bytes[Pos + i];
            }
            Pos += i;
            for (i = 0; i < 6; i++)
            {
                ReturnKEYB6Bytes[i] = BlockData16Bytes[Pos + i];
            }
        }

        /// <summary>
        /// Builds a MIFARE value block: bytes 0..3 hold the value, 4..7 its bitwise complement,
        /// 8..11 the value again, and 12..15 the address, its complement, the address and its
        /// complement. Example: value 100 as 64 00 00 00 with address 5 gives 64 00 00 00 9B FF FF
        /// FF 64 00 00 00 05 FA 05 FA.
        /// </summary>
        public void ASTFUNC_CONV_ValueBlock(Byte Address,
                                            Byte[] DataValue4LsbBytes,
                                            ref Byte[] ReturnBlockData16Bytes)
        {
            int i = 0;
            Byte SaveAddress;

            SaveAddress = Address;
            for (i = 0; i < 4; i++)
            {
                ReturnBlockData16Bytes[i] = DataValue4LsbBytes[i];
                ReturnBlockData16Bytes[4 + i] = (Byte)(~DataValue4LsbBytes[i]);
                ReturnBlockData16Bytes[8 + i] = DataValue4LsbBytes[i];
                ReturnBlockData16Bytes[12 + i] = SaveAddress;
                // Inverting SaveAddress after each write makes bytes 12..15 alternate between the
                // address and its complement.
                SaveAddress = (Byte)(~SaveAddress);
            }
        }

        /// <summary>
        /// Checks the redundancy of a value block. The address is taken from byte 14 and must equal
        /// byte 12 and the complements of bytes 13 and 15. Then each value byte must equal the
        /// complement of its copy at 4..7 and the plain copy at 8..11. If the address check fails,
        /// the value output is left untouched. If a value check fails, the output may be partly
        /// filled before the flag is set to false.
        /// </summary>
        public void ASTFUNC_REVERT_ValueBlock(Byte[] BlockData16Bytes,
                                              ref Boolean ReturnCorrectValueBlock,
                                              ref Byte ReturnAddress,
                                              ref Byte[] ReturnDataValue4LsbBytes)
        {
            int i = 0;
            ReturnAddress = BlockData16Bytes[14];
            if (ReturnAddress != BlockData16Bytes[12]) ReturnCorrectValueBlock = false;
            else if (ReturnAddress != (Byte)(~BlockData16Bytes[15])) ReturnCorrectValueBlock = false;
            else if (ReturnAddress != (Byte)(~BlockData16Bytes[13])) ReturnCorrectValueBlock = false;
            else
            {
                for (i = 0; i < 4; i++)
                {
                    ReturnDataValue4LsbBytes[i] = BlockData16Bytes[i];
                    if (ReturnDataValue4LsbBytes[i] != (Byte)(~BlockData16Bytes[4 + i])) { ReturnCorrectValueBlock = false; return; }
                    if (ReturnDataValue4LsbBytes[i] != BlockData16Bytes[8 + i]) { ReturnCorrectValueBlock = false; return; }
                }
                ReturnCorrectValueBlock = true;
            }
        }


        /// <summary>
        /// Decodes the ATS TA byte. The 106 kbit/s flag is set to true in every case. Bits 0x40,
        /// 0x20 and 0x10 set the Tx flags for 848, 424 and 212 kbit/s, and bits 0x04, 0x02 and 0x01
        /// set the Rx flags. Example: TA 0x11 sets only the 212 kbit/s Tx and Rx flags besides 106.
        /// Bits 0x80 and 0x08 are not read.
        /// </summary>
        public void ASTFUNC_CONV_TA(Byte TA,
                                    ref Boolean ReturnTagTxRxSupport106kbit,
                                    ref Boolean ReturnTagTxSupport848kbit,
                                    ref Boolean ReturnTagTxSupport424kbit,
                                    ref Boolean ReturnTagTxSupport212kbit,
                                    ref Boolean ReturnTagRxSupport848kbit,
                                    ref Boolean ReturnTagRxSupport424kbit,
                                    ref Boolean ReturnTagRxSupport212kbit)
        {
            ReturnTagTxRxSupport106kbit = true;

            if ((TA & 0x40) != 0) ReturnTagTxSupport848kbit = true;
            else ReturnTagTxSupport848kbit = false;

            if ((TA & 0x20) != 0) ReturnTagTxSupport424kbit = true;
            else ReturnTagTxSupport424kbit = false;

            if ((TA & 0x10) != 0) ReturnTagTxSupport212kbit = true;
            else ReturnTagTxSupport212kbit = false;

            if ((TA & 0x04) != 0) ReturnTagRxSupport848kbit = true;
            else ReturnTagRxSupport848kbit = false;

            if ((TA & 0x02) != 0) ReturnTagRxSupport424kbit = true;
            else ReturnTagRxSupport424kbit = false;

            if ((TA & 0x01) != 0) ReturnTagRxSupport212kbit = true;
            else ReturnTagRxSupport212kbit = false;

        }

        /// <summary>
        /// Splits the ATS TB byte: the low nibble goes to SFGT and the high nibble to FWT, so 0x81
        /// gives FWT Wait_77312us and SFGT Wait_604us. A nibble of 15 casts to a value with no
        /// named member.
        /// </summary>
        public void ASTFUNC_CONV_TB(Byte TB,
                                    ref FWT ReturnFWT,
                                    ref SFGT ReturnSFGT)
        {
            ReturnSFGT = (SFGT)(TB & 0x0F);
            ReturnFWT = (FWT)((TB >> 4) & 0x0F);
        }

        /// <summary>
        /// Only bits 0 and 1 of the ATS TC byte are read, so 0x02 reports CID support without NAD
        /// support.
        /// </summary>
        public void ASTFUNC_CONV_TC(Byte TC,
                                    ref Boolean ReturnNADSupport,
                                    ref Boolean ReturnCIDSupport)
        {
            //Bit TC0
            if ((TC & 0x01) != 0) ReturnNADSupport = true;
            else ReturnNADSupport = false;

            //Bit TC1
            if ((TC & 0x02) != 0) ReturnCIDSupport = true;
            else ReturnCIDSupport = false;
        }


        /// <summary>
        /// The payload is the TimeOutMode byte followed by TxRfLen bytes of the RF frame, so the
        /// count is TxRfLen + 1 and the buffer must be that long. A TxRfLen of 0 sends the timeout
        /// byte alone. Example: Use4ms with the frame 30 04 gives 03 30 04 and a count of 3.
        /// </summary>
        public void TYPESPC_TransparentWithCRC_CONVTX(TimeOutMode TimeOut,
                                                      Byte[] TxRfPck,
                                                      Byte TxRfLen,
                                                      ref UInt16 ReturnTxCmd,
                                                      ref Byte[] ReturnTxDataPck,
                                                      ref Int32 ReturnCountTxData)
        {
            int i = 0;
            ReturnTxCmd = 0x0AC0;
            ReturnTxDataPck[0] = (Byte)TimeOut;
            for (i = 0; i < TxRfLen; i++) ReturnTxDataPck[1 + i] = TxRfPck[i];
            ReturnCountTxData = i + 1;
        }


        /// <summary>
        /// Same payload layout and count as the with-CRC variant; only the command code differs
        /// (0x0AC1).
        /// </summary>
        public void TYPESPC_TransparentWithoutCRC_CONVTX(TimeOutMode TimeOut,
                                                         Byte[] TxRfPck,
                                                         Byte TxRfLen,
                                                         ref UInt16 ReturnTxCmd,
                                                         ref Byte[] ReturnTxDataPck,
                                                         ref Int32 ReturnCountTxData)
        {
            int i = 0;
            ReturnTxCmd = 0x0AC1;
            ReturnTxDataPck[0] = (Byte)TimeOut;
            for (i = 0; i < TxRfLen; i++) ReturnTxDataPck[1 + i] = TxRfPck[i];
            ReturnCountTxData = i + 1;
        }



        /// <summary>
        /// The numeric value of each member here and in the enums below is the byte value used in
        /// the packets, whether a builder writes it or an ASTFUNC helper decodes it. Renumbering
        /// members would change the bytes on the wire.
        /// </summary>
        public enum CascadeLevel
        {
            DefaultCascadeL1 = 0,
            CascadeL1 = 1,
            CascadeL2 = 2,
            CascadeL3 = 3
        }

        /// <summary>
        /// Cast to one byte in anticollision and combo payloads; only 0 and 1 are named.
        /// </summary>
        public enum CollisionMarkValue
        {
            MaskZero = 0,
            MaskOne = 1
        }

        /// <summary>
        /// Fifteen values (0..14) that fit the 4-bit CID field packed by ASTFUNC_CONV_PARAM and
        /// ASTFUNC_CONV_PPSS.
        /// </summary>
        public enum CID
        {
            ID0 = 0,
            ID1 = 1,
            ID2 = 2,
            ID3 = 3,
            ID4 = 4,
            ID5 = 5,
            ID6 = 6,
            ID7 = 7,
            ID8 = 8,
            ID9 = 9,
            ID10 = 10,
            ID11 = 11,
            ID12 = 12,
            ID13 = 13,
            ID14 = 14,
        }

        /// <summary>
        /// Two-bit divisor code that ASTFUNC_CONV_PPS1 places in bits 1..0 of PPS1.
        /// </summary>
        public enum DRI
        {
            DIV1 = 0,
            DIV2 = 1,
            DIV4 = 2,
            DIV8 = 3,
        }

        /// <summary>
        /// Two-bit divisor code that ASTFUNC_CONV_PPS1 places in bits 3..2 of PPS1.
        /// </summary>
        public enum DSI
        {
            DIV1 = 0,
            DIV2 = 1,
            DIV4 = 2,
            DIV8 = 3,
        }

        /// <summary>
        /// Four-bit code for the high nibble of the RATS parameter byte. The sizes grow unevenly,
        /// from 16 up to 256 bytes and then beyond.
        /// </summary>
        public enum FSD
        {
            Size16Bytes = 0,
            Size24Bytes = 1,
            Size32Bytes = 2,
            Size40Bytes = 3,
            Size48Bytes = 4,
            Size64Bytes = 5,
            Size96Bytes = 6,
            Size128Bytes = 7,
            Size256Bytes = 8,
            Over256Bytes = 9,
        }

        /// <summary>
        /// Decoded from the high nibble of TB; each step about doubles the wait, starting at 302
        /// µs.
        /// </summary>
        public enum FWT
        {
            Wait_302us = 0,
            Wait_604us = 1,
            Wait_1208us = 2,
            Wait_2416us = 3,
            Wait_4832us = 4,
            Wait_9664us = 5,
            Wait_19328us = 6,
            Wait_38656us = 7,
            Wait_77312us = 8,
            Wait_154ms = 9,
            Wait_309ms = 10,
            Wait_618ms = 11,
            Wait_1236ms = 12,
            Wait_2474ms = 13,
            Wait_4949ms = 14
        }



        /// <summary>
        /// Written as the first byte of each combo Req_Anti payload to choose request (0) or
        /// wake-up (1).
        /// </summary>
        public enum ReqMode
        {
            RequestCmd = 0,
            WakeupCmd = 1

        }

        /// <summary>
        /// Same value table as FWT, but decoded from the low nibble of TB.
        /// </summary>
        public enum SFGT
        {
            Wait_302us = 0,
            Wait_604us = 1,
            Wait_1208us = 2,
            Wait_2416us = 3,
            Wait_4832us = 4,
            Wait_9664us = 5,
            Wait_19328us = 6,
            Wait_38656us = 7,
            Wait_77312us = 8,
            Wait_154ms = 9,
            Wait_309ms = 10,
            Wait_618ms = 11,
            Wait_1236ms = 12,
            Wait_2474ms = 13,
            Wait_4949ms = 14
        }

        /// <summary>
        /// Written as the key-selector byte of the authentication payloads: 0 for key A, 1 for key
        /// B.
        /// </summary>
        public enum SelectKey
        {
            KeyA = 0,
            KeyB = 1
        }

        /// <summary>
        /// Two-bit speed codes packed by ASTFUNC_CONV_SpeedTXRX; RX takes the low nibble.
        /// </summary>
        public enum SpeedRx
        {
            Spd_106Kb = 0,
            Spd_212Kb = 1,
            Spd_424Kb = 2,
            Spd_848Kb = 3
        }

        /// <summary>
        /// Same codes as SpeedRx, placed in the high nibble for TX.
        /// </summary>
        public enum SpeedTx
        {
            Spd_106Kb = 0,
            Spd_212Kb = 1,
            Spd_424Kb = 2,
            Spd_848Kb = 3
        }

        /// <summary>
        /// First payload byte of the transparent commands. 0 keeps the timeout already in effect,
        /// and each step from 1 doubles the time, from 1 ms up to about 1 s at 11.
        /// </summary>
        public enum TimeOutMode
        {
            UsePreviousTimeout = 0,
            Use1ms = 1,
            Use2ms = 2,
            Use4ms = 3,
            Use8ms = 4,
            Use16ms = 5,
            Use32ms = 6,
            Use64ms = 7,
            Use128ms = 8,
            Use256ms = 9,
            Use512ms = 10,
            Use1s = 11
        }

        /// <summary>
        /// Decoded from bits 7..6 of the first ATQA byte; 0, 1 and 2 mean one, two or three cascade
        /// levels.
        /// </summary>
        public enum UIDSize
        {
            SingleLvl = 0,
            DoubleLvl = 1,
            TripleLvl = 2
        }


        /// <summary>
        /// Transport signature: it sends TxCmd with countTxData bytes of TxDataPck and hands back
        /// the reply command, payload and byte count through the ref parameters. Its Int32 result
        /// is what PollingCmd returns.
        /// </summary>
        public delegate Int32 PollingCmdFunction(UInt16 TxCmd, Byte[] TxDataPck, Int32 countTxData, ref UInt16 RxCmd, ref Byte[] RxDataPck, ref Int32 countRxData);

        public void SetPollingCmdFunction(PollingCmdFunction myPollingCmd)
        {
            // Wraps the supplied delegate's Invoke in a new delegate instance. Calling this again
            // replaces the previous target.
            TempPollingCmd = new PollingCmdFunction(myPollingCmd.Invoke);
        }


        public Int32 PollingCmd(UInt16 TxCmd, Byte[] TxDataPck, Int32 countTxData, ref UInt16 RxCmd, ref Byte[] RxDataPck, ref Int32 countRxData)
        {
            // Forwards all arguments to the registered delegate and returns its result unchanged.
            // The reply payload reaches the caller through RxDataPck and countRxData, ready for
            // the matching _CONVRX_OK method.
            return TempPollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
        }

        /// <summary>
        /// Parses a hex string into bytes two digits at a time. It returns -1 for an odd length, 0
        /// for non-hex characters, and 1 on success with countArray set. Example: '0A1B' fills 0A
        /// 1B and sets countArray to 2. returnByte must already hold at least half the string's
        /// length.
        /// </summary>
        public Int32 ConvertHexStr2ByteArray(String HexString, ref Byte[] returnByte, ref Int32 countArray)
        {
            int HexStrLen, i;

            // Length is checked before content, so 'ABC' returns -1 even though every character is
            // hex.
            if (HexString.Length % 2 == 1)
            {
                return (-1);
            }
            else if (Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z") == false)
            {
                // An empty string fails the pattern, which needs at least one digit, and is
                // reported as success with no bytes.
                if (HexString.Length == 0)
                {
                    countArray = 0;
                    return 1;
                }
                else return 0;
            }

            HexStrLen = HexString.Length;
            i = 0;
            while (i < HexStrLen)
            {
                // Substring(i, 2) takes each digit pair and i / 2 is its byte index, so the pair
                // starting at 2 goes to index 1.
                returnByte[i / 2] = Convert.ToByte(HexString.Substring(i, 2), 16);
                i = i + 2;
            }
            countArray = HexStrLen / 2;
            return 1;
        }


        /// <summary>
        /// Parses at most two hex digits into one byte. It returns -1 for more than two characters,
        /// 0 for non-hex text and 1 on success; an empty string yields 0 with a result of 1.
        /// </summary>
        public Int32 ConvertHexStr2Byte(String HexString, ref Byte returnByte)
        {
            int HexStrLen;
            HexStrLen = HexString.Length;
            // Length is checked first, so any string longer than two characters returns -1 before
            // its content is examined.
            if (HexStrLen > 2) return (-1);

            else if (Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z") == false)
            {
                if (HexString.Length == 0)
                {
                    returnByte = 0;
                    return 1;
                }
                else return 0;
            }

            // Base-16 conversion accepts one or two digits, so 'F' gives 0x0F and 'FF' gives 0xFF.
            returnByte = Convert.ToByte(HexString, 16);
            return 1;
        }


        /// <summary>
        /// Parses decimal text as an Int32 and replaces ReturnDataLSB4Bytes with the four bytes
        /// from BitConverter.GetBytes, least significant byte first on little-endian machines.
        /// Example: '100' gives 64 00 00 00 and '-1' gives FF FF FF FF. Text that does not parse or
        /// overflows Int32 makes Convert throw, which is caught and returned as 0.
        /// </summary>
        public Int32 ConvertInt32Str2ByteArray(String Int32Str, ref Byte[] ReturnDataLSB4Bytes)
        {
            Int32 DecimalValue = 0;

            try
            {
                DecimalValue = Convert.ToInt32(Int32Str, 10);
                // Unlike the other helpers, this assigns a new array, so the caller's original
                // buffer is not written.
                ReturnDataLSB4Bytes = BitConverter.GetBytes(DecimalValue);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }




        /// <summary>
        /// Each _CONVRX_OK parser returns 1 when it accepts the reply and 0 otherwise. The status
        /// byte is read before the try block, so a null or empty RxDataPck throws rather than
        /// returning 0. This reply must be exactly two bytes: status 0x01 and the speed byte.
        /// </summary>
        public Int32 TYPECONFIG_GetSpeed_CONVRX_OK(Byte[] RxDataPck, Int32 CountRxData, ref Byte ReturnSpeedTXRX)
        {
            // A wrong status or a wrong length returns 0 before anything is copied into the
            // outputs.
            if (RxDataPck[0] != 0x01) return 0;                                //Return Status
            else if (CountRxData != 2) return 0;                               //Number of receive byte
            try
            {
                ReturnSpeedTXRX = RxDataPck[1];
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Accepts only a three-byte reply, status plus two ATQA bytes, and copies the ATQA into
        /// the caller's array. An array too small to hold it is caught and reported as 0.
        /// </summary>
        public Int32 TYPESTD_A_Request_CONVRX_OK(Byte[] RxDataPck, Int32 CountRxData, ref Byte[] ReturnATQA2Bytes)
        {
            Int32 i = 0;
            if (RxDataPck[0] != 0x01) return 0;                                //Return Status
            else if (CountRxData != 3) return 0;                               //Number of receive byte
            try
            {
                for (i = 0; i < 2; i++)
                {
                    ReturnATQA2Bytes[i] = RxDataPck[1 + i];
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Same three-byte check and ATQA copy as the request parser.
        /// </summary>
        public Int32 TYPESTD_A_WakeUp_CONVRX_OK(Byte[] RxDataPck, Int32 CountRxData, ref Byte[] ReturnATQA2Bytes)
        {
            Int32 i = 0;
            if (RxDataPck[0] != 0x01) return 0;                                //Return Status
            else if (CountRxData != 3) return 0;                               //Number of receive byte
            try
            {
                for (i = 0; i < 2; i++)
                {
                    ReturnATQA2Bytes[i] = RxDataPck[1 + i];
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Expects five bytes: the status, then the four UID bytes of the cascade level that was
        /// queried.
        /// </summary>
        public Int32 TYPESTD_A_Anticoll_CONVRX_OK(Byte[] RxDataPck, Int32 CountRxData, ref Byte[] ReturnUID4Bytes)
        {
            Int32 i = 0;
            if (RxDataPck[0] != 0x01) return 0;                                //Return Status
            else if (CountRxData != 5) return 0;                               //Number of receive byte
            try
            {
                for (i = 0; i < 4; i++)
                {
                    ReturnUID4Bytes[i] = RxDataPck[1 + i];
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Expects two bytes: the status and the SAK, which ASTFUNC_CONV_SAK decodes.
        /// </summary>
        public Int32 TYPESTD_A_Select_CONVRX_OK(Byte[] RxDataPck, Int32 CountRxData, ref Byte ReturnSAK)
        {
            if (RxDataPck[0] != 0x01) return 0;                                //Return Status
            else if (CountRxData != 2) return 0;                               //Number of receive byte
            try
            {
                ReturnSAK = RxDataPck[1];
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Parses an ATS reply into ReturnMyPck without a fixed length check. countpos starts at
        /// CountRxData - 1 (status excluded) and drops by one for TL, T0 and each interface byte
        /// that T0 announces; whatever remains is taken as historical bytes. The stored TL does not
        /// enter this count. Example: 01 05 78 80 70 02 with a count of 6 gives TA 80, TB 70, TC 02
        /// and no historical bytes.
        /// </summary>
        public Int32 TYPESTD_A_RATS_CONVRX_OK(Byte[] RxDataPck, Int32 CountRxData, ref Pck_A_ATS ReturnMyPck)
        {
            Int32 i = 0;
            Int32 startpos = 0;
            Int32 countpos;

            if (RxDataPck[0] != 0x01) return 0;                                  //Return Status
            else
            {
                countpos = CountRxData - 1;
                i = 1;
                try
                {
                    ReturnMyPck.TL = RxDataPck[i++];                                         //Length of the remaining bytes
                    countpos--;                            //Decrease number of expected bytes
                    ReturnMyPck.T0 = RxDataPck[i++];                                         //Bit rate capability

                    countpos--;                            //Decrease number of expected bytes
                    // Bits 0x10, 0x20 and 0x40 of T0 say whether TA, TB and TC follow, in that
                    // order. Each byte present advances i and reduces countpos, and the Enable
                    // flags record which bytes were present.
                    if ((ReturnMyPck.T0 & 0x10) != 0)       //Bit[5]=1, send TA4
                    {
                        countpos--;                        //Decrease number of expected bytes

                        ReturnMyPck.TA = RxDataPck[i++];
                        ReturnMyPck.EnableTA = true;
                    }
                    else ReturnMyPck.EnableTA = false;

                    if ((ReturnMyPck.T0 & 0x20) != 0)       //Bit[6]=1, send TB4
                    {
                        countpos--;                        //Decrease number of expected bytes

                        ReturnMyPck.TB = RxDataPck[i++];
                        ReturnMyPck.EnableTB = true;
                    }
                    else ReturnMyPck.EnableTB = false;


                    if ((ReturnMyPck.T0 & 0x40) != 0)       //Bit[7]=1, send TC4
                    {
                        countpos--;                        //Decrease number of expected bytes

                        ReturnMyPck.TC = RxDataPck[i++];
                        ReturnMyPck.EnableTC = true;
                    }
                    else ReturnMyPck.EnableTC = false;


                    // i now points at the first historical byte. It is saved here because the loop
                    // below reuses i as its counter.
                    startpos = i;

                    //-------------------------------------------
                    //Start:Fill HistoryByte
                    //-------------------------------------------
                    ReturnMyPck.HistoryByteLen = (Byte)countpos;
                    // HistoryByte must already exist in ReturnMyPck with room for countpos bytes.
                    // An index error is caught and returns 0, possibly after the other fields have
                    // been set.
                    for (i = 0; i < countpos; i++) ReturnMyPck.HistoryByte[i] = RxDataPck[startpos + i];
                    //-------------------------------------------
                    // End  : Fill HistoryByte
                    //-------------------------------------------
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            return 1;
        }

        /// <summary>
        /// Expects two bytes: the status and the echoed PPSS, whose CID the byte overload of
        /// ASTFUNC_CONV_PPSS recovers.
        /// </summary>
        public Int32 TYPESTD_A_PPS_CONVRX_OK(Byte[] RxDataPck, Int32 CountRxData, ref Byte ReturnPPSS)
        {
            if (RxDataPck[0] != 0x01) return 0;                                //Return Status
            else if (CountRxData != 2) return 0;                               //Number of receive byte

            try
            {
                ReturnPPSS = RxDataPck[1];
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Expects seventeen bytes: the status, then the 16 block bytes, which
        /// ASTFUNC_REVERT_SectorTrailer or ASTFUNC_REVERT_ValueBlock can take apart.
        /// </summary>
        public Int32 TYPEMIFARE_A_ReadBlock_CONVRX_OK(Byte[] RxDataPck, Int32 CountRxData, ref Byte[] ReturnBlock16Bytes)
        {
            Int32 i = 0;
            if (RxDataPck[0] != 0x01) return 0;                                //Return Status
            else if (CountRxData != 17) return 0;                               //Number of receive byte

            try
            {
                for (i = 0; i < 16; i++)
                {
                    ReturnBlock16Bytes[i] = RxDataPck[1 + i];
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }



        //Combo Command Start
        public Int32 TYPEMIFARECombo_A_Req_Anti_Select_CONVRX_OK(Byte[] RxDataPck, Int32 CountRxData, ref Byte return_Cascade_Level, ref Byte return_SAK, ref Byte[] ReturnUIDBytes)
        {
            Int32 i = 0;
            if (RxDataPck[0] != 0x01) return 0;                                //Return Status

            // Accepts 7, 10 or 13 bytes, that is status, cascade level and SAK followed by a 4-,
            // 7- or 10-byte UID. Any other length returns 0.
            switch (CountRxData)
            {
                case 7:
                case 10:
                case 13: break;
                default:
                    return 0;
            }


            try
            {
                return_Cascade_Level = RxDataPck[1];
                return_SAK = RxDataPck[2];
                // Copies bytes 3 to CountRxData - 1, so a 10-byte reply fills 7 UID bytes;
                // ReturnUIDBytes must hold at least that many.
                for (i = 3; i < CountRxData; i++)
                {
                    ReturnUIDBytes[i - 3] = RxDataPck[i];
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }


        /// <summary>
        /// Expects five bytes: the status and the four UID bytes of the card that was
        /// authenticated.
        /// </summary>
        public Int32 TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_CONVRX_OK(Byte[] RxDataPck, Int32 CountRxData, ref Byte[] ReturnUID4Bytes)
        {
            Int32 i = 0;
            if (RxDataPck[0] != 0x01) return 0;                                //Return Status
            else if (CountRxData != 5) return 0;                               //Number of receive byte

            try
            {
                for (i = 0; i < 4; i++)
                {
                    ReturnUID4Bytes[i] = RxDataPck[1 + i];
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }



        /// <summary>
        /// Expects 21 bytes: the status, four UID bytes at 1..4 and the 16 block bytes at 5..20.
        /// </summary>
        public Int32 TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Read_CONVRX_OK(Byte[] RxDataPck, Int32 CountRxData, ref Byte[] ReturnUID4Bytes, ref Byte[] ReturnBlock16Bytes)
        {
            Int32 i = 0;
            if (RxDataPck[0] != 0x01) return 0;                                //Return Status
            else if (CountRxData != 21) return 0;                               //Number of receive byte

            try
            {
                for (i = 0; i < 4; i++)
                {
                    ReturnUID4Bytes[i] = RxDataPck[1 + i];
                }

                for (i = 0; i < 16; i++)
                {
                    ReturnBlock16Bytes[i] = RxDataPck[5 + i];
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1; ;

        }

        /// <summary>
        /// Expects five bytes, as in the authenticate combo; the reply carries the UID but none of
        /// the written data.
        /// </summary>
        public Int32 TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Write_CONVRX_OK(Byte[] RxDataPck, Int32 CountRxData, ref Byte[] ReturnUID4Bytes)
        {
            Int32 i = 0;
            if (RxDataPck[0] != 0x01) return 0;                                //Return Status
            else if (CountRxData != 5) return 0;                               //Number of receive byte

            try
            {
                for (i = 0; i < 4; i++)
                {
                    ReturnUID4Bytes[i] = RxDataPck[1 + i];
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1; ;

        }

        //Combo Command Stop

        public String Announce_AccCondForSectorTrailerMode(Byte mySectorTrailerMode, bool OriginalDetail)
        {
            // Renders a sector-trailer access mode, the 3-bit value from
            // ASTFUNC_REVERT_AccessCondition, either as the detailed per-key listing or as the
            // short summary chosen by OriginalDetail. Cases 0 and 2 to 7 are explicit. The default
            // label covers mode 1 and any value above 7, because a C# switch takes default only
            // when no case matches, wherever it appears.
            String myDetail = "";
            String myEzDetail = "";
            switch (mySectorTrailerMode)
            {
                case 0:
                    myDetail = "Using Access Condition Mode 0\r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Use key A \r\n";
                    myDetail += "Using KEYSEC A \r\n";
                    myDetail += "  Write : Use key A \r\n";
                    myDetail += "  Read  : Can not access or Force zero\r\n";
                    myDetail += "Using KEYSEC B \r\n";
                    myDetail += "  Write : Use key A \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";

                    myEzDetail = "Using Access Condition Mode 0\r\n";
                    myEzDetail += "  Use Main Key A\r\n";
                    myEzDetail += "  Lock Access Condition\r\n";
                    myEzDetail += "  Not Lock both KEYSEC A & B \r\n";
                    myEzDetail += "  Not Readable KEYSEC B \r\n";
                    break;
                // Text for mode 1, also reached by any value that no case lists.
                default:
                    myDetail = "Using Access Condition Mode 1\r\n";
                    myDetail += "  Write : Use key A \r\n";
                    myDetail += "  Read  : Use key A \r\n";
                    myDetail += "Using KEYSEC A \r\n";
                    myDetail += "  Write : Use key A \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";
                    myDetail += "Using KEYSEC B \r\n";
                    myDetail += "  Write : Use key A \r\n";
                    myDetail += "  Read  : Use key A \r\n";

                    myEzDetail = "Using Access Condition Mode 1\r\n";
                    myEzDetail += "  Use Main Key A\r\n";
                    myEzDetail += "  Not Lock Access Condition\r\n";
                    myEzDetail += "  Not Lock both KEYSEC A & B \r\n";
                    myEzDetail += "  Readable KEYSEC B \r\n";
                    break;
                case 2:
                    myDetail = "Using Access Condition Mode 2\r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Use key A \r\n";
                    myDetail += "Using KEYSEC A \r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";
                    myDetail += "Using KEYSEC B \r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Use key A \r\n";

                    myEzDetail = "Using Access Condition Mode 2\r\n";
                    myEzDetail += "  Use Main Key A\r\n";
                    myEzDetail += "  Lock Access Condition\r\n";
                    myEzDetail += "  Lock both KEYSEC A & B \r\n";
                    myEzDetail += "  Readable KEYSEC B \r\n";
                    break;
                case 3:
                    myDetail = "Using Access Condition Mode 3\r\n";
                    myDetail += "  Write : Use key B \r\n";
                    myDetail += "  Read  : Use key B , A \r\n";
                    myDetail += "Using KEYSEC A \r\n";
                    myDetail += "  Write : Use key B \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";
                    myDetail += "Using KEYSEC B \r\n";
                    myDetail += "  Write : Use key B \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";

                    myEzDetail = "Using Access Condition Mode 3\r\n";
                    myEzDetail += "  Use Main Key B and Auxiliary Key A\r\n";
                    myEzDetail += "  Not Lock Access Condition\r\n";
                    myEzDetail += "  Not Lock both KEYSEC A & B \r\n";
                    myEzDetail += "  Not Readable KEYSEC B \r\n";
                    break;
                case 4:
                    myDetail = "Using Access Condition Mode 4\r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Use key B , A \r\n";
                    myDetail += "Using KEYSEC A \r\n";
                    myDetail += "  Write : Use key B \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";
                    myDetail += "Using KEYSEC B \r\n";
                    myDetail += "  Write : Use key B \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";

                    myEzDetail = "Using Access Condition Mode 4\r\n";
                    myEzDetail += "  Use Main Key B and Auxiliary Key A\r\n";
                    myEzDetail += "  Lock Access Condition\r\n";
                    myEzDetail += "  Not Lock both KEYSEC A & B \r\n";
                    myEzDetail += "  Not Readable KEYSEC B \r\n";
                    break;
                case 5:
                    myDetail = "Using Access Condition Mode 5\r\n";
                    myDetail += "  Write : Use key B \r\n";
                    myDetail += "  Read  : Use key B , A \r\n";
                    myDetail += "Using KEYSEC A \r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";
                    myDetail += "Using KEYSEC B \r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";

                    myEzDetail = "Using Access Condition Mode 5\r\n";
                    myEzDetail += "  Use Main Key B and Auxiliary Key A\r\n";
                    myEzDetail += "  Not Lock Access Condition\r\n";
                    myEzDetail += "  Lock both KEYSEC A & B \r\n";
                    myEzDetail += "  Not Readable KEYSEC B \r\n";
                    break;
                case 6:
                    myDetail = "Using Access Condition Mode 6\r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Use key B , A \r\n";
                    myDetail += "Using KEYSEC A \r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";
                    myDetail += "Using KEYSEC B \r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";

                    myEzDetail = "Using Access Condition Mode 6\r\n";
                    myEzDetail += "  Use Main Key B and Auxiliary Key A\r\n";
                    myEzDetail += "  Lock Access Condition\r\n";
                    myEzDetail += "  Lock both KEYSEC A & B \r\n";
                    myEzDetail += "  Not Readable KEYSEC B \r\n";
                    break;
                case 7:
                    myDetail = "Using Access Condition Mode 7\r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Use key B , A \r\n";
                    myDetail += "Using KEYSEC A \r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";
                    myDetail += "Using KEYSEC B \r\n";
                    myDetail += "  Write : Can not access \r\n";
                    myDetail += "  Read  : Can not access or Force zero \r\n";

                    myEzDetail = "Using Access Condition Mode 7\r\n";
                    myEzDetail += "  Use Main Key B and Auxiliary Key A\r\n";
                    myEzDetail += "  Lock Access Condition\r\n";
                    myEzDetail += "  Lock both KEYSEC A & B \r\n";
                    myEzDetail += "  Not Readable KEYSEC B \r\n";
                    break;
            }
            // Both strings are built in every case, and only one of them is returned.
            if (OriginalDetail) return myDetail;
            return myEzDetail;
        }

        /// <summary>
        /// Renders a data-block access mode for block BlockNum, in detailed or short form. Mode 0
        /// is handled by the default label, so 0 and any value above 7 give the same mode 0 text.
        /// </summary>
        public String Announce_AccCondForDataBlockMode(Byte BlockNum, Byte myDataBlockMode, bool OriginalDetail)
        {
            String myDetail = "";
            String myEzDetail = "";

            switch (myDataBlockMode)
            {
                default:
                    // The block number is shown in uppercase hex with no prefix, so block 10
                    // appears as 'A' and block 1 as '1'.
                    myDetail = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 0\r\n";
                    myDetail += "  Write    : Use key B , A \r\n";
                    myDetail += "  Read     : Use key B , A \r\n";
                    myDetail += "  Increase : Use key B , A \r\n";
                    myDetail += "  Decrease,Transfer,Restore : Use key B , A \r\n";

                    // The short text starts empty and is appended to. It lists what key A and then
                    // key B may do in this mode.
                    myEzDetail += "Mode 0\r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A \r\n";
                    myEzDetail += "  Writable \r\n";
                    myEzDetail += "  Readable \r\n";
                    myEzDetail += "  Increasable \r\n";
                    myEzDetail += "  Decrease,Transfer,Restore able \r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B \r\n";
                    myEzDetail += "  Writable \r\n";
                    myEzDetail += "  Readable \r\n";
                    myEzDetail += "  Increasable \r\n";
                    myEzDetail += "  Decrease,Transfer,Restore able \r\n";


                    break;
                case 1:
                    myDetail = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 1\r\n";
                    myDetail += "  Write    : Can not access \r\n";
                    myDetail += "  Read     : Use key B , A \r\n";
                    myDetail += "  Increase : Can not access \r\n";
                    myDetail += "  Decrease,Transfer,Restore : Use key B , A \r\n";

                    myEzDetail += "Mode 1\r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A \r\n";
                    myEzDetail += "  Not Writable \r\n";
                    myEzDetail += "  Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Decrease,Transfer,Restore able \r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B \r\n";
                    myEzDetail += "  Not Writable \r\n";
                    myEzDetail += "  Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Decrease,Transfer,Restore able \r\n";

                    break;
                case 2:
                    myDetail = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 2\r\n";
                    myDetail += "  Write    : Can not access \r\n";
                    myDetail += "  Read     : Use key B , A \r\n";
                    myDetail += "  Increase : Can not access \r\n";
                    myDetail += "  Decrease,Transfer,Restore : Can not access \r\n";

                    myEzDetail += "Mode 2\r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A \r\n";
                    myEzDetail += "  Not Writable \r\n";
                    myEzDetail += "  Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Not Decrease,Transfer,Restore able \r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B \r\n";
                    myEzDetail += "  Not Writable \r\n";
                    myEzDetail += "  Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Not Decrease,Transfer,Restore able \r\n";

                    break;
                case 3:
                    myDetail = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 3\r\n";
                    myDetail += "  Write    : Use key B \r\n";
                    myDetail += "  Read     : Use key B \r\n";
                    myDetail += "  Increase : Can not access \r\n";
                    myDetail += "  Decrease,Transfer,Restore : Can not access \r\n";

                    myEzDetail += "Mode 3\r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A \r\n";
                    myEzDetail += "  Not Writable \r\n";
                    myEzDetail += "  Not Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Not Decrease,Transfer,Restore able \r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B \r\n";
                    myEzDetail += "  Writable \r\n";
                    myEzDetail += "  Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Not Decrease,Transfer,Restore able \r\n";


                    break;
                case 4:
                    myDetail = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 4\r\n";
                    myDetail += "  Write    : Use key B \r\n";
                    myDetail += "  Read     : Use key B , A \r\n";
                    myDetail += "  Increase : Can not access \r\n";
                    myDetail += "  Decrease,Transfer,Restore : Can not access \r\n";

                    myEzDetail += "Mode 4\r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A \r\n";
                    myEzDetail += "  Not Writable \r\n";
                    myEzDetail += "  Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Not Decrease,Transfer,Restore able \r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B \r\n";
                    myEzDetail += "  Writable \r\n";
                    myEzDetail += "  Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Not Decrease,Transfer,Restore able \r\n";


                    break;
                case 5:
                    myDetail = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 5\r\n";
                    myDetail += "  Write    : Can not access \r\n";
                    myDetail += "  Read     : Use key B \r\n";
                    myDetail += "  Increase : Can not access \r\n";
                    myDetail += "  Decrease,Transfer,Restore : Can not access \r\n";

                    myEzDetail += "Mode 5\r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A \r\n";
                    myEzDetail += "  Not Writable \r\n";
                    myEzDetail += "  Not Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Not Decrease,Transfer,Restore able \r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B \r\n";
                    myEzDetail += "  Not Writable \r\n";
                    myEzDetail += "  Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Not Decrease,Transfer,Restore able \r\n";


                    break;
                case 6:
                    myDetail = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 6\r\n";
                    myDetail += "  Write    : Use key B \r\n";
                    myDetail += "  Read     : Use key B , A \r\n";
                    myDetail += "  Increase : Use key B \r\n";
                    myDetail += "  Decrease,Transfer,Restore : Use key B , A \r\n";

                    myEzDetail += "Mode 6\r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A \r\n";
                    myEzDetail += "  Not Writable \r\n";
                    myEzDetail += "  Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Decrease,Transfer,Restore able \r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B \r\n";
                    myEzDetail += "  Writable \r\n";
                    myEzDetail += "  Readable \r\n";
                    myEzDetail += "  Increasable \r\n";
                    myEzDetail += "  Decrease,Transfer,Restore able \r\n";

                    break;
                case 7:
                    myDetail = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 7\r\n";
                    myDetail += "  Write    : Can not access \r\n";
                    myDetail += "  Read     : Can not access \r\n";
                    myDetail += "  Increase : Can not access \r\n";
                    myDetail += "  Decrease,Transfer,Restore : Can not access \r\n";

                    myEzDetail += "Mode 7\r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A \r\n";
                    myEzDetail += "  Not Writable \r\n";
                    myEzDetail += "  Not Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Not Decrease,Transfer,Restore able \r\n";
                    myEzDetail += "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B \r\n";
                    myEzDetail += "  Not Writable \r\n";
                    myEzDetail += "  Not Readable \r\n";
                    myEzDetail += "  Not Increasable \r\n";
                    myEzDetail += "  Not Decrease,Transfer,Restore able \r\n";
                    break;
            }
            // Returns the detailed listing when OriginalDetail is true and the short summary
            // otherwise.
            if (OriginalDetail) return myDetail;
            return myEzDetail;
        }

    }
}
