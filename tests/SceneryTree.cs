using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

// The simulator stand-in and the started program see every process and window on the machine,
// so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelleNia.Tests
{
    /// <summary>
    /// A scenery tree in a temporary folder. A seasonal folder holds one
    /// 'area_velvetia_&lt;season&gt;' file per season: .bgl for the active one, .off for the rest.
    /// </summary>
    internal sealed class SceneryTree : IDisposable
    {
        private static readonly string[] Seasons = { "winter", "hardwinter", "spring", "summer", "fall", "noseason" };
        private static readonly string[] Months = { "jan", "feb", "mar", "apr", "may", "jun", "jul", "aug", "sep", "oct", "nov", "dec" };

        public readonly string Root = Path.Combine(Path.GetTempPath(), "mellenia-" + Guid.NewGuid().ToString("N"));

        public SceneryTree()
        {
            Directory.CreateDirectory(Root);
        }

        public string Seasonal(string folder, string activeSeason)
        {
            string path = Folder(folder);
            foreach (string season in Seasons)
            {
                File.WriteAllText(Path.Combine(path, "area_velvetia_" + season + (season == activeSeason ? ".bgl" : ".off")), season);
            }
            return path;
        }

        /// <summary>
        /// Writes a season map that gives winter for every month but July; only the first
        /// monthCount months are written.
        /// </summary>
        public void Map(string folder, string fileName, string julySeason, int monthCount = 12)
        {
            StringBuilder xml = new StringBuilder("<seasonmap>");
            for (int month = 0; month < monthCount; month++)
            {
                xml.AppendFormat("<month name=\"{0}\" season=\"{1}\"/>", Months[month], month == 6 ? julySeason : "winter");
            }
            File.WriteAllText(Path.Combine(Folder(folder), fileName), xml + "</seasonmap>");
        }

        /// <summary>
        /// The seasons whose .bgl file is in the folder, in alphabetical order.
        /// </summary>
        public string Active(string folder)
        {
            return string.Join(",", Directory.GetFiles(Folder(folder), "*.bgl").Select(file => Path.GetFileNameWithoutExtension(file).Substring("area_velvetia_".Length)).OrderBy(season => season));
        }

        public int InactiveCount(string folder)
        {
            return Directory.GetFiles(Folder(folder), "*.off").Length;
        }

        public string Folder(string folder)
        {
            return Directory.CreateDirectory(Path.Combine(Root, folder)).FullName;
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }

        /// <summary>
        /// Starts stubs/simulator under the process name given, through a shell that waits for
        /// it: Mono names the processes it starts itself after the file started, so only a
        /// grandchild is seen under its own name. Stop ends the stand-in and the shell.
        /// </summary>
        public static Process StartSimulator(string processName)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            Process shell = Process.Start(new ProcessStartInfo("bash", "-c \"\\\"$0\\\" $1 & wait\" \"" + Path.Combine(folder, "stubs", "simulator") + "\" " + processName) { UseShellExecute = false });
            Assert.True(WaitUntil(() => Process.GetProcessesByName(processName).Length > 0));
            return shell;
        }

        public static void Stop(Process shell)
        {
            Run("pkill", "-P " + shell.Id);
            shell.WaitForExit();
        }

        public static string Run(string fileName, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        public static bool WaitUntil(Func<bool> condition)
        {
            for (int attempt = 0; attempt < 150; attempt++)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(200);
            }
            return false;
        }
    }
}
