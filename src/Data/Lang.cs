using System;
using System.IO;
using System.Reflection;

#pragma warning disable IDE1006 // נוהלי סגנון - הערכים ישמשו כרשומות גלובליות
namespace HelpMe.Data
{
    public static class Lang
    {
        public static string UserLang { get; private set; }
        public static string VersionStr { get; private set; }
        public static bool isUSAuser { get; private set; }
        public static string AreCompleted { get; private set; }
        public static string CompletelyRemove { get; private set; }
        public static string CriticalFailure { get; private set; }
        public static string Done { get; private set; }
        public static string DontCloseTheWindow { get; private set; }
        public static string DowloadRequiredFiles { get; private set; }
        public static string InstallerLink { get; private set; }
        public static string InstallerName { get; private set; }
        public static string WellavioIsNotInstall { get; private set; }
        public static string NotCompletelyRemoving { get; private set; }
        public static string NotPossibleToRemove { get; private set; }
        public static string NoUninstallConfirm { get; private set; }
        public static string Ok { get; private set; }
        public static string PleaseWaitForTheRemoving { get; private set; }
        public static string PrepareForRemoval { get; private set; }
        public static string ProtectionOnly { get; private set; }
        public static string RemovalSuccess { get; private set; }
        public static string Removing { get; private set; }
        public static string SetupDownloadPleaseReboot { get; private set; }
        public static string SetupFailed { get; private set; }
        public static string TheDownloadDone { get; private set; }
        public static string UninstallAndReinstall { get; private set; }
        public static string WfpStatus { get; private set; }
        public static string WDStatus { get; private set; }
        public static string Stop { get; private set; }
        public static string Start { get; private set; }
        public static string IsRuning { get; private set; }
        public static string IsNotRuning { get; private set; }
        public static string ProtectionIsRuning { get; private set; }
        public static string ProtectionIsNotRuning { get; private set; }
        public static string WhatDoYouWantToRemove { get; private set; }
        public static string RemovalFailed { get; private set; }
        public static string RequiredVersion { get; private set; }
        public static string Downloading { get; private set; }
        public static string NotCompleteSuccessfully { get; private set; }
        public static string Closing { get; private set; }
        public static string InitializingSettings { get; private set; }
        public static string WrongCode { get; private set; }
        public static string UpdateConfNotExists { get; private set; }
        public static string UpdateFileNotExists { get; private set; }
        public static string SomethingHasGoneWrong { get; private set; }
        public static string SuccessUpdateLatestVersion { get; private set; }
        public static string UpdateFileNotExistsOnConf { get; private set; }
        public static string FreezeServiceInstalled { get; private set; }
        public static string NotAdminPrivileges { get; private set; }
        public static string UserNotExists { get; private set; }
        public static string PleaseWait { get; private set; }
        public static string PermissionNotFound { get; private set; }
        public static string Clean { get; private set; }
        public static string Repair { get; private set; }
        public static string SaveWork { get; private set; }
        public static string CriticalFile { get; private set; }
        public static string CriticalError { get; private set; }
        public static string WarningMissingFile { get; private set; }
        public static string InstallC2015 { get; private set; }
        public static string DownloadingUpdateFailed { get; private set; }
        public static string Warning22 { get; private set; }
        public static string Warning23 { get; private set; }
        public static string Warning24 { get; private set; }
        public static string Warning25 { get; private set; }
        public static string MissingKeys { get; private set; }
        public static string FatalError1 { get; private set; }
        public static string FatalError2 { get; private set; }
        public static string FatalError3 { get; private set; }
        public static string SuccessDone { get; private set; }
        public static string FailureSelfUpdate { get; private set; }
        public static string AlreadyRunning { get; private set; }

        static Lang()
        {
            UserLang = GetUserLang();
            VersionStr = "V " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Init();
        }

        private static string GetUserLang()
        {
            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\eWellavio\us.dat";
            string lang = "";

            if (File.Exists(filePath))
            {
                lang = "en-US";
            }
            else
            {
                lang = "He";
            }

            if (CommonData.GetUserId() != 20117)
            {
                var adminBy = new Lib.Common().AdminBy(CommonData.GetUserId().ToString());
                if (adminBy == "us")
                {
                    return "en-US";
                }
                else if (adminBy == "il")
                {
                    return "He";
                }
            }

            return lang;
        }

        private static void Init()
        {
            if (UserLang == "He")
            {
                isUSAuser = false;
                AreCompleted = "הושלמו";
                CompletelyRemove = "הסרה מלאה";
                CriticalFailure = "לא ניתן להמשיך בתהליך ההסרה בעקבות כשל קריטי בהפעלת קובץ";
                Done = "הסתיים";
                DontCloseTheWindow = "אל תסגור את החלון עד לסיום הפעולה";
                DowloadRequiredFiles = "מוריד קבצים נדרשים";
                InstallerLink = "http://download.vendor.example/wellavio_v4.exe";
                InstallerName = "wellavio_v4.exe";
                WellavioIsNotInstall = "לא נמצאה התקנה של נתיב במחשב זה";
                NotCompletelyRemoving = "התוכנה לא הוסרה במלואה, יש להשלים את הליך ההסרה מלוח הבקרה!";
                NotPossibleToRemove = "לא יהיה ניתן לבצע הסרה מלוח הבקרה בדרך רגילה";
                NoUninstallConfirm = "לא התקבל אישור הסרה מהשרת";
                Ok = "אישור";
                PleaseWait = "אנא המתן";
                PleaseWaitForTheRemoving = "אנא המתן לסיום התהליך. שלב ";
                PrepareForRemoval = "מתכונן להסרה ..";
                ProtectionOnly = "הסרת הגנה בלבד";
                RemovalSuccess = "ההסרה הסתיימה בהצלחה! יש לבצע הפעלה מחדש למחשב";
                Removing = "מבצע הסרה";
                SetupDownloadPleaseReboot = "הקובץ מוכן להתקנה. הפעל מחדש את המחשב כעת";
                SetupFailed = "הורדת קובץ ההתקנה נכשלה. הפעל מחדש את המחשב והורד ידנית את הקובץ מהקישור";
                TheDownloadDone = "ההורדה הסתיימה";
                UninstallAndReinstall = "הסרה והתקנה מחדש";
                Stop = "עצור";
                Start = "הפעל";
                IsRuning = "פעיל";
                IsNotRuning = "לא פעיל";
                ProtectionIsRuning = "הגנה פעילה";
                ProtectionIsNotRuning = "הגנה לא פעילה";
                WfpStatus = "מצב חסימה";
                WDStatus = "מצב ההגנה";
                WhatDoYouWantToRemove = "?מה ברצונך להסיר";
                RemovalFailed = "ההסרה נכשלה";
                RequiredVersion = "ההסרה הנדרשת היא :";
                Downloading = "מתחיל הורדה";
                Closing = "מבצע סגירה";
                InitializingSettings = "...מאתחל הגדרות";
                NotCompleteSuccessfully = "התהליך לא הסתיים בהצלחה, נסה שנית";
                WrongCode = "הקוד שגוי";
                UpdateConfNotExists = "קובץ הגדרות עבור תהליך העדכון לא קיים. ולכן תהליך העדכון מופסק";
                UpdateFileNotExists = "קובץ העדכון לא קיים. ולכן תהליך העדכון מופסק";
                SomethingHasGoneWrong = "אירעה שגיאה בעת הנסיון לבצע עדכון גירסה. צור בבקשה קשר עם מוקד התמיכה של נתיב";
                SuccessUpdateLatestVersion = "נתיב עודכנה במחשבך בהצלחה לגירסה העדכנית ביותר.";
                UpdateFileNotExistsOnConf = "שם קובץ התקנת העדכון אינו ידוע. ולכן תהליך העדכון מופסק";
                FreezeServiceInstalled = "שים לב. במחשבך מותקנת תוכנת הקפאה\n Deep Freeze.\n כאשר תוכנה זו פעילה שינויים המתבצעים במחשב חוזרים לאחור בעת הפעלתו מחדש\nלחץ על אישור רק לאחר שאתה הופך את התוכנה ללא פעילה";
                NotAdminPrivileges = "המשתמש אינו משתמש מנהל ולכן התוכנה לא תוכל לעבוד כראוי. עבור למשתמש מנהל במחשב והפעל שוב את התוכנה!";
                UserNotExists = "User not exists";
                PermissionNotFound = "permissionId not found";
                Clean = "ניקוי שאריות";
                Repair = "תיקון התקנה";
                SaveWork = "שמור בבקשה את העבודות הפתוחות שלך. המחשב יופעל מחדש אוטומטית במהלך תהליך העדכון. להמשיך בתהליך העדכון לחץ 'אישור' אחרת לחץ 'ביטול'";
                CriticalFile = "קובץ קריטי עבור תהליך התיקון חסר";
                CriticalError = "אירעה שגיאה קריטית";
                WarningMissingFile = "תהליך השגת קובץ ההתקנה לשם תיקון נכשל";
                InstallC2015 = "התקנת C++ 2015 נכשלה. ללא ש C++ 2015 מותקן במחשב התקנת נתיב לא תצליח ולכן התהליך מופסק!";
                DownloadingUpdateFailed = "הורדת קובץ העדכון נכשלה. ולכן תהליך העדכון מופסק";
                Warning22 = "העתקה של קובץ קריטי עבור תהליך התיקון נכשלה";
                Warning23 = "העתקה של קובץ קריטי עבור התהליך נכשלה";
                Warning24 = "ארעה שגיאה";
                Warning25 = "WFP לא מותקן ";
                MissingKeys = "missing keys";
                FatalError1 = "שגיאה בהרצת התוכנית קוד שגיאה 891. צור בבקשה קשר עם מוקד התמיכה של נתיב";
                FatalError2 = "שגיאה בהרצת התוכנית קוד שגיאה 892. צור בבקשה קשר עם מוקד התמיכה של נתיב";
                FatalError3 = "שגיאה בהרצת התוכנית קוד שגיאה 893. צור בבקשה קשר עם מוקד התמיכה של נתיב";
                SuccessDone = "הפעולה הסתיימה בהצלחה";
                FailureSelfUpdate = "קיים עדכון חדש אך העדכון האוטומטי נכשל. לא ניתן להמשיך עם הגרסה הישנה. יש להוריד את הגרסה החדשה מהאתר: http://www.vendor.example/166";
                AlreadyRunning = "התוכנה כבר פועלת";
            }
            else
            {
                isUSAuser = true;
                AreCompleted = "are completed";
                CompletelyRemove = "Completely remove";
                CriticalFailure = "You cannot continue uninstall the app because of a critical failure in the operation of File";
                Done = "Done!";
                DontCloseTheWindow = "Don't close the window until it works";
                DowloadRequiredFiles = "Download required files";
                InstallerLink = "http://portal.vendor-us.example/sites/default/files/WellavioSetup.exe";
                InstallerName = "WellavioSetup.exe";
                WellavioIsNotInstall = "Wellavio is not install on the computer";
                NotCompletelyRemoving = "The software is not removed completely, you must complete the removal process from the control panel!";
                NotPossibleToRemove = "Will not be possible to remove from the control panel normal way";
                NoUninstallConfirm = "There was no uninstall confirmation from the server";
                Ok = "Ok";
                PleaseWait = "Please wait";
                PleaseWaitForTheRemoving = "Please wait for the removal process. Step ";
                PrepareForRemoval = "Prepare for removal ..";
                ProtectionOnly = "Protection only";
                RemovalSuccess = "Removal completed successfully! The computer must be restarted.";
                Removing = "Removing";
                SetupDownloadPleaseReboot = "The setup file has been successfully downloaded. Please reboot your computer.";
                SetupFailed = "The setup file has failed to download. Please download the file manually from this link:";
                TheDownloadDone = "The download is done.";
                UninstallAndReinstall = "Uninstall && Reinstall";
                Stop = "Stop";
                Start = "Start";
                IsRuning = "running";
                IsNotRuning = "not runing";
                ProtectionIsRuning = "Protection is running";
                ProtectionIsNotRuning = "Protection is not runing";
                WfpStatus = "Block Mode";
                WDStatus = "Protection Status";
                WhatDoYouWantToRemove = "What do you want to remove?";
                RemovalFailed = "Removal failed";
                RequiredVersion = "The required version is:";
                Downloading = "Start Downloading";
                Closing = "Closing..";
                InitializingSettings = "Initializing Settings...";
                NotCompleteSuccessfully = "The process did not complete successfully, please retry";
                WrongCode = "wrong code";
                UpdateConfNotExists = "update configuration file not exists, update will stop now";
                UpdateFileNotExists = "update file not exists, update will stop now";
                SomethingHasGoneWrong = "Something has gone wrong with the update.Please contact the Wellavio office";
                SuccessUpdateLatestVersion = "You have been successfully updated to the latest version of Wellavio";
                UpdateFileNotExistsOnConf = "update file name not exists on the update configuration file, update will stop now";
                FreezeServiceInstalled = "שים לב. במחשבך מותקנת תוכנת הקפאה Deep Freeze. כאשר תוכנה זו פעילה שינויים המתבצעים במחשב חוזרים לאחור בעת הפעלתו מחדש\nלחץ על אישור רק לאחר שאתה הופך את התוכנה ללא פעילה";
                NotAdminPrivileges = "user is not administrator.run this app again under administrator user!";
                UserNotExists = "User not exists";
                PermissionNotFound = "permissionId not found";
                Clean = "Sterilize";
                Repair = "Repair";
                SaveWork = "Please save your work. The computer will reboot automatically during the update process.\n To proceed click 'OK' otherwise click 'Cancel'";
                CriticalFile = "קובץ קריטי עבור תהליך התיקון חסר";
                CriticalError = "A critical error occurred";
                WarningMissingFile = "תהליך השגת קובץ ההתקנה לשם תיקון נכשל";
                InstallC2015 = "The C++ installation has failed and the update cannot proceed.\n \nThe Wellavio update has been cancelled.";
                DownloadingUpdateFailed = "fail to download update file, update will stop now";
                Warning22 = "העתקה של קובץ קריטי עבור תהליך התיקון נכשלה";
                Warning23 = "העתקה של קובץ קריטי עבור התהליך נכשלה";
                Warning24 = "ארעה שגיאה";
                Warning25 = "WFP is not installed";
                MissingKeys = "missing keys";
                FatalError1 = "שגיאה בהרצת התוכנית קוד שגיאה 891. צור בבקשה קשר עם מוקד התמיכה של נתיב";
                FatalError2 = "שגיאה בהרצת התוכנית קוד שגיאה 892. צור בבקשה קשר עם מוקד התמיכה של נתיב";
                FatalError3 = "שגיאה בהרצת התוכנית קוד שגיאה 893. צור בבקשה קשר עם מוקד התמיכה של נתיב";
                SuccessDone = "הפעולה הסתיימה בהצלחה";
                FailureSelfUpdate = "A new version is available but the automatic update failed. You cannot continue with the old version. Please download the new version from: http://download.vendor.example/help_me.exe";
                AlreadyRunning = "The program is already running";
            }
        }
    }
}
#pragma warning restore IDE1006 // נוהלי סגנון
