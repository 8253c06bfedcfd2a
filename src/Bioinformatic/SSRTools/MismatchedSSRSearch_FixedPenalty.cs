/*
 * Mismatch-tolerant repeat search in which every assumed mismatch costs the same fixed number of
 * points, whatever the motif length; the base class does all scanning and calls
 * SubstractMismatchPenalty once per assumed mismatch.
 */
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    public sealed class MismatchedSSRSearch_FixedPenalty : MismatchedSSRSearch_Base
    {
        private int fixedMismatchPenalty;

        public MismatchedSSRSearch_FixedPenalty(Sequence searchWithin, int requiredScore, int ssrSeedLength, int ssrSeedRepeats, int maxMismatchesAtOnce, int fixedMismatchPenalty) 
            : base(searchWithin, requiredScore, ssrSeedLength, ssrSeedRepeats, maxMismatchesAtOnce)
        {
            this.fixedMismatchPenalty = fixedMismatchPenalty;
            // Each SSR this searcher reports records searchMode.
            searchMode = SSRSearchMode.MisMatchFixedPenalty;
        }


        protected override int SubstractMismatchPenalty(int previousScore)
        {
            return previousScore-fixedMismatchPenalty;
        }
    }
}
