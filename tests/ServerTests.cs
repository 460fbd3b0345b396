using HelpMe.Data;
using HelpMe.Lib;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace HelpMe.Tests
{
    /// <summary>
    /// Run through stubs/with-stubs: the maker's servers are its stand-in, classify.dll is libclassify.so
    /// </summary>
    public class ServerTests : Workspace
    {
        private const string UploadUrl = "http://upload.service.example/upload.aspx";
        private readonly Common common = new Common();
        private readonly string files = Environment.GetEnvironmentVariable("STUB_FILES");

        [Fact]
        public void LanguageFollowsTheSupportServer()
        {
            Assert.Equal("en-US", Lang.UserLang);
            Assert.True(Lang.isUSAuser);
            Assert.Equal("wrong code", Lang.WrongCode);
        }

        [Fact]
        public void AccountsAreLookedUp()
        {
            Assert.Equal("il", common.AdminBy("1001"));
            Assert.Equal("", common.AdminBy("999"));
            Assert.Equal("sarah", common.GetUserNameById("1002"));
            Assert.Equal("User not exists", common.GetUserNameById("999"));
            Assert.Equal(1001, common.GetUserIdByName("david"));
            Assert.Equal(0, common.GetUserIdByName("nobody"));
            Assert.Equal("24/11/2026", common.LastLoginDateWeb(" 9C41D0B2 ", "david"));
            Assert.Contains("c234", LogOf(() => Assert.Equal("", common.LastLoginDateWeb("9C41D0B2", "sarah"))));
        }

        [Fact]
        public void RemovalPasswordIsRefused()
        {
            string serial = null;
            Assert.Contains("c218__", LogOf(() => serial = common.GetSerialDriveByWmi()));
            Assert.Equal("", serial);
            Assert.True(common.SetKeys());
            Assert.Equal("wrong code", common.KgenRequest("david", serial, "0"));
        }

        [Fact]
        public void ConnectivityAndExternalAddress()
        {
            Assert.True(common.IsNetworkConnected());
            Assert.Equal("127.0.0.1", common.GetExternalIP());
            Assert.False(common.IsWellavioOfficeIP());
            Assert.Equal("OK", common.BuildGetRequest("http://www.google.com"));
            Assert.Equal("noData", common.BuildGetRequest("http://download.service.example/none.txt"));
        }

        [Fact]
        public void UploadsReachTheServer()
        {
            string report = Path.GetFullPath("report.txt");
            File.WriteAllText(report, "twelve bytes");

            Assert.Contains("field file file report.txt: 12 bytes", common.UploadFileEx(report, UploadUrl, null, null, new NameValueCollection { { "id", "1001" } }, null));
            Assert.Equal("true", common.UploadMultipart(UploadUrl, "text/plain", Encoding.UTF8.GetBytes("log lines"), "name=\"log\"; filename=\"log.txt\""));
            string kept = Directory.GetFiles(Environment.GetEnvironmentVariable("STUB_RECEIVED")).OrderBy(name => name).Last();
            Assert.Contains("\r\n\r\nlog lines\r\n", File.ReadAllText(kept));

            string form = common.UploadPostForm(UploadUrl, new Dictionary<string, object> { { "user", "david" }, { "id", 1001 } });
            Assert.Contains("field user: 5 bytes", form);
            Assert.Contains("field id: 4 bytes", form);

            Assert.EndsWith("body 7 bytes", common.BuildPostRequest(UploadUrl, "{\"a\":1}", true));
            Assert.Equal("error", common.BuildPostRequest(UploadUrl, "{\"a\":1}"));
        }

        [Fact]
        public void SelfUpdateDownloadsANewerVersion()
        {
            File.Delete(Path.Combine(files, "helpme_ver.txt"));
            Assert.Contains("version check failed", LogOf(() => Assert.False(common.SelfUpdate())));

            File.WriteAllText(Path.Combine(files, "helpme_ver.txt"), "0.9\n");
            Assert.False(common.SelfUpdate());
            Assert.False(File.Exists(Path.Combine(Consts.WELLAVIO_PATH, "help_me_update.exe")));

            // the start of update.bat needs Windows' cmd
            File.WriteAllText(Path.Combine(files, "helpme_ver.txt"), "99.0");
            File.WriteAllText(Path.Combine(files, "help_me.exe"), "new help me");
            Assert.Null(common.SelfUpdate());
            Assert.Equal("new help me", File.ReadAllText(Path.Combine(Consts.WELLAVIO_PATH, "help_me_update.exe")));
            Assert.Contains("help_me_update.exe", File.ReadAllText(Path.Combine(Consts.WELLAVIO_PATH, "update.bat")));
        }
    }
}
