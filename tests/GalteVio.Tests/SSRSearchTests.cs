/*
 * Runs the search in each of the five modes over Searching.Fasta with the default settings from
 * Searching.Settings. It reloads the results through the GalteVio format and compares them as a
 * compact string, and it also checks the totals. A separate test expects the MISA mode to reject a
 * definition with five values.
 */
using System;
using System.Collections.Generic;
using Bioinformatic.SSRTools;
using Xunit;

namespace GalteVio.Tests
{
    public class SSRSearchTests
    {
        [Theory]
        [InlineData(SSRSearchMode.PerfectRepeats, "CA 4-14 0/11, GA 20-34 0/15, TG 60-71 0/12, TG 73-84 0/12, AAG 91-105 0/15")]
        [InlineData(SSRSearchMode.PerfectLength, "GA 20-34 0/15, CAAAG 39-54 0/16, AAG 91-105 0/15")]
        [InlineData(SSRSearchMode.PerfectMISA, "GA 20-34 0/15, AAG 91-105 0/15")]
        [InlineData(SSRSearchMode.MisMatchFixedPenalty, "GA 20-34 0/15, CAAAG 39-54 0/16, TG 60-84 1/20, AAG 91-105 0/15")]
        [InlineData(SSRSearchMode.MisMatchVariablePenalty, "GA 18-34 1/15, CAAAG 39-54 0/16, TG 60-84 1/22, AAG 91-105 0/15")]
        public void Search_FindsTheRepeatsOfEachModeAndWritesTheTotals(SSRSearchMode mode, string expected)
        {
            SSRSearchInfo info;
            List<SSR> found = Searching.SearchAndLoad(Searching.Settings(mode), Searching.Fasta, out info);

            // Each repeat appears as "motif start-end mismatches/score". In the perfect modes the
            // score equals the length, so GA 20-34 spans 34 − 20 + 1 = 15 bases and scores 15.
            Assert.Equal(expected, string.Join(", ", found.ConvertAll(s => s.MotifFound + " " + s.SSRstart + "-" + s.SSRend + " " + s.Mismatches + "/" + s.Score)));
            Assert.All(found, s => Assert.Equal(mode, s.SearchMode));
            // The totals are the same in every mode: the 111 bases and the single record of
            // Searching.Fasta.
            Assert.Equal(111, info.nucleotideCount);
            Assert.Equal(1, info.fileCount);
        }

        [Fact]
        public void Search_RejectsAMisaDefinitionWithoutSixValues()
        {
            SSRSearchSettings settings = Searching.Settings(SSRSearchMode.PerfectMISA);
            // Five thresholds instead of one for each motif length from 1 to 6; the error message
            // is expected to spell out that layout.
            settings.misaDefinition = "14-7-5-4-4";

            Exception error = Assert.Throws<Exception>(() => Searching.Search(settings, Searching.Fasta, new SSRWriterTabDelimited(new System.IO.StreamWriter(new System.IO.MemoryStream()))));
            Assert.Contains("mono-di-tri-tetra-penta-hexa", error.Message);
        }
    }
}
