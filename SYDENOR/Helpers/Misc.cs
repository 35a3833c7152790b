using System;
using System.IO;

namespace SYDENOR.Helpers;

public static class Misc
{
    /// <summary>
    /// Rhino runs only on Windows and Mac, so every other system is taken as Mac.
    /// </summary>
    public static Platform RunningPlatform()
    {
        return OperatingSystem.IsWindows() ? Platform.Windows : Platform.Mac;
    }

    /// <summary>
    /// Joins a path relative to the plug-in's folder (with backslashes, it may start with one) to that folder.
    /// </summary>
    public static string GetLocalPath(string relativePath)
    {
        var folder = Path.GetDirectoryName(typeof(Misc).Assembly.Location);
        var relative = relativePath.Replace('\\', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar);
        return Path.Combine(folder, relative);
    }
}
