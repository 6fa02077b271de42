/*
 * Checks the state right after startup: the native page is the main window's active document,
 * English texts are in use, and the about dialog shows the version and update date.
 */
using System.Windows.Forms;
using Xunit;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Windows;

namespace DeviceUpgrade.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithTheNativePageAsActiveDocument()
        {
            Assert.IsType<ALWindow>(App.Main._NativeWindow);
            Assert.Same(App.Main._NativeWindow, App.ActiveContent());
        }

        [Fact]
        public void LanguageValue1033GivesEnglishTexts()
        {
            Assert.Equal("Search", App.Ui(() => ((Button)App.Get(App.Native, "button_search")).Text));
        }

        [Fact]
        public void AboutShowsVersionAndUpdateDate()
        {
            App.Post(() => App.Click(App.Main, "pictureBox_option"));
            FrmOption about = App.Form<FrmOption>();
            string[] texts = App.Ui(() => new[] { ((Label)App.Get(about, "label_ver")).Text, ((Label)App.Get(about, "label_update_time")).Text });
            // The dialog is closed before asserting, so a failed assert does not leave it open for
            // later tests.
            App.Ui(() => about.Close());
            Assert.Equal("Version: V1.07.1", texts[0]);
            Assert.Equal("Update date: 2019-5-7", texts[1]);
        }
    }
}
