/*
 * Perfect repeat search that accepts a run with at least requiredRepeats whole motif copies and at
 * least minimumTotalLength bases, whatever the motif length.
 */
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    public sealed class PerfectSSRSearch_MinimumRepeats : PerfektSSRSearch_Base
    {
        private readonly int minimumTotalLength;
        private readonly int requiredRepeats;

        public PerfectSSRSearch_MinimumRepeats(Sequence searchWithin, int minimumTotalLength, int requiredRepeats)
            : base(searchWithin)
        {
            this.minimumTotalLength = minimumTotalLength;
            this.requiredRepeats = requiredRepeats;
            searchMode = SSRSearchMode.PerfectRepeats;
        }



        /// <summary>
        /// Same test, with minimumTotalLength fixed at 3.
        /// </summary>
        public PerfectSSRSearch_MinimumRepeats(Sequence searchWithin, int requiredRepeats)
            : base(searchWithin)
        {
            this.minimumTotalLength = 3;
            this.requiredRepeats = requiredRepeats;
            searchMode = SSRSearchMode.PerfectRepeats;
        }

        protected override bool ProspectiveSSRMeetsRequirements(int totalLength, int motifLength)
        {
            // Integer division drops a trailing partial copy: "ATATA" is 5 bases but only 2 copies
            // of "AT".
            int repeatCount = totalLength / motifLength;
            if (totalLength >= this.minimumTotalLength && repeatCount >= this.requiredRepeats)
            {
                return true;
            }
            else
            {
                return false;
            }
        }





    }
}
