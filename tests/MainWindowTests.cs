using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    [Collection("App")]
    public class MainWindowTests
    {
        private readonly App app;
        public MainWindowTests(App app) { this.app = app; }

        [Fact]
        public void MainWindowShowsSixTabsWithTheirPanelForms()
        {
            string[] tabs = app.Do(() => ((TabControl)App.Find(app.Form, "tabControl1")).TabPages.Cast<TabPage>()
                .Select(p => p.Text + "=" + p.Controls[0].Controls[0].GetType().Name).ToArray());
            Assert.Equal(new[] { "Reader Configulation=Form_ReaderConf", "ISO15693=Form_ISO15693", "ISO14443A=Form_ISO14443A",
                "ISO14443B=Form_ISO14443B", "PicoTag=Form_PICO", "Felica=Form_FELICA" }, tabs);
        }
    }
}
