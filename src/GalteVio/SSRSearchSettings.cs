using System.Windows.Forms;

namespace GalteVio {
    /// <summary>
    /// Contains the current settings used to identify SSRs
    /// </summary>
    public struct SSRSearchSettings {

        /// <summary>
        /// Value struct, so assigning it copies every setting at once.
        /// </summary>
        public Bioinformatic.SSRTools.SSRSearchMode searchMode;
        public string misaDefinition;
        public int minRep;
        public int minLength;
        /// <summary>
        /// Holds the mismatch penalty setting.
        /// </summary>
        public int mismatchPenalty;
        public int maxMismatchesAtOnce;
        public int seedMinLength;
        public int seedMinRep;
        public int requiredScore;
    }
}
