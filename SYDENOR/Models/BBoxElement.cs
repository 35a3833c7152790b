/*
 * Holds one piece's three dimensions and count, together with a code and a count for its symmetric
 * counterpart; the constructor copies its seven arguments straight into the properties without any
 * checks.
 */
namespace SYDENOR.Models
{
    public class BBoxElement
    {
        public string Codi { get; set; }
        public int Quantitat { get; set; }
        public double Dim1_cm { get; set; }
        public double Dim2_cm { get; set; }
        public double Dim3_cm { get; set; }
        public string CodiSimetrica { get; set; }
        /// <summary>
        /// Unlike Quantitat, this count is kept as a string, so whatever text is passed in is
        /// stored unchanged.
        /// </summary>
        public string QuantitatSimetrica { get; set; }

        public BBoxElement(string code, 
                           int number, 
                           double dim1, 
                           double dim2, 
                           double dim3,
                           string simCodi,
                           string simQuantitat)
        {
            this.Codi = code;
            this.Quantitat = number;
            this.Dim1_cm = dim1;
            this.Dim2_cm = dim2;
            this.Dim3_cm = dim3;
            this.CodiSimetrica = simCodi;
            this.QuantitatSimetrica = simQuantitat;
            
        }
    }
}
