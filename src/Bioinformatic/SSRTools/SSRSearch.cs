/*
 * Runs a repeat search over every sequence from one or more readers and hands the results to a
 * single writer. Each reader is drained batch by batch until GetSequences returns an empty list,
 * and each batch's repeats are written together. Totals are written once after all readers finish.
 * Subclasses choose the searcher for each sequence.
 */
using System.Collections.Generic;
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    public abstract class SSRSearch
    {
        private ISSRWriter ssrwr;
        private ISequenceReader[] sequenceReaders;

        protected abstract ISSRSearcher GetSSRSearcherForNucleotideSequence(Sequence sequence);

        public SSRSearch(ISequenceReader sequenceReader, ISSRWriter ssrWriter)
        {
            sequenceReaders = new ISequenceReader[] { sequenceReader };
            this.ssrwr = ssrWriter;
        }

        public SSRSearch(ISequenceReader[] sequenceReaders, ISSRWriter ssrWriter)
        {
            this.sequenceReaders = sequenceReaders;
            this.ssrwr = ssrWriter;
        }

        public void StartSearch()
        {
            SSRSearchInfo ssrInfo = new SSRSearchInfo();

            foreach (ISequenceReader sr in sequenceReaders)
            {
                List<Sequence> sequences;

                List<SSR> ssrsFound = new List<SSR>();

                while ((sequences = sr.GetSequences()).Count > 0)
                {

                    // The list is reused across batches; clearing it keeps an earlier batch from
                    // being written again.
                    ssrsFound.Clear();

                    // fileCount grows by the number of sequences in the batch.
                    ssrInfo.fileCount += sequences.Count;
                    foreach (Sequence sequence in sequences)
                    {
                        ssrInfo.nucleotideCount += sequence.NucleotideCount;
                        ISSRSearcher ssrs = this.GetSSRSearcherForNucleotideSequence(sequence);
                        ssrsFound.AddRange(ssrs.GetSSR());
                    }
                    ssrwr.WriteSSRs(ssrsFound);
                }

            }
            ssrwr.WriteInfo(ssrInfo);
        }
    }
}
