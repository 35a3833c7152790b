/*
 * Collects a drawing's title-block values and file-location settings in one IMetadata object built
 * by a single constructor. The constructor copies its fourteen arguments, writes two of them into
 * two properties each, and stamps Data with today's date; the layout and folder properties are
 * left unset.
 */
using SYDENOR.Models.Interfaces;
using System;

namespace SYDENOR.Models
{
    public class Metadata : IMetadata
    {
        public Metadata(string codiArxiu, string codiPdf, string codiProduccio, string colaborador, string dibuixat, string faseProj, string nomVitral, string nProjecte, string planol, string titolPlanol, string tram, string arquitecte, string prefix, string codiFitxe)
        {
            this.CodiArxiu = codiArxiu;
            this.CodiPdf = codiPdf;
            this.CodiProduccio = codiProduccio;
            this.Colaborador = colaborador;
            this.Dibuixat = dibuixat;
            this.FaseProj = faseProj;
            this.NomVitral = nomVitral;
            this.FaseProjecte = faseProj;
            this.NomVitrall = nomVitral;
            this.NProjecte = nProjecte;
            this.Planol = planol;
            this.TitolPlanol = titolPlanol;
            this.Tram = tram;
            this.Arquitecte = arquitecte;
            // Posem la data actual del sistema.
            this.Data = DateTime.Today.ToString("d");
            this.Prefix = prefix;
            this.CodiFitxe = codiFitxe;
        }
        // METADADES FIXES I IMPORTANTS DE LA TAULA
        public string CodiArxiu { get; set; }
        public string CodiPdf { get; set; }
        public string CodiProduccio { get; set; }
        public string Colaborador { get; set; }
        public string Dibuixat { get; set; }
        /// <summary>
        /// Get-only, so after construction this keeps the constructor value even if FaseProjecte is
        /// later changed; the two are not linked, and the same holds for NomVitral and NomVitrall.
        /// </summary>
        public string FaseProj { get; }
        public string NomVitral { get; }
        /// <summary>
        /// These are separate from FaseProj and NomVitral. IMetadata exposes these, and the
        /// constructor fills them with the same values.
        /// </summary>
        public string FaseProjecte { get; set; }
        public string NomVitrall { get; set; }
        public string NProjecte { get; set; }
        public string Planol { get; set; }
        public string TitolPlanol { get; set; }
        public string Tram { get; set; }
        public string Data { get; set; }
        public string Arquitecte { get; set; }
        public string Prefix { get; set; }
        public string CodiFitxe { get; set; }
        // METADADES DE CONFIGURACIÓ D'ARXIUS I NOMS
        public string Layout { get; set; }
        public string ProjectFolder { get; set; }
        public string IGSFolder { get; set; }
        public string GeosFolder { get; set; }

    }
}
