using HelpMe.Data;
using HelpMe.Lib;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using Xunit;

namespace HelpMe.Tests
{
    public class LocalTests : Workspace
    {
        private readonly Common common = new Common();

        [Fact]
        public void StartUpDetailsAreLogged()
        {
            string log = LogOf(() => common.GetApplicationDetails("-silent"));

            Assert.Contains("#====================START====================#", log);
            Assert.Contains("OS Arch: 64bit", log);
            Assert.Contains("OS Edition: ", log);
            Assert.Contains("Help me Version: 1.0.0", log);
            Assert.Contains("c210__-silent", log);
            Assert.Contains("c212__" + Consts.WELLAVIO_PATH, log);
            Assert.DoesNotContain("Failed to get application details", log);
        }

        [Fact]
        public void RootIsAdministrator()
        {
            Assert.True(common.IsAdministrator());
        }

        [Fact]
        public void CommandLineFlagIsMatchedInLowerCase()
        {
            string[] args = { "-silent", "-uninstall" };

            Assert.True(common.IsMatchCmd(args, "-Silent"));
            Assert.False(common.IsMatchCmd(args, "-repair"));
        }

        [Fact]
        public void VersionComesFromTheUninstallKey()
        {
            const string uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(uninstall + @"\HelpMeTest"))
            {
                key.SetValue("DisplayName", "Wellavio Kosher Internet");
                key.SetValue("DisplayVersion", "4.0.7");
            }
            try
            {
                Assert.Equal("4.0.7.1", common.GetVersion());
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(uninstall + @"\HelpMeTest");
            }

            // not installed: the WMI query, which Mono does not implement, gives nothing
            string version = null;
            Assert.Contains("c250__", LogOf(() => version = common.GetVersion()));
            Assert.Equal("", version);
            Assert.True(Progress.CanClose);
        }

        [Fact]
        public void HelpMeIsRelocated()
        {
            string source = Directory.GetCurrentDirectory() + @"\help_me.exe";
            File.Delete(source);
            Assert.False(common.CopyHelpMe());

            File.WriteAllText(source, "help me");
            Assert.True(common.CopyHelpMe());
            Assert.Equal("help me", File.ReadAllText(Consts.WELLAVIO_PATH + @"\help_me.exe"));

            // the start of correctpath.bat needs Windows' cmd: it goes on in place
            Assert.True(common.CorrectPath("-silent"));
            Assert.Equal(File.ReadAllBytes(Assembly.GetAssembly(typeof(Common)).Location), File.ReadAllBytes(Path.Combine(Consts.WELLAVIO_PATH, "help_me.exe")));
            Assert.Contains("-silent", File.ReadAllText(Path.Combine(Consts.WELLAVIO_PATH, "correctpath.bat")));
        }

        [Fact]
        public void ExitCleansUpOnce()
        {
            string log = LogOf(() =>
            {
                common.ExitApplication();
                common.ExitApplication();
            });

            Assert.True(CommonData.GetExitApplication());
            Assert.Single(log.Split('\n'), line => line.EndsWith(" c240"));
            Assert.Contains("c242__", log);
        }
    }
}
