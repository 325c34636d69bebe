namespace MDPro3.UpdateHelper;

/// <summary>
/// One requested update: extract a release zip over the install directory, then launch the app again.
/// </summary>
/// <param name="ZipPath">The release zip to extract.</param>
/// <param name="InstallDir">The application install directory to overwrite.</param>
/// <param name="LaunchExe">The executable to launch when the update is done.</param>
/// <param name="WaitPid">The main app's process id to wait on.</param>
/// <param name="TargetVersion">The version expected after the update.</param>
/// <param name="PackageKind">The update package shape.</param>
/// <param name="LogPath">The log file to write.</param>
/// <param name="Deletions">Install-dir-relative paths to delete after the overwrite.</param>
internal record UpdateJob(string ZipPath, string InstallDir, string LaunchExe, int WaitPid,
    string TargetVersion, string PackageKind, string LogPath, string[] Deletions);
