using HelpMe.Data;
using HelpMe.Lib;
using System;

namespace HelpMe.Example
{
    /// <summary>
    /// What help_me does at its start, printed: run it with a user id
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string userId = args.Length > 0 ? args[0] : "0";
            Common common = new Common();

            common.GetApplicationDetails(string.Join(" ", args));
            Console.WriteLine("Administrator: " + common.IsAdministrator());
            Console.WriteLine("Language: " + Lang.UserLang);
            Console.WriteLine("Installed version: " + common.GetVersion());
            Console.WriteLine("User " + userId + ": " + common.GetUserNameById(userId));
            Console.WriteLine("External address: " + common.GetExternalIP());
            Console.WriteLine("Network connected: " + common.IsNetworkConnected());
            Console.WriteLine("Self-update: " + common.SelfUpdate());
        }
    }
}
