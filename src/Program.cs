/*
 * Waits for a given process to exit, unpacks a zip over an install directory, removes listed paths
 * and starts a program from there. Each phase is printed and appended to a log file, and the exit
 * code is 0 on success or 1 if installing fails.
 */
using System.Diagnostics;
using System.IO.Compression;

namespace MDPro3.UpdateHelper;

/// <summary>
/// Runs the one update that the command line describes.
/// </summary>
internal static class Program
{
    private static int Main(string[] args)
    {
        // Needs at least seven arguments; any after the seventh become deletion paths relative to
        // the install directory.
        var job = new UpdateJob(args[0], args[1], args[2], int.Parse(args[3]),
            args[4], args[5], args[6], args[7..]);
        Show(job, Phase.Closing);
        try
        {
            // An ArgumentException means no process with that id is running, so there is nothing
            // to wait for.
            Process.GetProcessById(job.WaitPid).WaitForExit();
        }
        catch (ArgumentException)
        {
        }
        Show(job, Phase.Installing, $"{job.TargetVersion} {job.PackageKind}");
        try
        {
            // Existing files are overwritten, and deletions run afterwards, so a listed path that
            // is also in the zip ends up removed.
            ZipFile.ExtractToDirectory(job.ZipPath, job.InstallDir, true);
            foreach (var deletion in job.Deletions)
            {
                var path = Path.Combine(job.InstallDir, deletion);
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
                else
                    File.Delete(path);
            }
            Process.Start(Path.Combine(job.InstallDir, job.LaunchExe));
        }
        catch (Exception e)
        {
            Show(job, Phase.Failed, e.Message);
            return 1;
        }
        Show(job, Phase.Done);
        return 0;
    }

    private static void Show(UpdateJob job, Phase phase, string detail = "")
    {
        var line = $"{phase} {detail}".TrimEnd();
        Console.WriteLine(line);
        File.AppendAllText(job.LogPath, $"{DateTime.Now:u} {line}\n");
    }
}
