using System;
using System.Collections.Generic;
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    /// <summary>
    /// One simple sequence repeat: where it was found, its motif and repeat sequence, and how the
    /// search scored it.
    /// </summary>
    public class SSR
    {
        /// <summary>
        /// Motifs are ordered by length, then base by base in the order A, T, C, G.
        /// </summary>
        private static readonly IComparer<SSRStatisticMotifInfo> motifOrder = new SSRStatisticMotifInfo.SSRStatisticMotifInfoSort(SSRStatisticMotifInfo.SSRStatisticMotifInfoSortMode.MotifLengthATCG);

        private readonly string sequenceName;
        private readonly string motifFound;
        private readonly string totalSequence;
        private readonly int ssrStart;
        private readonly int ssrEnd;
        private readonly int score;
        private readonly int mismatches;
        private readonly SSRSearchMode searchMode;
        private readonly string motifReshuffled;
        private readonly string motifNormalised;
        private readonly string motifRCReshuffled;

        /// <summary>
        /// Start and end are 1-based and inclusive. The perfect searches pass the repeat's length
        /// as its score.
        /// </summary>
        public SSR(string sequenceName, string motifFound, string totalSequence, int ssrStart, int ssrEnd, int score, int mismatches, SSRSearchMode searchMode)
        {
            this.sequenceName = sequenceName;
            this.motifFound = motifFound;
            this.totalSequence = totalSequence;
            this.ssrStart = ssrStart;
            this.ssrEnd = ssrEnd;
            this.score = score;
            this.mismatches = mismatches;
            this.searchMode = searchMode;
            this.motifReshuffled = ReshuffleMotif(motifFound);
            this.motifRCReshuffled = ReshuffleMotif(SequenceManipulation.GetReverseComplement(motifFound));
            this.motifNormalised = SmallerMotif(this.motifReshuffled, this.motifRCReshuffled);
        }

        public string SequenceName { get { return this.sequenceName; } }
        public string MotifFound { get { return this.motifFound; } }
        public string TotalSequence { get { return this.totalSequence; } }
        public int SSRstart { get { return this.ssrStart; } }
        public int SSRend { get { return this.ssrEnd; } }
        public int Score { get { return this.score; } }
        public int Mismatches { get { return this.mismatches; } }
        public SSRSearchMode SearchMode { get { return this.searchMode; } }
        public int MotifLength { get { return this.motifFound.Length; } }
        public int TotalLength { get { return this.totalSequence.Length; } }

        /// <summary>
        /// The smallest rotation of the motif (partially standardised).
        /// </summary>
        public string MotifReshuffled { get { return this.motifReshuffled; } }

        /// <summary>
        /// The smallest rotation of the motif or of its reverse complement (fully standardised).
        /// </summary>
        public string MotifNormalised { get { return this.motifNormalised; } }

        /// <summary>
        /// The smallest rotation of the motif's reverse complement.
        /// </summary>
        public string MotifRCReshuffled { get { return this.motifRCReshuffled; } }

        /// <summary>
        /// Number of G and C bases in the repeat sequence.
        /// </summary>
        public int TotalGC_Count
        {
            get
            {
                int gcCount = 0;
                foreach (char c in this.totalSequence.ToUpperInvariant())
                {
                    if (c == 'G' || c == 'C')
                    {
                        gcCount++;
                    }
                }
                return gcCount;
            }
        }

        /// <summary>
        /// Fully standardises any motif: the smallest rotation of it or of its reverse complement.
        /// </summary>
        public static string NormaliseMotif(string motif)
        {
            return SmallerMotif(ReshuffleMotif(motif), ReshuffleMotif(SequenceManipulation.GetReverseComplement(motif)));
        }

        /// <summary>
        /// The smallest rotation of the upper-case motif.
        /// </summary>
        internal static string ReshuffleMotif(string motif)
        {
            motif = motif.ToUpperInvariant();
            string smallest = motif;
            for (int i = 1; i < motif.Length; i++)
            {
                smallest = SmallerMotif(smallest, motif.Substring(i) + motif.Substring(0, i));
            }
            return smallest;
        }

        private static int CompareMotifs(string x, string y)
        {
            return motifOrder.Compare(new SSRStatisticMotifInfo(x), new SSRStatisticMotifInfo(y));
        }

        private static string SmallerMotif(string x, string y)
        {
            return CompareMotifs(y, x) < 0 ? y : x;
        }

        public static string ToStringHeader()
        {
            return "Seq_Name\tMotif\tSSR_Start\tSSR_End\tLength\tScore\tMismatches\tSearchMode";
        }

        public override string ToString()
        {
            return String.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}", this.sequenceName, this.motifFound, this.ssrStart, this.ssrEnd, this.TotalLength, this.score, this.mismatches, this.searchMode);
        }

        /// <summary>
        /// Orders SSRs for the search results list and for export.
        /// </summary>
        public class SSRSort : IComparer<SSR>
        {
            public enum SSRSortMode { FirstSequenceNameSecondSSRStart, FirstShortMotifsSecondATCG, MismatchCount, Score }

            private readonly SSRSortMode sortMode;

            public SSRSort(SSRSortMode sortMode)
            {
                this.sortMode = sortMode;
            }

            /// <summary>
            /// By name then start; by motif length then the A, T, C, G order of the normalised
            /// motif; by mismatches, fewest first; or by score, highest first.
            /// </summary>
            public int Compare(SSR x, SSR y)
            {
                switch (this.sortMode)
                {
                    case SSRSortMode.FirstSequenceNameSecondSSRStart:
                        int byName = String.CompareOrdinal(x.SequenceName, y.SequenceName);
                        return byName != 0 ? byName : x.SSRstart.CompareTo(y.SSRstart);
                    case SSRSortMode.FirstShortMotifsSecondATCG:
                        return CompareMotifs(x.MotifNormalised, y.MotifNormalised);
                    case SSRSortMode.MismatchCount:
                        return x.Mismatches.CompareTo(y.Mismatches);
                    default:
                        return y.Score.CompareTo(x.Score);
                }
            }
        }
    }
}
