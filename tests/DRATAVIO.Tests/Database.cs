using System;
using System.Diagnostics;
using System.IO;
using System.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRATAVIO.Tests
{
    /// <summary>
    /// Makes the scratch database once per test run with the README's script (db/setup.sh --fresh,
    /// on DRATAVIO_DB_PORT, 3307 unless set) and opens the program's shared connection on it.
    /// </summary>
    public static class Database
    {
        private static bool ready;

        public static string Root
        {
            get
            {
                string d = AppDomain.CurrentDomain.BaseDirectory;
                while (d != null && !File.Exists(Path.Combine(d, "db", "setup.sh")))
                    d = Path.GetDirectoryName(d);
                return d;
            }
        }

        public static void Ready()
        {
            if (ready) { if (GeneralClass.con.State != ConnectionState.Open) GeneralClass.con.Open(); return; }
            if (Environment.GetEnvironmentVariable("DRATAVIO_DB_PORT") == null)
                Environment.SetEnvironmentVariable("DRATAVIO_DB_PORT", "3307");
            var psi = new ProcessStartInfo("bash", "db/setup.sh --fresh")
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            using (var p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new Exception("db/setup.sh failed: " + err);
            }
            if (GeneralClass.con.State != ConnectionState.Open) GeneralClass.con.Open();
            ready = true;
        }
    }
}
