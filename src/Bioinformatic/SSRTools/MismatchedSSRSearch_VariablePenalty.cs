/*
 * Mismatch-tolerant repeat search in which each assumed mismatch costs variableMismatchPenalty
 * points per motif base.
 */
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    public sealed class MismatchedSSRSearch_VariablePenalty : MismatchedSSRSearch_Base
    {
        private int variableMismatchPenalty;

        public MismatchedSSRSearch_VariablePenalty(Sequence searchWithin, int requiredScore, int ssrSeedLength, int ssrSeedRepeats, int maxMismatchesAtOnce, int variableMismatchPenalty)
            : base(searchWithin, requiredScore, ssrSeedLength, ssrSeedRepeats, maxMismatchesAtOnce)
        {
            this.variableMismatchPenalty = variableMismatchPenalty;
            searchMode = SSRSearchMode.MisMatchVariablePenalty;
        }

        protected override int SubstractMismatchPenalty(int previousScore)
        {
            // motif is the current seed's motif, set by GetSSR before extension begins; with motif
            // "AAT" and a penalty of 2, each mismatch costs 6 points.
            return previousScore - (this.motif.Length*variableMismatchPenalty);
        }
    }
}
