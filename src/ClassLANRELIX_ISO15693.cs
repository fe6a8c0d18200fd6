/*
 * Builds request packets for a contactless tag reader and parses its replies. Each *_CONVTX method
 * writes a 12-bit command code (0xD00 to 0xDC2), the parameter bytes and a byte count into buffers
 * the caller owns. The ASTFUNC_CONV_* helpers pack user choices into the flag bytes those builders
 * take, and the ASTFUNC_REVERT_* helpers unpack them again. A request is sent through PollingCmd,
 * which forwards to the delegate registered with SetPollingCmdFunction, so that call must come
 * first. The matching *_CONVRX_OK parser then checks the reply's status byte and copies its fields
 * into ref outputs. The hex-string helpers turn text typed by the user into bytes for these
 * builders.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class ClassLANRELIX_ISO15693
    {
        internal RichTextBox TextBoxLog;
        internal ComboBox ComboBox_RF_Power;

        /// <summary>
        /// SaveUID holds an empty string until other code sets it through the property's internal
        /// setter.
        /// </summary>
        public ClassLANRELIX_ISO15693()
        {
            SaveStrUID = "";
        }

        /// <summary>PollingCmd return codes, as the forms name them.</summary>
        public enum ResultCode
        {
            Pass = 1,
            Fail = 0,
            NoResponse = -1,
            TxDataFormatErr = -2,
            RxDataFormatErr = -3
        }

        /// <summary>Return codes of PollingCmd (ClassCommu.PollingCmd).</summary>
        public enum PollingReturn
        {
            POLLING_Retcd_NormalEnd = 1,
            POLLING_Retcd_PollingFail = 0,
            POLLING_Retcd_PollingNoRx = -1,
            POLLING_Retcd_TxDataPckError = -2,
            POLLING_Retcd_RxDataPckError = -3
        }

        /// <summary>PollingCmd return codes and the reader's OK status byte, as one form names them.</summary>
        public enum RET_FLAG
        {
            EXCHANGE_LANRELIX_OK = 1,
            FUNC_FAIL = 0,
            EXCHANGE_LANRELIX_NODATA_RESPONSE = -1,
            EXCHANGE_LANRELIX_TX_DATAPACK_NOTCORRECT = -2,
            EXCHANGE_LANRELIX_RX_DATAPACK_NOTCORRECT = -3
        }
        /// <summary>
        /// RSP_OK is the value the reply parsers below expect in byte 0 of every reply they accept.
        /// </summary>
        public enum AS3993_CONSTANTS
        {
            RSP_OK = 0x01
        }

        #region --------------------Define operation mode
        /// <summary>
        /// Occupies the two low bits of the non-inventory mode byte. Of these three values, only
        /// AddrMode (0x01) makes the low nibble equal 0x01, which is the test the conditional
        /// builders use before copying the 8-byte UID.
        /// </summary>
        public enum OperationMode
        {
            NonAddrMode = 0x00,
            AddrMode = 0x01,
            SelectMode = 0x02
        }
        #endregion

        #region --------------------Define access password
        /// <summary>
        /// ASTFUNC_CONV_PasswordMode sets bit 0x10 for PWD1 and leaves it clear for PWD0.
        /// </summary>
        public enum AccessPWD
        {
            PWD0 = 0x00,
            PWD1 = 0x01
        }
        #endregion
        #region --------------------Define Password Address
        /// <summary>
        /// Sent as-is as the address byte that follows the UID in WritePassword and LockPassword
        /// requests.
        /// </summary>
        public enum PasswordAddr
        {
            PWD0Addr = 0x01,
            PWD1Addr = 0x02,
            KILLCODEAddr = 0x03
        }
        #endregion
        #region --------------------Define password allocation
        /// <summary>
        /// Shifted into bits 2 and 3 of the password mode byte. UsePWD64Bit becomes 0x0C, and that
        /// value makes SetPassword send 8-byte random and password fields instead of 4-byte ones.
        /// </summary>
        public enum PasswordAllocation
        {
            UsePWD0_Rd_PWD1_Wr = 0x00,
            UsePWD0 = 0x01,
            UsePWD1 = 0x02,
            UsePWD64Bit = 0x03
        }
        #endregion

        #region --------------------Define security working mode
        /// <summary>
        /// Occupies bits 0 and 1 of the password mode byte.
        /// </summary>
        public enum SecurityMode
        {
            NormalMode = 0x00,
            ProtectedReadMode = 0x01,
            ProtectedWriteMode = 0x02,
            ProtectedReadWriteMode = 0x03
        }
        #endregion

        #region --------------------Define lock OTP mode
        /// <summary>
        /// Occupies bits 0 and 1 of both the OTP mode byte and the configuration byte.
        /// </summary>
        public enum OTPLockMode
        {
            NoLock = 0x00,
            LockPage0 = 0x01,
            LockPage1 = 0x02
        }
        #endregion

        /// <summary>
        /// Every builder sets ReturnTxCmd and ReturnCountTxData and writes its payload from index 0
        /// of a buffer the caller allocated large enough. This one sends command 0xD00 with no data
        /// bytes and leaves the buffer untouched.
        /// </summary>
        public void TYPECONFIG_Setup_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD00;
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// SpeedTXRX is normally the byte produced by ASTFUNC_CONV_SpeedTXRX, and it is sent as the
        /// single data byte.
        /// </summary>
        public void TYPECONFIG_SetSpeed_CONVTX(byte SpeedTXRX, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD01;
            ReturnTxDataPck[0] = SpeedTXRX;
            ReturnCountTxData = 1;
        }
        public void TYPECONFIG_GetSpeed_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD02;
            ReturnCountTxData = 0;
        }

        #region --------------------Define RF speed transmit from transmitter VICC->CR end
        /// <summary>
        /// Placed in the high nibble of the speed byte by ASTFUNC_CONV_SpeedTXRX.
        /// </summary>
        public enum SpeedTx
        {
            Spd_1Out256 = 0x00,
            Spd_1Out4 = 0x01
        }
        #endregion

        #region --------------------Define RF speed receive from receiver CR end-> VICC
        /// <summary>
        /// Placed in the low nibble of the speed byte.
        /// </summary>
        public enum SpeedRx
        {
            Spd_1SubLowRate = 0x00,
            Spd_1SubHighRate = 0x01,
            Spd_1SubUltraHighRate = 0x02,
            Spd_2SubLowRate = 0x03,
            Spd_2SubHighRate = 0x04
        }
        #endregion

        /// <summary>
        /// Layout is [mode, AFI if enabled, MaskLen in bits, mask bytes]. Example: mode 0x01 with
        /// MaskLen 12 gives [0x01, AFI, 0x0C, m0, m1], so k is 3 and the count is 5.
        /// </summary>
        public void TYPESTD_Inventory1Slot_CONVTX(byte InventoryMode, byte AFIvalue, byte MaskLen, byte[] MaskUIDvalue, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i;
            byte j = 0;
            ReturnTxCmd = 0xD10;
            ReturnTxDataPck[0] = InventoryMode;
            j = 1;
            // The AFI byte is included only when the low nibble is exactly 0x01, which is the
            // EnableAFI bit set by ASTFUNC_CONV_InventoryMode. A mode of 0x41 includes it; a mode
            // of 0x03 does not.
            if ((InventoryMode & 0x0F) == 0x01)
            {
                ReturnTxDataPck[j] = AFIvalue;
                j += 1;
            }
            ReturnTxDataPck[j] = MaskLen;
            byte k = (byte)(j + 1);
            j = 0;
            // Copies one mask byte for each started group of 8 bits, that is ceil(MaskLen/8).
            // MaskLen 12 copies byte 0 while i is 12, copies byte 1 while i is 4, then i becomes
            // 0. MaskLen 0 copies nothing.
            for (i = MaskLen; i > 0; i = (byte)((i <= 8) ? 0 : (i - 8)))
            {
                ReturnTxDataPck[(k) + j] = MaskUIDvalue[j];
                j++;
            }
            // k is the index of the first mask byte and j is the number of mask bytes, so their
            // sum is the total packet length.
            ReturnCountTxData = (k) + j;
        }
        /// <summary>
        /// Same layout and rules as the 1-slot version. Only the command code differs (0xD11).
        /// </summary>
        public void TYPESTD_Inventory16Slot_CONVTX(byte InventoryMode, byte AFIvalue, byte MaskLen, byte[] MaskUIDvalue, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i;
            byte j = 0;
            ReturnTxCmd = 0xD11;
            ReturnTxDataPck[0] = InventoryMode;
            j = 1;
            if ((InventoryMode & 0x0F) == 0x01)
            {
                ReturnTxDataPck[j] = AFIvalue;
                j += 1;
            }
            ReturnTxDataPck[j] = MaskLen;
            byte k = (byte)(j + 1);
            j = 0;
            for (i = MaskLen; i > 0; i = (byte)((i <= 8) ? 0 : (i - 8)))
            {
                ReturnTxDataPck[(k) + j] = MaskUIDvalue[j];
                j++;
            }
            ReturnCountTxData = (k) + j;
        }
        /// <summary>
        /// The UID is copied whatever the mode byte says, so UID8Bytes must always hold 8 bytes.
        /// The count is always 9.
        /// </summary>
        public void TYPESTD_StayQuiet_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD12;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte i = 0;
            for (; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            ReturnCountTxData = 1 + i;
        }
        /// <summary>
        /// Addressed mode gives [mode, UID x8, block], count 10. Any other low nibble leaves i at 0
        /// and gives [mode, block], count 2.
        /// </summary>
        public void TYPESTD_ReadSingleBlock_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte BlockAddr, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD13;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte i = 0;
            // This test recurs in most builders. Only a low nibble of exactly 0x01 (AddrMode)
            // inserts the UID. Otherwise i stays 0 and the remaining fields shift down to start at
            // index 1.
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            // 1 + i is index 9 when the UID was copied and index 1 when it was not.
            ReturnTxDataPck[1 + i] = BlockAddr;
            ReturnCountTxData = 1 + i + 1;
        }
        /// <summary>
        /// Appends DataLen_byte bytes after the block address. Addressed with 4 data bytes: j is 10
        /// and the count is 14.
        /// </summary>
        public void TYPESTD_WriteSingleBlock_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte BlockAddr, byte[] DataBlock, byte DataLen_byte, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD14;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnTxDataPck[1 + i] = BlockAddr;
            byte j = (byte)(1 + i + 1);
            for (i = 0; i < DataLen_byte; i++) ReturnTxDataPck[j + i] = DataBlock[i];
            ReturnCountTxData = j + i;
        }
        public void TYPESTD_LockBlock_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte BlockAddr, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD15;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnTxDataPck[1 + i] = BlockAddr;
            ReturnCountTxData = 1 + i + 1;
        }
        public void TYPESTD_ReadMultipleBlocks_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte BlockAddr, byte NumOfBlock, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD16;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnTxDataPck[1 + i] = BlockAddr;
            ReturnTxDataPck[1 + i + 1] = NumOfBlock;
            ReturnCountTxData = 1 + i + 2;
        }
        /// <summary>
        /// Layout is [mode, UID if addressed, first block, NumOfBlock, BlockSize, data]. i is an
        /// int here, so the data length may exceed 255.
        /// </summary>
        public void TYPESTD_WriteMultipleBlocks_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte BlockAddr, byte NumOfBlock, byte BlockSize, byte[] DataMultiBlock,
                                        ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD17;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            int j, iMaskLen;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnTxDataPck[1 + i] = BlockAddr;
            ReturnTxDataPck[1 + i + 1] = NumOfBlock;
            ReturnTxDataPck[1 + i + 2] = BlockSize;
            j = 1 + i + 3;
            // NumOfBlock is one less than the number of blocks sent. NumOfBlock 1 with BlockSize 4
            // copies 8 data bytes; addressed, j is 12 and the count is 20.
            iMaskLen = Convert.ToInt32(NumOfBlock + 1) * Convert.ToInt32(BlockSize);
            for (i = 0; i < iMaskLen; i++)
            {
                ReturnTxDataPck[j + i] = DataMultiBlock[i];
            }
            ReturnCountTxData = j + i;
        }
        /// <summary>
        /// Like StayQuiet, this always copies the UID regardless of mode, giving a count of 9.
        /// </summary>
        public void TYPESTD_Select_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD18;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte i = 0;
            for (; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            ReturnCountTxData = 1 + i;
        }
        /// <summary>
        /// Sends only the mode byte plus the UID when addressed: count 9 or 1.
        /// </summary>
        public void TYPESTD_ResetToReady_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD19;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnCountTxData = 1 + i;
        }
        /// <summary>
        /// The AFI value follows the optional UID: count 10 addressed, otherwise 2.
        /// </summary>
        public void TYPESTD_WriteAFI_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte AFIvalue, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD1A;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnTxDataPck[1 + i] = AFIvalue;
            ReturnCountTxData = 1 + i + 1;
        }
        public void TYPESTD_LockAFI_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD1B;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnCountTxData = 1 + i;
        }
        public void TYPESTD_WriteDSFID_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte DSFIDvalue, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD1C;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnTxDataPck[1 + i] = DSFIDvalue;
            ReturnCountTxData = 1 + i + 1;
        }
        public void TYPESTD_LockDSFID_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD1D;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnCountTxData = 1 + i;
        }
        public void TYPESTD_GetSystemInfomation_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD1E;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnCountTxData = 1 + i;
        }
        /// <summary>
        /// Layout is [mode, UID if addressed, first block, NumOfBlock]: count 11 or 3.
        /// </summary>
        public void TYPESTD_GetMultipleBlockSecurityStatus_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte BlockAddr, byte NumOfBlock, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD1F;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnTxDataPck[1 + i] = BlockAddr;
            ReturnTxDataPck[1 + i + 1] = NumOfBlock;
            ReturnCountTxData = 1 + i + 2;
        }

        /// <summary>
        /// The EAS commands (0xD30 to 0xD33) share one shape: the mode byte plus the UID only when
        /// addressed.
        /// </summary>
        public void TYPESICCus_SetEAS_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD30;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnCountTxData = 1 + i;
        }
        public void TYPESICCus_ResetEAS_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD31;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnCountTxData = 1 + i;
        }
        public void TYPESICCus_LockEAS_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD32;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnCountTxData = 1 + i;
        }
        public void TYPESICCus_EAS_Alarm_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD33;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnCountTxData = 1 + i;
        }
        /// <summary>
        /// Always sends the UID and then the 4-byte kill code, count 13. Both arrays must be at
        /// least that long whatever the mode.
        /// </summary>
        public void TYPESICCus_Kill_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte[] KILLCODE4Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD34;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            int j = 1 + i;
            for (i = 0; i < 4; i++) ReturnTxDataPck[j + i] = KILLCODE4Bytes[i];
            ReturnCountTxData = j + i;
        }
        /// <summary>
        /// Always includes the UID, then the password mode byte, then a random value and a password
        /// whose size depends on that mode byte.
        /// </summary>
        public void TYPESICCus_SetPassword_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte PWDMode, byte[] RandomNum, byte[] Password,
                                                  ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD35;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            ReturnTxDataPck[1 + i] = PWDMode;
            int j = 1 + i + 1;
            // Both bits 0x0C set means the allocation field is UsePWD64Bit. In that case 8+8 bytes
            // follow, giving j = 18 and a count of 26. Otherwise 4+4 bytes follow, giving j = 14
            // and a count of 18.
            if ((PWDMode & 0x0C) == 0x0C)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[j + i] = RandomNum[i];
                j += i;
                for (i = 0; i < 8; i++) ReturnTxDataPck[j + i] = Password[i];
            }
            else
            {
                for (i = 0; i < 4; i++) ReturnTxDataPck[j + i] = RandomNum[i];
                j += i;
                for (i = 0; i < 4; i++) ReturnTxDataPck[j + i] = Password[i];
            }
            // i holds the size of the password just copied (8 or 4), so j + i is the end of the
            // packet.
            ReturnCountTxData = j + i;
        }
        /// <summary>
        /// Layout is [mode, UID x8, password address, 4 password bytes], count 14. The UID is sent
        /// unconditionally.
        /// </summary>
        public void TYPESICCus_WritePassword_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, PasswordAddr PwdAddr, byte[] Password, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD36;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            ReturnTxDataPck[1 + i] = (byte)PwdAddr;
            int j = 1 + i + 1;
            for (i = 0; i < 4; i++) ReturnTxDataPck[j + i] = Password[i];
            ReturnCountTxData = j + i;
        }
        /// <summary>
        /// Layout is [mode, UID x8, password address], count 10.
        /// </summary>
        public void TYPESICCus_LockPassword_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, PasswordAddr PwdAddr, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD37;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            for (; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            ReturnTxDataPck[1 + i] = (byte)PwdAddr;
            ReturnCountTxData = 1 + i + 1;
        }
        /// <summary>
        /// PWDMode is the byte from ASTFUNC_CONV_PasswordMode, sent after the UID; count 10.
        /// </summary>
        public void TYPESICCus_SetPasswordMode_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte PWDMode, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD38;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            for (; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            ReturnTxDataPck[1 + i] = PWDMode;
            ReturnCountTxData = 1 + i + 1;
        }
        public void TYPESICCus_LockPasswordMode_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD39;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            for (; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            ReturnCountTxData = 1 + i;
        }
        public void TYPESICCus_GetPasswordMode_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD3A;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            for (; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            ReturnCountTxData = 1 + i;
        }

        /// <summary>
        /// OTPMode is the byte from ASTFUNC_CONV_OTPMode; count 10 with the UID always present.
        /// </summary>
        public void TYPESICCus_SetOTP_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte OTPMode, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD3C;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            for (; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            ReturnTxDataPck[1 + i] = OTPMode;
            ReturnCountTxData = 1 + i + 1;
        }
        public void TYPESICCus_GetOTP_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD3D;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            for (; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            ReturnCountTxData = 1 + i;
        }
        /// <summary>
        /// Layout is [mode, UID x8, 6 OTP UID bytes], count 15.
        /// </summary>
        public void TYPESICCus_WriteOTP_UID_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte[] OTPUID6Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD3E;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            int j = 1 + i;
            for (i = 0; i < 6; i++) ReturnTxDataPck[j + i] = OTPUID6Bytes[i];
            ReturnCountTxData = j + i;
        }
        /// <summary>
        /// Unlike the other OTP builders, this one copies the UID only in addressed mode: count 9
        /// or 1.
        /// </summary>
        public void TYPESICCus_ReadOTP_UID_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xD3F;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int i = 0;
            if ((NoneInventoryMode & 0x0F) == 0x01)
            {
                for (i = 0; i < 8; i++) ReturnTxDataPck[1 + i] = UID8Bytes[i];
            }
            ReturnCountTxData = 1 + i;
        }
        /// <summary>
        /// Builds the speed byte from TX in the high nibble and RX in the low nibble. Spd_1Out4 (1)
        /// with Spd_2SubLowRate (3) gives 0x13.
        /// </summary>
        public void ASTFUNC_CONV_SpeedTXRX(SpeedTx SpdTX, SpeedRx SpdRX, ref byte ReturnSpeedTXRX)
        {
            ReturnSpeedTXRX = 0x00;
            ReturnSpeedTXRX |= (byte)((byte)SpdTX << 4);
            ReturnSpeedTXRX |= (byte)SpdRX;
        }
        /// <summary>
        /// Inverse of the conversion: 0x13 splits into TX 1 and RX 3. Values outside the enums
        /// still cast without error.
        /// </summary>
        public void ASTFUNC_REVERT_SpeedTXRX(byte SpeedTXRX, ref SpeedTx ReturnSpdTX, ref SpeedRx ReturnSpdRX)
        {
            ReturnSpdTX = (SpeedTx)(SpeedTXRX >> 4);
            ReturnSpdRX = (SpeedRx)(SpeedTXRX & 0x0F);
        }
        /// <summary>
        /// Flag bits are 0x80, 0x40, 0x20 and 0x01. With only EnableAFI set the byte is 0x01, which
        /// is the low-nibble value the inventory builders test to include the AFI byte.
        /// </summary>
        public void ASTFUNC_CONV_InventoryMode(Boolean RFUFlg, Boolean OptFlag, Boolean ProtocalExtFlag, Boolean EnableAFI, ref byte ReturnInventoryMode)
        {
            ReturnInventoryMode = 0x00;
            if (RFUFlg == true) ReturnInventoryMode |= 0x80;
            if (OptFlag == true) ReturnInventoryMode |= 0x40;
            if (ProtocalExtFlag == true) ReturnInventoryMode |= 0x20;
            if (EnableAFI == true) ReturnInventoryMode |= 0x01;
        }
        /// <summary>
        /// Reads back the same four bits. Any other bits in the input are ignored.
        /// </summary>
        public void ASTFUNC_REVERT_InventoryMode(byte InventoryMode, ref Boolean ReturnRFUFlg, ref Boolean ReturnOptFlag, ref Boolean ReturnProtocalExtFlag, ref Boolean ReturnEnableAFI)
        {
            if ((InventoryMode & 0x80) != 0x00) ReturnRFUFlg = true;
            else ReturnRFUFlg = false;
            if ((InventoryMode & 0x40) != 0x00) ReturnOptFlag = true;
            else ReturnOptFlag = false;
            if ((InventoryMode & 0x20) != 0x00) ReturnProtocalExtFlag = true;
            else ReturnProtocalExtFlag = false;
            if ((InventoryMode & 0x01) != 0x00) ReturnEnableAFI = true;
            else ReturnEnableAFI = false;
        }
        /// <summary>
        /// Same high flags as the inventory mode, with OperationMode in the two low bits. OptFlag
        /// (0x40) also tells ReadSingleBlock and ReadMultipleBlocks replies to expect a security
        /// byte per block. Example: OptFlag with AddrMode gives 0x41.
        /// </summary>
        public void ASTFUNC_CONV_NoneInventoryMode(Boolean RFUFlg, Boolean OptFlag, Boolean ProtocalExtFlag, OperationMode OptMode, ref byte ReturnNoneInventoryMode)
        {
            ReturnNoneInventoryMode = 0x00;
            if (RFUFlg == true) ReturnNoneInventoryMode |= 0x80;
            if (OptFlag == true) ReturnNoneInventoryMode |= 0x40;
            if (ProtocalExtFlag == true) ReturnNoneInventoryMode |= 0x20;
            ReturnNoneInventoryMode |= (byte)OptMode;
        }
        /// <summary>
        /// Masks with 0x03, so low-nibble bits 0x04 and 0x08 are dropped when decoding the mode.
        /// </summary>
        public void ASTFUNC_REVERT_NoneInventoryMode(byte NoneInventoryMode, ref Boolean ReturnRFUFlg, ref Boolean ReturnOptFlag, ref Boolean ReturnProtocalExtFlag, ref OperationMode ReturnOptMode)
        {
            if ((NoneInventoryMode & 0x80) != 0x00) ReturnRFUFlg = true;
            else ReturnRFUFlg = false;
            if ((NoneInventoryMode & 0x40) != 0x00) ReturnOptFlag = true;
            else ReturnOptFlag = false;
            if ((NoneInventoryMode & 0x20) != 0x00) ReturnProtocalExtFlag = true;
            else ReturnProtocalExtFlag = false;
            ReturnOptMode = (OperationMode)(NoneInventoryMode & 0x03);
        }
        /// <summary>
        /// Bit layout is kill 0x20, PWD1 0x10, allocation in bits 2 and 3, security mode in bits 0
        /// and 1. Kill, PWD1, UsePWD64Bit and ProtectedWriteMode give 0x20|0x10|0x0C|0x02 = 0x3E.
        /// </summary>
        public void ASTFUNC_CONV_PasswordMode(Boolean EnableKill, AccessPWD myAccessPWD, PasswordAllocation PwdAllo, SecurityMode SecMode, ref byte ReturnPWDMode)
        {
            ReturnPWDMode = 0x00;
            if (EnableKill != false) ReturnPWDMode = (byte)(ReturnPWDMode | 0x20);
            if (myAccessPWD == AccessPWD.PWD1) ReturnPWDMode = (byte)(ReturnPWDMode | 0x10);
            ReturnPWDMode |= (byte)((byte)PwdAllo << 2);
            ReturnPWDMode |= (byte)SecMode;
        }
        /// <summary>
        /// Decodes the access password, allocation and security mode. The kill bit 0x20 is not read
        /// back.
        /// </summary>
        public void ASTFUNC_REVERT_PasswordMode(byte PWDMode, ref AccessPWD ReturnAccessPWD, ref PasswordAllocation ReturnPwdAllo, ref SecurityMode ReturnSecMode)
        {
            if ((PWDMode & 0x10) != 0) ReturnAccessPWD = AccessPWD.PWD1;
            else ReturnAccessPWD = AccessPWD.PWD0;

            ReturnPwdAllo = (PasswordAllocation)((PWDMode >> 2) & 0x03);
            ReturnSecMode = (SecurityMode)(PWDMode & 0x03);
        }
        /// <summary>
        /// Bit 0x04 is the lock-check flag and bits 0 and 1 hold the lock mode. true with LockPage1
        /// gives 0x06.
        /// </summary>
        public void ASTFUNC_CONV_OTPMode(Boolean CheckLockOTP, OTPLockMode OTPLckMode, ref byte ReturnOTPMode)
        {
            ReturnOTPMode = 0x00;
            if (CheckLockOTP != false) ReturnOTPMode |= 0x04;
            ReturnOTPMode |= (byte)OTPLckMode;
        }
        /// <summary>
        /// 0x06 decodes to check true and LockPage1. Bits above 0x04 are ignored.
        /// </summary>
        public void ASTFUNC_REVERT_OTPMode(byte OTPMode, ref Boolean ReturnCheckLockOTP, ref OTPLockMode ReturnOTPLckMode)
        {
            if ((OTPMode & 0x04) != 0) ReturnCheckLockOTP = true;
            else ReturnCheckLockOTP = false;
            ReturnOTPLckMode = (OTPLockMode)(OTPMode & 0x03);
        }
        /// <summary>
        /// Splits the 2-byte memory-size field from GetSystemInformation. Byte 0 is taken as the
        /// block count and the low 5 bits of byte 1 as the block size, so {0x1B, 0x23} gives 0x1B
        /// blocks and size 3.
        /// </summary>
        public void ASTFUNC_CONV_VICCMemSize(byte[] VICCMemSize2byte, ref byte ReturnBlockSize, ref byte ReturnNumOfBlocks)
        {
            ReturnNumOfBlocks = VICCMemSize2byte[0];
            ReturnBlockSize = (byte)(VICCMemSize2byte[1] & 0x1F);
        }
        /// <summary>
        /// Takes byte 6 as the manufacturer code and bytes 0 to 5 as the serial number. Byte 7 is
        /// not copied. ReturnSerialNumber6Bytes must hold 6 bytes.
        /// </summary>
        public void ASTFUNC_CONV_UID(byte[] UID, ref byte ReturnManufacturerCode, ref byte[] ReturnSerialNumber6Bytes)
        {
            ReturnManufacturerCode = UID[6];
            for (int i = 0; i < 6; i++) ReturnSerialNumber6Bytes[i] = UID[i];
        }
        /// <summary>
        /// Packs six flags into bits 0x80 down to 0x04 and the OTP lock mode into bits 0 and 1. For
        /// example, Killed with LockPage0 gives 0x09.
        /// </summary>
        public void ASTFUNC_CONV_LANRELIX_Config(Boolean ChargPumpCheck, Boolean ModHi, Boolean ModLevel, Boolean LockLANRELIX_Cfg, Boolean Killed, Boolean Lock_OTPMode, OTPLockMode myOTPLockMode, ref byte ReturnLANRELIXConfig)
        {
            ReturnLANRELIXConfig = 0x00;
            if (ChargPumpCheck != false) ReturnLANRELIXConfig = (byte)(ReturnLANRELIXConfig | 0x80);
            if (ModHi != false) ReturnLANRELIXConfig = (byte)(ReturnLANRELIXConfig | 0x40);
            if (ModLevel != false) ReturnLANRELIXConfig = (byte)(ReturnLANRELIXConfig | 0x20);
            if (LockLANRELIX_Cfg != false) ReturnLANRELIXConfig = (byte)(ReturnLANRELIXConfig | 0x10);
            if (Killed != false) ReturnLANRELIXConfig = (byte)(ReturnLANRELIXConfig | 0x08);
            if (Lock_OTPMode != false) ReturnLANRELIXConfig = (byte)(ReturnLANRELIXConfig | 0x04);
            ReturnLANRELIXConfig |= (byte)myOTPLockMode;
        }
        /// <summary>
        /// Values run 0 to 11 in declaration order, and the chosen value is sent as the first byte
        /// of transparent packets.
        /// </summary>
        public enum TimeOutMode
        {
            UsePreviousTimeout = 0x00,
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
        /// <summary>
        /// Layout is [timeout, raw RF bytes], with a count of TxRfLen + 1. Command 0xDC0 is the
        /// with-CRC form; its sibling uses 0xDC1.
        /// </summary>
        public void TYPESPC_TransparentWithCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i = 0;
            ReturnTxCmd = 0xDC0;
            ReturnTxDataPck[0] = (byte)TimeOut;
            for (i = 0; i < TxRfLen; i++) ReturnTxDataPck[1 + i] = TxRfPck[i];
            ReturnCountTxData = i + 1;
        }
        /// <summary>
        /// Identical packing to the with-CRC form; only the command code 0xDC1 differs.
        /// </summary>
        public void TYPESPC_TransparentWithoutCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i = 0;
            ReturnTxCmd = 0xDC1;
            ReturnTxDataPck[0] = (byte)TimeOut;
            for (i = 0; i < TxRfLen; i++) ReturnTxDataPck[1 + i] = TxRfPck[i];
            ReturnCountTxData = i + 1;
        }
        /// <summary>
        /// Sends command 0xDC2 with no data bytes; the buffer is not written.
        /// </summary>
        public void TYPESPC_SendEOF_CONVTX(TimeOutMode TimeOut, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xDC2;
            ReturnCountTxData = 0;
        }
        /// <summary>
        /// Signature of the transport: it sends a command plus its data and returns the reply
        /// command, data and count through ref parameters. Its int result uses the codes named in
        /// PollingReturn.
        /// </summary>
        public delegate int PollingCmdFunction(UInt16 TxCmd, byte[] TxDataPck, int countTxData, ref UInt16 RxCmd, ref byte[] RxDataPck, ref int countRxData);
        private PollingCmdFunction TempPollingCmd;
        /// <summary>
        /// Must be called before PollingCmd; invoking a delegate field that is still null throws
        /// NullReferenceException.
        /// </summary>
        public void SetPollingCmdFunction(PollingCmdFunction myPollingCmd)
        {
            TempPollingCmd = new PollingCmdFunction(myPollingCmd);
        }
        /// <summary>
        /// Hands the caller's buffers straight to the registered transport and returns its result
        /// code unchanged.
        /// </summary>
        public int PollingCmd(UInt16 TxCmd, byte[] TxDataPck, int countTxData, ref UInt16 RxCmd, ref byte[] RxDataPck, ref int countRxData)
        {
            return TempPollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
        }

        /// <summary>
        /// Returns -1 for an odd length, 1 on success and 0 for non-hex text. "0A1b" fills {0x0A,
        /// 0x1B} and sets countArray to 2. returnByte must hold at least half the trimmed length.
        /// </summary>
        public int ConvertHexStr2ByteArray(String HexString, ref byte[] returnByte, ref int countArray)
        {
            HexString = HexString.Trim();
            // Checked before the regex, so "0A 1B" (5 characters) returns -1, while "0A  1B" (6
            // characters) fails the regex and returns 0.
            if (HexString.Length % 2 == 1)
            {
                return -1;
            }
            // The anchors make the whole trimmed string consist of hex digits; any space or other
            // character inside fails the match.
            if (Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                int len = HexString.Length;
                for (int i = 0; i < len; i += 2)
                {
                    returnByte[i / 2] = Convert.ToByte(HexString.Substring(i, 2), 16);
                }
                countArray = len / 2;
                return (1);
            }
            // An empty or all-blank input fails the regex but is accepted here with countArray 0,
            // and the buffer is not written.
            if (HexString.Length == 0)
            {
                countArray = 0;
                return (1);
            }
            return (0);
        }
        /// <summary>
        /// Other code in the assembly may set this; outside callers can only read it.
        /// </summary>
        public string SaveUID
        {
            get { return SaveStrUID; }
            internal set { SaveStrUID = value; }
        }
        /// <summary>
        /// Accepts 0 to 2 hex digits without trimming. "F" gives 0x0F and empty text gives 0, both
        /// returning 1; "123" returns -1; "G1" returns 0.
        /// </summary>
        public int ConvertHexStr2Byte(String HexString, ref byte returnByte)
        {
            if (HexString.Length > 2) return -1;
            if (Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                returnByte = Convert.ToByte(HexString, 16);
                return (1);
            }
            if (HexString.Length == 0)
            {
                returnByte = 0;
                return (1);
            }
            return (0);
        }
        private string SaveStrUID;

        #region General Control
        /*TYPECONFIG_GetSpeed_CONVRX_OK*/
        public int TYPECONFIG_GetSpeed_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnSpeedTXRX)
        {
            // Each parser returns 1 on success and 0 otherwise, and any exception in its try block
            // also yields 0. This status check runs before the try, so RxDataPck must hold at
            // least one byte. The expected reply here is [0x01, speed byte].
            if (RxDataPck[0] != 0x01) return (0);
            if (CountRxData != 2) return (0);
            try
            {
                ReturnSpeedTXRX = RxDataPck[1];
            }
            catch (System.Exception)
            {
                return (0);
            }
            return (1);
        }
        #endregion General Control

        #region Common Functions
        /*TYPESTD_Inventory1Slot_CONVRX_OK*/
        public int TYPESTD_Inventory1Slot_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnDSFID, ref byte[] ReturnUID8Bytes)
        {
            int i;
            if (RxDataPck[0] != 0x01) return (0);
            // The expected reply is [status, DSFID, 8 UID bytes], exactly 10 bytes.
            if (CountRxData != (1 + 1 + 8)) return (0);
            try
            {
                ReturnDSFID = RxDataPck[1];
                for (i = 0; i < 8; i++) ReturnUID8Bytes[i] = RxDataPck[2 + i];
            }
            catch (System.Exception)
            {
                return (0);
            }
            return (1);
        }

        /*TYPESTD_Inventory16Slot_CONVRX_OK*/
        public int TYPESTD_Inventory16Slot_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref Int16 ReturnSlotActive, ref SubPck_Inventory16Slot[] ReturnMySubPck)
        {
            // The reply after the status byte is a series of slot records. ReturnMySubPck must
            // hold a constructed element for every slot number that can appear.
            byte SlotNumber = 0x00;
            byte BlockCnt = 0x00;
            Int32 Ptr;
            int i;
            int iCnt = 0;
            int iEnc = 0;
            if (RxDataPck[0] != 0x01) return (0);
            ReturnSlotActive = 0x00;
            iCnt = 1;
            Ptr = 0x01;
            try
            {
                // iCnt and Ptr both start at 1 and advance together, so the loop stops once all
                // CountRxData bytes have been consumed.
                while (iCnt < CountRxData)
                {
                    SlotNumber = RxDataPck[Ptr++];
                    iCnt++;
                    ReturnMySubPck[SlotNumber].SubResp = RxDataPck[Ptr++];
                    iCnt++;
                    // Marks each reported slot as a bit. Slot 3 sets 0x0008; slot 15 sets the sign
                    // bit.
                    ReturnSlotActive |= (Int16)(0x01 << SlotNumber);
                    // A successful record is [slot, 0x01, length, DSFID, UID bytes], where length
                    // counts the DSFID and the UID. Example: slot 3, 0x01, 0x09, DSFID, 8 UID
                    // bytes consumes 12 bytes.
                    if (ReturnMySubPck[SlotNumber].SubResp == 0x01)
                    {
                        BlockCnt = RxDataPck[Ptr++];
                        iCnt++;
                        // BlockCnt now counts only the UID bytes. A length byte of 0 wraps it to
                        // 255, so the copy overruns the 8-byte UID array and the method returns 0.
                        BlockCnt--;
                        ReturnMySubPck[SlotNumber].DSFID = RxDataPck[Ptr++];
                        iCnt++;
                        for (i = 0; i < BlockCnt; i++) ReturnMySubPck[SlotNumber].UID8Bytes[i] = RxDataPck[Ptr + i];
                        iCnt += (i);
                        Ptr += (i);
                    }
                    else
                    {
                        // A failed record is [slot, response, length, error bytes]. The length is
                        // stored so callers know how much of ErrData is valid.
                        BlockCnt = RxDataPck[Ptr++];
                        iCnt++;
                        ReturnMySubPck[SlotNumber].ErrDatalen = BlockCnt;
                        for (i = 0; i < BlockCnt; i++) ReturnMySubPck[SlotNumber].ErrData[i] = RxDataPck[Ptr + i];
                        iCnt += (i);
                        Ptr += (i);
                    }
                }
            }
            catch (System.Exception)
            {
                return (0);
            }
            return (1);
        }
        /*TYPESTD_ReadSingleBlock_CONVRX_OK*/
        public int TYPESTD_ReadSingleBlock_CONVRX_OK(byte NoneInventoryMode, byte[] RxDataPck, int CountRxData, ref Boolean ReturnUseBlockSecurity, ref byte BlockSecurity, ref byte[] ReturnBlockData, ref byte ReturnBlockDatalen)
        {
            int Ptr;
            int i;
            int iCounter = 0;
            // The reply is [status, security byte if requested, block data]. The data length is
            // derived from CountRxData rather than checked against a block size.
            Ptr = 0x01;
            if (RxDataPck[0] != 0x01) return (0);
            iCounter = CountRxData - 1;
            // The option flag 0x40 of the request's mode byte decides whether the reply starts
            // with a security byte, so the same mode byte used to build the request must be passed
            // here.
            if ((NoneInventoryMode & 0x40) != 0x00) ReturnUseBlockSecurity = true;
            else ReturnUseBlockSecurity = false;
            try
            {
                if (ReturnUseBlockSecurity == true)
                {
                    BlockSecurity = RxDataPck[Ptr++];
                    iCounter--;
                    for (i = 0; i < iCounter; i++)
                    {
                        ReturnBlockData[i] = RxDataPck[Ptr + i];
                    }
                }
                else
                {
                    for (i = 0; i < iCounter; i++)
                    {
                        ReturnBlockData[i] = RxDataPck[Ptr + i];
                    }
                }
                // Example: CountRxData 6 with the flag set gives a security byte plus 4 data
                // bytes, so the length is 4. Without the flag, CountRxData 5 also gives 4.
                ReturnBlockDatalen = (byte)iCounter;
            }
            catch (System.Exception)
            {
                return (0);
            }
            return (1);
        }
        /*TYPESTD_ReadMultipleBlocks_CONVRX_OK*/
        public int TYPESTD_ReadMultipleBlocks_CONVRX_OK(byte NoneInventoryMode, byte BlockSize, byte[] RxDataPck, int CountRxData, ref Boolean ReturnUseBlockSecurity, ref SubPck_ReadMultipleBlocks[] ReturnMySubPck, ref byte ReturnTotalBlock)
        {
            int Ptr;
            int j = 0;
            int BlockCnt = 0;
            int TotalMax;
            if (RxDataPck[0] != 0x01) return (0);
            // Each block in the reply takes BlockSize bytes, plus one security byte when the
            // option flag 0x40 is set. BlockSize must be nonzero when the flag is clear, because
            // the modulo below runs outside the try.
            TotalMax = BlockSize;
            if ((NoneInventoryMode & 0x40) != 0x00)
            {
                TotalMax += 1;
                ReturnUseBlockSecurity = true;
            }
            else ReturnUseBlockSecurity = false;
            // The payload must divide evenly into blocks. With BlockSize 4 and the flag set,
            // CountRxData 11 gives 10/5 = 2 blocks, while CountRxData 10 returns 0.
            if ((CountRxData - 1) % TotalMax != 0) return (0);
            // ReturnMySubPck must hold this many constructed elements. A BlockSize above 32
            // overruns BlockData and returns 0.
            ReturnTotalBlock = (byte)((CountRxData - 1) / TotalMax);

            Ptr = 0x01;
            BlockCnt = 0x00;
            try
            {
                while (BlockCnt < ReturnTotalBlock)
                {
                    if (ReturnUseBlockSecurity == true)
                    {
                        ReturnMySubPck[BlockCnt].BlockSecurity = RxDataPck[Ptr++];
                        for (j = 0; j < BlockSize; j++) ReturnMySubPck[BlockCnt].BlockData[j] = RxDataPck[Ptr + j];
                        ReturnMySubPck[BlockCnt].BlockDataLen = BlockSize;
                        Ptr += j;
                    }
                    else
                    {
                        for (j = 0; j < BlockSize; j++) ReturnMySubPck[BlockCnt].BlockData[j] = RxDataPck[Ptr + j];
                        ReturnMySubPck[BlockCnt].BlockDataLen = BlockSize;
                        Ptr += j;
                    }
                    BlockCnt++;
                }
            }
            catch (System.Exception)
            {
                return (0);
            }
            return (1);
        }
        /*TYPESTD_GetSystemInfomation_CONVRX_OK*/
        public int TYPESTD_GetSystemInfomation_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnInfoFlag, ref byte[] ReturnUID8Bytes,
                                                         ref byte ReturnDSFID, ref byte ReturnAFI, ref byte[] ReturnVICC_MemorySize2Bytes, ref byte ReturnICRef)
        {
            int Ptr;
            int i = 0;
            // After the status byte come the info flags and 8 UID bytes. Each flag bit then adds
            // an optional field in order: 0x01 DSFID, 0x02 AFI, 0x04 two memory-size bytes, 0x08
            // IC reference.
            if (RxDataPck[0] != 0x01) return (0);
            Ptr = 0x01;
            try
            {
                ReturnInfoFlag = RxDataPck[Ptr++];
                for (i = 0; i < 8; i++) ReturnUID8Bytes[i] = RxDataPck[Ptr + i];
                Ptr += i;
                if ((ReturnInfoFlag & 0x01) != 0x00) ReturnDSFID = RxDataPck[Ptr++];
                if ((ReturnInfoFlag & 0x02) != 0x00) ReturnAFI = RxDataPck[Ptr++];
                if ((ReturnInfoFlag & 0x04) != 0x00)
                {
                    ReturnVICC_MemorySize2Bytes[0] = RxDataPck[Ptr++];
                    ReturnVICC_MemorySize2Bytes[1] = RxDataPck[Ptr++];
                }
                if ((ReturnInfoFlag & 0x08) != 0x00) ReturnICRef = RxDataPck[Ptr++];
            }
            catch (System.Exception)
            {
                return (0);
            }
            // The fields the flags announce must consume the reply exactly. Flags 0x0F need 15
            // bytes and flags 0x00 need 10; any other length returns 0.
            if (Ptr != CountRxData) return (0);
            return (1);
        }
        /*TYPESTD_GetMultipleBlockSecurityStatus_CONVRX_OK*/
        public int TYPESTD_GetMultipleBlockSecurityStatus_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnBlockSecurity, ref byte ReturnTotalBlock)
        {
            int i = 0;
            if (RxDataPck[0] != 0x01) return (0);
            // Each byte after the status is one block's security status, so CountRxData 5 yields 4
            // blocks. A bare status byte yields 0 blocks.
            ReturnTotalBlock = (byte)(CountRxData - 1);
            try
            {
                for (i = 0; i < ReturnTotalBlock; i++) ReturnBlockSecurity[i] = RxDataPck[1 + i];
            }
            catch (System.Exception)
            {
                return (0);
            }
            return (1);
        }
        #endregion Common Functions

        #region Customer Command Set
        /*TYPESICCus_EAS_Alarm_CONVRX_OK*/
        public int TYPESICCus_EAS_Alarm_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnEASValue32Bytes)
        {
            int i = 0;
            if (RxDataPck[0] != 0x01) return (0);
            // The reply must be the status byte plus exactly 32 EAS bytes.
            if (CountRxData != (1 + 32)) return (0);
            try
            {
                for (i = 0; i < 32; i++) ReturnEASValue32Bytes[i] = RxDataPck[1 + i];
            }
            catch (System.Exception)
            {
                return (0);
            }
            return (1);
        }
        /*TYPESICCus_GetPasswordMode_CONVRX_OK*/
        public int TYPESICCus_GetPasswordMode_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnPWDMode)
        {
            if (RxDataPck[0] != 0x01) return (0);
            // The reply must be exactly [status, password mode byte]. The byte can be decoded with
            // ASTFUNC_REVERT_PasswordMode.
            if (CountRxData != (1 + 1)) return (0);
            try
            {
                ReturnPWDMode = RxDataPck[1];
            }
            catch (System.Exception)
            {
                return (0);
            }
            return (1);
        }
        /*TYPESICCus_GetOTP_CONVRX_OK*/
        public int TYPESICCus_GetOTP_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnOTPMode)
        {
            if (RxDataPck[0] != 0x01) return (0);
            // The reply must be exactly [status, OTP mode byte], which ASTFUNC_REVERT_OTPMode
            // decodes.
            if (CountRxData != (1 + 1)) return (0);
            try
            {
                ReturnOTPMode = RxDataPck[1];
            }
            catch (System.Exception)
            {
                return (0);
            }
            return (1);
        }
        /*TYPESICCus_ReadOTP_UID_CONVRX_OK*/
        public int TYPESICCus_ReadOTP_UID_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnOTPUID6Bytes)
        {
            int i;
            if (RxDataPck[0] != 0x01) return (0);
            // The reply must be the status byte plus exactly 6 OTP UID bytes.
            if (CountRxData != (1 + 6)) return (0);
            try
            {
                for (i = 0; i < 6; i++) ReturnOTPUID6Bytes[i] = RxDataPck[1 + i];
            }
            catch (System.Exception)
            {
                return (0);
            }
            return (1);
        }
        #endregion Customer Command Set
    }

    /// <summary>
    /// One slot of a 16-slot inventory reply. The sizes bound what the parser stores: 8 UID bytes
    /// and 32 error bytes.
    /// </summary>
    public class SubPck_Inventory16Slot
    {
        /// <summary>
        /// 0x01 means the slot returned a DSFID and UID. Any other value means ErrData holds
        /// ErrDatalen error bytes.
        /// </summary>
        internal byte SubResp;
        internal byte DSFID;
        internal byte[] UID8Bytes;
        internal byte[] ErrData;
        /// <summary>
        /// Written only for failed slots; successful slots leave it unchanged.
        /// </summary>
        public byte ErrDatalen;

        /// <summary>
        /// Each instance must exist before the parser runs, because the parser writes into these
        /// arrays and does not allocate them.
        /// </summary>
        public SubPck_Inventory16Slot()
        {
            SubResp = 0x00;
            DSFID = 0x00;
            UID8Bytes = new byte[8];
            ErrData = new byte[32];
            ErrDatalen = 0;
        }
    }

    /// <summary>
    /// One block of a read-multiple-blocks reply: its security byte and up to 32 data bytes.
    /// </summary>
    public class SubPck_ReadMultipleBlocks
    {
        /// <summary>
        /// Filled only when the request mode had option flag 0x40 set; otherwise it keeps its
        /// previous value.
        /// </summary>
        internal byte BlockSecurity;
        internal byte[] BlockData;
        /// <summary>
        /// The parser sets this to the BlockSize it was given, and it gives the number of valid
        /// bytes in BlockData.
        /// </summary>
        public byte BlockDataLen;

        public SubPck_ReadMultipleBlocks()
        {
            BlockSecurity = 0x00;
            BlockData = new byte[32];
            BlockDataLen = 0;
        }
    }
}
