/*
 * Builds command packets for a FeliCa-type reader, sends them through a delegate the caller
 * supplies, and parses the reply packets. Each *_CONVTX method fills a command code, a data buffer
 * the caller allocates, and a byte count, and changes nothing else. The caller passes those three
 * values to PollingCmd, which forwards them to the delegate set by SetPollingCmdFunction. The
 * *_CONVRX_OK methods then check the first reply byte for status 0x01 and unpack the rest,
 * returning 1 on success and 0 otherwise. Hex-string helpers turn text typed into form controls
 * into bytes for these packets.
 */
using System;

using System.Windows.Forms;

namespace WindowsApplication1
{
    public class ClassLANRELIX_FELICA
    {
        /// <summary>
        /// Transport callback signature: it sends TxCmd with its first countTxData data bytes and
        /// writes the reply command, data and length back through the ref parameters.
        /// </summary>
        public delegate int PollingCmdFunction(ushort TxCmd, byte[] TxDataPck, int countTxData, ref ushort RxCmd, ref byte[] RxDataPck, ref int countRxData);

        internal RichTextBox TextBoxLog;

        internal ComboBox ComboBox_RF_Power;

        /// <summary>
        /// Holds the transport. It stays null until SetPollingCmdFunction is called.
        /// </summary>
        PollingCmdFunction TempPollingCmd;

        public void SetPollingCmdFunction(PollingCmdFunction myPollingCmd)
        {
            TempPollingCmd = myPollingCmd;
        }


        /// <summary>
        /// Invoking a null delegate throws NullReferenceException, so SetPollingCmdFunction must
        /// run before the first call. The delegate's int result is passed back unchanged.
        /// </summary>
        public int PollingCmd(ushort TxCmd, byte[] TxDataPck, int countTxData, ref ushort RxCmd, ref byte[] RxDataPck, ref int countRxData)
        {
            return TempPollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
        }

        #region 人机接口辅助

        /// <summary>
        /// 转换16进制字符串为字节数组，test
        /// </summary>
        /// <param name="HexString"></param>
        /// <param name="returnByte"></param>
        /// <param name="countArray"></param>
        /// <returns></returns>
        public int ConvertHexStr2ByteArray(string HexString, ref byte[] returnByte, ref int countArray)
        {
            int i1, i2;
            // An odd length is rejected with -1 before any parsing, because every output byte
            // needs exactly two characters.
            if (HexString.Length % 2 == 1)
            {
                return -1;
            }
            // The pattern needs at least one hex digit across the whole string. An empty string
            // therefore fails it and is handled just below as a valid zero-length result.
            if (!System.Text.RegularExpressions.Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                if (HexString.Length == 0)
                {
                    countArray = 0;
                    return 1;
                }
                else return 0;
            }
            i1 = HexString.Length;
            i2 = 0;
            // Walks the string two characters at a time. For "0A1F", i2 takes the values 0 and 2,
            // giving {0x0A, 0x1F} and countArray 2. returnByte must already hold at least Length/2
            // elements; the method never resizes it.
            while (i2 < i1)
            {
                returnByte[i2 / 2] = Convert.ToByte(HexString.Substring(i2, 2), 16);
                i2 = i2 + 2;
            }
            countArray = i1 / 2;
            return 1;
        }
        /// <summary>
        /// 转换2个字符的16进位至字元
        /// </summary>
        /// <param name="HexString"></param>
        /// <param name="returnByte"></param>
        /// <returns></returns>
        public int ConvertHexStr2Byte(string HexString, ref byte returnByte)
        {
            // Accepts one or two hex digits, so "F" gives 0x0F. Longer input returns -1, non-hex
            // returns 0, and empty input gives 0 with result 1.
            if (HexString.Length > 2) return -1;
            if (!System.Text.RegularExpressions.Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                if (HexString.Length == 0)
                {
                    returnByte = 0;
                    return 1;
                }
                else return 0;
            }
            returnByte = Convert.ToByte(HexString, 16);
            return 1;
        }
        /// <summary>
        /// 转换4个字符的16进位至字串
        /// </summary>
        /// <param name="HexString"></param>
        /// <param name="returnUshort"></param>
        /// <returns></returns>
        public int ConvertHexStr2Ushort(string HexString, ref ushort returnUshort)
        {
            // Same rules as ConvertHexStr2Byte, but for up to four hex digits. For example, "12FC"
            // gives 0x12FC.
            if (HexString.Length > 4) return -1;
            if (!System.Text.RegularExpressions.Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                if (HexString.Length == 0)
                {
                    returnUshort = 0;
                    return 1;
                }
                else return 0;
            }
            returnUshort = Convert.ToUInt16(HexString, 16);
            return 1;
        }
        #endregion

        public void TYPECONFIG_Setup_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // This command carries no data bytes, so ReturnTxDataPck is left untouched.
            ReturnTxCmd = 0x0C00;
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// 0:212Kb 1:424Kb
        /// </summary>
        public enum SpeedTx
        {
            Spd_212Kb=0,
            Spd_424Kb=1,
        }
        /// <summary>
        /// 0:212Kb 1:424Kb
        /// </summary>
        public enum SpeedRx
        {
            Spd_212Kb = 0,
            Spd_424Kb = 1,
        }

        /// <summary>
        /// 取得SpeedTX及SpeedRX的标志合成，输出为一个byte
        /// </summary>
        /// <param name="SpdTX"></param>
        /// <param name="SpdRX"></param>
        /// <param name="ReturnSpeedTXRX"></param>
        public void ASTFUNC_CONV_SpeedTXRX(SpeedTx SpdTX, SpeedRx SpdRX, ref byte ReturnSpeedTXRX)
        {
            ReturnSpeedTXRX = 0;
            // A single byte can encode only one speed for both directions. Matching speeds give
            // their shared value (0 or 1), and any mismatch falls back to 0, the 212Kb setting.
            if ((int)SpdTX == (int)SpdRX)
            {
                ReturnSpeedTXRX = (byte)SpdTX;
            }
            else
            {
                ReturnSpeedTXRX = 0;
            }
        }

        /// <summary>
        ///取得SpeedTX及SpeedRX的标志合成
        /// </summary>
        /// <param name="SpeedTXRX"></param>
        /// <param name="ReturnSpdTX"></param>
        /// <param name="ReturnSpdRX"></param>
        public void ASTFUNC_REVERT_SpeedTXRX(byte SpeedTXRX, ref SpeedTx ReturnSpdTX, ref SpeedRx ReturnSpdRX)
        {
            // The same byte is cast to both enums without range checking. For example, 1 gives
            // Spd_424Kb for both, while a byte above 1 gives an enum value with no named member.
            ReturnSpdTX = (SpeedTx)SpeedTXRX;
            ReturnSpdRX = (SpeedRx)SpeedTXRX;
        }

        /// <summary>
        /// 重设Uart与SAM卡座的鲍率.
        /// 设定完后SAM卡需要重新执行typeAT_HUART_SAMSetup指令
        /// </summary>
        /// <param name="SpeedTXRX"></param>
        /// <param name="ReturnTxCmd"></param>
        /// <param name="ReturnTxDataPck"></param>
        /// <param name="ReturnCountTxData"></param>
        public void TYPECONFIG_SetSpeed_CONVTX(byte SpeedTXRX, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0C01;
            // Writes only element 0, so the caller's buffer needs at least one element.
            ReturnTxDataPck[0] = SpeedTXRX;
            ReturnCountTxData = 1;
        }

        /// <summary>
        /// 取得Uart与SAM卡座的鲍率.
        /// </summary>
        /// <param name="ReturnTxCmd"></param>
        /// <param name="ReturnTxDataPck"></param>
        /// <param name="ReturnCountTxData"></param>
        public void TYPECONFIG_GetSpeed_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0C02;
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// Convert RX牡 To都~TypeAT_ReadSpeed GoO^
        /// </summary>
        /// <param name="RxDataPck"></param>
        /// <param name="CountRxData"></param>
        /// <param name="ReturnSpeedTXRX"></param>
        /// <returns></returns>
        public int TYPECONFIG_GetSpeed_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnSpeedTXRX)
        {
            // A valid reply is exactly two bytes: the status byte 0x01 followed by the speed byte.
            // The status is checked before the length.
            if (RxDataPck[0] != 0x01) return 0;
            if (CountRxData != 0x02) return 0;
            try
            {
                // Reads the speed byte. If the array is shorter than two elements, the exception
                // is caught and turned into a 0 result.
                ReturnSpeedTXRX = RxDataPck[0x01];
            }
            catch (System.Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 0x00 UsePreviousTimeout, 0x01 Use1ms, 0x02 Use2ms, 0x03 Use4ms."<br/>
        ///0x04 Use8ms, 0x05 Use16ms, 0x06 Use32ms."<br/>
        ///0x07 Use64ms,0x08 Use128ms, 0x09 Use256ms."<br/>
        ///0x0A Use512ms,0x0B Use1s."<br/>
        /// </summary>
        public enum TimeOutMode
        {
            /// <summary>
            /// Codes 0x01 to 0x0A double the wait at each step, from 1 ms to 512 ms, and 0x0B
            /// stands for 1 s.
            /// </summary>
            UsePreviousTimeout = 0x00,
            Use1ms = 0x01,
            Use2ms = 0x02,
            Use4ms = 0x03,
            Use8ms = 0x04,
            Use16ms = 0x05,
            Use32ms = 0x06,
            Use64ms = 0x07,
            Use128ms = 0x08,
            Use256ms = 0x09,
            Use512ms = 0x0A,
            Use1s = 0x0B,
        }

        /// <summary>
        /// 自行包CRC及LEN的Transparent。
        /// </summary>
        /// <param name="TimeOut"></param>
        /// <param name="TxRfPck"></param>
        /// <param name="TxRfLen"></param>
        /// <param name="ReturnTxCmd"></param>
        /// <param name="ReturnTxDataPck"></param>
        /// <param name="ReturnCountTxData"></param>
        public void TYPESPC_TransparentWithCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i = 0;
            ReturnTxCmd = 0x0CC0;
            // Packet layout: byte 0 is the timeout code, followed by TxRfLen raw RF bytes. For
            // TxRfLen 3, bytes 1–3 are copied and the count is 4. The buffer must hold TxRfLen+1
            // bytes.
            ReturnTxDataPck[0] = (byte)TimeOut;
            for (i = 0; i < TxRfLen; i++) ReturnTxDataPck[1 + i] = TxRfPck[i];
            ReturnCountTxData = i + 0x01;
        }

        /// <summary>
        /// 自行包CRC及LEN的Transparent。
        /// </summary>
        /// <param name="TimeOut"></param>
        /// <param name="TxRfPck"></param>
        /// <param name="TxRfLen"></param>
        /// <param name="ReturnTxCmd"></param>
        /// <param name="ReturnTxDataPck"></param>
        /// <param name="ReturnCountTxData"></param>
        public void TYPESPC_TransparentWithoutCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i = 0;
            // Builds the same layout as TYPESPC_TransparentWithCRC_CONVTX; only the command code
            // differs (0x0CC1 instead of 0x0CC0).
            ReturnTxCmd = 0x0CC1;
            ReturnTxDataPck[0] = (byte)TimeOut;
            for (i = 0; i < TxRfLen; i++) ReturnTxDataPck[1 + i] = TxRfPck[i];
            ReturnCountTxData = i + 0x01;
        }

        /// <summary>
        /// Each member's value n corresponds to 2^n slots, as the names show; for example, TS_8 is
        /// 3.
        /// </summary>
        public enum NumTimeSlot
        {
            TS_1 = 0,
            TS_2 = 1,
            TS_4 = 2,
            TS_8 = 3,
            TS_16 = 4,
        }


        public void TYPESTD_Polling_CONVTX(UInt16 System_Code, byte Reserved, NumTimeSlot Time_Slot, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i = 0;
            ReturnTxCmd = 0x0C10;
            // The system code is sent high byte first. For example, 0x12FC becomes data bytes 0x12
            // and 0xFC, followed by the reserved byte and the slot code, for a total of 4 bytes.
            ReturnTxDataPck[0] = (byte)(System_Code>>8);
            ReturnTxDataPck[1] = (byte)(System_Code);
            ReturnTxDataPck[2] = Reserved;
            ReturnTxDataPck[3] = (byte)Time_Slot;
            ReturnCountTxData = 0x04;
        }


        /// <summary>
        /// Convert RX牡 To都~TypeX GoO^
        /// </summary>
        /// <param name="RxDataPck"></param>
        /// <param name="CountRxData"></param>
        /// <param name="ReturnSlotActive"></param>
        /// <param name="ReturnMySubPck"></param>
        /// <returns></returns>
        public int TYPESTD_Polling_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref Int16 ReturnSlotActive, ref SubPck_Polling[] ReturnMySubPck)
        {
            byte SlotIndex = 0x00;
            byte UIDLength = 0x00;
            int CountPck;
            int checkCount = 0;
            int k;
            // Any status other than 0x01 returns 0 before anything is written, including
            // ReturnSlotActive.
            if (RxDataPck[0] != 0x01) return 0;
            ReturnSlotActive = 0x0000;

            // checkCount and CountPck both start just past the status byte and always advance
            // together. CountPck indexes the array, while checkCount is compared with CountRxData
            // to end the loop.
            checkCount = 1;

            CountPck = 1;//Resp_Code有算
            try
            {
                // Each record is: slot index, sub-response, length byte, then that many bytes. For
                // example, 01 | 00 01 10 followed by 16 ID bytes is one record for slot 0, and
                // CountRxData is 20, so the loop stops after it.
                while (checkCount < CountRxData)
                {
                    SlotIndex = RxDataPck[CountPck++];
                    checkCount++;
                    // The slot index chooses the output entry directly. ReturnMySubPck must
                    // therefore hold a constructed SubPck_Polling at every index the reply uses; a
                    // missing entry or an out-of-range index throws, the exception is caught, and
                    // the method returns 0.
                    ReturnMySubPck[SlotIndex].SubResp = RxDataPck[CountPck++];
                    checkCount++;
                    // Marks the slot as present in this reply; for example, slot 3 sets 0x0008.
                    // Entries for slots not marked keep whatever values they had before, so
                    // callers should read only the marked slots.
                    ReturnSlotActive = (Int16)(ReturnSlotActive | (0x01 << SlotIndex));
                    if (ReturnMySubPck[SlotIndex].SubResp == 0x01)
                    {
                        UIDLength = RxDataPck[CountPck++];
                        checkCount++;
                        // A length of 16 means ID bytes only, so FlgSysCode is cleared.
                        if(UIDLength==0x10)
                        {
                            ReturnMySubPck[SlotIndex].FlgSysCode = false;
                            for (k = 0; k < UIDLength; k++) ReturnMySubPck[SlotIndex].UID16Bytes[k] = RxDataPck[CountPck + k];
                            checkCount += UIDLength;
                            CountPck += k;
                        }else
                        if (UIDLength == (8 + 8 + 2))
                        {
                            ReturnMySubPck[SlotIndex].FlgSysCode = true;
                            for (k = 0; k < UIDLength-2; k++) ReturnMySubPck[SlotIndex].UID16Bytes[k] = RxDataPck[CountPck + k];
                            checkCount += UIDLength-2;
                            CountPck+=k;
                            ReturnMySubPck[SlotIndex].SysCode2Bytes[0] = RxDataPck[CountPck++];
                            ReturnMySubPck[SlotIndex].SysCode2Bytes[1] = RxDataPck[CountPck++];
                            checkCount += 2;
                        }else
                        {
                            // For any other length on an OK sub-response, the entry is marked 0xFF
                            // and the next byte is read as an error length, followed by that many
                            // bytes into ErrData.
                            ReturnMySubPck[SlotIndex].SubResp = 0xFF;
                            UIDLength = RxDataPck[CountPck++];
                            ReturnMySubPck[SlotIndex].ErrDatalen = UIDLength;
                            checkCount++;
                            for (k = 0; k < UIDLength; k++) ReturnMySubPck[SlotIndex].ErrData[k] = RxDataPck[CountPck + k];
                            checkCount += UIDLength;
                            CountPck += k;
                        }
                    }
                    else
                    {
                        // For a non-OK sub-response, the record holds an error length and error
                        // bytes. ErrData holds 32 bytes; a longer length throws and ends parsing
                        // with a 0 result.
                        UIDLength = RxDataPck[CountPck++];
                        ReturnMySubPck[SlotIndex].ErrDatalen = UIDLength;
                        checkCount++;
                        for (k = 0; k < UIDLength; k++) ReturnMySubPck[SlotIndex].ErrData[k] = RxDataPck[CountPck + k];
                        checkCount += UIDLength;
                        CountPck += k;
                    }
                }
            }
            catch (System.Exception)
            {
                return 0;
            }
            return 1;
        }
    }

    /// <summary>
    /// A Sub-CMD Response内容
    /// </summary>
    public class SubPck_Polling
    {
        internal byte SubResp;
        internal byte[] UID16Bytes;
        internal bool FlgSysCode;
        internal byte[] SysCode2Bytes;
        internal byte[] ErrData;
        public byte ErrDatalen;


        /// <summary>
        /// Allocates fixed buffers for the polling parser: 16 ID bytes, 2 system-code bytes and 32
        /// error bytes. The parser writes into these and does not reallocate them.
        /// </summary>
        public SubPck_Polling()
        {
            SubResp = 0x00;
            UID16Bytes = new byte[16];
            FlgSysCode = false;
            SysCode2Bytes = new byte[2];
            ErrData = new byte[32];
            ErrDatalen = 0;
        }
    }

    /// <summary>
    /// Stores a type string, a short and a long command string, and the form that runs the command.
    /// The strings can be changed only within the assembly, and the form is fixed at construction.
    /// </summary>
    public class ClassAstCmd
    {
        private string saveStringType;
        private string saveStringShortCmd;
        private string saveStringLongCmd;
        private Form saveFormCmd;

        public ClassAstCmd(string StringType, string StringShortCmd, string StringLongCmd, Form FormCmd)
        {
            this.saveStringType = StringType;
            this.saveStringShortCmd = StringShortCmd;
            this.saveStringLongCmd = StringLongCmd;
            this.saveFormCmd = FormCmd;
        }
        public string StringType
        {
            get { return saveStringType; }
            internal set { saveStringType = value; }
        }
        public string StringShortCmd
        {
            get { return saveStringShortCmd; }
            internal set { saveStringShortCmd = value; }
        }
        public string StringLongCmd
        {
            get { return saveStringLongCmd; }
            internal set { saveStringLongCmd = value; }
        }
        public Form FormCmd
        {
            get { return this.saveFormCmd; }
        }
    }
}
