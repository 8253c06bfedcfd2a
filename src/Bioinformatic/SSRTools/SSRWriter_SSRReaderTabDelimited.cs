/*
 * Writes found repeats as tab-separated text and reads that text back. WriteSSRs writes a header
 * line on every call, then one ten-column row per repeat, and WriteInfo appends the totals as '#'
 * lines. The reader skips header lines, so the repeated headers of a multi-batch file do no harm.
 * It sends '#' lines into its totals and parses every other line into an SSR, returning at most
 * bufferSize per call.
 */
using System;
using System.Collections.Generic;
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    public class SSRWriterTabDelimited : ISSRWriter
    {
        private System.IO.StreamWriter sw;

        public SSRWriterTabDelimited(System.IO.StreamWriter sw)
        {
            this.sw = sw;
        }

        public void WriteSSRs(List<SSR> ssrs)
        {
            
            // Written before every batch, so a file holds one header per WriteSSRs call.
            sw.WriteLine("Seq_Name\tMotif\tMotif_Standardised\tSSR_Start\tSSR_End\tLength\tScore\tMismatches\tSearchMode\tSequence");

            foreach (SSR ssr in ssrs)
            {
                // Tabs in the sequence name become spaces so each row keeps the ten fields
                // ParseTabDelimitedSSR requires. SearchMode.ToString() writes the enum name, which
                // the reader's switch maps back.
                sw.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}", ssr.SequenceName.Replace('\t', ' '), ssr.MotifFound, ssr.MotifNormalised, ssr.SSRstart, ssr.SSRend, ssr.TotalLength, ssr.Score, ssr.Mismatches, ssr.SearchMode.ToString(), ssr.TotalSequence);
            }

        }

        public void WriteInfo(SSRSearchInfo searchInfo)
        {
            sw.WriteLine();
            // The reader takes the number after "count:" on each of these lines.
            sw.WriteLine("#Nucleotide count: {0}", searchInfo.nucleotideCount);
            sw.WriteLine("#File count: {0}", searchInfo.fileCount);
            sw.WriteLine();
        }
    }

    public class SSRReaderTabDelimited : ISSRReader
    {
        private System.IO.StreamReader sr;

        /// <summary>
        /// The most SSRs one ReadSSRs call returns; 5000 unless given.
        /// </summary>
        private readonly int bufferSize;
        private SSRSearchInfo searchInfo;

        public SSRReaderTabDelimited(System.IO.StreamReader sr, int bufferSize)
        {
            this.sr = sr;
            this.bufferSize = bufferSize;
        }

        public SSRReaderTabDelimited(System.IO.StreamReader sr)
        {
            this.sr = sr;
            this.bufferSize = 5000;
        }

        public List<SSR> ReadSSRs()
        {
            List<SSR> toReturn = new List<SSR>();

            string currentLine = "";

            // Stops once bufferSize SSRs are collected or the stream ends, so an empty list means
            // nothing is left. Skipped blank, header and '#' lines don't count toward the limit.
            while (toReturn.Count < this.bufferSize && (currentLine = sr.ReadLine()) != null)
            {
                currentLine = currentLine.Trim();
                if (currentLine != "" && currentLine.Contains("Seq_Name") == false)
                {
                    if (currentLine.StartsWith("#")) //Search Info was stored at end of file
                    {
                        ReadInfoLine(currentLine, ref this.searchInfo);
                    }
                    else
                    {
                        toReturn.Add(ParseTabDelimitedSSR(currentLine));
                    }
                }
            }
            return toReturn;
        }

        /// <summary>
        /// The totals are filled only after ReadSSRs has reached the '#' lines at the end of the
        /// file.
        /// </summary>
        public SSRSearchInfo ReadInfo()
        {
            return this.searchInfo;
        }

        /// <summary>
        /// Takes one '#' totals line as WriteInfo writes it into searchInfo. The GalteVio reader
        /// reads its totals through this too.
        /// </summary>
        internal static void ReadInfoLine(string currentLine, ref SSRSearchInfo searchInfo)
        {
            int start = 0;
            string toConvert = "";
            if (currentLine.Contains("Nucleotide"))
            {
                // 6 is the length of "count:". For "#Nucleotide count: 1200" the rest is " 1200",
                // trimmed and read as 1200. A '#' line containing neither word changes nothing.
                start = currentLine.IndexOf("count:") + 6;
                toConvert = currentLine.Substring(start, currentLine.Length - start);
                searchInfo.nucleotideCount = Convert.ToInt64(toConvert.Trim());
            }
            else if (currentLine.Contains("File"))
            {
                start = currentLine.IndexOf("count:") + 6;
                toConvert = currentLine.Substring(start, currentLine.Length - start);
                searchInfo.fileCount = Convert.ToInt32(toConvert.Trim());
            }
        }


        private SSR ParseTabDelimitedSSR(string toParse)
        {
            // Expects exactly ten fields in the writer's column order and throws otherwise. The
            // line was trimmed earlier, so trailing tabs are already gone before the split.
            string[] splitted = toParse.Split(new char[] { '\t' });

            if (splitted.Length != 10)
            {
                throw new Exception("Error during reading of Tab Delimited SSR-File.\nTabDelimited is not seccure, try the GalteVio file format instead");
            }
            else
            {
                string motifFound = splitted[1];
                // Positions were written 1-based and pass through unchanged.
                int ssrStart = Convert.ToInt32(splitted[3]);
                int ssrEnd = Convert.ToInt32(splitted[4]);
                int length = Convert.ToInt32(splitted[5]);
                int score = Convert.ToInt32(splitted[6]);
                int mismatches = Convert.ToInt32(splitted[7]);

                SSRSearchMode mode;

                // Maps the enum names WriteSSRs writes back to values; any other text becomes
                // SSRSearchMode.Unknown instead of failing.
                switch (splitted[8])
                {
                    case "MisMatchFixedPenalty":
                        mode = SSRSearchMode.MisMatchFixedPenalty;
                        break;
                    case "MisMatchVariablePenalty":
                        mode = SSRSearchMode.MisMatchVariablePenalty;
                        break;
                    case "PerfectLength":
                        mode = SSRSearchMode.PerfectLength;
                        break;
                    case "PerfectRepeats":
                        mode = SSRSearchMode.PerfectRepeats;
                        break;
                    case "ModifiedSputnikI":
                        mode = SSRSearchMode.ModifiedSputnikI;
                        break;
                    case "ModifiedSputnikII":
                        mode = SSRSearchMode.ModifiedSputnikII;
                        break;
                    case "Sputnik":
                        mode = SSRSearchMode.Sputnik;
                        break;
                    case "PerfectMISA":
                        mode = SSRSearchMode.PerfectMISA;
                        break;
                    default:
                        mode = SSRSearchMode.Unknown;
                        break;
                }

                // The Length and Motif_Standardised columns are not passed on. SSR works both out
                // from the sequence and the motif.
                return new SSR(splitted[0], motifFound, splitted[9], ssrStart, ssrEnd, score, mismatches, mode);
            }
        }
    }
}
