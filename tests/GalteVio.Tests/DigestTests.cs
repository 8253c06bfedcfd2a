/*
 * Checks that FastaReader_Chopper cuts each FASTA record into overlapping pieces named with a
 * running suffix, that the pieces survive a write through FastaWriter and a read back, and that
 * the chopper rejects an overhead equal to the piece length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Bioinformatic.SequenceTools;
using Xunit;

namespace GalteVio.Tests
{
    public class DigestTests
    {
        [Fact]
        public void Digest_CutsLongSequencesIntoOverlappingNamedPieces()
        {
            StringBuilder genome = new StringBuilder();
            for (int i = 0; i < 250; i++)
            {
                // The base at each index comes from a fixed formula, so the expected pieces can be
                // cut from the same string with no randomness.
                genome.Append("ACGT"[(i * i + i / 3) % 4]);
            }
            string chromosome = genome.ToString();
            StringBuilder fasta = new StringBuilder(">chr\n");
            // The record is written as five lines of 50 bases, so the first two pieces each span a
            // line break.
            for (int i = 0; i < 250; i += 50)
            {
                fasta.Append(chromosome.Substring(i, 50) + "\n");
            }
            fasta.Append(">short\nACGT\n");

            // As button1_Click joins them: a chopper for pieces of 100 with an overhead of 10
            // into a FastaWriter.
            ISequenceReader reader = new FastaReader_Chopper(new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(fasta.ToString()))), true, 100, 10);
            MemoryStream file = new MemoryStream();
            StreamWriter sw = new StreamWriter(file, Encoding.ASCII);
            ISequenceWriter writer = new FastaWriter(sw);
            List<Sequence> seqs;
            // GetSequences is called until it returns an empty list, as the chopper hands out its
            // pieces in batches.
            while ((seqs = reader.GetSequences()).Count > 0)
            {
                writer.WriteSequences(seqs);
            }
            sw.Flush();

            List<Sequence> pieces = FastaReader.GetSequences(new StreamReader(new MemoryStream(file.ToArray())), true);
            Assert.Equal(new[] { "chr_1", "chr_2", "chr_3", "short" }, pieces.ConvertAll(s => s.Name));
            // With pieces of 100 and an overhead of 10, each piece starts 100 − 10 = 90 bases
            // after the one before: 0, 90 and 180. The last piece holds the remaining 70 of the
            // 250 bases, and the 4-base record stays whole under its own name.
            Assert.Equal(new[] { chromosome.Substring(0, 100), chromosome.Substring(90, 100), chromosome.Substring(180), "ACGT" },
                pieces.ConvertAll(s => s.NucleotideSequence));
        }

        [Fact]
        public void Digest_RefusesAnOverheadAsLargeAsThePiece()
        {
            // With an overhead of 100, the 90-base step above would shrink to 0, so the
            // constructor is expected to throw.
            Exception error = Assert.Throws<Exception>(() => new FastaReader_Chopper(new StreamReader(new MemoryStream()), true, 100, 100));
            Assert.Contains("chop", error.Message);
        }
    }
}
