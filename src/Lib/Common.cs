using HelpMe.Data;
using HelpMe.Helpers;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Threading;

namespace HelpMe.Lib
{
    public class Common
    {
        #region Dll Imports
        private delegate bool IsWow64ProcessDelegate([In] IntPtr handle,[Out] out bool isWow64Process);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern Int32 RegDisableReflectionKey(IntPtr hBase);

        [DllImport("kernel32", SetLastError = true)]
        public static extern IntPtr LoadLibrary(string libraryName);

        [DllImport("kernel32", SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr hwnd, String procedureName);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, MoveFileFlags dwFlags);

        [Flags]
        private enum MoveFileFlags
        {
            MOVEFILE_REPLACE_EXISTING = 1,
            MOVEFILE_COPY_ALLOWED = 2,
            MOVEFILE_DELAY_UNTIL_REBOOT = 4,
            MOVEFILE_WRITE_THROUGH = 8,
            MOVEFILE_CREATE_HARDLINK = 16,
            MOVEFILE_FAIL_IF_NOT_TRACKABLE = 32
        }

        [DllImport(@"classify.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr getFlower();

        [DllImport(@"classify.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr getSun();

        [DllImport(@"classify.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr getCmd();

        #endregion

        #region Public functions
        /// <summary>
        /// Write application, environment and OS version details
        /// </summary>
        /// <param name="commandArgs"></param>
        public void GetApplicationDetails(string commandArgs)
        {
            try
            {
                string appTitle = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute), false)).Product;
                string appVersion = ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute), false)).Version;
                string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                if (!desktopPath.Contains(":\\"))
                {
                    desktopPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                }
                if (!desktopPath.Contains(":\\"))
                {
                    desktopPath = @"C:";
                }

                bool is64Bit = IsOS64Bit();
                System.OperatingSystem osInfo = Environment.OSVersion;

                Log.FileWriteLog("#====================START====================#");
                Log.FileWriteLog("OSBuild: " + GetOSVersion());
                Log.FileWriteLog("OS Arch: " + (is64Bit ? "64" : "32") + "bit");
                Log.FileWriteLog("OS Lang: " + CultureInfo.InstalledUICulture.Name);
                Log.FileWriteLog("ServicePack: " + osInfo.ServicePack);
                Log.FileWriteLog("OS Version: " + osInfo.VersionString);
                Log.FileWriteLog("OS Edition: " + new RegistryHelper().GetRegistryKey(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "EditionID"));
                Log.FileWriteLog("Computer Name: " + Environment.MachineName);
                Log.FileWriteLog("EXE Full Path: " + Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath));
                Log.FileWriteLog("Help me Version: " + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion);
                Log.FileWriteLog("c210__" + (string.IsNullOrEmpty(commandArgs) ? "no args" : commandArgs));
                Log.FileWriteLog("desktop Path (not desktop folder): " + desktopPath);
                Log.FileWriteLog("c211__" + Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\enativ\update");
                Log.FileWriteLog("c212__" + Consts.WELLAVIO_PATH);
                Log.FileWriteLog("c213__" + Consts.DWINS_PATH);
            }
            catch (Exception ex)
            {
                Log.FileWriteLog("Failed to get application details, exception: " + ex.Message);
            }
        }

        public string GetOSVersion()
        {
            int minorVer = Environment.OSVersion.Version.Minor;

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                switch (Environment.OSVersion.Version.Major)
                {
                    case 3:
                        return "NT 3.51";
                    case 4:
                        return "NT 4.0";
                    case 5:
                        if (minorVer == 0)
                        {
                            return "Windows2000";
                        }
                        else if (minorVer == 2)
                        {
                            return "Windows2003";
                        }
                        else
                        {
                            return "WindowsXP";
                        }
                    case 6:
                        if (minorVer == 0)
                        {
                            return "Vista";
                        }
                        else if (minorVer == 1)
                        {
                            return "Windows7";
                        }
                        else if (minorVer == 2)
                        {
                            return "Windows8";
                        }
                        else
                        {
                            return "Windows8.1";
                        }
                    case 10:
                        return "Windows10";
                }
            }
            return "";
        }

        /// <summary>
        /// Check if user is administrator
        /// </summary>
        /// <returns>True, if running is admin; otherwise false</returns>
        public bool IsAdministrator()
        {
            return (new WindowsPrincipal(WindowsIdentity.GetCurrent())).IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Send get request to server to retrieve data
        /// </summary>
        /// <param name="userId">users PK account id</param>
        /// <returns>data</returns>
        public string AdminBy(string userId)
        {
            Log.FileWriteLog("c214");

            string url = "http://supportrobot.service.example/db/index.php?adminby&userid=" + userId;
            HttpWebResponse getResponse = null;
            string data = "false";

            try
            {
                getResponse = Connecting(url);
                Log.FileWriteLog("c215__" + url);
            }
            catch (Exception)
            {
                try
                {
                    getResponse = Connecting(url, true);
                }
                catch (Exception en)
                {
                    Log.FileWriteLog("c216__" + en.Message);
                    return "false";
                }
            }
            finally
            {
                if (getResponse != null && getResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(getResponse.GetResponseStream(), Encoding.UTF8);
                    data = sr.ReadToEnd();
                    sr.Close();
                }

                if (getResponse != null)
                {
                    getResponse.Close();
                }
            }

            return data;
        }

        /// <summary>
        /// Get Serial of C hard drive by using WindowsManagementInstrumentation
        /// </summary>
        /// <returns>String serial</returns>
        public string GetSerialDriveByWmi()
        {
            string serial = "";

            try
            {
                string driveLetter = "C";
                ManagementObjectSearcher mDiskSerialNumber = new ManagementObjectSearcher("SELECT * FROM Win32_Volume WHERE DriveLetter = '" + driveLetter + ":'");

                //get the serial number
                foreach (ManagementObject mDiskSerialValue in mDiskSerialNumber.Get())
                {
                    serial = mDiskSerialValue["SerialNumber"].ToString();
                }
            }
            catch (Exception ex)
            {
                Log.FileWriteLog("c218__" + ex.Message);
            }

            return serial;
        }

        /// <summary>
        /// Send get request to server to get user name by userid
        /// </summary>
        /// <param name="userId"></param>
        /// <returns>user name from website, default = aaabbbcccdddeeefffggghhhiiijjjkkklllmmmnnnoooppp</returns>
        public string GetUserNameById(string userId)
        {
            Log.FileWriteLog("c219");
            Log.FileWriteLog("c220__" + userId);

            HttpWebResponse getResponse = null;
            string username = "aaabbbcccdddeeefffggghhhiiijjjkkklllmmmnnnoooppp";

            try
            {
                string url = "https://api.service.example/Getusername.aspx?Id=" + userId;

                try
                {
                    getResponse = Connecting(url);
                }
                catch (Exception)
                {
                    getResponse = Connecting(url, true);
                }

                if (getResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(getResponse.GetResponseStream(), Encoding.UTF8);
                    username = sr.ReadToEnd();
                    sr.Close();
                }
                else
                {
                    Log.FileWriteLog("c221__" + getResponse.StatusCode);
                }
            }

            catch (Exception ex)
            {
                Log.FileWriteLog("c222__" + ex.Message);
            }

            finally
            {
                if (getResponse != null)
                {
                    getResponse.Close();
                }
            }

            Log.FileWriteLog("c223__" + username);
            return username;
        }

        /// <summary>
        /// Send data to server receive password
        /// </summary>
        /// <param name="userName">user name</param>
        /// <param name="driveSerial">serial drive</param>
        /// <param name="hash">k password</param>
        /// <returns>InternetCommunication or password</returns>
        public string KgenRequest(string userName, string driveSerial, string hash)
        {
            Log.FileWriteLog("c224");

            string url = string.Format(@"https://www.service.example/kgen.aspx?U={0}&S={1}&K={2}", userName, driveSerial, hash);

            Log.FileWriteLog("c225__" + url);

            HttpWebResponse getResponse = null;
            string data = "false";

            try
            {
                getResponse = Connecting(url);
            }
            catch (Exception)
            {
                try
                {
                    getResponse = Connecting(url, true);
                }
                catch (Exception exp)
                {
                    Log.FileWriteLog("c226__" + exp.Message);
                    return "false";
                }
            }
            finally
            {
                if (getResponse != null && getResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(getResponse.GetResponseStream(), Encoding.UTF8);
                    data = sr.ReadToEnd();
                    sr.Close();
                }
                if (getResponse != null)
                {
                    getResponse.Close();
                }
            }

            return data;
        }

        /// <summary>
        /// Get last login date from the web
        /// </summary> 
        /// <returns>last login date (from the web)</returns>
        public string LastLoginDateWeb(string driveSerial, string userName)
        {
            Log.FileWriteLog("c227");
            Log.FileWriteLog("c228__" + driveSerial);
            Log.FileWriteLog("c229__" + userName);
            Log.FileWriteLog("c230__" + driveSerial + "&login=" + userName);

            HttpWebResponse getResponse = null;
            string data = "/";
            driveSerial = driveSerial.Trim();

            try
            {
                string url = @"https://www.service.example/GetComputerLastLogin.aspx?serial=" + driveSerial + "&login=" + userName;

                try
                {
                    getResponse = Connecting(url);
                }
                catch (Exception)
                {
                    getResponse = Connecting(url, true);
                }

                if (getResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(getResponse.GetResponseStream(), Encoding.UTF8);
                    data = sr.ReadToEnd();
                    Log.FileWriteLog("c231__" + data);
                    sr.Close();
                }
            }

            catch (Exception ex)
            {
                Log.FileWriteLog("c232" + ex.Message);
            }

            finally
            {
                if (getResponse != null)
                {
                    getResponse.Close();
                }
            }

            if (data.Contains("/"))
            {
                Log.FileWriteLog("c233");
            }
            else
            {
                Log.FileWriteLog("c234");
            }

            return data;
        }

        public int GetUserIdByName(string userName)
        {
            Log.FileWriteLog("c235");
            Log.FileWriteLog("c236__" + userName);
            Log.FileWriteLog("c237__ " + userName);

            int userId = 0;
            HttpWebResponse getResponse = null;

            try
            {
                string url = @"https://www.service.example/Getusername.aspx?username=" + userName;

                try
                {
                    getResponse = Connecting(url);
                }
                catch (Exception)
                {
                    getResponse = Connecting(url, true);
                }

                if (getResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(getResponse.GetResponseStream(), Encoding.UTF8);
                    Int32.TryParse(sr.ReadToEnd(), out userId);
                    sr.Close();
                }
            }

            catch (Exception ex)
            {
                Log.FileWriteLog("c238__" + ex.Message);
            }

            finally
            {
                if (getResponse != null)
                {
                    getResponse.Close();
                }
            }

            return userId;
        }

        /// <summary>
        /// Can ping google
        /// </summary>
        /// <returns>True, if network connected; otherwise false</returns>
        public bool IsNetworkConnected()
        {
            HttpWebResponse getResponse = null;

            try
            {
                getResponse = Connecting("http://www.google.com");
                return getResponse.StatusCode == HttpStatusCode.OK;
            }
            catch (Exception ex)
            {
                try
                {
                    getResponse = Connecting("http://www.google.com", true);
                    return getResponse.StatusCode == HttpStatusCode.OK;
                }
                catch
                {
                    Log.FileWriteLog("Is Network Connected ex: " + ex.Message);
                    return false;
                }
            }
            finally
            {
                if (getResponse != null)
                {
                    getResponse.Close();
                }
            }
        }

        /// <summary>
        /// Copy help_me.exe from the current directory to the installation folder
        /// </summary>
        /// <returns>True or False</returns>
        public bool CopyHelpMe()
        {
            if (File.Exists(Environment.CurrentDirectory + @"\help_me.exe"))
            {
                Directory.CreateDirectory(Consts.WELLAVIO_PATH);
                File.Copy(Environment.CurrentDirectory + @"\help_me.exe", Consts.WELLAVIO_PATH + @"\help_me.exe", true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if the command line arguments contain the value
        /// </summary>
        public bool IsMatchCmd(string[] args, string value)
        {
            return Array.IndexOf(args, value.ToLower()) > -1;
        }

        /// <summary>
        /// Get online version
        /// </summary>
        /// <returns>Version, get version by registry when this function fails we get it by wmi</returns>
        public string GetVersion()
        {
            try
            {
                string appName = IsInstalled("Wellavio Kosher Internet") ? "Wellavio Kosher Internet" : "enativ";

                string version = GetVersionByRegistry(appName);

                // if Get version by registry fails than we try to get version by WMI
                if (string.IsNullOrEmpty(version))
                {
                    version = GetVersionByWMI(appName);
                }

                version = version.StartsWith("4") ? GetPreciseVersion4(version) : version;

                Log.FileWriteLog("Get Version: " + version);

                return version;
            }
            catch (Exception ex)
            {
                Log.FileWriteLog("GetVersion exception: " + ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Get flower, sun and cmd to get password string
        /// </summary>
        /// <returns></returns>
        public bool SetKeys()
        {
            try
            {
                CommonData.SetFlowerKey(Marshal.PtrToStringAnsi(getFlower()));
                CommonData.SetSunKey(Marshal.PtrToStringAnsi(getSun()));
                CommonData.SetCmdKey(Marshal.PtrToStringAnsi(getCmd()));

                return true;
            }

            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Upload a file to the server as multipart form data
        /// </summary>
        /// <param name="uploadfile">File path</param>
        /// <param name="url">Server url</param>
        /// <param name="fileFormName">Form field name</param>
        /// <param name="contenttype">Data type</param>
        /// <param name="querystring">query string</param>
        /// <param name="cookies">cookie</param>
        /// <returns>Server response</returns>
        public string UploadFileEx(string uploadfile, string url, string fileFormName, string contenttype, NameValueCollection querystring, CookieContainer cookies)
        {
            if ((fileFormName == null) || (fileFormName.Length == 0))
            {
                fileFormName = "file";
            }

            if ((contenttype == null) || (contenttype.Length == 0))
            {
                contenttype = "application/octet-stream";
            }


            string postdata = "?";
            if (querystring != null)
            {
                foreach (string key in querystring.Keys)
                {
                    postdata += key + "=" + querystring.Get(key) + "&";
                }

                postdata = postdata.Remove(postdata.Length - 1);
            }

            Uri uri2 = new Uri(url + postdata);
            ServicePointManager.FindServicePoint(uri2).ConnectionLimit = 40;

            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(uri2);
            webrequest.CookieContainer = cookies;
            webrequest.ContentType = "multipart/form-data; boundary=" + boundary;
            webrequest.Method = "POST";

            StringBuilder sb = new StringBuilder();
            sb.Append("--");
            sb.Append(boundary);
            sb.Append("\r\n");
            sb.Append("Content-Disposition: form-data; name=\"");
            sb.Append(fileFormName);
            sb.Append("\"; filename=\"");
            sb.Append(Path.GetFileName(uploadfile));
            sb.Append("\"");
            sb.Append("\r\n");
            sb.Append("Content-Type: ");
            sb.Append(contenttype);
            sb.Append("\r\n");
            sb.Append("\r\n");

            string postHeader = sb.ToString();
            byte[] postHeaderBytes = Encoding.UTF8.GetBytes(postHeader);

            // Build the trailing boundary string as a byte array
            // ensuring the boundary appears on a line by itself
            byte[] boundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

            FileStream fileStream = new FileStream(uploadfile, FileMode.Open, FileAccess.Read);
            long length = postHeaderBytes.Length + fileStream.Length + boundaryBytes.Length;
            webrequest.ContentLength = length;

            Stream requestStream = webrequest.GetRequestStream();

            // Write out our post header
            requestStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);

            // Write out the file contents
            byte[] buffer = new byte[checked((uint)Math.Min(4096, (int)fileStream.Length))];
            int bytesRead = 0;
            while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                requestStream.Write(buffer, 0, bytesRead);
            fileStream.Close();

            // Write out the trailing boundary
            requestStream.Write(boundaryBytes, 0, boundaryBytes.Length);
            requestStream.Close();
            try
            {
                using (WebResponse responce = webrequest.GetResponse())
                {
                    return new StreamReader(responce.GetResponseStream()).ReadToEnd();
                }
            }

            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Send data to server receive response
        /// </summary>
        /// <param name="url">Server url</param>
        /// <param name="contentType">Websit content type</param>
        /// <param name="file">Sent file</param>
        /// <param name="otherParams">Other parameters</param>
        /// <returns>InternetCommunication or password</returns>
        public string UploadMultipart(string url, string contentType, byte[] file, string otherParams)
        {
            /* Upload a file as multipart form data with other parameters */
            WebClient wc = new WebClient();
            string boundary = "------------------------" + DateTime.Now.Ticks.ToString("x");
            wc.Headers.Add("Content-Type", "multipart/form-data; boundary=" + boundary);

            var fileString = wc.Encoding.GetString(file);

            var package = string.Format("--{0}\r\nContent-Disposition: form-data; {1}\r\nContent-Type: {2}\r\n\r\n{3}\r\n--{0}--\r\n",
                                     boundary, otherParams, contentType, fileString);

            var formData = wc.Encoding.GetBytes(package);

            try
            {
                wc.UploadData(url, "POST", formData);
                return "true";
            }
            catch (Exception ex)
            {
                return "false";
            }

        }

        /// <summary>
        /// Post multipart form
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public string UploadPostForm(string url, Dictionary<string, object> parameters)
        {
            try
            {
                HttpWebResponse webResponse = HelpMe.Helpers.FormUpload.MultipartFormPost(url, "", parameters, "", "", false);
                var streamReader = new StreamReader(webResponse.GetResponseStream());
                var response = streamReader.ReadToEnd();
                webResponse.Close();
                return response;

            }
            catch (Exception ex)
            {
                try
                {
                    HttpWebResponse webResponse = HelpMe.Helpers.FormUpload.MultipartFormPost(url, "", parameters, "", "", true);
                    var streamReader = new StreamReader(webResponse.GetResponseStream());
                    var response = streamReader.ReadToEnd();
                    webResponse.Close();
                    return response;
                }
                catch (Exception wex)
                {
                    Log.FileWriteLog("c216__" + wex.Message);
                    return "false";
                }
            }
        }

        /// <summary>
        /// Post data to server with auto proxy
        /// </summary>
        /// <param name="url">http url</param>
        /// <param name="postData">data</param>
        /// <param name="useProxy">True, if auto proxy is on</param>
        /// <returns>Response from server</returns>
        public string BuildPostRequest(string url, string postData, bool useProxy = false, string contentType = "application/json; charset=utf-8")
        {
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);

                webRequest.MaximumAutomaticRedirections = 4;
                webRequest.MaximumResponseHeadersLength = 4;
                webRequest.ContentType = contentType;

                if (!useProxy)
                {
                    webRequest.Proxy = null;
                }

                webRequest.Credentials = CredentialCache.DefaultCredentials;
                webRequest.Timeout = 20000; // 20 seconds
                webRequest.Method = "POST";

                byte[] _byteVersion = Encoding.UTF8.GetBytes(postData);
                webRequest.ContentLength = _byteVersion.Length;
                Stream stream = webRequest.GetRequestStream();
                stream.Write(_byteVersion, 0, _byteVersion.Length);
                stream.Close();

                using (HttpWebResponse getResponse = (HttpWebResponse)webRequest.GetResponse())
                {
                    if (getResponse.StatusCode == HttpStatusCode.OK)
                    {
                        using (StreamReader sr = new StreamReader(getResponse.GetResponseStream(), Encoding.UTF8))
                        {
                            return sr.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return "error";
            }

            return string.Empty;
        }

        /// <summary>
        /// Replaces help_me.exe to a fixed location and relaunches it, so that version changes can be detected
        /// </summary>
        /// <param name="args">Command line arguments</param>
        /// <returns>True, if the correct path is already set</returns>
        public bool CorrectPath(string args)
        {
            try
            {
                //*** get all paths ***//
                string executableFilePath = Assembly.GetExecutingAssembly().Location;
                string executableFileName = Path.GetFileName(executableFilePath);
                string executableDirectory = Path.GetDirectoryName(executableFilePath);
                string wellavioDirectory = Consts.WELLAVIO_PATH;
                string targetFilePath = Path.Combine(wellavioDirectory, "help_me.exe");

                // already running from correct path
                if (string.Equals(Path.GetFullPath(executableFilePath), Path.GetFullPath(targetFilePath), StringComparison.OrdinalIgnoreCase))
                {
                    Log.FileWriteLog("[CorrectPath] already running from canonical path");
                    return true;
                }

                //*** copy file to correct directory ***//
                Log.FileWriteLog("[CorrectPath] relocating to " + targetFilePath);
                Directory.CreateDirectory(wellavioDirectory);
                File.Copy(executableFilePath, targetFilePath, true);

                // remove user profile copies
                string[] junkFiles = new string[] { executableFileName, "classify.dll", "AutoItX3.dll", "Interop.Scripting.dll" };
                StringBuilder removeSource = new StringBuilder();
                foreach (string fileName in junkFiles)
                {
                    removeSource.Append(@"del /Q """ + Path.Combine(executableDirectory, fileName) + @"""
                                    ");
                }

                //*** create and run script ***//
                string updateBatchPath = Path.Combine(wellavioDirectory, "correctpath.bat");
                File.WriteAllText(updateBatchPath, string.Format(@"
                                    @echo off
                                    timeout /t 2 > nul
                                    :repeat
                                    tasklist | find ""{0}"" > nul
                                    if not errorlevel 1 (
                                        timeout /t 1 > nul
                                        goto repeat
                                    )
                                    cd /d ""{1}""
                                    start """" ""{2}"" {3}
                                    {4}del ""%~f0""
                                    ", executableFileName, wellavioDirectory, targetFilePath, args, removeSource));

                Process.Start(new ProcessStartInfo() { FileName = updateBatchPath, WorkingDirectory = wellavioDirectory, WindowStyle = ProcessWindowStyle.Hidden });
                return false;
            }
            catch (Exception ex)
            {
                Log.FileWriteLog("[CorrectPath] failed, continue in place: " + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Checks the publicly hosted version number and updates if it is out of date
        /// </summary>
        /// <returns>True if updating, false if already up to date, null on failure</returns>
        public bool? SelfUpdate()
        {
            Log.FileWriteLog("[SelfUpdate] start");

            string exePath;
            string exeFileName;
            string exeVersion;
            string newVersion;

            string wellavioDirectory = Consts.WELLAVIO_PATH;
            string targetFilePath = Path.Combine(wellavioDirectory, "help_me.exe");
            string downloadedFilePath = Path.Combine(wellavioDirectory, "help_me_update.exe");

            // check version
            try
            {
                exePath = Assembly.GetExecutingAssembly().Location;
                exeFileName = Path.GetFileName(exePath);
                exeVersion = FileVersionInfo.GetVersionInfo(exePath).ProductVersion;

                using (WebClient client = new WebClient())
                {
                    newVersion = client.DownloadString("http://download.service.example/helpme_ver.txt").Trim();
                }

                if (new Version(newVersion) <= new Version(exeVersion))
                {
                    Log.FileWriteLog("[SelfUpdate] already up to date");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.FileWriteLog($"[SelfUpdate] version check failed, keep running current version: {ex.Message}");
                return false;
            }

            // download and schedule update
            try
            {
                Log.FileWriteLog($"[SelfUpdate] New version {newVersion} available (current {exeVersion}), install to {targetFilePath} ...");

                Directory.CreateDirectory(wellavioDirectory);
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile("http://download.service.example/help_me.exe", downloadedFilePath);
                }
                if (!File.Exists(downloadedFilePath))
                {
                    throw new Exception("New file not downloaded");
                }

                Log.FileWriteLog("[SelfUpdate] Creates an update script...");

                // only delete the old source file when running outside the canonical path
                bool isRunningFromSource = !string.Equals(Path.GetFullPath(exePath), Path.GetFullPath(targetFilePath), StringComparison.OrdinalIgnoreCase);
                string removeSource = string.Empty;
                if (isRunningFromSource)
                {
                    string sourceDirectory = Path.GetDirectoryName(exePath);
                    string[] junkFiles = new string[] { exeFileName };
                    StringBuilder removeBuilder = new StringBuilder();
                    foreach (string fileName in junkFiles)
                    {
                        removeBuilder.Append(@"del /Q """ + Path.Combine(sourceDirectory, fileName) + @"""
                                    ");
                    }
                    removeSource = removeBuilder.ToString();
                    Log.FileWriteLog($"[SelfUpdate] will remove source copy + helper files from: {sourceDirectory}");
                }
                else
                {
                    Log.FileWriteLog("[SelfUpdate] running from canonical path");
                }

                // the old exe must release the file lock before the new one can be moved on top of it
                string updateBatchPath = Path.Combine(wellavioDirectory, "update.bat");
                File.WriteAllText(updateBatchPath, string.Format(@"
                                    @echo off
                                    timeout /t 2 > nul
                                    :repeat
                                    tasklist | find ""{0}"" > nul
                                    if not errorlevel 1 (
                                        timeout /t 1 > nul
                                        goto repeat
                                    )
                                    {1}del /Q ""{2}""
                                    if exist ""{3}"" goto repeat
                                    move /Y ""{4}"" ""{5}""
                                    cd /d ""{6}""
                                    start """" ""{7}""
                                    del ""%~f0""
                                    ", exeFileName, removeSource, targetFilePath, targetFilePath, downloadedFilePath, targetFilePath, wellavioDirectory, targetFilePath));

                Log.FileWriteLog("[SelfUpdate] Runs the script and exits...");
                Process.Start(new ProcessStartInfo() { FileName = updateBatchPath, WorkingDirectory = wellavioDirectory, WindowStyle = ProcessWindowStyle.Hidden });
                return true;
            }
            catch (Exception ex)
            {
                Log.FileWriteLog($"[SelfUpdate] update to {newVersion} failed, blocking old version: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Check if external ip is office
        /// </summary>
        public bool IsWellavioOfficeIP()
        {
            string externalIp = GetExternalIP();
            return externalIp == "203.0.113.10" || externalIp == "203.0.113.11" || externalIp == "203.0.113.12";
        }

        /// <summary>
        /// Check if the operating system is 64 bit
        /// </summary>
        /// <returns></returns>
        public bool IsOS64Bit()
        {
            if (IntPtr.Size == 8 || (IntPtr.Size == 4 && Is32BitProcessOn64BitProcessor()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Exit application 
        /// </summary>
        public void ExitApplication()
        {
            if (!CommonData.GetExitApplication())
            {
                CommonData.SetExitApplication(true);
                RemoveFiles();
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// Remove a handler.exe file from TEMP folder
        /// </summary>
        public void RemoveFiles()
        {
            try
            {
                Log.FileWriteLog("c240");

                string delCommand1 = @"/C choice /C Y /N /D Y /T 3 & Del """;
                string delCommand2 = @"/C ping 1.1.1.1 -n 1 -w 3000 > Nul & Del """;
                string pathA = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\AutoItX3.dll";
                string pathB = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Interop.Scripting.dll";
                string pathC = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\classify.dll";
                string pathD = Path.GetTempPath() + "Handler.exe";

                ProcessStartInfo info = new ProcessStartInfo() { FileName = @"cmd.exe", WindowStyle = ProcessWindowStyle.Hidden, CreateNoWindow = true };

                info.Arguments = delCommand1 + pathD + "\"";
                Log.FileWriteLog("c241__" + info.Arguments);
                Process.Start(info);

                info.Arguments = delCommand2 + pathD + "\"";
                Log.FileWriteLog("c241" + info.Arguments);
                Process.Start(info);

                MoveFileEx(pathA, null, MoveFileFlags.MOVEFILE_DELAY_UNTIL_REBOOT);
                MoveFileEx(pathB, null, MoveFileFlags.MOVEFILE_DELAY_UNTIL_REBOOT);
                MoveFileEx(pathC, null, MoveFileFlags.MOVEFILE_DELAY_UNTIL_REBOOT);
                MoveFileEx(pathD, null, MoveFileFlags.MOVEFILE_DELAY_UNTIL_REBOOT);
            }
            

            catch (Exception ex)
            {
                Log.FileWriteLog("c242__" + ex.Message);
                // Sometimes access denied exception or etc., we dont need to care
            }
        }     

        #region Private functions
        /// <summary>
        /// Try connect to url
        /// </summary>
        /// <param name="url"></param>
        /// <param name="useProxy"></param>
        /// <returns></returns>
        private HttpWebResponse Connecting(string url, bool useProxy = false)
        {
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);

                webRequest.MaximumAutomaticRedirections = 4;
                webRequest.MaximumResponseHeadersLength = 4;

                if (!useProxy)
                {
                    webRequest.Proxy = null;
                }

                webRequest.Credentials = CredentialCache.DefaultCredentials;
                webRequest.Timeout = 20000; // 20 seconds


                return (HttpWebResponse)webRequest.GetResponse();
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get external ip
        /// </summary>
        /// <returns>ip, format 8.8.8.8 if there is not ip address the return string is empty</returns>
        public string GetExternalIP()
        {
            string externalIp = string.Empty;

            HttpWebResponse getResponse = null;

            try
            {
                Log.FileWriteLog("c243");

                string url = @"https://www.service.example/init.aspx";

                try
                {
                    getResponse = Connecting(url);
                }
                catch (Exception)
                {
                    getResponse = Connecting(url, true);
                }

                if (getResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(getResponse.GetResponseStream(), Encoding.UTF8);
                    string get = sr.ReadToEnd();
                    string s1 = get.Substring(get.IndexOf("InitComm"));
                    int index = s1.LastIndexOf("#");

                    if (index > 0)
                    {
                        s1 = s1.Substring(0, index);
                        string[] ipParts = s1.Split('#');
                        if (ipParts.Length > 0)
                        {
                            externalIp = ipParts[ipParts.Length - 1];
                        }
                    }
                    sr.Close();
                }

                Log.FileWriteLog("c244__" + externalIp);
            }

            catch (Exception ex)
            {
                Log.FileWriteLog("c245__" + ex.Message);
            }

            finally
            {
                if (getResponse != null)
                {
                    getResponse.Close();
                }
            }

            return externalIp;
        }

        /// <summary>
        /// Simple get request
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string BuildGetRequest(string url)
        {
            HttpWebResponse getResponse = null;
            string responseStatusDescription = "noData";

            try
            {
                try
                {
                    getResponse = Connecting(url);
                    responseStatusDescription = getResponse.StatusDescription;
                }
                catch (Exception)
                {
                    getResponse = Connecting(url, true);
                    responseStatusDescription = getResponse.StatusDescription;
                }
            }

            catch (Exception ex)
            {
                Log.FileWriteLog("c246__" + ex.Message);
            }

            finally
            {

                if (getResponse != null)
                {
                    getResponse.Close();
                }
            }

            return responseStatusDescription;
        }

        /// <summary>
        /// Is installed true or not
        /// </summary>
        /// <returns>True, if install key is not null other wise false</returns>
        private bool IsInstalled(string appName)
        {
            return new RegistryHelper().GetRegistryInstallKey(appName) != null;
        }

        /// <summary>
        /// Get version by registry
        /// </summary>
        /// <returns>version number</returns>
        private string GetVersionByRegistry(string appName)
        {
            string onlineVersion = new RegistryHelper().GetRegistryInstallKeyValue(appName, "DisplayVersion");
            Log.FileWriteLog("c247__" + onlineVersion);
            return onlineVersion == null ? string.Empty : onlineVersion;
        }

        /// <summary>
        /// Get version by wmi
        /// </summary>
        /// <returns>version number</returns>
        private string GetVersionByWMI(string appName)
        {
            // C:\Windows\System32\wbem\WMIADAP.exe /F /T /R -> This will start when you call wmi command
            // Disable progress bar, because we don't need of it for this command
            Log.FileWriteLog("c248");

            string onlineVersion = string.Empty;

            try
            {
                Progress.CanClose = false;

                //Get the details of the product with name = appName
                using (var productSearcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_Product WHERE Name LIKE '%" + appName + "%'"))
                {
                    using (var productCollection = productSearcher.Get())
                        foreach (ManagementObject product in productCollection)
                        {
                            if (product["Name"].ToString().ToLower() == appName.ToLower())
                            {
                                onlineVersion = product["Version"].ToString();
                                Log.FileWriteLog("c249__" + onlineVersion);
                                break;
                            }
                        }
                }
            }

            catch (Exception ex)
            {
                Log.FileWriteLog("c250__" + ex);
            }

            // Enable progress bar
            Progress.CanClose = true;
            return onlineVersion;
        }

        /// <summary>
        /// Version 4 is too similar to each other. We need additional check to make sure
        /// </summary>
        /// <param name="version">Simple version</param>
        /// <returns></returns>
        private string GetPreciseVersion4(string version)
        {
            string currentVersion = version.Replace("4.0.", string.Empty);

            switch (currentVersion)
            {
                case "2":
                    return "4.0.2.6";

                case "3":
                    return "4.0.3.3";

                case "4":
                    return "4.0.4.0";

                case "5":
                    return "4.0.5.3";

                case "6":
                    return "4.0.6.8";

                case "7":
                    return "4.0.7.1";

                case "8":
                    return "4.0.8.5";

                case "9":
                    return "4.0.9.1";

                case "10":
                    return "4.0.10.8";

                case "11":
                    return "4.0.11.1";

                case "12":
                    return "4.0.12.2";

                case "14":
                    return "4.0.14.9";

                case "17":
                    return "4.0.17.2";

                // Diffucult to distinguish from VersionNumber (even from nwmedia.dll)
                case "18":
                case "19":
                case "20":
                case "21":
                case "22":
                case "23":
                    string dVersion = GetVersionByDll();
                    return string.IsNullOrEmpty(dVersion) ? version : dVersion;

                default:
                    return version;
            }
        }

        /// <summary>
        /// Some cases the version in dll is more exact (enativ v4)
        /// </summary>
        /// <returns></returns>
        private string GetVersionByDll()
        {
            string dllLocation = IsOS64Bit() ? @"C:\Windows\syswow64\nwmedia\nwmedia.dll" : @"C:\Windows\system32\nwmedia\nwmedia.dll";
            Log.FileWriteLog("GetVersionByDll, dllLocation: " + dllLocation);
            return File.Exists(dllLocation) ? FileVersionInfo.GetVersionInfo(dllLocation).FileVersion : string.Empty;
        }

        /// <summary>
        /// Access pointer on api method IsWow
        /// </summary>
        /// <returns>pointer on api method</returns>
        private IsWow64ProcessDelegate GetIsWow64ProcessDelegate()
        {
            IntPtr handle = LoadLibrary("kernel32");
            if (handle != IntPtr.Zero)
            {
                IntPtr fnPtr = GetProcAddress(handle, "IsWow64Process");
                if (fnPtr != IntPtr.Zero)
                {
                    return (IsWow64ProcessDelegate)Marshal.GetDelegateForFunctionPointer((IntPtr)fnPtr, typeof(IsWow64ProcessDelegate));
                }
            }

            return null;
        }

        /// <summary>
        /// Use a method IsWow64Process in kernel32.dll
        /// </summary>
        /// <returns>True, if OS is 64 bit</returns>
        private bool Is32BitProcessOn64BitProcessor()
        {
            IsWow64ProcessDelegate fnDelegate = GetIsWow64ProcessDelegate();

            if (fnDelegate == null)
            {
                return false;
            }

            bool isWow64Process;
            bool retval = fnDelegate.Invoke(Process.GetCurrentProcess().Handle, out isWow64Process);

            if (retval == false)
            {
                return false;
            }

            return isWow64Process;
        }

        #endregion
        #endregion
    }
}
