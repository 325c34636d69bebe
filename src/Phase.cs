namespace MDPro3.UpdateHelper;

/// <summary>
/// The phase the updating window is currently showing.
/// </summary>
internal enum Phase
{
    /// <summary>Waiting for the main app to exit.</summary>
    Closing,
    /// <summary>Extracting the release archive over the install folder.</summary>
    Installing,
    /// <summary>The update finished.</summary>
    Done,
    /// <summary>The update failed.</summary>
    Failed,
}
