/*
 * Perfect repeat search whose minimum copy count depends on motif length. The minimums are read
 * from a string of six numbers for motif lengths 1 to 6. A repeat must also reach
 * minimumTotalLength bases, which is 3 unless the first constructor sets it.
 */
using System;
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    public sealed class PerfectSSRSearch_MISA : PerfektSSRSearch_Base
    {
        int minimumTotalLength;
        int[] requiredRepeats = new int[6];

        public PerfectSSRSearch_MISA(Sequence searchWithin, int minimumTotalLength, string minimumRepeatSpecifikation)
            :this(searchWithin, minimumRepeatSpecifikation)
        {
            // The chained constructor has already parsed the specification and set 3; this
            // overrides that value.
            this.minimumTotalLength = minimumTotalLength;
        }

        public PerfectSSRSearch_MISA(Sequence searchWithin, string minimumRepeatSpecifikation)
            : base(searchWithin)
        {
            minimumTotalLength = 3;

            searchMode = SSRSearchMode.PerfectMISA;
            minimumRepeatSpecifikation = minimumRepeatSpecifikation.Trim();

            // Either '-' or '_' separates the numbers. Exactly six are required, and each is read
            // with Convert.ToInt32, which throws on non-numeric text.
            string[] splitted = minimumRepeatSpecifikation.Split(new char[] { '-', '_' });

            if (splitted.Length != 6)
            {
                throw new Exception("Errror during MISA SSR-search mode. To few or too much paramaters have been specified.\nMake sure the input is in the following format: mono-di-tri-tetra-penta-hexa (eg.: 11-7-5-4-4-4");
            }

            for(int i = 0; i < 6; i++)
            {
                requiredRepeats[i] = Convert.ToInt32(splitted[i]);
            } 
        }

        protected override bool ProspectiveSSRMeetsRequirements(int totalLength, int motifLength)
        {
            int repeatCount = totalLength / motifLength;
            // Counts whole copies only: with "11-7-5-4-4-4", a dinucleotide run of 14 bases passes
            // with 7 copies and one of 13 fails with 6.
            if (totalLength >= minimumTotalLength && repeatCount >= requiredRepeats[motifLength-1])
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
