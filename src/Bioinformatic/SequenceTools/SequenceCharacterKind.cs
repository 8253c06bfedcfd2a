using System.Windows.Forms;

namespace Bioinformatic.SequenceTools {
    // Describes the Kind of Sequence
    public enum SequenceCharacterKind {
        /// <summary>
        /// Members are named by the character set a sequence may contain; each larger set includes
        /// the previous one.
        /// </summary>
        ATCG,
        ATUCGXN,
        ATUCGXNYRWSMKBDHV,
        InvalidChar
    }
}
