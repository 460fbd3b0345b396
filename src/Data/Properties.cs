namespace HelpMe.Data
{
    public static class Properties
    {
        public static bool SilentMode { get; private set; }

        static Properties()
        {
        }
    }
}
