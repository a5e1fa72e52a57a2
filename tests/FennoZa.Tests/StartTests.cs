/*
 * Checks that starting the app and pressing the login form's reset button both set the Windows
 * ProxyEnable setting to 0, and that the version is still read from the assembly when the current
 * directory is elsewhere.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FennoZa.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void Start_switches_the_proxy_off_and_reads_the_version()
        {
            // Switched on first so that Start is the step that switches it off.
            App.ProxyEnable(1);
            // As from a shortcut that starts it in another folder.
            Directory.SetCurrentDirectory(Path.GetTempPath());

            App.Start();

            Assert.Equal(0, App.InternetSetting("ProxyEnable"));
            // config.FileVersion must match the assembly file's version.
            Assert.Equal(FileVersionInfo.GetVersionInfo(typeof(LogInForm).Assembly.Location).FileVersion, config.FileVersion);
        }

        [Fact]
        public void Reset_button_switches_the_proxy_off()
        {
            LogInForm login = App.Start();
            // Switched on after Start so only the reset button can switch it off.
            App.ProxyEnable(1);

            App.Ui(() => App.Get<Button>(login, "reset_btn").PerformClick());

            Assert.Equal(0, App.InternetSetting("ProxyEnable"));
        }
    }
}
