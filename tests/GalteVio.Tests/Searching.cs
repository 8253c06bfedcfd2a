using System.Collections.Generic;
using System.IO;
using System.Text;
using Bioinformatic.SequenceTools;
using Bioinformatic.SSRTools;

namespace GalteVio.Tests
{
    /// <summary>
    /// Runs the SSR search as bStartSearch_Click joins it: a FastaReader per file into
    /// SSRSearcherGalteVio, with the settings tab's defaults for the chosen mode.
    /// </summary>
    internal static class Searching
    {
        /// <summary>
        /// Only the perfect repeats search finds (CA)5; only the total length search (CAAAG)3;
        /// MISA and total length find (GA)7 and (AAG)5; the mismatched searches bridge the two
        /// (TG)6 across one substitution.
        /// </summary>
        internal const string Fasta = ">s1\nGATCACACACACACGTCAGGAGAGAGAGAGAGAGTCGACAAAGCAAAGC\nAAAGCTTGCATGTGTGTGTGTGATGTGTGTGTGTGCCGATCAAGAAGAAGAAGAAGCTGACT\n";

        internal static SSRSearchSettings Settings(SSRSearchMode mode)
        {
            SSRSearchSettings settings = new SSRSearchSettings();
            settings.searchMode = mode;
            settings.misaDefinition = "14-7-5-4-4-4";
            settings.minRep = mode == SSRSearchMode.PerfectRepeats ? 4 : 2;
            settings.minLength = 15;
            settings.requiredScore = 14;
            settings.mismatchPenalty = mode == SSRSearchMode.MisMatchVariablePenalty ? 1 : 4;
            settings.seedMinLength = 8;
            settings.seedMinRep = 3;
            settings.maxMismatchesAtOnce = 3;
            return settings;
        }

        /// <summary>
        /// Searches the FASTA text and writes what is found through the writer.
        /// </summary>
        internal static void Search(SSRSearchSettings settings, string fasta, ISSRWriter writer)
        {
            StreamReader sr = new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(fasta)), Encoding.ASCII);
            new SSRSearcherGalteVio(settings, new ISequenceReader[] { new FastaReader(sr, true) }, writer).StartSearch();
        }

        /// <summary>
        /// Searches in GalteVio format and loads the file back as LoadSSRintoStatistic does.
        /// </summary>
        internal static List<SSR> SearchAndLoad(SSRSearchSettings settings, string fasta, out SSRSearchInfo info)
        {
            MemoryStream file = new MemoryStream();
            StreamWriter sw = new StreamWriter(file, Encoding.ASCII);
            Search(settings, fasta, new SSRWriterGalteVio(sw));
            sw.Flush();
            return Load(new SSRReaderGalteVio(Reader(file)), out info);
        }

        internal static StreamReader Reader(MemoryStream file)
        {
            return new StreamReader(new MemoryStream(file.ToArray()), Encoding.ASCII);
        }

        internal static List<SSR> Load(ISSRReader reader, out SSRSearchInfo info)
        {
            List<SSR> loaded = new List<SSR>();
            List<SSR> batch;
            while ((batch = reader.ReadSSRs()).Count > 0)
            {
                loaded.AddRange(batch);
            }
            info = reader.ReadInfo();
            return loaded;
        }
    }
}
