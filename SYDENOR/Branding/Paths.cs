using System.Collections.Generic;

namespace SYDENOR.Branding
{
    /// <summary>
    /// Each path starts with a backslash and is meant to be appended to a project root, not
    /// combined with Path.Combine, which would drop the root.
    /// </summary>
    public static class Paths
    {
        /// <summary>
        /// Gets the relative path to the DWG folder for sheet drawings (fitxes).
        /// </summary>
        public static string FichasPath { get; private set; } = @"\TREBALL\DWG - Fitxes Rhino\Fitxes";

        /// <summary>
        /// Gets the relative path to the DWG folder for geometry files (geos).
        /// </summary>
        public static string GeosPath { get; private set; } = @"\TREBALL\DWG - Fitxes Rhino\Geos";

        /// <summary>
        /// Gets the relative path to the DWG folder for layout drawings.
        /// </summary>
        public static string LayoutPath { get; private set; } = @"\TREBALL\DWG - Fitxes Rhino\Layout";

        /// <summary>
        /// Gets the relative path to the DWG folder for material drawings.
        /// </summary>
        public static string MaterialPath { get; private set; } = @"\TREBALL\DWG - Fitxes Rhino\Material";

        /// <summary>
        /// Gets the relative path to the IGS folder for saving IGES Rhino exports.
        /// </summary>
        public static string IgesPath { get; private set; } = @"\TREBALL\IGS";

        /// <summary>
        /// Gets the relative path to the PDF folder for saving PDF files.
        /// </summary>
        public static string PrintPath { get; private set; } = @"\TREBALL\PDF\Fitxes";

        /// <summary>
        /// Gets the relative path to the XLSX folder for saving xlsx files.
        /// </summary>
        public static string ExcelPath { get; private set; } = @"\TREBALL\XLSX";

        /// <summary>
        /// Folder structure for template (local) project.
        /// </summary>
        public static List<string> FolderPathsList { get; private set; } = new List<string>
        {
            @"/REVISIÓ/IGS",
            @"/REVISIÓ/PDF",
            @"/REVISIÓ/XLSX",
            @"/TREBALL/_Agafat Vitrall AAAAMMDD",
            @"/TREBALL/DWG",
            @"/TREBALL/DWG/Cares",
            @"/TREBALL/DWG - Fitxes Rhino",
            @"/TREBALL/DWG - Fitxes Rhino/Fitxes",
            @"/TREBALL/DWG - Fitxes Rhino/Geos",
            @"/TREBALL/DWG - Fitxes Rhino/Layout",
            @"/TREBALL/DWG - Fitxes Rhino/Material",
            @"/TREBALL/IGS",
            @"/TREBALL/INDEX",
            @"/TREBALL/PDF",
            @"/TREBALL/PDF/Fitxes",
            @"/TREBALL/XLSX"
        };
    }
}
