/*
 * Builds a new searcher for every sequence, chosen by settings.searchMode.
 */
using System;
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    public sealed class SSRSearcherGalteVio: SSRSearch
    {
        private GalteVio.SSRSearchSettings settings;

        public SSRSearcherGalteVio(GalteVio.SSRSearchSettings settings, ISequenceReader[] sequenceReaders, ISSRWriter ssrWriter)
            : base(sequenceReaders, ssrWriter)
        {
            this.settings = settings;
        }

        protected override ISSRSearcher GetSSRSearcherForNucleotideSequence(Sequence sequence)
        {
            SSRSearchMode ssrm = settings.searchMode;

            // PerfectRepeats uses a fixed minimum total length of 3, and minRep serves as the copy
            // minimum for both perfect modes. Both mismatch modes take the same mismatchPenalty,
            // charged per mismatch or per motif base per mismatch. Any mode without a branch here,
            // including the Sputnik modes, throws.
            if(ssrm == SSRSearchMode.PerfectRepeats)
                return new PerfectSSRSearch_MinimumRepeats(sequence, 3, settings.minRep);

            else if(ssrm == SSRSearchMode.PerfectLength)
                return new PerfectSSRSearch_TotalLength(sequence, settings.minLength, settings.minRep);

            else if(ssrm == SSRSearchMode.PerfectMISA)
                return new PerfectSSRSearch_MISA(sequence, settings.misaDefinition);

            else if(ssrm == SSRSearchMode.MisMatchFixedPenalty)
                return new MismatchedSSRSearch_FixedPenalty(sequence, settings.requiredScore, settings.seedMinLength, settings.seedMinRep, settings.maxMismatchesAtOnce, settings.mismatchPenalty);

            else if(ssrm == SSRSearchMode.MisMatchVariablePenalty)
                return new MismatchedSSRSearch_VariablePenalty(sequence, settings.requiredScore, settings.seedMinLength, settings.seedMinRep, settings.maxMismatchesAtOnce, settings.mismatchPenalty);
            
            else
                throw new Exception("Error during SSR search; no valid SSRSearch mode has been specified");
        }
    }
}
