using HelpMe.Lib;
using System.IO;

namespace HelpMe.Data
{
    public static class Consts
    {
        public static readonly string WELLAVIO_PATH = @"C:\Program Files\tornelia\cydeto\";
        public const string APP_NAME = "cydeto";
        public const string WELLAVIO_KOSHER_INTERNET = "Wellavio Kosher Internet";
        public const string HELP_ME_LOG = "HelpMeLog.log";
        public const string HELP_ME = "HelpMe";

        public const string SYSTEM_32 = @"C:\Windows\system32\";
        public const string SYSTEM_64 = @"C:\Windows\syswow64\";

        public const string DOWNLOAD_VERSIONS_URL = "http://www.vendor.example/download/versions/";

        public const string PREREMOVAL_SERVICE = @"http://bo.vendor.example/ConfirmRemovalV2/PreRemoval.svc/basic";
        public const string DOWNLOAD_FOLDER = @"\enativ\update";

        public static readonly string DWINS_PATH = WELLAVIO_PATH + "dwins.exe";

        public const string dnwmedia64_dll = "dnwmedia64.dll";
        public const string dnwmedia_dll = "dnwmedia.dll";
        public const string Csware = "Csware"; //no extension can refer to both sys and win7 drivers
        public const string Csware64f = "Csware64f";
        public const string Csware64r = "Csware64r";

        public const string Csware_sys = Csware + ".sys";
        public const string Csware64f_sys = Csware64f + ".sys";
        public const string Csware64r_sys = Csware64r + ".sys";
        public const string nwwfp64_sys = "nwwfp64.sys";
        public const string nwwfp_sys = "nwwfp.sys";

        public const string nwmedia_dat = "nwmedia.dat";
        public const string nwmedia_ini = "nwmedia.ini";
        public const string NwmediaOff_dat = "NwmediaOff.dat";
        public const string NwmediaOff_ini = "NwmediaOff.ini";
        public const string registerlsp_ini = "registerlsp.ini";
        public const string ngbskv_dat = "ngbskv.dat";
        public const string CubeSrv_exe = "CubeSrv.exe";
        public const string ntvsrv_exe = "ntvsrv.exe";
        public const string cacert_der = "cacert.der";
        public const string install_exe = "install.exe";
        public const string InstallDLL_dll = "InstallDLL.dll";
        public const string installdllcom_dll = "installdllcom.dll";
        public const string Interop_PCProxyLib_dll = "Interop.PCProxyLib.dll";
        public const string Interop_REGISTERLSPCOMLib_dll = "Interop.REGISTERLSPCOMLib.dll";
        public const string InstallDLL2_dll = "InstallDLL2.dll";
        public const string InstallDLL64_dll = "InstallDLL64.dll";
        public const string intvlp_x64_exe = "intvlp_x64.exe";
        public const string intvlp_exe = "intvlp.exe";
        public const string nwmedia_exe = "nwmedia.exe";
        public const string TorneliaCert_dll = "TorneliaCert.dll";
        public const string WaitForm_exe = "WaitForm.exe";
        public const string HtmlAgilityPack_dll = "HtmlAgilityPack.dll";

        public const string Csware_sys_win7 = "Csware.sys.win7";
        public const string freebl3_dll = "freebl3.dll";
        public const string libnspr4_dll = "libnspr4.dll";
        public const string libplc4_dll = "libplc4.dll";
        public const string libplds4_dll = "libplds4.dll";
        public const string libwebp_dll = "libwebp.dll";
        public const string MSCOMCTL_OCX = "MSCOMCTL.OCX";
        public const string msjava_dll = "msjava.dll";
        public const string msvbvm60_dll = "msvbvm60.dll";
        public const string msvcm90_dll = "msvcm90.dll";
        public const string MSWINSCK_OCX = "MSWINSCK.OCX";
        public const string nss3_dll = "nss3.dll";
        public const string nssckbi_dll = "nssckbi.dll";
        public const string nssdbm3_dll = "nssdbm3.dll";
        public const string nssutil3_dll = "nssutil3.dll";
        public const string nwmedia_dll = "nwmedia.dll";
        public const string NWMedia_exe = "NWMedia.exe";
        public const string NWMonitor_exe = "NWMonitor.exe";
        public const string smime3_dll = "smime3.dll";
        public const string softokn3_dll = "softokn3.dll";
        public const string SpOrder_dll = "SpOrder.dll";
        public const string sqlite3_dll = "sqlite3.dll";
        public const string VB6STKIT_DLL = "VB6STKIT.DLL";
        public const string avcodec_62_dll = "avcodec-62.dll";
        public const string opencv_world4120_dll = "opencv_world4120.dll";
        public const string avformat_62_dll = "avformat-62.dll";
        public const string avutil_60_dll = "avutil-60.dll";
        public const string swscale_9_dll = "swscale-9.dll";
        public const string swresample_6_dll = "swresample-6.dll";

        public const string msvcp140_dll = "msvcp140.dll";
        public const string ucrtbase_dll = "ucrtbase.dll";
        public const string vcruntime140_dll = "vcruntime140.dll";
        public const string vcruntime140_1_dll = "vcruntime140_1.dll";
        public const string concrt140_dll = "concrt140.dll";

        public const string api_ms_win_core_console_l1_1_0_dll = "api-ms-win-core-console-l1-1-0.dll";
        public const string api_ms_win_core_datetime_l1_1_0_dll = "api-ms-win-core-datetime-l1-1-0.dll";
        public const string api_ms_win_core_debug_l1_1_0_dll = "api-ms-win-core-debug-l1-1-0.dll";
        public const string api_ms_win_core_errorhandling_l1_1_0_dll = "api-ms-win-core-errorhandling-l1-1-0.dll";
        public const string api_ms_win_core_file_l1_1_0_dll = "api-ms-win-core-file-l1-1-0.dll";
        public const string api_ms_win_core_file_l1_2_0_dll = "api-ms-win-core-file-l1-2-0.dll";
        public const string api_ms_win_core_file_l2_1_0_dll = "api-ms-win-core-file-l2-1-0.dll";
        public const string api_ms_win_core_handle_l1_1_0_dll = "api-ms-win-core-handle-l1-1-0.dll";
        public const string api_ms_win_core_heap_l1_1_0_dll = "api-ms-win-core-heap-l1-1-0.dll";
        public const string api_ms_win_core_interlocked_l1_1_0_dll = "api-ms-win-core-interlocked-l1-1-0.dll";
        public const string api_ms_win_core_libraryloader_l1_1_0_dll = "api-ms-win-core-libraryloader-l1-1-0.dll";
        public const string api_ms_win_core_localization_l1_2_0_dll = "api-ms-win-core-localization-l1-2-0.dll";
        public const string api_ms_win_core_memory_l1_1_0_dll = "api-ms-win-core-memory-l1-1-0.dll";
        public const string api_ms_win_core_namedpipe_l1_1_0_dll = "api-ms-win-core-namedpipe-l1-1-0.dll";
        public const string api_ms_win_core_processenvironment_l1_1_0_dll = "api-ms-win-core-processenvironment-l1-1-0.dll";
        public const string api_ms_win_core_processthreads_l1_1_0_dll = "api-ms-win-core-processthreads-l1-1-0.dll";
        public const string api_ms_win_core_processthreads_l1_1_1_dll = "api-ms-win-core-processthreads-l1-1-1.dll";
        public const string api_ms_win_core_profile_l1_1_0_dll = "api-ms-win-core-profile-l1-1-0.dll";
        public const string api_ms_win_core_rtlsupport_l1_1_0_dll = "api-ms-win-core-rtlsupport-l1-1-0.dll";
        public const string api_ms_win_core_string_l1_1_0_dll = "api-ms-win-core-string-l1-1-0.dll";
        public const string api_ms_win_core_synch_l1_1_0_dll = "api-ms-win-core-synch-l1-1-0.dll";
        public const string api_ms_win_core_synch_l1_2_0_dll = "api-ms-win-core-synch-l1-2-0.dll";
        public const string api_ms_win_core_sysinfo_l1_1_0_dll = "api-ms-win-core-sysinfo-l1-1-0.dll";
        public const string api_ms_win_core_timezone_l1_1_0_dll = "api-ms-win-core-timezone-l1-1-0.dll";
        public const string api_ms_win_core_util_l1_1_0_dll = "api-ms-win-core-util-l1-1-0.dll";
        public const string api_ms_win_crt_conio_l1_1_0_dll = "api-ms-win-crt-conio-l1-1-0.dll";
        public const string api_ms_win_crt_convert_l1_1_0_dll = "api-ms-win-crt-convert-l1-1-0.dll";
        public const string api_ms_win_crt_environment_l1_1_0_dll = "api-ms-win-crt-environment-l1-1-0.dll";
        public const string api_ms_win_crt_filesystem_l1_1_0_dll = "api-ms-win-crt-filesystem-l1-1-0.dll";
        public const string api_ms_win_crt_heap_l1_1_0_dll = "api-ms-win-crt-heap-l1-1-0.dll";
        public const string api_ms_win_crt_locale_l1_1_0_dll = "api-ms-win-crt-locale-l1-1-0.dll";
        public const string api_ms_win_crt_math_l1_1_0_dll = "api-ms-win-crt-math-l1-1-0.dll";
        public const string api_ms_win_crt_multibyte_l1_1_0_dll = "api-ms-win-crt-multibyte-l1-1-0.dll";
        public const string api_ms_win_crt_private_l1_1_0_dll = "api-ms-win-crt-private-l1-1-0.dll";
        public const string api_ms_win_crt_process_l1_1_0_dll = "api-ms-win-crt-process-l1-1-0.dll";
        public const string api_ms_win_crt_runtime_l1_1_0_dll = "api-ms-win-crt-runtime-l1-1-0.dll";
        public const string api_ms_win_crt_stdio_l1_1_0_dll = "api-ms-win-crt-stdio-l1-1-0.dll";
        public const string api_ms_win_crt_string_l1_1_0_dll = "api-ms-win-crt-string-l1-1-0.dll";
        public const string api_ms_win_crt_time_l1_1_0_dll = "api-ms-win-crt-time-l1-1-0.dll";
        public const string api_ms_win_crt_utility_l1_1_0_dll = "api-ms-win-crt-utility-l1-1-0.dll";

        public static readonly string[] WellavioRootFiles = { nwmedia_dat, nwmedia_ini, NwmediaOff_dat, NwmediaOff_ini, registerlsp_ini, ngbskv_dat };

        public static readonly string[] WellavioNwmediaFiles =
            { nwmedia_dat, nwmedia_ini, NwmediaOff_dat, NwmediaOff_ini, registerlsp_ini
            , ngbskv_dat, CubeSrv_exe, ntvsrv_exe, cacert_der, Csware_sys, install_exe, InstallDLL_dll, InstallDLL2_dll, InstallDLL64_dll
            , installdllcom_dll, Interop_PCProxyLib_dll, Interop_REGISTERLSPCOMLib_dll, intvlp_x64_exe, intvlp_exe, TorneliaCert_dll, WaitForm_exe
            , Csware_sys_win7, freebl3_dll, libnspr4_dll, libplc4_dll, libplds4_dll, libwebp_dll, MSCOMCTL_OCX, msjava_dll, msvbvm60_dll
            , msvcm90_dll, MSWINSCK_OCX, nss3_dll, nssckbi_dll, nssdbm3_dll, nssutil3_dll, nwmedia_dll, NWMedia_exe, NWMonitor_exe, smime3_dll
            , softokn3_dll, SpOrder_dll, sqlite3_dll, VB6STKIT_DLL, HtmlAgilityPack_dll, avcodec_62_dll, opencv_world4120_dll, avformat_62_dll
            , avutil_60_dll, swscale_9_dll, swresample_6_dll, api_ms_win_core_console_l1_1_0_dll, api_ms_win_core_datetime_l1_1_0_dll
            , api_ms_win_core_debug_l1_1_0_dll, api_ms_win_core_errorhandling_l1_1_0_dll, api_ms_win_core_file_l1_1_0_dll, api_ms_win_core_file_l1_2_0_dll
            , api_ms_win_core_file_l2_1_0_dll, api_ms_win_core_handle_l1_1_0_dll, api_ms_win_core_heap_l1_1_0_dll, api_ms_win_core_interlocked_l1_1_0_dll
            , api_ms_win_core_libraryloader_l1_1_0_dll, api_ms_win_core_localization_l1_2_0_dll, api_ms_win_core_memory_l1_1_0_dll
            , api_ms_win_core_namedpipe_l1_1_0_dll, api_ms_win_core_processenvironment_l1_1_0_dll, api_ms_win_core_processthreads_l1_1_0_dll
            , api_ms_win_core_processthreads_l1_1_1_dll, api_ms_win_core_profile_l1_1_0_dll, api_ms_win_core_rtlsupport_l1_1_0_dll, api_ms_win_core_string_l1_1_0_dll
            , api_ms_win_core_synch_l1_1_0_dll, api_ms_win_core_synch_l1_2_0_dll, api_ms_win_core_sysinfo_l1_1_0_dll, api_ms_win_core_timezone_l1_1_0_dll
            , api_ms_win_core_util_l1_1_0_dll, api_ms_win_crt_conio_l1_1_0_dll, api_ms_win_crt_convert_l1_1_0_dll, api_ms_win_crt_environment_l1_1_0_dll
            , api_ms_win_crt_filesystem_l1_1_0_dll, api_ms_win_crt_heap_l1_1_0_dll, api_ms_win_crt_locale_l1_1_0_dll, api_ms_win_crt_math_l1_1_0_dll
            , api_ms_win_crt_multibyte_l1_1_0_dll, api_ms_win_crt_private_l1_1_0_dll, api_ms_win_crt_process_l1_1_0_dll, api_ms_win_crt_runtime_l1_1_0_dll
            , api_ms_win_crt_stdio_l1_1_0_dll, api_ms_win_crt_string_l1_1_0_dll, api_ms_win_crt_time_l1_1_0_dll, api_ms_win_crt_utility_l1_1_0_dll
            , concrt140_dll, msvcp140_dll, ucrtbase_dll, vcruntime140_dll, vcruntime140_1_dll };

        static Consts()
        {
            if (System.IO.File.Exists(WELLAVIO_PATH + Interop_PCProxyLib_dll) == false && File.Exists(@"C:\Program Files\tornelia\cydeto\Program Files\USA Wellavio\Wellavio Kosher Internet\Interop.PCProxyLib.dll"))
                WELLAVIO_PATH = @"C:\Program Files\USA Wellavio\Wellavio Kosher Internet\";
        }
    }
}
