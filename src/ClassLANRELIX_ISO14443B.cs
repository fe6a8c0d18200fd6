/*
 * Builds and parses command packets for an ISO 14443 Type B reader. The *_CONVTX methods fill in a
 * command code, a payload and a byte count, all supplied by the caller by reference. The
 * *_CONVRX_OK methods check that a response's first byte is 1 and then copy its fields out.
 * ASTFUNC helpers pack enum choices into the bytes these builders send and unpack fields from the
 * parsed responses. Transfers go through a delegate that SetPollingCmdFunction must install before
 * PollingCmd is called.
 */
using System;

using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace WindowsApplication1
{
    public class ClassLANRELIX_ISO14443B
    {
        /// <summary>PollingCmd return codes, as the panel names them.</summary>
        public enum Err {
            /// <summary>
            /// Only Err_OK is positive, so 1 is the single success result; zero and every negative
            /// code are failures.
            /// </summary>
            Err_OK = 1,
            Err_Com = 0,
            Err_RX_NoResp = -1,
            Err_TX_DataPck = -2,
            Err_RX_DataPck = -3
        }
        /// <summary>
        /// The ordinal is sent as a raw byte, so the slot count is two to the power of the value:
        /// Use4Slot is 2 and means four slots.
        /// </summary>
        public enum NumOfSlot {
            Use1Slot,
            Use2Slot,
            Use4Slot,
            Use8Slot,
            Use16Slot
        }
        /// <summary>
        /// The ordinal is used as a 4-bit code: ASTFUNC_CONV_Param2 writes it into the low nibble,
        /// and ASTFUNC_CONV_ProtocalInfo reads it from a high nibble. Over256bytes is 9.
        /// </summary>
        public enum MaxFrameSize {
            Size16bytes,
            Size24bytes,
            Size32bytes,
            Size40bytes,
            Size48bytes,
            Size64bytes,
            Size96bytes,
            Size128bytes,
            Size256bytes,
            Over256bytes
        }
        /// <summary>
        /// The ordinals 0-3 are packed into two bits of Param2 and into the high nibble of the
        /// combined speed byte.
        /// </summary>
        public enum SpeedTx {
            Spd_106Kb,
            Spd_212Kb,
            Spd_424Kb,
            Spd_848Kb
        }
        public enum SpeedRx {
            Spd_106Kb,
            Spd_212Kb,
            Spd_424Kb,
            Spd_848Kb
        }
        public enum TR0 {
            defaultTime,
            Time48fs,
            Time16fs
        }
        public enum TR1 {
            defaultTime,
            Time64fs,
            Time16fs
        }
        public enum ADC {
            Application_is_proprietary,
            Application_is_coded
        }
        /// <summary>
        /// Decoded from the high nibble of the third protocol-info byte, and each step doubles the
        /// wait. Nibble 4 gives Wait_4832us, while nibble 15 has no named member.
        /// </summary>
        public enum FWT {
            Wait_302us,
            Wait_604us,
            Wait_1208us,
            Wait_2416us,
            Wait_4832us,
            Wait_9664us,
            Wait_19328us,
            Wait_38656us,
            Wait_77312us,
            Wait_154ms,
            Wait_309ms,
            Wait_618ms,
            Wait_1236ms,
            Wait_2474ms,
            Wait_4949ms
        }
        /// <summary>
        /// Decoded from the high nibble of the ATTRIB response's first data byte. A value n above
        /// zero means the maximum frame size times two to the power n-1.
        /// </summary>
        public enum MBL {
            No_Information,
            MaxFrameSize_X_1,
            MaxFrameSize_X_2,
            MaxFrameSize_X_4,
            MaxFrameSize_X_8,
            MaxFrameSize_X_16,
            MaxFrameSize_X_32,
            MaxFrameSize_X_64,
            MaxFrameSize_X_128,
            MaxFrameSize_X_256,
            MaxFrameSize_X_512,
            MaxFrameSize_X_1024,
            MaxFrameSize_X_2048
        }
        /// <summary>
        /// Sent as Param4 and decoded from a low nibble. Nibble 15 casts to an unnamed value.
        /// </summary>
        public enum CID {
            ID0,
            ID1,
            ID2,
            ID3,
            ID4,
            ID5,
            ID6,
            ID7,
            ID8,
            ID9,
            ID10,
            ID11,
            ID12,
            ID13,
            ID14
        }
        /// <summary>
        /// Sent as the first payload byte of the transparent commands. Zero keeps the earlier
        /// timeout, and each later member doubles from 1 ms.
        /// </summary>
        public enum TimeOutMode {
            UsePreviousTimeout,
            Use1ms,
            Use2ms,
            Use4ms,
            Use8ms,
            Use16ms,
            Use32ms,
            Use64ms,
            Use128ms,
            Use256ms,
            Use512ms,
            Use1s
        }
        

        internal RichTextBox TextBoxLog;
        internal ComboBox ComboBox_RF_Power;

        /// <summary>
        /// Starting the PUPI string empty means SavePUPI returns "" rather than null until
        /// something sets it.
        /// </summary>
        public ClassLANRELIX_ISO14443B() {
            SaveStrPUPI = "";
        }

        /// <summary>
        /// The builders write into a buffer the caller allocates and never resize it, so it must
        /// fit the payload. This one leaves the buffer untouched and reports zero bytes.
        /// </summary>
        public void TYPECONFIG_Setup_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData) {
            ReturnTxCmd = 0x0B00;
            ReturnCountTxData = 0;                      // start from zero
        }
        /// <summary>
        /// SpeedTXRX is expected in the packed form that ASTFUNC_CONV_SpeedTXRX produces.
        /// </summary>
        public void TYPECONFIG_SetSpeed_CONVTX(byte SpeedTXRX, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData) {
            ReturnTxCmd = 0x0B01;
            ReturnTxDataPck[0] = SpeedTXRX;
            ReturnCountTxData = 1;                      // start from zero
        } 
        public void TYPECONFIG_GetSpeed_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData) {
            ReturnTxCmd = 0x0B02;
            ReturnCountTxData = 0;
        }
        /// <summary>
        /// The payload is the AFI followed by the slot code. For example, AFI 0x00 with Use4Slot
        /// gives {0x00, 0x02} and a count of 2, and TYPESTD_B_Request_CONVRX_OK parses the reply.
        /// </summary>
        public void TYPESTD_B_Request_CONVTX(byte AFIvalue, NumOfSlot NumSlots, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData) {
            ReturnTxCmd = 0x0B10;
            ReturnTxDataPck[0] = AFIvalue;
            ReturnTxDataPck[1] = (byte)NumSlots;

            ReturnCountTxData = 2;                      // start from zero
        }
        /// <summary>
        /// Same layout as the request builder; only the command code 0x0B11 differs.
        /// </summary>
        public void TYPESTD_B_WakeUp_CONVTX(byte AFIvalue, NumOfSlot NumSlots, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData) {
            ReturnTxCmd = 0x0B11;
            ReturnTxDataPck[0] = AFIvalue;
            ReturnTxDataPck[1] = (byte)NumSlots;

            ReturnCountTxData = 2;                      // start from zero
        }
        /// <summary>
        /// The layout is 4 PUPI bytes, then Param1-Param4 (built by the ASTFUNC_CONV_Param
        /// helpers), then HighLayerSize bytes. The count is 8 + HighLayerSize, so three high-layer
        /// bytes give 11, and the buffer must hold that many.
        /// </summary>
        public void TYPESTD_B_ATTRIB_CONVTX(byte[] PUPI4Bytes, byte Param1, byte Param2, byte Param3, byte Param4, byte[] HighLayer, byte HighLayerSize, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData) {
            byte c=0;
            byte c2;
            ReturnTxCmd = 0x0B12;

            // Attrib Command on IDentified Tag
            for (c = 0; c < 4; c++)
                ReturnTxDataPck[c] = PUPI4Bytes[c];
            ReturnTxDataPck[c] = Param1;
            ReturnTxDataPck[c + 1] = Param2;
            ReturnTxDataPck[c + 2] = Param3;
            ReturnTxDataPck[c + 3] = Param4;
            // The first loop leaves c at 4, so the high-layer bytes start at index 8.
            c2 = (byte)(c + 4);
            for (c = 0; c < HighLayerSize; c++)
                ReturnTxDataPck[c2 + c] = HighLayer[c];

            // When the loop ends, c equals HighLayerSize.
            ReturnCountTxData = c2 + c;                 // start from zero
        }
        /// <summary>
        /// The payload is only the 4 PUPI bytes, so the count comes out as 4.
        /// </summary>
        public void TYPESTD_B_Halt_CONVTX(byte[] PUPI4Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData) {
            byte c = 0;
            ReturnTxCmd = 0x0B13;

            for (c = 0; c < 4; c++)
                ReturnTxDataPck[c] = PUPI4Bytes[c];

            ReturnCountTxData = c;                      // start from zero
        }
        /// <summary>
        /// This uses 0x0BC0, the same command code as TYPESPC_TransparentWithCRC_CONVTX, with the
        /// same layout of a timeout byte followed by frame bytes. It therefore sends the single
        /// frame byte 0xC2 as a transparent frame.
        /// </summary>
        public void TYPESTD_B_Deselect_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData) {
            ReturnTxCmd = 0x0BC0;
            
            // from 14443_4 draft 7, deselect mandatory command on Phone side prior to halt
            ReturnTxDataPck[0] = 0x00;      // TIMEOUT MODE = UsePreviousTimeout 
            ReturnTxDataPck[1] = 0xC2;      // Deselct C2

            ReturnCountTxData = 2;          // start from zero
        }

        // Utility Function
        public void ASTFUNC_CONV_SpeedTXRX(SpeedTx SpdTX, SpeedRx SpdRX, ref byte ReturnSpeedTXRX) {
            // TX goes in the high nibble and RX in the low nibble. For example, Spd_212Kb TX with
            // Spd_424Kb RX gives 0x12.
            ReturnSpeedTXRX = 0;
            ReturnSpeedTXRX |= (byte)((byte)SpdTX << 4);
            ReturnSpeedTXRX |= (byte)SpdRX;
        }
        /// <summary>
        /// This is the inverse of ASTFUNC_CONV_SpeedTXRX. Nibbles above 3 produce enum values with
        /// no name.
        /// </summary>
        public void ASTFUNC_REVERT_SpeedTXRX(byte SpeedTXRX, ref SpeedTx ReturnSpdTX, ref SpeedRx ReturnSpdRX) {
            ReturnSpdTX = (SpeedTx)(SpeedTXRX >> 4);
            ReturnSpdRX = (SpeedRx)(SpeedTXRX & 0x0F);
        }
        /// <summary>
        /// Resulting bit layout: TR0 in bits 7-6, TR1 in bits 5-4, EOF in bit 3, SOF in bit 2, and
        /// bits 1-0 stay zero. A set bit means EOF/SOF is suppressed; passing true to Disable sets it.
        /// Enum values above 3 spill into the higher bits and are lost off the top.
        /// </summary>
        public void ASTFUNC_CONV_Param1(TR0 Tr0, TR1 Tr1, bool DisableEOF, bool DisableSOF, ref byte ReturnParam1) {
            ReturnParam1 = 0;
            ReturnParam1 |= (byte)Tr0;
            ReturnParam1 <<= 2;
            ReturnParam1 |= (byte)Tr1;
            ReturnParam1 <<= 1;
            if (DisableEOF == true)
                ReturnParam1 |= 0x01;          
            ReturnParam1 <<= 1;  
            if (DisableSOF == true)
                ReturnParam1 |= 0x01;          
            // The final shift leaves the two low bits zero. For example, TR0=1, TR1=2, EOF and SOF
            // both enabled gives 0x60.
            ReturnParam1 <<= 2;
        }
        /// <summary>
        /// TX lands in bits 7-6, RX in bits 5-4 and frame size in bits 3-0. For example, Spd_212Kb,
        /// Spd_106Kb and Size256bytes give 1, shifted to 4, shifted to 0x40, OR 8, which is 0x48.
        /// </summary>
        public void ASTFUNC_CONV_Param2(SpeedTx SpdTX, SpeedRx SpdRX, MaxFrameSize MaxFrmSize, ref byte ReturnParam2) {
            ReturnParam2 = 0;
            ReturnParam2 |= (byte)SpdTX;
            ReturnParam2 <<= 2;
            ReturnParam2 |= (byte)SpdRX;
            ReturnParam2 <<= 4;
            ReturnParam2 |= (byte)MaxFrmSize;
        }
        /// <summary>
        /// Writes 1 for level-4 compliance, the same value ASTFUNC_CONV_ProtocalInfo looks for in a
        /// low nibble.
        /// </summary>
        public void ASTFUNC_CONV_Param3(bool CompliantLv4, ref byte ReturnParam3) {
            if (CompliantLv4==true)
                ReturnParam3 = 0x01;
            else
                ReturnParam3 = 0x00;
        }
        /// <summary>
        /// The CID ordinal is sent unchanged as the whole byte, so it fits in the low nibble.
        /// </summary>
        public void ASTFUNC_CONV_Param4(CID myCID, ref byte  ReturnParam4) {
            ReturnParam4 = (byte)myCID;
        }
        /// <summary>
        /// Splits the 4 application-data bytes from a request or wake-up reply. ReturnCRC_B_2Bytes
        /// must already have at least two elements.
        /// </summary>
        public void ASTFUNC_CONV_AppData(byte[] AppData4Bytes, ref byte  ReturnAFI, ref byte[] ReturnCRC_B_2Bytes, ref byte ReturnNumOfApp) {
            ReturnAFI = AppData4Bytes[0];
            ReturnCRC_B_2Bytes[0] = AppData4Bytes[1];
            ReturnCRC_B_2Bytes[1] = AppData4Bytes[2];
            ReturnNumOfApp = AppData4Bytes[3];
        }        
        /// <summary>
        /// Byte 0 is returned raw for ASTFUNC_CONV_BitRateCap. Byte 1 holds the frame size in its
        /// high nibble and the protocol type in its low nibble. Byte 2 holds FWT in bits 7-4, ADC
        /// in bits 3-2 and FO in bits 1-0, and FO goes on to ASTFUNC_CONV_FO. For example, 0x45
        /// gives Wait_4832us, Application_is_coded and FO 1.
        /// </summary>
        public void ASTFUNC_CONV_ProtocalInfo(byte[] ProtocalInfo3Bytes, ref byte ReturnBitRateCap, ref MaxFrameSize ReturnMaxFrameSize, ref bool ReturnProtocalTypeLevel4, ref FWT ReturnFWT, ref ADC ReturnADC, ref byte ReturnFO) {
            ReturnBitRateCap= ProtocalInfo3Bytes[0];
            ReturnMaxFrameSize = (MaxFrameSize)((ProtocalInfo3Bytes[1] >> 4) & 0x0f);
            // Only a low nibble of exactly 1 counts as level 4; any other value, including 0,
            // gives false.
            if ((ProtocalInfo3Bytes[1] & 0x0F) == 0x01)
                ReturnProtocalTypeLevel4 = true;
            else
                ReturnProtocalTypeLevel4 = false;
            ReturnFWT = (FWT)((ProtocalInfo3Bytes[2] >> 4) & 0x0F);
            // Two bits can also hold 2 or 3, which have no named ADC member.
            ReturnADC = (ADC)((ProtocalInfo3Bytes[2] >> 2) & 0x03);
            ReturnFO = (byte)(ProtocalInfo3Bytes[2] & 0x03);
        }
        // ISO14443-3, Table 9

        public void ASTFUNC_CONV_BitRateCap(byte BitRateCap, ref bool ReturnTagTxRxSupport106kbit, ref bool ReturnTagTxRxMustSameBitRate, ref bool ReturnTagTxSupport848kbit, ref bool ReturnTagTxSupport424kbit, ref bool ReturnTagTxSupport212kbit, ref bool ReturnTagRxSupport848kbit, ref bool ReturnTagRxSupport424kbit, ref bool ReturnTagRxSupport212kbit) {
            // 106 kbit support is reported as true whatever the input, and bit 0x08 is not read.
            // For example, 0x91 sets same-bit-rate, TX 212 and RX 212.
            ReturnTagTxRxSupport106kbit = true;
            if ((BitRateCap & 0x80) != 0)
                ReturnTagTxRxMustSameBitRate = true;
            else
                ReturnTagTxRxMustSameBitRate = false;
            if ((BitRateCap & 0x40) != 0)
                ReturnTagTxSupport848kbit = true;
            else
                ReturnTagTxSupport848kbit = false;
            if ((BitRateCap & 0x20) != 0)
                ReturnTagTxSupport424kbit = true;
            else
                ReturnTagTxSupport424kbit = false;
            if ((BitRateCap & 0x10) != 0)
                ReturnTagTxSupport212kbit = true;
            else
                ReturnTagTxSupport212kbit = false;
            if ((BitRateCap & 0x04) != 0)
                ReturnTagRxSupport848kbit = true;
            else
                ReturnTagRxSupport848kbit = false;
            if ((BitRateCap & 0x02) != 0)
                ReturnTagRxSupport424kbit = true;
            else
                ReturnTagRxSupport424kbit = false;
            if ((BitRateCap & 0x01) != 0)
                ReturnTagRxSupport212kbit = true;
            else
                ReturnTagRxSupport212kbit = false;
        }
        /// <summary>
        /// Bit 1 reports NAD support and bit 0 reports CID support; the higher bits are ignored.
        /// </summary>
        public void ASTFUNC_CONV_FO(byte FO, ref bool ReturnNADSupport, ref bool ReturnCIDSupport) {
            if ((FO & 0x02) != 0)
                ReturnNADSupport = true;
            else
                ReturnNADSupport = false;
            if ((FO & 0x01) != 0)
                ReturnCIDSupport = true;
            else
                ReturnCIDSupport = false;
        }
        /// <summary>
        /// Splits the first data byte of an ATTRIB reply, with MBL in the high nibble and CID in
        /// the low nibble.
        /// </summary>
        public void ASTFUNC_CONV_MBLI_CID(byte MBLI_CID, ref MBL ReturnMBL, ref CID ReturnCID) {
            ReturnMBL = (MBL)(MBLI_CID >> 4);
            ReturnCID = (CID)(MBLI_CID & 0x0F);
        }
        // NOTE: default use SpeedTX/RX = 106 kbit
        public void TYPESPC_TransparentWithCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData) { 
            byte c=0;
            ReturnTxCmd = 0x0BC0;
            ReturnTxDataPck[0] = (byte)TimeOut;
            for (c = 0; c < TxRfLen; c++)
                ReturnTxDataPck[1+c] = TxRfPck[c];

            ReturnCountTxData = c + 1;                      // start from zero
        }
        // NOTE: default use SpeedTX/RX = 106 kbit
        public void TYPESPC_TransparentWithoutCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData) {
            byte c = 0;
            ReturnTxCmd = 0x0BC1;
            ReturnTxDataPck[0] = (byte)TimeOut;
            for (c = 0; c < TxRfLen; c++)
                ReturnTxDataPck[1 + c] = TxRfPck[c];
            ReturnCountTxData = c + 1;                      // start from zero
        }       
        // Polling function 
        public delegate int PollingCmdFunction(ushort TxCmd, byte[] TxDataPck, int countTxData, ref ushort RxCmd, ref byte[] RxDataPck, ref int countRxData);
        /// <summary>
        /// This stays null until SetPollingCmdFunction runs, and invoking a null delegate in
        /// PollingCmd throws a NullReferenceException.
        /// </summary>
        PollingCmdFunction TempPollingCmd;
        public void SetPollingCmdFunction(PollingCmdFunction myPollingCmd) {
            TempPollingCmd = new PollingCmdFunction(myPollingCmd);
        }
        /// <summary>
        /// Forwards everything to the installed delegate and returns its int unchanged, to be read
        /// against Err. The delegate may replace RxDataPck.
        /// </summary>
        public int PollingCmd(ushort TxCmd, byte[] TxDataPck, int countTxData, ref ushort RxCmd, ref byte[] RxDataPck, ref int countRxData) {
            return TempPollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
        }
        // Convertion function
        public int ConvertHexStr2ByteArray(string HexString, ref byte[] returnByte, ref int countArray) {
            int CountOfInput;
            int CountOfData;

            if (HexString.Length % 2 == 1)
                return -1;       // invalid format

            if (Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z")==false)
            {
                if (HexString.Length == 0)
                {
                    countArray = 0;
                    return 1;
                }
                else
                    return 0;       // invalid input
            }

            // convert hex to byte
            CountOfInput = HexString.Length;
            for (CountOfData = 0; CountOfData < CountOfInput; CountOfData += 2)
                returnByte[CountOfData / 2] = Convert.ToByte(HexString.Substring(CountOfData, 2), 16);
            countArray = CountOfInput / 2;
            return 1;
        }
        /// <summary>
        /// Rejects strings longer than two characters with -1. An empty string yields 0 and
        /// success, a single digit such as "F" parses to 15, and non-hex text returns 0.
        /// </summary>
        public int ConvertHexStr2Byte(string HexString, ref byte returnByte) {
            if (HexString.Length > 2) 
                return -1;

            if (Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z") == false)
            {
                if (HexString.Length == 0)
                {
                    returnByte = 0;
                    return 1;
                }
                else
                    return 0;
            }
            else
            {
                returnByte = Convert.ToByte(HexString, 16);
                return 1;
            }
        }

        // check function
        public int TYPECONFIG_GetSpeed_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnSpeedTXRX) {
            // The reply must be exactly the status byte plus one packed speed byte; decode it with
            // ASTFUNC_REVERT_SpeedTXRX.
            if (RxDataPck[0] != 1)
                return 0;
            if (CountRxData != 2)
                return 0;

            try {
                ReturnSpeedTXRX = RxDataPck[1];
            }
            catch (System.Exception) {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// The expected reply is the status byte, 4 PUPI bytes, 4 application bytes and 3
        /// protocol-info bytes, 12 in all. The output arrays must already exist at those sizes.
        /// Fields are copied before the length check, so they may be filled even when 0 is
        /// returned.
        /// </summary>
        public int TYPESTD_B_Request_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnPUPI4Bytes, ref byte[] ReturnAppData4Bytes, ref byte[] ReturnProtoInfo3Bytes) {
            int Counter2;
            int CountOfData = 0;

            if (RxDataPck[0] != 1)
                return 0;

            try {
                // RF bits 
                Counter2 = 1;
                for (CountOfData = 0; CountOfData < 4; CountOfData++)
                    ReturnPUPI4Bytes[CountOfData] = RxDataPck[Counter2 + CountOfData];
                Counter2 = Counter2 + CountOfData;
                for (CountOfData = 0; CountOfData < 4; CountOfData++)
                    ReturnAppData4Bytes[CountOfData] = RxDataPck[Counter2 + CountOfData];
                Counter2 = Counter2 + CountOfData;

                for (CountOfData = 0; CountOfData < 3; CountOfData++)
                    ReturnProtoInfo3Bytes[CountOfData] = RxDataPck[Counter2 + CountOfData];
                Counter2 = Counter2 + CountOfData;
                // Counter2 is 1+4+4+3 = 12 here, so CountRxData must count the status byte too.
                if (CountRxData != Counter2)
                    return 0;
            }
            catch (System.Exception) {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Parses exactly the same 12-byte layout as TYPESTD_B_Request_CONVRX_OK.
        /// </summary>
        public int TYPESTD_B_WakeUp_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnPUPI4Bytes, ref byte[] ReturnAppData4Bytes, ref byte[] ReturnProtoInfo3Bytes) {
            int Counter2;
            int CountOfData = 0;

            if (RxDataPck[0] != 1)
                return 0;

            try {
                // RF bits 
                Counter2 = 1;
                for (CountOfData = 0; CountOfData < 4; CountOfData++)
                    ReturnPUPI4Bytes[CountOfData] = RxDataPck[Counter2 + CountOfData];
                Counter2 = Counter2 + CountOfData;
                for (CountOfData = 0; CountOfData < 4; CountOfData++)
                    ReturnAppData4Bytes[CountOfData] = RxDataPck[Counter2 + CountOfData];
                Counter2 = Counter2 + CountOfData;

                for (CountOfData = 0; CountOfData < 3; CountOfData++)
                    ReturnProtoInfo3Bytes[CountOfData] = RxDataPck[Counter2 + CountOfData];
                Counter2 = Counter2 + CountOfData;
                if (CountRxData != Counter2)
                    return 0;

            }
            catch (System.Exception) {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// The reply is the status byte, then the MBLI_CID byte, then the high-layer bytes.
        /// Subtracting 2 removes the first two, so a CountRxData of 5 yields 3 high-layer bytes
        /// taken from indices 2-4. ReturnHighLayer must already be large enough.
        /// </summary>
        public int TYPESTD_B_ATTRIB_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnMBLI_CID, ref byte[] ReturnHighLayer, ref byte ReturnHighLayerLen) {
            int Counter2;
            int CountOfData = 0;
            int HighLayerLen = 0;

            if (RxDataPck[0] != 1)
                return 0;

            // calculate high layer len
            HighLayerLen = CountRxData - 2;
            try {
                // RF bits 
                Counter2 = 1;
                ReturnMBLI_CID = RxDataPck[Counter2++];
                for (CountOfData = 0; CountOfData < HighLayerLen; CountOfData++)
                    ReturnHighLayer[CountOfData] = RxDataPck[Counter2 + CountOfData];
                ReturnHighLayerLen = (byte)HighLayerLen;
            }
            catch (System.Exception) {
                return 0;
            }
            return 1;
        }
        private string SaveStrPUPI;
        /// <summary>
        /// Reading is public but setting is internal; within this class only the constructor
        /// assigns the value.
        /// </summary>
        public string SavePUPI {
            get { return this.SaveStrPUPI; }
            internal set { this.SaveStrPUPI = value; }
        }
    }
}
