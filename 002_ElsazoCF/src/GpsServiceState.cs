using Microsoft.Win32;

/// <summary>
/// Describes the current state of the GPS subsystem.
/// </summary>
public enum GpsServiceState
{
    /// <summary>
    /// The GPS subsystem is unknown.  This may indicate there is no GPS device in the system.
    /// </summary>
    Unknown = -1,

    /// <summary>
    /// The GPS subsystem is powered off.
    /// </summary>
    Off = 0,

    /// <summary>
    /// The GPS subsystem is powered on.
    /// </summary>
    On = 1,

    /// <summary>
    /// The GPS subsystem is in the process of port initialization.
    /// </summary>
    StartingUp = 2,

    /// <summary>
    /// The GPS subsystem is in the process of port shutdown.
    /// </summary>
    ShuttingDown = 3,

    /// <summary>
    /// The GPS service is being unloaded.
    /// </summary>
    Unloading = 4,

    /// <summary>
    /// The GPS receiver has not been remotely initialized.
    /// </summary>
    Uninitialized = 5
}
