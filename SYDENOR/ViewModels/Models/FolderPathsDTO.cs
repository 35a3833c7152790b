/*
 * Holds a root folder and the subfolders derived from it, each as a raw path and, for most, a
 * shortened display form for the view. Setting Path drives everything: it stores the root, builds
 * DisplayPath, then assigns every subfolder as the root plus its suffix from Paths. Each subfolder
 * setter keeps its value only if that directory exists, otherwise storing an empty string, and
 * most then set their display text from displayPath. Getters convert backslashes to forward
 * slashes on non-Windows platforms, and every setter raises PropertyChanged.
 */
using SYDENOR.Branding;
using SYDENOR.Helpers;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;

namespace SYDENOR.ViewModels.Models;

/// <summary>
/// Contains the paths of this widget's file structure
/// </summary>
public class FolderPathsDTO : INotifyPropertyChanged
{
    /// <summary>
    /// Display fields hold shortened paths for the view; each subfolder one is null when its folder
    /// was missing at assignment.
    /// </summary>
    private string displayPath;
    private string displayGeosPath;
    private string displayIgesPath;
    private string displayLayoutPath;
    private string displayPrintPath;
    private string displayExcelPath;
    private string displayMaterialPath;


    /// <summary>
    /// Raw fields store paths as assigned; separator conversion happens only in the getters, and
    /// subfolder fields hold an empty string when the directory did not exist at assignment.
    /// </summary>
    private string path;
    private string geosPath;
    private string layoutPath;
    private string fichasPath;
    private string igesPath;
    private string printPath;
    private string excelPath;
    private string materialPath;

    public string DisplayPath
    {
        get => displayPath;
        set
        {
            displayPath = value;
            NotifyPropertyChanged(nameof(DisplayPath));
        }
    }
    public string DisplayGeosPath
    {
        get => displayGeosPath;
        set
        {
            displayGeosPath = value;
            NotifyPropertyChanged(nameof(DisplayGeosPath));
        }
    }
    public string DisplayIgesPath
    {
        get => displayIgesPath;
        set
        {
            displayIgesPath = value;
            NotifyPropertyChanged(nameof(DisplayIgesPath));
        }
    }
    public string DisplayLayoutPath
    {
        get => displayLayoutPath;
        set
        {
            displayLayoutPath = value;
            NotifyPropertyChanged(nameof(DisplayLayoutPath));
        }
    }
    public string DisplayPrintPath
    {
        get => displayPrintPath;
        set
        {
            displayPrintPath = value;
            NotifyPropertyChanged(nameof(DisplayPrintPath));
        }
    }
    public string DisplayExcelPath
    {
        get => displayExcelPath;
        set
        {
            displayExcelPath = value;
            NotifyPropertyChanged(nameof(DisplayExcelPath));
        }
    }
    public string DisplayMaterialPath
    {
        get => displayMaterialPath;
        set
        {
            displayMaterialPath = value;
            NotifyPropertyChanged(nameof(DisplayMaterialPath));
        }
    }

    public string Path
    {
        get => GetPathAccordingToPlatform(path);
        set
        {
            path = value;
            // DisplayPath must be set before the subfolder setters run, because each builds its
            // display text from displayPath.
            DisplayPath = GetDisplayPath(path);
            // The raw value is appended here, not the converted getter result; SetOrDefault
            // converts it only for the existence check.
            FichasPath = value + Paths.FichasPath;
            GeosPath = value + Paths.GeosPath;
            IgesPath = value + Paths.IgesPath;
            PrintPath = value + Paths.PrintPath;
            ExcelPath = value + Paths.ExcelPath;
            LayoutPath = value + Paths.LayoutPath;
            MaterialPath = value + Paths.MaterialPath;
            NotifyPropertyChanged(nameof(Path));
        }
    }

    public string GeosPath
    {
        get => GetPathAccordingToPlatform(geosPath);
        set
        {
            // Existence is checked at assignment only; a folder created later stays empty here
            // until Path is set again.
            geosPath = SetOrDefault(value);
            if (geosPath != string.Empty)
            {
                // Built from the root's display form, e.g. root C:\Work\Project shows as
                // ...\Project followed by the geos suffix rather than the full folder path.
                DisplayGeosPath = displayPath + Paths.GeosPath;
            }
            else
            {
                DisplayGeosPath = null;
            }
            NotifyPropertyChanged(nameof(GeosPath));
        }
    }
    public string LayoutPath
    {
        get => GetPathAccordingToPlatform(layoutPath);
        set
        {
            layoutPath = SetOrDefault(value);
            if (layoutPath != string.Empty)
            {
                DisplayLayoutPath = displayPath + Paths.LayoutPath;
            }
            else
            {
                DisplayLayoutPath = null;
            }
            NotifyPropertyChanged(nameof(LayoutPath));
        }
    }
    public string FichasPath
    {
        get => GetPathAccordingToPlatform(fichasPath);
        set
        {
            // Unlike its siblings this folder has no display property, so only the raw value is
            // kept.
            fichasPath = SetOrDefault(value);
            NotifyPropertyChanged(nameof(FichasPath));
        }
    }
    public string IgesPath
    {
        get => GetPathAccordingToPlatform(igesPath);
        set
        {
            igesPath = SetOrDefault(value);
            if (igesPath != string.Empty)
            {
                DisplayIgesPath = displayPath + Paths.IgesPath;
            }
            else
            {
                DisplayIgesPath = null;
            }
            NotifyPropertyChanged(nameof(IgesPath));
        }
    }
    public string PrintPath
    {
        get => GetPathAccordingToPlatform(printPath);
        set
        {
            printPath = SetOrDefault(value);
            if (printPath != string.Empty)
            {
                DisplayPrintPath = displayPath + Paths.PrintPath;
            }
            else
            {
                DisplayPrintPath = null;
            }
            NotifyPropertyChanged(nameof(PrintPath));
        }
    }
    public string ExcelPath
    {
        get => GetPathAccordingToPlatform(excelPath);
        set
        {
            excelPath = SetOrDefault(value);
            if (excelPath != string.Empty)
            {
                DisplayExcelPath = displayPath + Paths.ExcelPath;
            }
            else
            {
                DisplayExcelPath = null;
            }
            NotifyPropertyChanged(nameof(ExcelPath));
        }
    }
    public string MaterialPath
    {
        get => GetPathAccordingToPlatform(materialPath);
        set
        {
            materialPath = SetOrDefault(value);
            if (materialPath != string.Empty)
            {
                DisplayMaterialPath = displayPath + Paths.MaterialPath;
            }
            else
            {
                DisplayMaterialPath = null;
            }
            NotifyPropertyChanged(nameof(MaterialPath));
        }
    }


    /* ######### NOTIFY PROPERTY CHANGED ######### */
    public event PropertyChangedEventHandler PropertyChanged;
    // This method is called by the Set accessor of each property.  
    // The CallerMemberName attribute that is applied to the optional propertyName  
    // parameter causes the property name of the caller to be substituted as an argument.  
    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    /* ######### ################# ######### */
    private string SetOrDefault(string path)
    {
        // The check uses the platform-converted form so a backslash path still resolves off
        // Windows, while the unconverted path is what gets stored; a null or empty path yields
        // string.Empty because Directory.Exists returns false for it.
        if (Directory.Exists(GetPathAccordingToPlatform(path)))
        {
            return path;
        }
        else
        {
            return string.Empty;
        }
    }
    /// <summary>
    /// Keeps only the last segment, e.g. C:\Work\Project becomes ...\Project on Windows and
    /// /Users/x/Project becomes .../Project on Mac; a trailing separator leaves an empty last
    /// segment, giving just the dots and separator.
    /// </summary>
    private string GetDisplayPath(string path)
    {
        switch (Misc.RunningPlatform())
        {
            case Platform.Mac:
                var macPathSplitted = path.Split('/');
                return ".../" + macPathSplitted[macPathSplitted.Length - 1];
            default:
                var winPathSplitted = path.Split('\\');
                return "..." + '\\' + winPathSplitted[winPathSplitted.Length - 1];
        }
    }
    /// <summary>
    /// Only Windows keeps backslashes; every other platform gets forward slashes, and null passes
    /// through as null.
    /// </summary>
    private string GetPathAccordingToPlatform(string path)
    {
        switch (Misc.RunningPlatform())
        {
            case Platform.Windows:
                return path;
            default:
                return path?.Replace("\\", "/");
        }
    }
}
