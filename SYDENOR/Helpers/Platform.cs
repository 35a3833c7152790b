namespace SYDENOR.Helpers;

/// <summary>
/// The systems Rhino runs on.
/// </summary>
public enum Platform
{
    Windows,
    Mac
}
