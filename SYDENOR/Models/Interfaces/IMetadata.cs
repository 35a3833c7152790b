/*
 * Declares the read-write string fields of a drawing's title block and its output folder settings.
 * Metadata implements it: its constructor fills the title-block fields and leaves Layout and the
 * folders null until a caller sets them.
 */
namespace SYDENOR.Models.Interfaces
{
    /// <summary>
    /// Interface per a la classe de metadades utilitzada per definir els camps de la taula.
    /// </summary>
    public interface IMetadata
    {
        string CodiFitxe { get; set; }
        string CodiArxiu { get; set; }
        string CodiPdf { get; set; }
        string CodiProduccio { get; set; }
        string Colaborador { get; set; }
        string Dibuixat { get; set; }
        string FaseProjecte { get; set; }
        string NomVitrall { get; set; }
        string NProjecte { get; set; }
        string Planol { get; set; }
        string TitolPlanol { get; set; }
        string Tram { get; set; }
        /// <summary>
        /// Metadata sets this to today's date using the short "d" format, so the text follows the
        /// current culture.
        /// </summary>
        string Data { get; set; }
        string Arquitecte { get; set; }
        string Prefix { get; set; }
        string ProjectFolder { get; set; }
        string IGSFolder { get; set; }
        string GeosFolder { get; set; }
        string Layout { get; set; }

    }
}
