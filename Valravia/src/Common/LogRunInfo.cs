/*
 * Records messages in a text file in the working directory, skipping repeats. Ready must run
 * first: it empties the file and sets the shared handle that Write reads and appends to.
 */
using System;
using System.Linq;
using System.IO;

namespace Valravia.Common
{
    public class LogRunInfo
    {
        static FileInfo logFile;

        public static void Ready()
        {
            logFile = new FileInfo("LogFile.txt");
            logFile.Create().Dispose();
        }

        public static void Write(string s)
        {
            string read = File.ReadAllText(logFile.FullName);
            // This is a substring check, so a message that appears inside an earlier, longer one
            // is skipped too.
            if (!read.Contains(s))
            {
                File.AppendAllText(logFile.FullName, "\n" + s + "\n");
            }
        }
    }
}
