/*
 * Links a piece name to a template name and an area, stored exactly as the constructor receives
 * them.
 */
namespace SYDENOR.Models
{
    public class Plantilla
    {
        public string NomPieza { get; set; }
        public string NomPlantilla { get; set; }
        public double Area { get; set; }

        public Plantilla(string name, string plantilla, double area)
        {
            this.NomPieza = name;
            this.NomPlantilla = plantilla;
            this.Area = area;
        }

    }
}
