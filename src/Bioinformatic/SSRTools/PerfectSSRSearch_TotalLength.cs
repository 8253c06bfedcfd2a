/*
 * Perfect repeat search that needs a run of at least requiredTotalLength bases holding at least
 * minimalRepeats whole motif copies.
 */
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    public sealed class PerfectSSRSearch_TotalLength : PerfektSSRSearch_Base
    {
        int requiredTotalLength;
        int minimalRepeats;



        public PerfectSSRSearch_TotalLength(Sequence searchWithin, int requiredTotalLength, int minimalRepeats)
            : base(searchWithin)
        {
            this.requiredTotalLength = requiredTotalLength;
            this.minimalRepeats = minimalRepeats;
            searchMode = SSRSearchMode.PerfectLength;
        }


        protected override bool ProspectiveSSRMeetsRequirements(int totalLength, int motifLength)
        {
            // For motif "AAT" and a run of 10 bases, repeatCount is 3.
            int repeatCount = totalLength / motifLength;

            if (repeatCount >= minimalRepeats && totalLength >= requiredTotalLength)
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
