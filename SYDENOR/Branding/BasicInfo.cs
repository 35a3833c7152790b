/*
 * Holds fixed plugin metadata (title, version, a Catalan description) and selection lists: people,
 * layout types, and a map from short names to Grasshopper definition file names. Everything is
 * static and initialized once, but the lists and dictionary are mutable, so any caller that adds
 * or removes entries changes them for every later reader.
 */
using System.Collections.Generic;

namespace SYDENOR.Branding
{
    /// <summary>
    /// Contains basic static information about the plugin/application.
    /// </summary>
    public static class BasicInfo
    {
        // Core app metadata
        public const string Title = "SFPlugin";
        public const string Version = "1.0.0.4";
        public const string Description = "Desenvolupat internament per al treball al Taller Exemple, aquest complement és una eina dissenyada per accelerar les tasques dels tècnics i reduir els temps invertits en els departaments de projectes i producció.";

        // Static content lists
        public static List<string> ArquitecteList { get; } = new List<string>
        {
            "Jordi Ferrer",
            "Marta Soler",
            "Pau Riera",
            "Laia Camps",
            "Oriol Vila",
            "Núria Pons",
            "Albert Roca",
        };

        public static List<string> DibuixatOptions { get; } = new List<string>
        {
            "A. Serra",
            "J. Mas",
            "L. Font",
        };

        public static List<string> LayoutOptions { get; } = new List<string>
        {
            "Pedra",
            "Voltas",
            "Cerámica",
            "TuSolus"
        };

        /// <summary>
        /// Keys are lookup names and values are bare file names with no folder, so a caller must
        /// combine them with a directory before opening. The public setter also allows replacing
        /// the whole map.
        /// </summary>
        public static Dictionary<string, string> GrasshopperFiles { get; set; } = new Dictionary<string, string>
        {
            {"Codificacio_R7", "9366b8a8-c290-4695-90ed-d0f0b7df3558.gh" },
            {"CreateBBox_R7", "59db2709-66d6-4948-b664-bc3967acc62e.gh" },
            {"GetMaterials_R7",  "b3dc4479-aac1-4b72-8623-ba3112842b00.gh"},
        };
    }
}
