/*
 * Round-trips real search results through the five SSR file formats: a mismatch search fills an
 * in-memory collector, the matching writer saves the repeats in two batches plus the totals, and
 * the matching reader loads them back for a field-by-field comparison. The Sputnik layouts lose
 * mismatches and totals, and their readers stamp their own search mode. Further tests check
 * Sputnik files with 7- and 8-base motifs and a GalteVio record that lacks a field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Bioinformatic.SSRTools;
using Xunit;

namespace GalteVio.Tests
{
    public class SSRFileFormatTests
    {
        /// <summary>
        /// Keeps what the search hands its writer, as found.
        /// </summary>
        private class FoundSSRs : ISSRWriter
        {
            /// <summary>
            /// Repeats from every WriteSSRs call are appended, so the list keeps the order in which
            /// the search found them.
            /// </summary>
            public List<SSR> ssrs = new List<SSR>();
            /// <summary>
            /// Holds only the totals passed by the last WriteInfo call.
            /// </summary>
            public SSRSearchInfo info;
            public void WriteSSRs(List<SSR> ssrs) { this.ssrs.AddRange(ssrs); }
            public void WriteInfo(SSRSearchInfo searchInfo) { this.info = searchInfo; }
        }

        [Theory]
        [InlineData(".sciRo")]
        [InlineData(".td")]
        [InlineData(".sput")]
        [InlineData(".m1sput")]
        [InlineData(".m2sput")]
        public void Format_LoadsBackWhatTheSearchFound(string extension)
        {
            FoundSSRs found = new FoundSSRs();
            // The second record's name holds a tab and a '#', which tests how each format stores
            // names. The search covers Searching.Fasta's 111 bases plus these 25, giving the 136
            // bases and 2 records expected in the totals.
            Searching.Search(Searching.Settings(SSRSearchMode.MisMatchFixedPenalty), Searching.Fasta + ">chr\t2 #1\n" + "CGATCGAGAGAGAGAGAGAGCATGC\n", found);
            MemoryStream file = new MemoryStream();
            StreamWriter sw = new StreamWriter(file, Encoding.ASCII);
            ISSRWriter writer = Writer(extension, sw);
            // Splitting the results into two WriteSSRs calls checks that each writer appends
            // rather than restarts. The first range needs at least two repeats found.
            writer.WriteSSRs(found.ssrs.GetRange(0, 2));
            writer.WriteSSRs(found.ssrs.GetRange(2, found.ssrs.Count - 2));
            writer.WriteInfo(found.info);
            sw.Flush();

            SSRSearchInfo info;
            // The file is read back from a copy of its bytes; Load asks for batches until one
            // comes back empty and only then reads the totals.
            List<SSR> loaded = Searching.Load(Reader(extension, Searching.Reader(file)), out info);

            bool sputnikLayout = extension.EndsWith("sput");
            Assert.Equal(found.ssrs.Count, loaded.Count);
            for (int i = 0; i < loaded.Count; i++)
            {
                SSR expected = found.ssrs[i];
                // The tab-delimited format cannot keep a tab inside a name, so there the expected
                // name has the tab replaced by a space.
                Assert.Equal(extension == ".td" ? expected.SequenceName.Replace('\t', ' ') : expected.SequenceName, loaded[i].SequenceName);
                Assert.Equal(new object[] { expected.MotifFound, expected.TotalSequence, expected.SSRstart, expected.SSRend, expected.Score },
                    new object[] { loaded[i].MotifFound, loaded[i].TotalSequence, loaded[i].SSRstart, loaded[i].SSRend, loaded[i].Score });
                // The Sputnik layout stores no mismatch count, so mismatches are compared only for
                // the other formats.
                if (!sputnikLayout)
                {
                    Assert.Equal(expected.Mismatches, loaded[i].Mismatches);
                }
            }
            // Sputnik readers give every repeat the mode of their own format, while the other
            // formats keep the mode the search wrote.
            SSRSearchMode mode = extension == ".sput" ? SSRSearchMode.Sputnik : extension == ".m1sput" ? SSRSearchMode.ModifiedSputnikI
                : extension == ".m2sput" ? SSRSearchMode.ModifiedSputnikII : SSRSearchMode.MisMatchFixedPenalty;
            Assert.All(loaded, s => Assert.Equal(mode, s.SearchMode));
            // The Sputnik readers return a fresh SSRSearchInfo, so both totals are expected to be
            // zero.
            Assert.Equal(sputnikLayout ? 0 : 136, info.nucleotideCount);
            Assert.Equal(sputnikLayout ? 0 : 2, info.fileCount);
        }

        /// <summary>
        /// The writer and reader that SSRWriterFactory and SSRReaderFactory choose for the
        /// extension.
        /// </summary>
        private static ISSRWriter Writer(string extension, StreamWriter sw)
        {
            // Any extension not listed falls to the default branch and gets the modified Sputnik
            // II writer, the same as ".m2sput".
            switch (extension)
            {
                case ".sciRo": return new SSRWriterGalteVio(sw);
                case ".td": return new SSRWriterTabDelimited(sw);
                case ".sput": return new SSRWriterSputnik(sw);
                case ".m1sput": return new SSRWriterModifiedSputnik1(sw);
                default: return new SSRWriterModifiedSputnik2(sw);
            }
        }

        private static ISSRReader Reader(string extension, StreamReader sr)
        {
            switch (extension)
            {
                case ".sciRo": return new SSRReaderGalteVio(sr);
                case ".td": return new SSRReaderTabDelimited(sr);
                case ".sput": return new SSRReaderSputnik(sr);
                case ".m1sput": return new SSRReaderModifiedSputnik1(sr);
                default: return new SSRReaderModifiedSputnik2(sr);
            }
        }

        [Fact]
        public void SputnikFormat_LoadsBackHeptaAndOctaMotifs()
        {
            // Each repeat is its motif three times, so the lengths are 3 × 7 = 21 and 3 × 8 = 24,
            // and the inclusive ends are 5 + 21 − 1 = 25 and 40 + 24 − 1 = 63.
            List<SSR> written = new List<SSR>
            {
                new SSR("s1", "AACGTTG", "AACGTTGAACGTTGAACGTTG", 5, 25, 21, 0, SSRSearchMode.PerfectLength),
                new SSR("s1", "AAACGTTG", "AAACGTTGAAACGTTGAAACGTTG", 40, 63, 24, 0, SSRSearchMode.PerfectLength)
            };
            MemoryStream file = new MemoryStream();
            StreamWriter sw = new StreamWriter(file, Encoding.ASCII);
            new SSRWriterSputnik(sw).WriteSSRs(written);
            sw.Flush();

            SSRSearchInfo info;
            List<SSR> loaded = Searching.Load(new SSRReaderSputnik(Searching.Reader(file)), out info);

            Assert.Equal(new[] { "AACGTTG 5-25", "AAACGTTG 40-63" }, loaded.ConvertAll(s => s.MotifFound + " " + s.SSRstart + "-" + s.SSRend));
        }

        [Fact]
        public void GalteVioFormat_RejectsAnIncompleteRecord()
        {
            // The first record is complete. The second record's field line has five tab-separated
            // fields instead of six, because the score is missing.
            string file = ">s1\nAC\t1\t10\t10\t0\tPerfectRepeats\nACACACACAC\n>s2\nAG\t1\t10\t10\tPerfectRepeats\nAGAGAGAGAG\n";
            SSRReaderGalteVio reader = new SSRReaderGalteVio(new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(file))));

            // The exception escapes ReadSSRs itself, so the valid first record is not returned
            // either, and the message names the record at fault.
            Exception error = Assert.Throws<Exception>(() => reader.ReadSSRs());
            Assert.Contains("s2", error.Message);
        }
    }
}
