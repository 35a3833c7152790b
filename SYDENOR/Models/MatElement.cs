/*
 * Pairs a piece code and material with three dimensions, all copied exactly as the constructor
 * receives them.
 */
namespace SYDENOR.Models
{
    public class MatElement
    {
        public string Codi { get; set; }
        /// <summary>
        /// Here the quantity is a string, whereas BBoxElement keeps its Quantitat as an int.
        /// </summary>
        public string Quantitat { get; set; }
        public string Material { get; set; }
        public double Dim1_cm { get; set; }
        public double Dim2_cm { get; set; }
        public double Dim3_cm { get; set; }

        public MatElement(string code, string number, string mat, double dim1, double dim2, double dim3)
        {
            this.Codi = code;
            this.Quantitat = number;
            this.Material = mat;
            this.Dim1_cm = dim1;
            this.Dim2_cm = dim2;
            this.Dim3_cm = dim3;

        }
    }
}
