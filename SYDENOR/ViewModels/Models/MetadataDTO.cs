/*
 * Plain carrier for drawing metadata implementing IMetadata, filled either through the empty
 * constructor and setters or all at once by the full constructor.
 */
using System;
using SYDENOR.Models.Interfaces;

namespace SYDENOR.ViewModels.Models;

public class MetadataDTO : IMetadata
{
    public MetadataDTO()
    {
    }

    /// <summary>
    /// Data is not a parameter: it is stamped with today's date in the current culture's short date
    /// format ("d").
    /// </summary>
    public MetadataDTO(string codiArxiu, string codiPdf,
                        string codiProduccio, string colaborador, string dibuixat, string faseProj,
                        string nomVitral, string nProjecte, string planol, string titolPlanol, string tram,
                        string arquitecte, string prefix, string codiFitxe)
    {
        CodiArxiu = codiArxiu;
        CodiPdf = codiPdf;
        CodiProduccio = codiProduccio;
        Colaborador = colaborador;
        Dibuixat = dibuixat;
        FaseProj = faseProj;
        NomVitral = nomVitral;
        // FaseProj and NomVitral are get-only, so only this constructor fills them; the same
        // values are also copied into the settable FaseProjecte and NomVitrall.
        FaseProjecte = faseProj;
        NomVitrall = nomVitral;
        NProjecte = nProjecte;
        Planol = planol;
        TitolPlanol = titolPlanol;
        Tram = tram;
        Arquitecte = arquitecte;
        Data = DateTime.Today.ToString("d");
        Prefix = prefix;
        CodiFitxe = codiFitxe;
    }

    #region Variables
    public string CodiArxiu { get; set; }
    public string CodiPdf { get; set; }
    public string CodiProduccio { get; set; }
    public string Colaborador { get; set; }
    public string Dibuixat { get; set; }
    public string FaseProj { get; }
    public string NomVitral { get; }

    public string FaseProjecte { get; set; }
    public string NomVitrall { get; set; }
    public string NProjecte { get; set; }
    public string Planol { get; set; }
    public string TitolPlanol { get; set; }
    public string Tram { get; set; }
    public string Data { get; set; }
    public string Arquitecte { get; set; }
    public string Prefix { get; set; }
    /// <summary>
    /// ProjectFolder, IGSFolder, GeosFolder and Layout are not set by either constructor and stay
    /// null until assigned.
    /// </summary>
    public string ProjectFolder { get; set; }
    public string IGSFolder { get; set; }
    public string GeosFolder { get; set; }
    public string CodiFitxe { get; set; }
    public string Layout { get; set; }
    #endregion
}
