/*
 * Finds perfect tandem repeats with motif lengths 1 to 6 in one sequence and leaves the acceptance
 * rule to subclasses through ProspectiveSSRMeetsRequirements. GetSSR tries each motif length at
 * each position; after an accepted run it jumps past it, so reported repeats do not overlap.
 */
using System;
using System.Collections.Generic;
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    public abstract class PerfektSSRSearch_Base : ISSRSearcher
    {
        protected readonly string nucleotideSequence;
        protected readonly string sequenceName;
        protected SSRSearchMode searchMode;

        protected abstract bool ProspectiveSSRMeetsRequirements(int totalLength, int motifLength);

        public PerfektSSRSearch_Base(Sequence searchWithin)
        {
            nucleotideSequence = searchWithin.NucleotideSequence;
            sequenceName = searchWithin.Name;

            //For ReverseSequences, neither Name nor NucleotideSequence may be assigned, therefore one should not search within them
            if (nucleotideSequence == null || nucleotideSequence == "" || sequenceName == "")
            {
                throw new Exception("Error occured during perfect SSR search. The nucleotide sequence is not instantiated properly");
            }
        }

        public List<SSR> GetSSR()
        {
            List<SSR> ssrsFound = new List<SSR>();

            for (int i = 0; i < nucleotideSequence.Length; i++)
            {
                for (int j = 1; j <= 6; j++)
                {

                    int start = i;
                    int length = j;
                    // length starts at j and grows by one for each base equal to the base j places
                    // earlier, so it includes a trailing partial copy. i moves along with it and
                    // is reset or replaced below.
                    for (; start + length < nucleotideSequence.Length && nucleotideSequence[i] == nucleotideSequence[i + j]; i++, length++)
                        ;
                    if (ProspectiveSSRMeetsRequirements(length, j))
                    {

                        string ssrSequence = nucleotideSequence.Substring(start, length);
                        string motifFound = ssrSequence.Substring(0, j);

                        if (SequenceManipulation.GetSequenceCharacterKind(motifFound) == SequenceCharacterKind.ATCG)
                        {
                            // Coordinates are 1-based and inclusive, score is the run length and
                            // mismatches is 0.
                            ssrsFound.Add(new SSR(sequenceName, motifFound, ssrSequence, start + 1, start + length - 1 + 1, length, 0, searchMode));
                        }

                        // Resumes at the first base after the run, even when the motif was not
                        // reported; j = 0 becomes 1 at j++.
                        i = start + length;
                        j = 0;


                    }
                    else
                    {
                        i = start; //reset, if no SSR was instantiated
                    }
                }
            }
            return ssrsFound;
        }
    }
}
