// Stand-in for IIS/OwinHost: runs LANLAREL.Api's Startup on the URL given as the first argument
// (default http://localhost:9000/) and serves until the process is stopped. The SQLite databases
// of the profiles are looked for in the folder it is started in.
using Microsoft.Owin.Hosting;
using System;
using System.Threading;

namespace OwinHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://localhost:9000/";
            AppDomain.CurrentDomain.SetData("DataDirectory", Environment.CurrentDirectory);
            using (WebApp.Start<LANLAREL.Api.Startup>(url))
            {
                Console.WriteLine("LANLAREL.Api listening on " + url);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
