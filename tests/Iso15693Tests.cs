/*
 * Drives the ISO15693 panel through the shared App fixture and the Panel helper. Each row's form
 * is filled by control name, and the check reads either its response box or the words in the app
 * log. xUnit builds a new instance for each test, so the constructor's inventory runs first every
 * time and refreshes the saved UID that addressed rows load. Addressed puts the addressed-mode
 * settings in front of a row's own pairs. Tests that lock fields, kill the tag or change its mode
 * restart the reader in a finally block. One test calls the sixteen-slot parser directly with a
 * hand-made reply.
 */
using System;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace Tests
{
    [Collection("App")]
    public class Iso15693Tests
    {
        /// <summary>
        /// Inventory mask bits start at 21, the first byte shown here; the slot comment below
        /// relies on that order.
        /// </summary>
        const string Uid = "21436587A9CB04E0";
        const string Ok = "Response> 01 - Resp OK\r\n";
        private readonly App app;
        private readonly Panel tab;

        public Iso15693Tests(App app)
        {
            this.app = app;
            tab = new Panel(app, "panel_ISO15693");
            // Every test starts from an inventory, which also saves the UID the addressed rows load.
            Assert.Contains("UID> " + Uid, tab.Run("Inventory1Slot", "Checkbox_AFI", false, "Textbox_MarkLen", "0", "Textbox_MarkValue", ""));
        }

        static object[] Addressed(params object[] more)
        {
            // Mode index 1 with the saved UID is the addressed setup. Resizing to 4 + more.Length
            // and copying at offset 4 keeps these four items first, so
            // Addressed("Textbox_BlockAddr", "05") gives six items and Addressed() gives just the
            // four.
            object[] settings = { "ComboBox_OptMode", 1, "checkBox_LoadSavedUID", true };
            Array.Resize(ref settings, 4 + more.Length);
            more.CopyTo(settings, 4);
            return settings;
        }

        [Fact]
        public void SetupAndSpeedButtonsAndTheRfField()
        {
            // The controls are fetched through app.Do and set in a second call. TX and RX get
            // different indices, 1 and 2, so a swap between them would show after Get.
            ComboBox txWr = (ComboBox)app.Do(() => App.Find(tab.Form, "comboBox_SpeedTX_WR"));
            ComboBox rxWr = (ComboBox)app.Do(() => App.Find(tab.Form, "comboBox_SpeedRX_WR"));
            app.Do(() => { txWr.SelectedIndex = 1; rxWr.SelectedIndex = 2; });
            tab.Click("button_Set_ConfigSpeed");
            tab.Click("button_Get_ConfigSpeed");
            Assert.Equal(1, app.Do(() => ((ComboBox)App.Find(tab.Form, "comboBox_SpeedTX_RD")).SelectedIndex));
            Assert.Equal(2, app.Do(() => ((ComboBox)App.Find(tab.Form, "comboBox_SpeedRX_RD")).SelectedIndex));

            // The field is switched off with a button on the main form, not the panel. The
            // inventory errors until Setup logs 0D00 with no payload, and after that the tag
            // answers again.
            app.Click("button_Off_Field");
            Assert.Contains("Resp Err", tab.Run("Inventory1Slot"));
            app.ClearLog();
            tab.Click("button_Setup");
            Assert.Contains("> 0D00 \r", app.Log.Replace("\n", "\r"));
            Assert.Contains("UID> " + Uid, tab.Run("Inventory1Slot"));
        }

        [Fact]
        public void InventoryOneSlotMatchesAfiAndMaskAndChecksTheMaskLength()
        {
            // An 8-bit mask of 21 equals the UID's first byte, so the tag answers; the whole reply
            // is compared, CRLF after the UID included.
            Assert.Equal(Ok + "DSFID> 00\r\nUID> " + Uid + "\r\n", tab.Run("Inventory1Slot", "Textbox_MarkLen", "8", "Textbox_MarkValue", "21"));
            Assert.Equal(Uid, app.Do(() => Form1.LANRELIX_ISO15693.SaveUID));
            // With 4 bits of 02, the mask nibble 2 differs from the low nibble 1 of 21, so no
            // answer is expected. The same holds for AFI 07, while AFI 00 is answered.
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("Inventory1Slot", "Textbox_MarkLen", "4", "Textbox_MarkValue", "02"));
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("Inventory1Slot", "Textbox_MarkLen", "0", "Textbox_MarkValue", "", "Checkbox_AFI", true, "Textbox_AFI", "07"));
            Assert.Contains("UID> " + Uid, tab.Run("Inventory1Slot", "Checkbox_AFI", true, "Textbox_AFI", "00"));

            // The form is filled without Run so the test can press Send inside app.Modal, which
            // returns the message shown. The form rejects a mask length beyond the one byte of
            // mask value.
            Form form = tab.Select("Inventory1Slot");
            tab.Fill(form, new object[] { "Checkbox_AFI", false, "Textbox_MarkLen", "10", "Textbox_MarkValue", "21" });
            Assert.Equal(new[] { "MaskLen over length of MaskValue!" }, app.Modal(() => tab.Click("button_StartSendSingleCmd")));
        }

        [Fact]
        public void InventorySixteenSlotsShowsTheAnsweringSlot()
        {
            // The slot is the four UID bits after the mask: after 8 bits of 21 come the low bits of 43.
            Assert.Equal(Ok + "-------------------------------------------\r\nslot 3\r\nSubResp> 01 - SubResp OK\r\nDSFID> 00\r\nUID> " + Uid + "\r\n",
                tab.Run("Inventory16Slot", "Checkbox_AFI", false, "Textbox_MarkLen", "8", "Textbox_MarkValue", "21"));
            // Value 22 differs from the UID's first byte 21, so no slot answers and only the Ok
            // line remains.
            Assert.Equal(Ok, tab.Run("Inventory16Slot", "Textbox_MarkLen", "8", "Textbox_MarkValue", "22"));
        }

        [Fact]
        public void SixteenSlotParserKeepsASlotsErrorData()
        {
            // Every slot object is created first, so whichever slot the parser fills is not null.
            SubPck_Inventory16Slot[] slots = new SubPck_Inventory16Slot[16];
            for (int i = 0; i < 16; i++) slots[i] = new SubPck_Inventory16Slot();
            short active = 0;
            // As the asserts read this reply, 03 picks slot 3, 0F becomes its SubResp, 02 is the
            // error data length and AB CD is the error data.
            byte[] reply = { 0x01, 0x03, 0x0F, 0x02, 0xAB, 0xCD };
            Assert.Equal(1, new ClassLANRELIX_ISO15693().TYPESTD_Inventory16Slot_CONVRX_OK(reply, reply.Length, ref active, ref slots));
            // Slot 3 sets bit 3 of the active mask: 1 << 3 = 8.
            Assert.Equal(1 << 3, active);
            Assert.Equal(0x0F, slots[3].SubResp);
            Assert.Equal(2, slots[3].ErrDatalen);
            Assert.Equal(new byte[] { 0xAB, 0xCD }, new[] { slots[3].ErrData[0], slots[3].ErrData[1] });
        }

        [Fact]
        public void WriteSingleBlockThenReadItBackAndAnotherUidGetsTheTagsError()
        {
            // Block 5 is written and read back in addressed mode. Checkbox_Option_Flag adds a
            // Block Security line, and mode 0 reads the same data without a UID.
            Assert.Equal(Ok, tab.Run("WriteSingleBlock", Addressed("Textbox_BlockAddr", "05", "Textbox_SendDataBlock", "CAFEBABE")));
            Assert.Equal(Ok + "Block Data> CAFEBABE\r\n", tab.Run("ReadSingleBlock", Addressed("Textbox_BlockAddr", "05", "Checkbox_Option_Flag", false)));
            Assert.Contains("Block Security> 00", tab.Run("ReadSingleBlock", Addressed("Textbox_BlockAddr", "05", "Checkbox_Option_Flag", true)));
            Assert.Equal(Ok + "Block Data> CAFEBABE\r\n", tab.Run("ReadSingleBlock", "ComboBox_OptMode", 0, "Textbox_BlockAddr", "05", "Checkbox_Option_Flag", false));
            // A typed UID that is not the tag's draws error 05.
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("ReadSingleBlock", "ComboBox_OptMode", 1, "checkBox_LoadSavedUID", false,
                "Textbox_SendUID", "0000000000000000", "Textbox_BlockAddr", "05", "Checkbox_Option_Flag", false));
        }

        [Fact]
        public void WriteMultipleBlocksThenReadThemBack()
        {
            // NumOfBlock 01 with 4-byte blocks carries 8 data bytes. The read shows order 0 as
            // 01020304 and order 1 as 05060708, so the count is one less than the blocks sent.
            Assert.Equal(Ok, tab.Run("WriteMultipleBlocks", Addressed("Textbox_BlockAddr", "08", "Textbox_NumOfBlock", "01", "Textbox_BlockSize", "04",
                "Textbox_SendDataMultiBlock", "0102030405060708")));
            // The read row's block size box is textBox_BlockSize, with a lower-case t, unlike the
            // write row's Textbox_BlockSize. A non-hex size still shows Ok, followed by Wrong
            // Block Size.
            Assert.Equal(Ok + "Wrong Block Size\r\n", tab.Run("ReadMultipleBlocks", Addressed("Textbox_BlockAddr", "08", "Textbox_NumOfBlock", "01", "textBox_BlockSize", "XY", "Checkbox_Option_Flag", false)));
            string read = tab.Run("ReadMultipleBlocks", Addressed("Textbox_BlockAddr", "08", "Textbox_NumOfBlock", "01", "textBox_BlockSize", "04", "Checkbox_Option_Flag", false));
            Assert.Contains("order 0\r\nBlock Data> 01020304\r\n", read);
            Assert.Contains("order 1\r\nBlock Data> 05060708\r\n", read);
        }

        [Fact]
        public void LockBlockMakesTheNextWriteFailAndShowsInItsSecurityStatus()
        {
            // The finally block runs the reader restart even when an assert throws.
            try
            {
                // Locking block 2 makes a write there fail with 06. A status read from block 1
                // with NumOfBlock 01 covers blocks 1 and 2, so both 00 and 01 appear.
                Assert.Equal(Ok, tab.Run("LockBlock", Addressed("Textbox_BlockAddr", "02")));
                Assert.StartsWith("Response> 06 - Resp Err", tab.Run("WriteSingleBlock", Addressed("Textbox_BlockAddr", "02", "Textbox_SendDataBlock", "11223344")));
                string status = tab.Run("GetMultipleBlockSecurityStatus", Addressed("Textbox_BlockAddr", "01", "Textbox_NumOfBlock", "01"));
                Assert.Contains("Block Security> 00", status);
                Assert.Contains("Block Security> 01", status);
            }
            finally { app.RestartReader(); }
        }

        [Fact]
        public void StayQuietSelectAndResetToReadyChangeWhichModesTheTagAnswers()
        {
            try
            {
                // After StayQuiet the unaddressed read goes unanswered. Select makes mode 2 reads
                // answer; ResetToReady ends that, and mode 0 reads work again.
                Assert.Equal(Ok, tab.Run("StayQuiet", Addressed()));
                Assert.StartsWith("Response> 05 - Resp Err", tab.Run("ReadSingleBlock", "ComboBox_OptMode", 0, "Textbox_BlockAddr", "00", "Checkbox_Option_Flag", false));
                Assert.Equal(Ok, tab.Run("Select", Addressed()));
                Assert.StartsWith(Ok, tab.Run("ReadSingleBlock", "ComboBox_OptMode", 2, "Textbox_BlockAddr", "00", "Checkbox_Option_Flag", false));
                Assert.Equal(Ok, tab.Run("ResetToReady", Addressed()));
                Assert.StartsWith("Response> 05 - Resp Err", tab.Run("ReadSingleBlock", "ComboBox_OptMode", 2, "Textbox_BlockAddr", "00", "Checkbox_Option_Flag", false));
                Assert.StartsWith(Ok, tab.Run("ReadSingleBlock", "ComboBox_OptMode", 0, "Textbox_BlockAddr", "00", "Checkbox_Option_Flag", false));
            }
            finally { app.RestartReader(); }
        }

        [Fact]
        public void AfiAndDsfidAreWrittenShownInSystemInformationAndLocked()
        {
            try
            {
                // AFI 3A and DSFID 5D come back in GetSystemInformation beside the UID; once
                // locked, writing either is refused with 06.
                Assert.Equal(Ok, tab.Run("WriteAFI", Addressed("Textbox_AFI", "3A")));
                Assert.Equal(Ok, tab.Run("WriteDSFID", Addressed("Textbox_SendDSFID", "5D")));
                string info = tab.Run("GetSystemInformation", Addressed());
                Assert.Contains("UID> " + Uid, info);
                Assert.Contains("DSFID> 5D", info);
                Assert.Contains("AFI> 3A", info);
                Assert.Contains("ICRef> 01", info);
                Assert.Equal(Ok, tab.Run("LockAFI", Addressed()));
                Assert.Equal(Ok, tab.Run("LockDSFID", Addressed()));
                Assert.StartsWith("Response> 06 - Resp Err", tab.Run("WriteAFI", Addressed("Textbox_AFI", "01")));
                Assert.StartsWith("Response> 06 - Resp Err", tab.Run("WriteDSFID", Addressed("Textbox_SendDSFID", "01")));
            }
            finally { app.RestartReader(); }
        }

        [Fact]
        public void EasIsSetSoundsResetAndLocked()
        {
            try
            {
                Assert.Equal(Ok, tab.Run("SetEAS", Addressed()));
                // The alarm data is compared verbatim: the UID and DEBC9A785634FB1F, twice. After
                // ResetEAS the alarm gets error 05, and after LockEAS, SetEAS is refused with 06.
                Assert.Contains("EAS> " + Uid + "DEBC9A785634FB1F" + Uid + "DEBC9A785634FB1F", tab.Run("EAS_Alarm", Addressed()));
                Assert.Equal(Ok, tab.Run("ResetEAS", Addressed()));
                Assert.StartsWith("Response> 05 - Resp Err", tab.Run("EAS_Alarm", Addressed()));
                Assert.Equal(Ok, tab.Run("LockEAS", Addressed()));
                Assert.StartsWith("Response> 06 - Resp Err", tab.Run("SetEAS", Addressed()));
            }
            finally { app.RestartReader(); }
        }

        [Fact]
        public void PasswordsAreWrittenLoadedAndLocked()
        {
            try
            {
                // The password written to address index 1 loads with the same value; one digit off
                // gives 07.
                Assert.Equal(Ok, tab.Run("WritePassword", Addressed("ComboBox_SelectPWDaddr", 1, "Textbox_PWD", "A1B2C3D4")));
                Assert.Equal(Ok, tab.Run("LoadPassword", Addressed("comboBox_AccessPWD", 1, "ComboBox_PA", 2, "Textbox_Random", "00000000", "Textbox_PWD", "A1B2C3D4")));
                Assert.StartsWith("Response> 07 - Resp Err", tab.Run("LoadPassword", Addressed("comboBox_AccessPWD", 1, "ComboBox_PA", 2, "Textbox_Random", "00000000", "Textbox_PWD", "A1B2C3D5")));
                // Access index 0 with ComboBox_PA index 3 takes eight-byte random and password
                // values; the password field holds zeros and then the password written above.
                Assert.Equal(Ok, tab.Run("LoadPassword", Addressed("comboBox_AccessPWD", 0, "ComboBox_PA", 3, "Textbox_Random", "0000000000000000", "Textbox_PWD", "00D942E89958489E")));
                // Locking address 1 makes the next write there fail with 06, while address 0 stays
                // writable.
                Assert.Equal(Ok, tab.Run("LockPassword", Addressed("ComboBox_SelectPWDaddr", 1)));
                Assert.StartsWith("Response> 06 - Resp Err", tab.Run("WritePassword", Addressed("ComboBox_SelectPWDaddr", 1, "Textbox_PWD", "00000000")));
                Assert.Equal(Ok, tab.Run("WritePassword", Addressed("ComboBox_SelectPWDaddr", 0, "Textbox_PWD", "00000001")));
            }
            finally { app.RestartReader(); }
        }

        [Fact]
        public void PasswordModeIsSetReadAndLocked()
        {
            try
            {
                // Kill enabled, PA index 3 and SecMode index 2 read back as mode 2E. After
                // LockPasswordMode a new setting is refused and 2E remains.
                Assert.Equal(Ok, tab.Run("SetPasswordMode", Addressed("checkBox_EnableKill", true, "ComboBox_PA", 3, "ComboBox_SecMode", 2)));
                Assert.Contains("PWDMode> 2E", tab.Run("GetPasswordMode", Addressed()));
                Assert.Equal(Ok, tab.Run("LockPasswordMode", Addressed()));
                Assert.StartsWith("Response> 06 - Resp Err", tab.Run("SetPasswordMode", Addressed("checkBox_EnableKill", false)));
                Assert.Contains("PWDMode> 2E", tab.Run("GetPasswordMode", Addressed()));
            }
            finally { app.RestartReader(); }
        }

        [Fact]
        public void KillNeedsTheKillCodeAndTheKillOptionThenTheTagIsSilent()
        {
            try
            {
                // The kill code goes to password address 2. Kill fails with 07 until
                // SetPasswordMode enables kill, and again with a wrong code. After a kill, the
                // inventory gets error 05.
                Assert.Equal(Ok, tab.Run("WritePassword", Addressed("ComboBox_SelectPWDaddr", 2, "Textbox_PWD", "0BADF00D")));
                Assert.StartsWith("Response> 07 - Resp Err", tab.Run("Kill", Addressed("Textbox_KILLCODE", "0BADF00D")));
                Assert.Equal(Ok, tab.Run("SetPasswordMode", Addressed("checkBox_EnableKill", true)));
                Assert.StartsWith("Response> 07 - Resp Err", tab.Run("Kill", Addressed("Textbox_KILLCODE", "0BADF00E")));
                Assert.Equal(Ok, tab.Run("Kill", Addressed("Textbox_KILLCODE", "0BADF00D")));
                Assert.StartsWith("Response> 05 - Resp Err", tab.Run("Inventory1Slot"));
            }
            finally { app.RestartReader(); }
        }

        [Fact]
        public void OtpModeLocksItsPageAndXuidIsWrittenAndRead()
        {
            try
            {
                // Checkbox_SendOTP_MODE is given an int, so it has to be a combo box: Fill casts
                // to int only for combo boxes, and a check box would fail its bool cast.
                Assert.Equal(Ok, tab.Run("WriteXUID", Addressed("Textbox_SendOTP_UID", "0A0B0C0D0E0F")));
                Assert.Contains("OTPUID> 0A0B0C0D0E0F", tab.Run("ReadXUID", Addressed()));
                // The OTP page is locked with mode index 2, and GetOTP shows 06. A write to block
                // 10 is refused with 06 while block 0F still takes one.
                Assert.Equal(Ok, tab.Run("SetOTP", Addressed("Checkbox_LockOTP", true, "Checkbox_SendOTP_MODE", 2)));
                Assert.Contains("OTPMode> 06", tab.Run("GetOTP", Addressed()));
                Assert.StartsWith("Response> 06 - Resp Err", tab.Run("WriteSingleBlock", Addressed("Textbox_BlockAddr", "10", "Textbox_SendDataBlock", "11223344")));
                Assert.Equal(Ok, tab.Run("WriteSingleBlock", Addressed("Textbox_BlockAddr", "0F", "Textbox_SendDataBlock", "11223344")));
            }
            finally { app.RestartReader(); }
        }

        [Fact]
        public void TransparentRequestsAndSendEof()
        {
            // Block 7 gets known data so the raw read below has something to compare.
            Assert.Equal(Ok, tab.Run("WriteSingleBlock", Addressed("Textbox_BlockAddr", "07", "Textbox_SendDataBlock", "DEADBEEF")));
            app.ClearLog();
            // 26 01 00 is an ISO15693 inventory frame: flags 26, command 01, mask length 0. Its
            // reply is flags 00, DSFID 00 and the UID, logged under word 0DC0 after status 01.
            Assert.Equal(Ok + "Data> 000021436587A9CB04E0\r\n", tab.Run("TransparentWithCRC", "Textbox_TxRF", "26 01 00"));
            Assert.Contains("> 0DC0 01 00 00 21 43 65 87 A9 CB 04 E0", app.Log);
            // Flags 22 with command 20 is an addressed Read Single Block carrying the UID and
            // block 07. The reply is flags 00 followed by the DEADBEEF written above, logged under
            // word 0DC1.
            Assert.Equal(Ok + "Data> 00DEADBEEF\r\n", tab.Run("TransparentWithoutCRC", "Textbox_TxRF", "22 20 " + Uid + " 07"));
            Assert.Contains("> 0DC1 01 00 DE AD BE EF", app.Log);
            // Frame 02 2B draws error 05, and SendEOF is logged as word 0DC2 with status 01.
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("TransparentWithCRC", "Textbox_TxRF", "02 2B"));
            Assert.Equal(Ok, tab.Run("SendEOF"));
            Assert.Contains("> 0DC2 01", app.Log);
        }

        [Fact]
        public void StartSendMultiCmdRunsTheCheckedRowsAndStopsAtTheFirstFailure()
        {
            // These rows are run once so their forms keep addressed settings and block 0 for the
            // multi send.
            tab.Run("ReadSingleBlock", Addressed("Textbox_BlockAddr", "00", "Checkbox_Option_Flag", false));
            tab.Run("GetSystemInformation", Addressed());
            app.ClearLog();
            // The three checked rows log words 0D10, 0D13 and 0D1E.
            tab.RunChecked("Inventory1Slot", "ReadSingleBlock", "GetSystemInformation");
            Assert.Contains("> 0D10", app.Log);
            Assert.Contains("> 0D13", app.Log);
            Assert.Contains("> 0D1E", app.Log);

            // With block address 40 the read is expected to fail. 0D13 is still logged but 0D1E is
            // not, so the run stops at the failing row.
            tab.Fill(tab.Select("ReadSingleBlock"), new object[] { "Textbox_BlockAddr", "40" });
            app.ClearLog();
            tab.RunChecked("Inventory1Slot", "ReadSingleBlock", "GetSystemInformation");
            Assert.Contains("> 0D13", app.Log);
            Assert.DoesNotContain("> 0D1E", app.Log);
        }
    }
}
