using System;
using System.Collections.Generic;

namespace Bioinformatic.SSRTools
{
    /// <summary>
    /// Writes the GalteVio format (.sciRo): per SSR a '>' line with the sequence name as it is, a
    /// tab-separated line of motif, start, end, score, mismatches and search mode, and the repeat
    /// sequence; the totals follow in '#' lines as the tab-delimited format writes them.
    /// </summary>
    public class SSRWriterGalteVio : ISSRWriter
    {
        private System.IO.StreamWriter sw;

        public SSRWriterGalteVio(System.IO.StreamWriter sw)
        {
            this.sw = sw;
        }

        public void WriteSSRs(List<SSR> ssrs)
        {
            foreach (SSR ssr in ssrs)
            {
                sw.WriteLine(">" + ssr.SequenceName);
                sw.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}\t{5}", ssr.MotifFound, ssr.SSRstart, ssr.SSRend, ssr.Score, ssr.Mismatches, ssr.SearchMode.ToString());
                sw.WriteLine(ssr.TotalSequence);
            }
        }

        public void WriteInfo(SSRSearchInfo searchInfo)
        {
            new SSRWriterTabDelimited(this.sw).WriteInfo(searchInfo);
        }
    }

    public class SSRReaderGalteVio : ISSRReader
    {
        private System.IO.StreamReader sr;

        private readonly int bufferSize;
        private SSRSearchInfo searchInfo;

        public SSRReaderGalteVio(System.IO.StreamReader sr)
        {
            this.sr = sr;
            this.bufferSize = 5000;
        }

        /// <summary>
        /// Returns at most bufferSize repeats per call; call repeatedly until the list is empty.
        /// The totals are complete once the end of the file is reached.
        /// </summary>
        public List<SSR> ReadSSRs()
        {
            List<SSR> toReturn = new List<SSR>();

            string currentLine = "";

            while (toReturn.Count < this.bufferSize && (currentLine = sr.ReadLine()) != null)
            {
                if (currentLine.StartsWith(">"))
                {
                    toReturn.Add(ParseGalteVioSSR(currentLine.Substring(1), sr.ReadLine(), sr.ReadLine()));
                }
                else if (currentLine.StartsWith("#"))
                {
                    SSRReaderTabDelimited.ReadInfoLine(currentLine, ref this.searchInfo);
                }
                else if (currentLine.Trim() != "")
                {
                    throw new Exception("Error during reading of GalteVio SSR-File.\nA line outside of an SSR record was found: " + currentLine);
                }
            }
            return toReturn;
        }

        public SSRSearchInfo ReadInfo()
        {
            return this.searchInfo;
        }

        /// <summary>
        /// The field line must hold exactly six tab-separated fields and the sequence line must
        /// follow it.
        /// </summary>
        private SSR ParseGalteVioSSR(string sequenceName, string fields, string totalSequence)
        {
            string[] splitted = fields == null ? new string[0] : fields.Split(new char[] { '\t' });

            if (splitted.Length != 6 || totalSequence == null)
            {
                throw new Exception("Error during reading of GalteVio SSR-File.\nThe record of sequence " + sequenceName + " is incomplete");
            }
            SSRSearchMode mode = (SSRSearchMode)Enum.Parse(typeof(SSRSearchMode), splitted[5]);

            return new SSR(sequenceName, splitted[0], totalSequence, Convert.ToInt32(splitted[1]), Convert.ToInt32(splitted[2]), Convert.ToInt32(splitted[3]), Convert.ToInt32(splitted[4]), mode);
        }
    }
}
