namespace Bioinformatic.SSRTools
{
    public partial class TheMotifMatrix
        {

        /// <summary>
        /// Static, so one table is shared by every instance.
        /// </summary>
        protected static string[][] motifMatrix;
        protected static string[][] motifMatrixNoRC;

        public TheMotifMatrix()
        {



        }

    }

    
}
