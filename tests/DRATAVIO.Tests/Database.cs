using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRATAVIO.Tests
{
    /// <summary>
    /// Makes the scratch database with the README's script (db/setup.sh --fresh, on
    /// DRATAVIO_DB_PORT, 3307 unless set) once for each test class, so that no class sees another's
    /// rows, and opens the program's shared connection on it.
    /// </summary>
    public static class Database
    {
        private static Type owner;

        /// <summary>How many times the database has been made afresh; data made once per database compares it.</summary>
        public static int Made { get; private set; }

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
            // Forms the last test left behind are finalized here, while no test thread draws:
            // libgdiplus frees their fonts on Mono's finalizer thread, and doing that beside
            // drawing corrupts its heap now and then.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Type testClass = TestClass();
            if (testClass == owner) { if (GeneralClass.con.State != ConnectionState.Open) GeneralClass.con.Open(); return; }
            foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                f.Dispose();   // forms the previous test class left open, so few are left at shutdown
            ProgramState();
            if (Environment.GetEnvironmentVariable("DRATAVIO_DB_PORT") == null)
                Environment.SetEnvironmentVariable("DRATAVIO_DB_PORT", "3307");
            GeneralClass.con.Close();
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
            owner = testClass;
            Made++;
        }

        private static System.Collections.Generic.Dictionary<System.Reflection.FieldInfo, object> state;

        /// <summary>
        /// Puts the program's shared settings (the static fields of GeneralClass, GeneralClass2 and
        /// ClassForLocVar) back to what they were before the first test class ran, as a new login
        /// would find them, so that no class sees another's settings.
        /// </summary>
        private static void ProgramState()
        {
            var fields = new[] { typeof(GeneralClass), typeof(GeneralClass2), typeof(ClassForLocVar) }
                .SelectMany(t => t.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                .Where(f => !f.IsLiteral && !f.IsInitOnly);
            if (state == null) state = fields.ToDictionary(f => f, f => f.GetValue(null));
            else foreach (var kv in state) kv.Key.SetValue(null, kv.Value);
        }

        /// <summary>The test class whose test is running: the outermost caller in this assembly.</summary>
        private static Type TestClass()
        {
            Type found = null;
            foreach (StackFrame f in new StackTrace().GetFrames())
            {
                Type t = f.GetMethod()?.DeclaringType;
                if (t == null || t.Assembly != typeof(Database).Assembly) continue;
                while (t.DeclaringType != null) t = t.DeclaringType;
                found = t;
            }
            return found;
        }
    }
}
