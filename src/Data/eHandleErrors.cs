namespace HelpMe.Data
{
    public enum eHandleErrors
    {
        Handle,
        NotFound,
        Error
    }
}
