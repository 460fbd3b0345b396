namespace HelpMe.Lib
{
    public static class Progress
    {
        /// <summary>
        /// False while a long query (WMI) runs and the progress must not be closed
        /// </summary>
        public static bool CanClose { get; set; } = true;
    }
}
