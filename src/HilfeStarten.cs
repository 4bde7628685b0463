/*
 * Launches a PowerShell script that sits beside the executable in a hidden, profile-free process,
 * and exits without waiting for it. Exit code 0 means the process started, 1 means the script is
 * missing and 2 means the start threw; both failures show a notice box.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class HilfeStarten
{
    [STAThread]
    private static int Main()
    {
        // App base directory, so the script is found regardless of the current directory.
        string basisOrdner = AppDomain.CurrentDomain.BaseDirectory;
        string agentScript = Path.Combine(basisOrdner, "WelmeLio-Agent.ps1");

        if (!File.Exists(agentScript))
        {
            MessageBox.Show(
                "Die RenveTo Hilfe ist nicht vollständig eingerichtet.\n\nBitte rufen Sie Max an: +41 00 000 00 00",
                "RenveTo Hilfe",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information
            );

            return 1;
        }

        string shell = Path.Combine(Environment.SystemDirectory, @"WindowsPowerShell\v1.0\powershell.exe");
        if (!File.Exists(shell))
        {
            // The bare name relies on the normal executable search path.
            shell = "powershell.exe";
        }

        try
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = shell;
            // The quotes keep a path with spaces as one argument.
            startInfo.Arguments = "-NoProfile -ExecutionPolicy Bypass -WindowStyle Hidden -File \"" + agentScript + "\"";
            startInfo.WorkingDirectory = basisOrdner;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;

            Process.Start(startInfo);
            // Zero reports only that the process started, not how the script ends.
            return 0;
        }
        catch (Exception)
        {
            MessageBox.Show(
                "Die RenveTo Hilfe konnte nicht gestartet werden.\n\nBitte rufen Sie Max an: +41 00 000 00 00",
                "RenveTo Hilfe",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information
            );

            return 2;
        }
    }
}
