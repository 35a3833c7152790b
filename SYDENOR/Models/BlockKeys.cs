/*
 * Holds key strings, each defaulting to its own property name; because every property has a public
 * setter, reassigning one changes the key for all code that reads it afterward.
 */
namespace SYDENOR.Models
{
    public static class BlockKeys
    {
        public static string Guid { get; set; } = "Guid";
        public static string Codi { get; set; } = "Codi";
        public static string Quantitat { get; set; } = "Quantitat";
        public static string CodiArxiu { get; set; } = "CodiArxiu";
        public static string Material { get; set; } = "Material";
        public static string SimMaterial { get; set; } = "SimMaterial";
        public static string SimCodi { get; set; } = "SimCodi";
        public static string SimQuantitat { get; set; } = "SimQuantitat";
    }
}
