/*
 * Builds an SSRStatisticsProvider the way the statistics screen does, over a perfect-repeats
 * search of seven short records. It checks the per-length table, the motif counts grouped under
 * full and partial standardisation, the all-motifs lists, and the four types of neighbour
 * association. Boundaries limit motif lengths, and minCount drops groups seen fewer times.
 */
using System.Collections.Generic;
using Bioinformatic.SSRTools;
using Xunit;

namespace GalteVio.Tests
{
    public class SSRStatisticsTests
    {
        /// <summary>
        /// Neighbouring repeats 3 bases apart: GA-GT in a and d, TG-AG in b, AC-TC in c, GA-TC in
        /// g (one family on both sides); GA-GT 41 bases apart in e; a lone CTT repeat in f.
        /// </summary>
        private const string Fasta = ">a\nGAGAGAGAGACCGTGTGTGTGT\n>b\nTGTGTGTGTGCCAGAGAGAGAG\n>c\nACACACACACGGTCTCTCTCTC\n>d\nGAGAGAGAGACCGTGTGTGTGT\n"
            + ">e\nGAGAGAGAGACATGCATTGACCTAGGTCAATCGGACTTACGCTAGCATCCGTGTGTGTGT\n>f\nCTTCTTCTTCTT\n>g\nGAGAGAGAGACCTCTCTCTCTC\n";

        /// <summary>
        /// The provider as bDisplayStatistics_Click builds it over the loaded search results.
        /// </summary>
        private static SSRStatisticsProvider Provider(int lowerBoundary, int upperBoundary, int minCount)
        {
            // The search output is written in GalteVio format and loaded back first, so the
            // provider gets SSRs and totals exactly as read from a file.
            SSRSearchInfo info;
            List<SSR> ssrs = Searching.SearchAndLoad(Searching.Settings(SSRSearchMode.PerfectRepeats), Fasta, out info);
            return new SSRStatisticsProvider(ssrs, info, lowerBoundary, upperBoundary, minCount);
        }

        private static string Counts(List<SSRStatisticMotifInfo> infos)
        {
            // Sorted by motif length, then in A, T, C, G order, so the expected strings do not
            // depend on the order the provider returns.
            infos.Sort(new SSRStatisticMotifInfo.SSRStatisticMotifInfoSort(SSRStatisticMotifInfo.SSRStatisticMotifInfoSortMode.MotifLengthATCG));
            return string.Join(" ", infos.ConvertAll(i => i.Motif + ":" + i.Count));
        }

        private static string Counts(List<SSRStatisticMotifAssociationBase> associations)
        {
            // Each association is written as its two partially standardised motifs in order,
            // followed by how often that pair occurs.
            return string.Join(" ", associations.ConvertAll(a => a.GetAssociation.MotifReshuffledFirst + "-" + a.GetAssociation.MotifReshuffledSecond + ":" + a.Count));
        }

        [Fact]
        public void MotifLengthTable_CountsEachMotifLength()
        {
            List<SSRStatisticMotifLengthInfo> infos = Provider(1, 6, 3).GetSSRStatisticMotifLengthInfos();

            // One entry for each motif length from 1 to 6: twelve dinucleotide repeats (two in
            // each of a, b, c, d, e and g) and the single CTT repeat in f.
            Assert.Equal(new[] { 0, 12, 1, 0, 0, 0 }, infos.ConvertAll(i => i.Count));
            Assert.Equal(121 / 12.0, infos[1].AverageLength, 6);
            // The rate is count × 1,000,000 / total bases: 12 repeats over the 182 bases of all
            // records.
            Assert.Equal(1000000 / (182 / 12.0), infos[1].AverageCountsPerMbp, 6);
            // CTTCTTCTTCTT has 4 C bases out of 12.
            Assert.Equal(4 / 12.0, infos[2].AverageGC_Content, 6);
        }

        [Fact]
        public void MotifTables_GroupByStandardisedMotifAboveTheMinimumCount()
        {
            SSRStatisticsProvider provider = Provider(1, 6, 2);

            // Full standardisation merges GT, TG and AC into AC (1 + 3 + 1 = 5), and GA, AG and TC
            // into AG (4 + 1 + 2 = 7). The lone AAG falls below the minimum count of 2.
            Assert.Equal("AC:5 AG:7", Counts(provider.GetSSRStatisticMotifInfoFullyStandardized(false)));
            // Partial standardisation keeps complements apart: GA with AG gives 5, TC gives 2, and
            // GT with TG gives 4, while AC and TTC, seen once each, are dropped.
            Assert.Equal("AG:5 TC:2 TG:4", Counts(provider.GetSSRStatisticMotifInfoPartiallyStandardized(false)));
        }

        [Fact]
        public void ShowAllMotifs_ListsEveryFamilyWithinTheBoundariesOnce()
        {
            List<SSRStatisticMotifInfo> fully = Provider(2, 3, 2).GetSSRStatisticMotifInfoFullyStandardized(true);
            List<SSRStatisticMotifInfo> partially = Provider(2, 3, 2).GetSSRStatisticMotifInfoPartiallyStandardized(true);

            // With all motifs shown, every family whose length lies between the boundaries appears
            // once, with zero counts included: 4 dinucleotide and 10 trinucleotide families when
            // fully standardised. AAG:1 shows that minCount does not filter here.
            Assert.Equal(4 + 10, fully.Count);
            Assert.Equal(fully.Count, new HashSet<string>(fully.ConvertAll(i => i.Motif)).Count);
            Assert.Equal("AC:5 AG:7 AAG:1", Counts(fully.FindAll(i => i.Count > 0)));
            Assert.Equal(6 + 20, partially.Count);
            Assert.Equal(partially.Count, new HashSet<string>(partially.ConvertAll(i => i.Motif)).Count);
            Assert.Equal("AC:1 AG:5 TC:2 TG:4 TTC:1", Counts(partially.FindAll(i => i.Count > 0)));
            // Widening the boundaries to lengths 1 to 6 lists 501 fully and 964 partially
            // standardised families.
            Assert.Equal(501, Provider(1, 6, 2).GetSSRStatisticMotifInfoFullyStandardized(true).Count);
            Assert.Equal(964, Provider(1, 6, 2).GetSSRStatisticMotifInfoPartiallyStandardized(true).Count);
        }

        [Fact]
        public void MotifAssociations_GroupNeighboursWithinTheMaximumDistanceByType()
        {
            SSRStatisticsProvider provider = Provider(1, 6, 1);

            // At a distance of 10, only the close pairs count; e's pair, 41 bases apart, is left
            // out. The four types split the same pairs more finely: type 3 separates b's TG-AG
            // from AG-TG, and type 4 also separates the AC-TC pair of c.
            Assert.Equal("AG-TG:4", Counts(provider.GetSSRStatisticsMotifAssociationsType1(10)));
            Assert.Equal("AG-TG:4 AG-TC:1", Counts(provider.GetSSRStatisticsMotifAssociationsType2(10)));
            Assert.Equal("AG-TG:3 TG-AG:1 AG-TC:1", Counts(provider.GetSSRStatisticsMotifAssociationsType3(10)));
            Assert.Equal("AG-TG:2 TG-AG:1 AC-TC:1 AG-TC:1", Counts(provider.GetSSRStatisticsMotifAssociationsType4(10)));
            // Raising the distance to 41 adds e's GA-GT pair, so AG-TG grows from 2 to 3 under
            // type 4.
            Assert.Equal("AG-TG:3 TG-AG:1 AC-TC:1 AG-TC:1", Counts(provider.GetSSRStatisticsMotifAssociationsType4(41)));
            // With a minimum count of 2, the type-3 pairs seen only once are dropped.
            Assert.Equal("AG-TG:3", Counts(Provider(1, 6, 2).GetSSRStatisticsMotifAssociationsType3(10)));
        }
    }
}
