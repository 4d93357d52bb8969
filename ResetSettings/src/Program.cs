/*
 * Deletes the files directly inside the per-user application data folder "apachelogsview", leaving
 * its subfolders alone. It first warns if a process of that name is running, then lists the
 * folder's top-level files, asks for confirmation and hands the list to deleteFiles, which retries
 * each file before moving on.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace ResetSettings
{
    public class Program
    {
        /// <summary>
        /// Each path gets up to five delete attempts with a 100 ms pause after each failure; a file
        /// still failing is skipped, and no delete error leaves this method.
        /// </summary>
        private static void deleteFiles(string[] dir)
        {
            foreach(string file in dir)
            {
                int count = 0;
                while (count < 5)
                {
                    try
                    {
                        // Counting before the delete makes a failed attempt use up one of the five
                        // tries, so a locked file costs about 500 ms.
                        count += 1;
                        File.Delete(file);
                        break;
                    }
                    catch
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                }
            }
        }
        static void Main(string[] args)
        {
            Console.WriteLine("Apache Logs Viewer Reset Settings");
            Console.WriteLine("=================================");

            // The warning only pauses; any key continues.
            if (Process.GetProcessesByName("apachelogsview").Length > 0)
            {
                Console.WriteLine("WARNING: Apache Logs Viewer is currently running.");
                Console.WriteLine("Please close before continuing.");
                Console.WriteLine("Press any key to continue...");
                Console.ReadKey();
            }

            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string settingsPath = Path.Combine(appData, "apachelogsview");
            // A missing folder becomes an empty array so the "Nothing to Delete" branch runs
            // instead of GetFiles throwing.
            string[] directory = Directory.Exists(settingsPath) ? Directory.GetFiles(settingsPath) : new string[0];

            if (directory.Length > 0)
            {
                Console.WriteLine("Sure to delete GARVEDEX configuration including backup? [Y/n]");

                ConsoleKeyInfo ConsoleKey = Console.ReadKey();
                // Enter counts as yes, matching the capital Y default in the prompt; any other key
                // quits.
                if (ConsoleKey.KeyChar == 'Y' || ConsoleKey.KeyChar == 'y' || ConsoleKey.Key == System.ConsoleKey.Enter)
                {
                    try
                    {
                        deleteFiles(directory);
                        Console.WriteLine("GARVEDEX Configuration Deleted");
                    }
                    catch
                    {
                        Console.WriteLine("GARVEDEX Configuration Delete Failed");
                    }
                }
                else
                {
                    Console.WriteLine("Quit");
                }

            } else 
            {
                Console.WriteLine("Nothing to Delete!");
            }
            Console.WriteLine();
        }
    }
}
