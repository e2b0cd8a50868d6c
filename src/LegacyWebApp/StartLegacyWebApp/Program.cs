/*
 * Hosts this executable's own folder as a web app on the configured port, opens the configured URL
 * in a browser, and serves until a key is pressed.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using CassiniDev;
namespace StartLegacyWebApp
{
    class Program
    {
        static void Main(string[] args)
        {
            string portStr = ConfigurationManager.AppSettings["port"];
            string url = ConfigurationManager.AppSettings["url"];
            var dirPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            int port;
            // A missing or non-numeric "port" setting makes TryParse fail, so the else branch
            // reports an error and nothing starts.
            bool validPortNumber = Int32.TryParse(portStr, out port);
            bool validDirPath = Directory.Exists(dirPath);

            if (validPortNumber && validDirPath)
            {
                Server legacyLobApp = new Server(port, dirPath);
                legacyLobApp.Start();
                Console.WriteLine("Starting the Legacy Web App at port " + portStr + " .Press any key to stop the server.");
                Console.WriteLine("Opening url:" + url);
                // On Unix the URL is passed to xdg-open; elsewhere Process.Start is given the URL
                // directly.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", url);
                else
                    Process.Start(url);
                // Blocking here keeps the process, and with it the server, alive until a key is
                // pressed.
                Console.ReadKey();
            }
            else
            {
                Console.WriteLine("Invalid port or physical path configuration");
            }
        }
    }
}
