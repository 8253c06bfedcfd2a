/*
 * Checks how SSR standardises motifs by rotation, reverse complement and case, and how it counts
 * GC bases. It also checks each SSRSort ordering and the tab-separated line written by ToString
 * under its header.
 */
using System.Collections.Generic;
using Bioinformatic.SSRTools;
using Xunit;

namespace GalteVio.Tests
{
    public class SSRTests
    {
        private static SSR Make(string name, string motif, int start, int score, int mismatches)
        {
            // The repeat is the motif four times, and the inclusive end is start + length − 1; for
            // GT at 5 that gives 8 bases ending at 12.
            string sequence = string.Concat(System.Linq.Enumerable.Repeat(motif, 4));
            return new SSR(name, motif, sequence, start, start + sequence.Length - 1, score, mismatches, SSRSearchMode.PerfectRepeats);
        }

        [Fact]
        public void Standardisation_RotatesComplementsAndIgnoresCase()
        {
            Assert.Equal("AG", SSR.NormaliseMotif("GA"));
            // GT's smallest rotation is TG, since T comes before G. Its reverse complement AC
            // stays AC, and AC sorts before TG, so AC is the normalised motif.
            Assert.Equal("AC", SSR.NormaliseMotif("GT"));
            SSR ga = Make("s", "ga", 1, 8, 0);
            Assert.Equal("AG", ga.MotifReshuffled);
            Assert.Equal("AG", ga.MotifNormalised);
            // The lower-case motif is upper-cased first. The reverse complement of GA is TC, and
            // TC beats CT because T comes before C.
            Assert.Equal("TC", ga.MotifRCReshuffled);
            Assert.Equal("TG", Make("s", "GT", 1, 8, 0).MotifReshuffled);
            Assert.Equal("TC", Make("s", "CT", 1, 8, 0).MotifReshuffled);
            Assert.Equal("AAG", Make("s", "AGA", 1, 12, 0).MotifReshuffled);
            Assert.Equal("AAG", SSR.NormaliseMotif("CTT"));
            // TotalGC_Count upper-cases the sequence, so all 8 bases of the lower-case "gcgcgcgc"
            // count.
            Assert.Equal(8, Make("s", "gc", 1, 8, 0).TotalGC_Count);
        }

        [Fact]
        public void SSRSort_OrdersByEachMode()
        {
            SSR a = Make("b", "GT", 5, 8, 2);
            SSR b = Make("a", "GC", 9, 12, 0);
            SSR c = Make("a", "A", 20, 4, 1);
            SSR d = Make("a", "GA", 1, 6, 3);

            // Names are compared ordinally first, so the three repeats on "a" come first in start
            // order 1, 9, 20.
            Assert.Equal(new[] { d, b, c, a }, Sorted(SSR.SSRSort.SSRSortMode.FirstSequenceNameSecondSSRStart, a, b, c, d));
            // Motif length comes first, so c's single A leads. Then the normalised motifs AC (from
            // GT), AG (from GA) and CG (from GC) follow in A, T, C, G order.
            Assert.Equal(new[] { c, a, d, b }, Sorted(SSR.SSRSort.SSRSortMode.FirstShortMotifsSecondATCG, a, b, c, d));
            // Mismatches ascend 0, 1, 2, 3; scores below descend 12, 8, 6, 4.
            Assert.Equal(new[] { b, c, a, d }, Sorted(SSR.SSRSort.SSRSortMode.MismatchCount, a, b, c, d));
            Assert.Equal(new[] { b, a, d, c }, Sorted(SSR.SSRSort.SSRSortMode.Score, a, b, c, d));
        }

        [Fact]
        public void ToString_FillsTheHeadersColumns()
        {
            SSR ssr = new SSR("chr 1", "AC", "ACACACAC", 3, 10, 6, 1, SSRSearchMode.MisMatchFixedPenalty);
            Assert.Equal("Seq_Name\tMotif\tSSR_Start\tSSR_End\tLength\tScore\tMismatches\tSearchMode", SSR.ToStringHeader());
            // The Length column is the length of the repeat sequence, 8 here. The name keeps its
            // space.
            Assert.Equal("chr 1\tAC\t3\t10\t8\t6\t1\tMisMatchFixedPenalty", ssr.ToString());
        }

        private static List<SSR> Sorted(SSR.SSRSort.SSRSortMode mode, params SSR[] ssrs)
        {
            List<SSR> list = new List<SSR>(ssrs);
            list.Sort(new SSR.SSRSort(mode));
            return list;
        }
    }
}
