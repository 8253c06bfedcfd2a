using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Bioinformatic.SequenceTools
{
    /// <summary>
    /// FastaReader. This Class must be used to read sequences from a StreamReader.
    /// </summary>
    public class FastaReader : ISequenceReader
    {
        /// <summary>
        /// FastaReader allows to input and read Fasta sequences from a stream
        /// If you want to use this function with large files and would have a memory exception use the buffersize option
        /// </summary>
        /// <param name="sr">The file stream from which fasta sequences are read</param>
        /// <param name="allowSpecialCharacters">Allow IUPAC-DNA-Code</param>
        public FastaReader(StreamReader sr, bool allowSpecialCharacters, int bufferSize)
        {
            // bufferSize limits how many sequences one GetSequences call returns.
            this.sr = sr;
            this.allowSpecialCharacters = allowSpecialCharacters;
            this.bufferSize = bufferSize;
            name = "";
            sequences = new List<Sequence>(bufferSize);
        }

        public FastaReader(StreamReader sr, bool allowSpecialCharacters)
        {
            name = "";
            this.sr = sr;
            this.allowSpecialCharacters = allowSpecialCharacters;
            bufferSize = 500;
            sequences = new List<Sequence>(bufferSize);
        }

        /// <summary>
        /// Returns up to bufferSize sequences per call, and the same list instance is reused. The
        /// last header name is kept in a field, so the next call continues that record.
        /// </summary>
        public List<Sequence> GetSequences()
        {
            sequences.Clear();
            
            string line = "";
            StringBuilder sb = new StringBuilder("");
            // The loop only stops right after a sequence is added at a header line. At that point
            // the builder has just been reset, and the pending name stays in the field.
            while (sequences.Count < bufferSize && (line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "")
                {
                    continue;
                }
                if (line.StartsWith(">"))
                {
                    if (name != "" && sb.Equals(new StringBuilder(""))==false)
                    {
                        // A sequence over 200000 characters permanently lowers later batches to 10
                        // sequences. The drop to 1 applies only once bufferSize is already 10 or
                        // less.
                        if (sb.Length > 200000 && bufferSize > 10)
                        {
                            bufferSize = 10;
                        }
                        else if (sb.Length > 2000000 && bufferSize > 1)
                        {
                            bufferSize = 1;
                        }
                        sequences.Add(new Sequence(name, sb.ToString(), allowSpecialCharacters));
                    }
                    name = line.Substring(1, line.Length - 1);
                    sb = new StringBuilder("");
                }
                else
                {
                    sb.Append(line);
                }
            }
            // Adds the final record when the stream ends.
            if (name != "" && sb.Equals(new StringBuilder(""))==false)
            {
                sequences.Add(new Sequence(name, sb.ToString(), allowSpecialCharacters));
            }
            return sequences;
        }

        /// <summary>
        /// This Function returns sequences from an StreamReader
        /// </summary>
        /// <param name="sr">Must be an valid stream to read from</param>
        /// <param name="allowSpecialCharacters">If true, IUPAC-Codes are allowed</param>
        /// <returns>Returns a SequenceList (enumerable of type FastaSequenzeInterface)</returns>
        /// If an Exception OutOfMemory occures set the buffer and use the non-static
        public static List<Sequence> GetSequences(StreamReader sr, bool allowSpecialCharacters)
        {
            // Reads the whole stream into one list, with no batching.
            List<Sequence> sequences = new List<Sequence>();
            string line = "";
            string name = "";
            StringBuilder sb = new StringBuilder("");
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "")
                {
                    continue;
                }
                if (line.StartsWith(">"))
                {
                    if (name != "" && sb.Equals(new StringBuilder(""))==false)
                    {
                        sequences.Add(new Sequence(name, sb.ToString(), allowSpecialCharacters));
                    }
                    name = line.Substring(1, line.Length - 1);
                    sb = new StringBuilder("");
                }
                else
                {
                    sb.Append(line);
                }
            }
            if (name != "" && sb.Equals(new StringBuilder("")) == false)
            {
                sequences.Add(new Sequence(name, sb.ToString(), allowSpecialCharacters));
            }
            return sequences;
        }
        
        private StreamReader sr;
        private readonly bool allowSpecialCharacters;
        private int bufferSize;
        private string name;
        private List<Sequence> sequences;
    }
}
