namespace HelpMe.Data
{
    public static class CommonData
    {
        private static int userId;
        private static bool exitApplication;
        private static string flowerKey;
        private static string sunKey;
        private static string cmdKey;

        public static int GetUserId()
        {
            return userId;
        }

        public static bool GetExitApplication()
        {
            return exitApplication;
        }

        public static void SetExitApplication(bool value)
        {
            exitApplication = value;
        }

        public static void SetFlowerKey(string value)
        {
            flowerKey = value;
        }

        public static void SetSunKey(string value)
        {
            sunKey = value;
        }

        public static void SetCmdKey(string value)
        {
            cmdKey = value;
        }
    }
}
