/*
 * Command-line demo of the licensing manager. It initializes against the server named by the first
 * argument, lists the available features, then logs in and out of each feature named by the
 * remaining arguments. Every licensing error is printed with its status. A failed initialization
 * ends the run with exit code 1 after Finally. Later errors are printed and the run goes on, still
 * ending with Finally and exit code 0.
 */
using telsalia.licensing.data;

using System;
using System.Linq;

namespace telsalia.licensing.example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // At least a server and one feature are needed; for example "no-net editor" gives the
            // server "no-net" and the single feature "editor".
            if (args.Length < 2)
            {
                Console.WriteLine("usage: dotnet run --project example -- SERVER FEATURE [FEATURE...]   (SERVER: no-net or a License Manager's host name)");
                return 1;
            }

            LicensingManager manager = LicensingManager.Instance;

            try
            {
                manager.Initialize(args[0]);
            }
            catch (LicensingException e)
            {
                Print(e);
                manager.Finally();
                return 1;
            }

            try
            {
                foreach (FeatureInfo feature in manager.GetFeatureInfos())
                {
                    Console.WriteLine("feature: " + feature.FeatureName);
                }
            }
            catch (LicensingException e)
            {
                Print(e);
            }

            foreach (string name in args.Skip(1))
            {
                try
                {
                    Licensee licensee = manager.Login(name);
                    Console.WriteLine("logged in to " + name + " as licensee " + licensee.Id + ", last error status " + manager.GetSessionInfo(licensee.Id));
                    manager.Logout(licensee.Id);
                }
                catch (LicensingException e)
                {
                    Print(e);
                }
            }

            manager.Finally();
            return 0;
        }

        private static void Print(LicensingException e)
        {
            Console.WriteLine("status " + e.Status + ": " + e.Message);
        }
    }
}
