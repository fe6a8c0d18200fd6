/*
 * Drives the ISO14443B panel through the shared App fixture and the Panel helper, running command
 * rows as a user would. Each check reads either a row's response box or the frames in the app log.
 * The "App" collection makes these tests share one App and run one at a time, so tag state such as
 * a halt or the saved PUPI carries from call to call. The log is cleared before each check of sent
 * words, so earlier traffic cannot satisfy it.
 */
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace Tests
{
    [Collection("App")]
    public class Iso14443BTests
    {
        /// <summary>
        /// The PUPI the tag reports; in logged frames its bytes appear spaced, as 5E 6F 70 81.
        /// </summary>
        const string Pupi = "5E6F7081";
        /// <summary>
        /// The exact first line of a successful response box, CRLF included, so asserts can compare
        /// with Equal and StartsWith.
        /// </summary>
        const string Ok = "Response> 01 - Resp OK\r\n";
        private readonly App app;
        private readonly Panel tab;

        public Iso14443BTests(App app)
        {
            this.app = app;
            tab = new Panel(app, "panel_ISO14443B");
        }

        [Fact]
        public void SetupAndSpeedButtons()
        {
            // Index 1 is set on both write combos; after Set and then Get, both read combos
            // showing 1 proves the speed round trip.
            app.Do(() => { ((ComboBox)App.Find(tab.Form, "comboBox_SpeedTX_WR")).SelectedIndex = 1; ((ComboBox)App.Find(tab.Form, "comboBox_SpeedRX_WR")).SelectedIndex = 1; });
            tab.Click("button_Set_ConfigSpeed");
            tab.Click("button_Get_ConfigSpeed");
            Assert.Equal(1, app.Do(() => ((ComboBox)App.Find(tab.Form, "comboBox_SpeedTX_RD")).SelectedIndex));
            Assert.Equal(1, app.Do(() => ((ComboBox)App.Find(tab.Form, "comboBox_SpeedRX_RD")).SelectedIndex));
            app.ClearLog();
            tab.Click("button_Setup");
            // Newlines become carriage returns so the match holds however the log ends a line; the
            // space before the line end shows 0B00 went out with no payload.
            Assert.Contains("> 0B00 \r", app.Log.Replace("\n", "\r"));
            Assert.Contains("Complete Communicate!", app.Log);
        }

        [Fact]
        public void RequestAttribHaltAndWakeUp()
        {
            string atqb = tab.Run("B_WakeUp", "Textbox_AFI", "00");
            Assert.Contains("PUPI> " + Pupi, atqb);
            Assert.Contains("App Data> 103CA501", atqb);
            Assert.Contains("ProtocalInfo> 008175", atqb);
            // AFI 10 is still answered, and checkBox_SavePUPI stores the PUPI in the static
            // Form1.LANRELIX_ISO14443B.SavePUPI that checkBox_LoadSavedPUPI rows load; AFI 20 is
            // refused.
            Assert.Contains("PUPI> " + Pupi, tab.Run("B_Request", "Textbox_AFI", "10", "checkBox_SavePUPI", true));
            Assert.Equal(Pupi, app.Do(() => Form1.LANRELIX_ISO14443B.SavePUPI));
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("B_Request", "Textbox_AFI", "20", "checkBox_SavePUPI", false));

            string attrib = tab.Run("B_ATTRIB", "checkBox_LoadSavedPUPI", true, "Textbox_SendHighLayer", "A1B2");
            Assert.Contains(Ok + "MBLI_CID> 10", attrib);
            Assert.Contains("Higher Layer Information> A1B2", attrib);
            Assert.Equal(Ok, tab.Run("B_Halt", "checkBox_LoadSavedPUPI", true));
            // After Halt, Request gets an error but WakeUp is answered again, and ATTRIB to a PUPI
            // the tag lacks fails.
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("B_Request", "Textbox_AFI", "00"));
            Assert.Contains("PUPI> " + Pupi, tab.Run("B_WakeUp", "Textbox_AFI", "00"));
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("B_ATTRIB", "checkBox_LoadSavedPUPI", false, "Textbox_SendPUPI", "01020304", "Textbox_SendHighLayer", ""));

            // Param1 sets bit 3 to suppress EOF and bit 2 to suppress SOF; both are required by default.
            app.ClearLog();
            tab.Run("B_ATTRIB", "checkBox_LoadSavedPUPI", true, "Textbox_SendHighLayer", "", "Checkbox_DisableEOF", true);
            tab.Run("B_ATTRIB", "checkBox_LoadSavedPUPI", true, "Textbox_SendHighLayer", "", "Checkbox_DisableEOF", false);
            // Frame layout: 0B12, the PUPI bytes, then Param1, which is 08 with
            // Checkbox_DisableEOF set and 00 without it.
            Assert.Contains("> 0B12 5E 6F 70 81 08 ", app.Log);
            Assert.Contains("> 0B12 5E 6F 70 81 00 ", app.Log);
        }

        [Fact]
        public void DeselectTransparentFramesAndStartSendMultiCmd()
        {
            app.ClearLog();
            // The log line for word 0BC0 holds status 01 and then the tag's reply, which begins
            // with 50 and the PUPI bytes.
            Assert.StartsWith(Ok, tab.Run("B_TransparentWithCRC", "Textbox_TxRF", "05 00 08"));
            Assert.Contains("> 0BC0 01 50 5E 6F 70 81", app.Log);
            // The reply is shown whole: 50, then PUPI 5E6F7081, App Data 103CA501 and ProtocalInfo
            // 008175, the same fields WakeUp showed.
            Assert.StartsWith(Ok + "Data> 505E6F7081103CA501008175", tab.Run("B_TransparentWithoutCRC", "Textbox_TxRF", "05 10 00"));
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("B_TransparentWithCRC", "Textbox_TxRF", "1D 00"));

            tab.Run("B_ATTRIB", "checkBox_LoadSavedPUPI", false, "Textbox_SendPUPI", Pupi, "Textbox_SendHighLayer", "");
            Assert.StartsWith(Ok, tab.Run("B_Deselect"));
            app.ClearLog();
            // Only word 0B10 reaches the log, so the multi send is expected to stop after the
            // first checked row.
            tab.RunChecked("B_Request", "B_WakeUp");
            Assert.Contains("> 0B10", app.Log);
            Assert.DoesNotContain("> 0B11", app.Log);
            tab.RunChecked("B_WakeUp", "B_ATTRIB");
            Assert.Contains("MBLI_CID> 10", tab.Response("B_ATTRIB"));

            // A non-hex AFI is refused by the form: nothing is sent and the box stays empty.
            app.ClearLog();
            Assert.Equal("", tab.Run("B_Request", "Textbox_AFI", "ZZ"));
            Assert.Equal("", app.Log);
        }
    }
}
