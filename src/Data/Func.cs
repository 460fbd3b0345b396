namespace HelpMe.Data
{
    public delegate TResult Func<TResult>();
}
