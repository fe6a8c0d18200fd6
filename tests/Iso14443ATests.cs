using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace Tests
{
    [Collection("App")]
    public class Iso14443ATests
    {
        const string Uid = "9A3B5C7D";
        const string Ok = "Response> 01 - Resp OK\r\n";
        const string KeyFF = "FFFFFFFFFFFF";
        private readonly App app;
        private readonly Panel tab;

        public Iso14443ATests(App app)
        {
            this.app = app;
            tab = new Panel(app, "panel_ISO14443A");
        }

        /// <summary>Request, anticollision and select, then a key and an authentication to the block's sector.</summary>
        void Authenticate(string block, string key = KeyFF)
        {
            // The UID saved here is what checkBox_LoadSavedUID feeds into the authentication row,
            // so this row must run before it.
            Assert.Contains("UID> " + Uid, tab.Run("A_Req_Anti_Select", "ComboBox_ReqMode", 1, "checkBox_SaveUID", true));
            Assert.Equal(Ok, tab.Run("A_LoadKey", "Textbox_Key", key));
            Assert.Equal(Ok, tab.Run("A_Authentication", "Combobox_SelectKey", 0, "Textbox_BlockNum", block, "checkBox_LoadSavedUID", true));
        }

        [Fact]
        public void SetupAndSpeedButtons()
        {
            // The combos are set on the UI thread. The Get reads back into the _RD combos, so TX
            // index 2 and RX index 1 must return unchanged.
            app.Do(() => { ((ComboBox)App.Find(tab.Form, "comboBox_SpeedTX_WR")).SelectedIndex = 2; ((ComboBox)App.Find(tab.Form, "comboBox_SpeedRX_WR")).SelectedIndex = 1; });
            tab.Click("button_Set_ConfigSpeed");
            tab.Click("button_Get_ConfigSpeed");
            Assert.Equal(2, app.Do(() => ((ComboBox)App.Find(tab.Form, "comboBox_SpeedTX_RD")).SelectedIndex));
            Assert.Equal(1, app.Do(() => ((ComboBox)App.Find(tab.Form, "comboBox_SpeedRX_RD")).SelectedIndex));
            app.ClearLog();
            tab.Click("button_Setup");
            // The \r right after "0A00 " proves the setup request carried no data bytes.
            Assert.Contains("> 0A00 \r", app.Log.Replace("\n", "\r"));
            Assert.Contains("Complete Communicate!", app.Log);
        }

        [Fact]
        public void StepByStepActivationHaltAndWakeUp()
        {
            Assert.Contains("ATQA> 0400", tab.Run("A_WakeUp"));
            Assert.Contains("UID> " + Uid, tab.Run("A_AntiColl", "checkBox_SaveUID", true));
            // SaveUID lives on the static protocol object, so it stays set past this test for any
            // later row that loads the saved UID.
            Assert.Equal(Uid, app.Do(() => Form1.LANRELIX_ISO14443A.SaveUID));
            Assert.Contains("SAK> 28", tab.Run("A_Select", "checkBox_LoadSavedUID", true));
            Assert.Equal(Ok, tab.Run("A_Halt"));
            // A halted card does not answer a plain request and gives status 05. Only the wake-up
            // brings it back, after which a request is answered again.
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("A_Request"));
            Assert.Contains("ATQA> 0400", tab.Run("A_WakeUp"));
            Assert.Contains("ATQA> 0400", tab.Run("A_Request"));
            // A select for a UID that is not the card's gets status 05.
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("A_Select", "checkBox_LoadSavedUID", false, "Textbox_SendUID", "01020304"));
        }

        [Fact]
        public void RatsPpsAndDeselect()
        {
            Assert.Contains("UID> " + Uid, tab.Run("A_Req_Anti_Select", "ComboBox_ReqMode", 1));
            string ats = tab.Run("A_RATS");
            Assert.Contains("TL> 07", ats);
            Assert.Contains("TA> 80", ats);
            Assert.Contains("TB> 70", ats);
            Assert.Contains("TC> 02", ats);
            Assert.Contains("HistoryBytes> 1122", ats);
            Assert.Contains(Ok, tab.Run("A_PPS", "Checkbox_TransmitPPS1", true));
            Assert.StartsWith(Ok, tab.Run("A_Deselect"));
            // After the deselect, the card no longer answers a plain request.
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("A_Request"));
        }

        [Fact]
        public void WriteBlockReadsBackAndAWrongKeyGetsTheCardsError()
        {
            Authenticate("04");
            Assert.Equal(Ok, tab.Run("A_WriteBlock", "Textbox_BlockNum", "05", "Textbox_SendBlockData", "00112233445566778899AABBCCDDEEFF"));
            // Block 05 lies in the sector authenticated through block 04, so it can be written and
            // read back. Block 00 lies outside that sector and gets status 07.
            Assert.StartsWith(Ok + "BlockData> 00112233445566778899AABBCCDDEEFF\r\n", tab.Run("A_ReadBlock", "Textbox_BlockNum", "05"));
            Assert.StartsWith("Response> 07 - Resp Err", tab.Run("A_ReadBlock", "Textbox_BlockNum", "00"));

            Assert.Contains("UID> " + Uid, tab.Run("A_Req_Anti_Select", "ComboBox_ReqMode", 1));
            Assert.Equal(Ok, tab.Run("A_LoadKey", "Textbox_Key", "A0A1A2A3A4A5"));
            // The wrong key fails with status 07 and leaves no sector authenticated, so the block
            // read after it fails too.
            Assert.StartsWith("Response> 07 - Resp Err", tab.Run("A_Authentication", "Combobox_SelectKey", 0, "Textbox_BlockNum", "04"));
            Assert.StartsWith("Response> 07 - Resp Err", tab.Run("A_ReadBlock", "Textbox_BlockNum", "05"));
        }

        [Fact]
        public void SectorTrailerIsDecodedAndWritingItChangesTheKeys()
        {
            try
            {
                Authenticate("08");
                string trailer = tab.Run("A_ReadBlock", "Textbox_BlockNum", "0B");
                // Block 0B is the last block of sector 2, so it reads back as a sector trailer.
                Assert.Contains("SectorTrailer Block\r\n  Key A - FFFFFFFFFFFF\r\n  Key B - FFFFFFFFFFFF", trailer);
                Assert.Equal(Ok, tab.Run("A_WriteSectorTrailerBlock", "Textbox_BlockNum", "0B", "Textbox_KeyA", "A0A1A2A3A4A5", "Textbox_KeyB", "B0B1B2B3B4B5"));
                Assert.Contains("Key A - A0A1A2A3A4A5\r\n  Key B - B0B1B2B3B4B5", tab.Run("A_ReadBlock", "Textbox_BlockNum", "0B"));
                Assert.Contains("UID> " + Uid, tab.Run("A_Req_Anti_Select", "ComboBox_ReqMode", 1));
                // After a fresh select, the old FF key is refused with status 07, while the new
                // Key A authenticates.
                Assert.StartsWith("Response> 07 - Resp Err", tab.Run("A_Authentication", "Combobox_SelectKey", 0, "Textbox_BlockNum", "08"));
                Authenticate("08", "A0A1A2A3A4A5");
            }
            finally { app.RestartReader(); }
        }

        [Fact]
        public void ValueBlockIncrementDecrementRestoreAndTransfer()
        {
            Authenticate("0C");
            // Worked values: 500 is written to 0D (shown as 000001F4). Adding 25 and transferring
            // to 0D gives 525. Taking 0x0F (15) from 0D and transferring to 0E gives 510.
            // Restoring 0D and transferring to 0C copies 525. The Transfer row's block number
            // chooses where each result lands.
            Assert.Equal(Ok, tab.Run("A_WriteValueBlock", "Textbox_BlockNum", "0D", "textBox_Address", "0D", "radioButton_DataValueDec", true, "TextBox_DataValueDec", "500"));
            Assert.Contains("Value Block\r\n  Address      - 0D\r\n  DataValueMsb - 000001F4\r\n     DataValueDec  = 500", tab.Run("A_ReadBlock", "Textbox_BlockNum", "0D"));
            Assert.Equal(Ok, tab.Run("A_Increment", "Textbox_BlockNum", "0D", "radioButton_IncrementValueDec", true, "TextBox_IncrementValueDec", "25"));
            Assert.Equal(Ok, tab.Run("A_Transfer", "Textbox_BlockNum", "0D"));
            Assert.Contains("DataValueDec  = 525", tab.Run("A_ReadBlock", "Textbox_BlockNum", "0D"));
            Assert.Equal(Ok, tab.Run("A_Decrement", "Textbox_BlockNum", "0D", "radioButton_DecrementValueMSB", true, "TextBox_DecrementValueMSB", "0000000F"));
            Assert.Equal(Ok, tab.Run("A_Transfer", "Textbox_BlockNum", "0E"));
            Assert.Contains("DataValueDec  = 510", tab.Run("A_ReadBlock", "Textbox_BlockNum", "0E"));
            Assert.Equal(Ok, tab.Run("A_Restore", "Textbox_BlockNum", "0D"));
            Assert.Equal(Ok, tab.Run("A_Transfer", "Textbox_BlockNum", "0C"));
            Assert.Contains("DataValueDec  = 525", tab.Run("A_ReadBlock", "Textbox_BlockNum", "0C"));

            // Overwriting 0E with plain data means it is no longer a value block, so an increment
            // on it gets status 04.
            Assert.Equal(Ok, tab.Run("A_WriteBlock", "Textbox_BlockNum", "0E", "Textbox_SendBlockData", "00112233445566778899AABBCCDDEEFF"));
            Assert.StartsWith("Response> 04 - Resp Err", tab.Run("A_Increment", "Textbox_BlockNum", "0E", "radioButton_IncrementValueDec", true, "TextBox_IncrementValueDec", "1"));
            // A negative increment is refused by the form with a message box, which Modal closes
            // and returns as its only text.
            Assert.Equal(new[] { "Incrementvalue Cannot Negative !" }, app.Modal(() =>
            {
                Form form = tab.Select("A_Increment");
                App.Find(form, "TextBox_IncrementValueDec").Text = "-5";
                App.ShowTab(tab.Form);
                ((Button)App.Find(tab.Form, "button_StartSendSingleCmd")).PerformClick();
            }));
        }

        [Fact]
        public void ComboRowsAuthenticateReadWriteAndMoveValues()
        {
            Assert.Contains("UID> " + Uid, tab.Run("A_Req_Anti_LoadKey_Authent", "ComboBox_ReqMode", 1, "Combobox_SelectKey", 0, "Textbox_Key", KeyFF, "Textbox_BlockNum", "10"));
            // The 16 bytes written form a value block holding 500, as the later increment of 100
            // reading back 600 shows.
            Assert.Contains(Ok, tab.Run("A_Req_Anti_LoadKey_Authent_Write", "ComboBox_ReqMode", 1, "Combobox_SelectKey", 1, "Textbox_Key", KeyFF, "Textbox_BlockNum", "11",
                "Textbox_SendBlockData", "F40100000BFEFFFFF401000011EE11EE"));
            string read = tab.Run("A_Req_Anti_LoadKey_Authent_Read", "ComboBox_ReqMode", 1, "Combobox_SelectKey", 0, "Textbox_Key", KeyFF, "Textbox_BlockNum", "11");
            Assert.Contains("F40100000BFEFFFFF401000011EE11EE", read);
            // An all-zero key fails with status 07. The row after it runs again with KeyFF, since
            // a failed authentication leaves the value commands nothing to work on.
            Assert.StartsWith("Response> 07 - Resp Err", tab.Run("A_Req_Anti_LoadKey_Authent", "ComboBox_ReqMode", 1, "Combobox_SelectKey", 0, "Textbox_Key", "000000000000", "Textbox_BlockNum", "10"));

            Assert.Contains(Uid, tab.Run("A_Req_Anti_LoadKey_Authent", "ComboBox_ReqMode", 1, "Combobox_SelectKey", 0, "Textbox_Key", KeyFF, "Textbox_BlockNum", "10"));
            // Worked values: 500 in 11 plus 100 goes to 12 (600). 600 minus 50 goes back to 11
            // (550). Restoring 11 copies 550 to 10.
            Assert.Equal(Ok, tab.Run("A_Increment_Transfer", "Textbox_BlockNum", "11", "radioButton_IncrementValueDec", true, "TextBox_IncrementValueDec", "100", "Textbox_TranBlock", "12"));
            Assert.Contains("DataValueDec  = 600", tab.Run("A_ReadBlock", "Textbox_BlockNum", "12"));
            Assert.Equal(Ok, tab.Run("A_Decrement_Transfer", "Textbox_BlockNum", "12", "radioButton_DecrementValueDec", true, "TextBox_DecrementValueDec", "50", "Textbox_TranBlock", "11"));
            Assert.Contains("DataValueDec  = 550", tab.Run("A_ReadBlock", "Textbox_BlockNum", "11"));
            Assert.Equal(Ok, tab.Run("A_Restore_Transfer", "Textbox_BlockNum", "11", "Textbox_TranBlock", "10"));
            Assert.Contains("DataValueDec  = 550", tab.Run("A_ReadBlock", "Textbox_BlockNum", "10"));
        }

        [Fact]
        public void TransparentFramesAndStartSendMultiCmd()
        {
            Authenticate("14");
            app.ClearLog();
            // The transparent read's request shows up in the log as a 0AC0 command.
            Assert.StartsWith(Ok, tab.Run("A_TransparentWithCRC", "Textbox_TxRF", "30 14"));
            Assert.Contains("> 0AC0 01 ", app.Log);
            Assert.StartsWith(Ok, tab.Run("A_TransparentWithoutCRC", "Textbox_TxRF", "30 15"));
            // Changing the frame's second byte from 14 to 20 turns the reply into status 05.
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("A_TransparentWithCRC", "Textbox_TxRF", "30 20"));

            Assert.Equal(Ok, tab.Run("A_Halt"));
            app.ClearLog();
            // The halted card refuses the request, and the batch stops there. The log holds the
            // first row's 0A10 but never the wake-up row's 0A11.
            tab.RunChecked("A_Request", "A_WakeUp");
            Assert.Contains("> 0A10", app.Log);
            Assert.DoesNotContain("> 0A11", app.Log);
            app.ClearLog();
            tab.RunChecked("A_WakeUp", "A_AntiColl", "A_Select");
            Assert.Contains("> 0A13", app.Log);
            // Each checked row keeps its own response, so the select's SAK can be read after the
            // batch has finished.
            Assert.Contains("SAK> 28", tab.Response("A_Select"));
        }
    }
}
