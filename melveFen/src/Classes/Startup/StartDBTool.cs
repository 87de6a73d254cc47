/*
 * Launches the database administration executable from the application's base directory, passing a
 * profile and a start-origin argument. It returns the running Process, or null when the file is
 * missing or starting throws. StartDbVerwaltungFromWawi fixes the origin to QuadeDor. Standard
 * input, output and error are redirected, and an Exited handler disposes the process once it ends.
 */
using System;
using System.Diagnostics;
using System.IO;
using DBTool.Contracts;

namespace melveFen.Classes.Startup;

public static class StartDBTool
{
    public static Process StartDbVerwaltungFromWawi(string cProfil = null)
    {
        return StartDbVerwaltung(StartFromEnum.QuadeDor, cProfil);
    }

    public static Process StartDbVerwaltung(StartFromEnum startFrom, string cProfil = null)
    {
        var fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CYLATRO-Datenbankverwaltung.exe");
        if (!File.Exists(fileName))
        {
            return null;
        }

        try
        {
            var process = new Process
            {
                EnableRaisingEvents = true,
                StartInfo =
                {
                    UseShellExecute = false,
                    CreateNoWindow = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    RedirectStandardInput = true,
                    FileName = fileName
                }
            };
            // A null profile becomes empty, giving for example Profil= StartFrom=QuadeDor, since
            // the enum value is written by name.
            process.StartInfo.Arguments = $"Profil={cProfil ?? ""} StartFrom={startFrom}";
            process.Start();
            process.Exited += HandleProcessExited;

            return process;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private static void HandleProcessExited(object sender, EventArgs e)
    {
        ((Process)sender).Dispose();
    }
}
