/*
 * Runs the SQL Server Compact 3.5 English runtime MSI passively, only when its local machine
 * registry key is absent, and waits for the installer to exit.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Threading;

namespace CompactPackInstaller
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                if (Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server Compact Edition\\v3.5\\ENU") == null)
                {
                    Process p = Process.Start("SSCERuntime-ENU.msi", "-passive");

                    while (!p.HasExited)
                    {
                        Thread.Sleep(100);
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are printed, then a keypress is awaited so the message stays visible.
                Console.WriteLine(ex.Message);
                Console.ReadKey();

            }
        }
    }
}
