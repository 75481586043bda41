using System.Diagnostics;
using System.Windows.Forms;

namespace tpminfo
{
    internal static class ClassInstances
    {
        /// <summary>
        /// A message that this program is already running when another process of the same name
        /// runs; otherwise an empty string.
        /// </summary>
        public static string getConcurrentApps()
        {
            var current = Process.GetCurrentProcess();

            foreach (var process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id)
                {
                    return Application.ProductName + " is already running.";
                }
            }

            return "";
        }
    }
}
