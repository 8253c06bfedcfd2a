/*
 * Converts between Sputnik-style text records and SSR objects. ReadSSRsFromSputnikFile groups
 * lines into a header, an info line and sequence lines, and hands each complete group to
 * AddSputnikSSR. That method parses the motif length, positions and score from the info line and
 * filters motifs by character kind. WriteSSRsInSputnikFile emits the same three-line layout,
 * building the info line so that the reader's keyword searches find each field. Neither method
 * opens or closes the stream; the caller owns it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    /// <summary>
    /// Class that reads and writes micro-satellites in the Sputnik file format.
    /// </summary>
    public class Sputnik
    {
        /// <summary>
        /// Central function for reading micro-satellites from Sputnik files.
        /// </summary>
        /// <param name="sr">StreamReader to read from.</param>
        /// <param name="ignoreSpecialChars">Specifies if special chars should be ignored (SSR-Finder can only found Micro-Satellites with A, T(U), C, G).</param>
        /// <returns>An List of filled Micro-Satellites.</returns>
        public static List<SSR> ReadSSRsFromSputnikFile(StreamReader sr, bool ignoreSpecialChars)
        {
            List<SSR> ssrList = new List<SSR>();
            string line = "";
            string sputnikInfo = "";
            string fastaName = "";
            string SSRsequenze = "";
            // Lines are classified in order: a leading '>' marks a header, any line containing
            // "nucleotide" is an info line, and everything else is appended to the current repeat.
            // A record is emitted only when header, info and sequence are all non-empty.
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                if (line != "")
                {
                    if (line.StartsWith(">"))
                    {
                        if (fastaName != "" && SSRsequenze != "" && sputnikInfo != "")
                        {
                            AddSputnikSSR(ssrList, fastaName, sputnikInfo, SSRsequenze, ignoreSpecialChars);
                            fastaName = "";
                            SSRsequenze = "";
                            sputnikInfo = "";
                        }
                        // A new header replaces the sequence name; any pending record was flushed
                        // just above.
                        fastaName = line.Substring(1, line.Length - 1);
                    }
                    else if (line.Contains("nucleotide"))
                    {
                        // A further info line under the same header flushes the previous record
                        // but keeps fastaName, so several repeats can share one header.
                        if (fastaName != "" && SSRsequenze != "" && sputnikInfo != "")
                        {
                            AddSputnikSSR(ssrList, fastaName, sputnikInfo, SSRsequenze, ignoreSpecialChars);
                            SSRsequenze = "";
                            sputnikInfo = "";
                        }
                        sputnikInfo = line;
                    }
                    else
                    {
                        // Trimmed sequence lines are concatenated, so a repeat wrapped over
                        // several lines becomes one string.
                        SSRsequenze += line;
                    }
                }
            }
            // Flushes the last record, which no later header or info line would trigger.
            if (fastaName != "" && SSRsequenze != "" && sputnikInfo != "")
            {
                AddSputnikSSR(ssrList, fastaName, sputnikInfo, SSRsequenze, ignoreSpecialChars);
            }
            return ssrList;
        }

        /// <summary>
        /// Function that can be used to filter sequences while adding them to a list
        /// </summary>
        private static void AddSputnikSSR(List<SSR> ssrList, string fastaName, string sputnikInfo, string SSRsequenze, bool ignoreSpecialChars)
        {
            // The prefix before "nucleotide" selects the motif length; "single " keeps its
            // trailing space because the writer emits "single nucleotide". A prefix not in the
            // table leaves motifLength at 0 and the motif empty.
            string tideType = sputnikInfo.Substring(0, sputnikInfo.IndexOf("nucleotide"));
            int motifLength = 0;
            switch (tideType)
            {
                case "single ": motifLength = 1; break;
                case "di": motifLength = 2; break;
                case "tri": motifLength = 3; break;
                case "tetra": motifLength = 4; break;
                case "penta": motifLength = 5; break;
                case "hexa": motifLength = 6; break;
                case "hepta": motifLength = 7; break;
                case "octa": motifLength = 8; break;
            }
            // The motif is the first motifLength characters of the repeat, so the repeat must be
            // at least that long.
            string motif = SSRsequenze.Substring(0, motifLength);
            SequenceCharacterKind sck = SequenceManipulation.GetSequenceCharacterKind(motif);
            // Motifs containing anything other than A, C, G, T are dropped silently when
            // ignoreSpecialChars is true and rejected with an exception otherwise.
            if (sck != SequenceCharacterKind.ATCG)
            {
                if (ignoreSpecialChars)
                {
                    return;
                }
            }
            if (sck != SequenceCharacterKind.ATCG && !ignoreSpecialChars)
            {
                throw new Exception("SSR obtained from Sputnik contains invalid characters");
            }

            int index = sputnikInfo.IndexOf("length") + 6;
            string substring = sputnikInfo.Substring(index, sputnikInfo.IndexOf("score") - index);
            Convert.ToInt32(substring.Trim());

            // Parsing depends on the layout written by WriteSSRsInSputnikFile, e.g. "dinucleotide
            // 10 : 29 -- length 20 score 18": score is the text after "score" (18), start lies
            // between the end of "nucleotide" and ':' (10), and end lies between ':' and the first
            // '-' (29). Convert.ToInt32 throws if a field is not a whole number.
            index = sputnikInfo.IndexOf("score") + 5;
            substring = sputnikInfo.Substring(index, sputnikInfo.Length - index);
            int score = Convert.ToInt32(substring.Trim());

            index = sputnikInfo.IndexOf("tide") + 4;
            substring = sputnikInfo.Substring(index, sputnikInfo.IndexOf(":") - index);
            int SSRstart = Convert.ToInt32(substring.Trim());

            index = sputnikInfo.IndexOf(":") + 1;
            substring = sputnikInfo.Substring(index, sputnikInfo.IndexOf("-") - index);
            int SSRend = Convert.ToInt32(substring.Trim());

            // Mismatches come from integer division, e.g. a 26-character repeat with motif length
            // 2 and score 12 gives (26 - 2 - 12) / 6 = 2; any remainder is dropped.
            int mismatches = (SSRsequenze.Length - motif.Length - score) / 6;

            ssrList.Add(new SSR(fastaName, motif, SSRsequenze, SSRstart, SSRend, score, mismatches, SSRSearchMode.Sputnik));
        }

        /// <summary>
        /// Writes all micro-satellites in a List micros into a Sputnik file
        /// </summary>
        /// <param name="sw">StreamWriter that should be used to write the file</param>
        /// <param name="micros">MicroSatList micros who should be used to build the file (this files will be overwritten)</param>
        public static void WriteSSRsInSputnikFile(StreamWriter sw, List<SSR> micros)
        {
            // Each SSR becomes three lines: '>' plus its sequence name, the info line, and the
            // full repeat on a single unwrapped line.
            foreach (SSR microS in micros)
            {
                string tideType = "";
                string fastaName = "";
                string sputnikInfo = "";
                string SSRsequenze = "";

                // Motif lengths outside 1 to 8 leave tideType empty, so the info line starts with
                // "nucleotide" and reading it back yields motifLength 0.
                switch (microS.MotifLength)
                {
                    case 1: tideType = "single "; break;
                    case 2: tideType = "di"; break;
                    case 3: tideType = "tri"; break;
                    case 4: tideType = "tetra"; break;
                    case 5: tideType = "penta"; break;
                    case 6: tideType = "hexa"; break;
                    case 7: tideType = "hepta"; break;
                    case 8: tideType = "octa"; break;
                }
                fastaName = '>' + microS.SequenceName;
                // The keywords "nucleotide", ':', "--", "length" and "score" and their order must
                // stay as written, because AddSputnikSSR locates each value by searching for them.
                sputnikInfo = String.Format("{0}nucleotide {1} : {2} -- length {3} score {4}", tideType, microS.SSRstart,
                    microS.SSRend, microS.TotalLength, microS.Score);
                SSRsequenze = microS.TotalSequence;

                sw.WriteLine(fastaName);
                sw.WriteLine(sputnikInfo);
                sw.WriteLine(SSRsequenze);
            }
        }
    }
}
