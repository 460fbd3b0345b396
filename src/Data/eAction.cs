namespace HelpMe.Data
{
    public enum eAction
    {
        Uninstall = 1,
        UnInstallWD,
        Reinstall
    }
}
