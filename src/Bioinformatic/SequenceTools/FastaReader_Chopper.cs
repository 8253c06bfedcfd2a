/*
 * Reads FASTA records one call at a time and cuts any record longer than sequenceSize into
 * overlapping chunks named name_1, name_2 and so on. Each GetSequences call returns at most one
 * sequence, in a list that is reused between calls. When a chunk is cut, its tail is saved in
 * previousOverhead and prepended on the next call, so consecutive chunks share at least overhead
 * characters. An empty list means the stream is exhausted. State in name, count, sequence and
 * previousOverhead carries across calls, so one instance reads one stream from start to end.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Bioinformatic.SequenceTools
{
    /// <summary>
    /// This class is nearly identical to the FastaReader.
    /// Its only difference is that its also return sequences splited at a defined threshold (used to chop chromosmoes).
    /// </summary>
    public class FastaReader_Chopper : ISequenceReader
    {
        /// <summary>
        /// Must stay 1: the loop stops right after a chunk is cut, which is what lets
        /// previousOverhead be prepended before the next chunk is built.
        /// </summary>
        private const int bufferSize = 1;
        private StreamReader sr;
        private readonly bool allowSpecialCharacters;
        private List<Sequence> sequences;
        private string name;
        private StringBuilder sequence;
        private int count;
        /// <summary>
        /// Chunk length in characters; overhead below is the minimum overlap carried into the next
        /// chunk.
        /// </summary>
        private readonly int sequenceSize;
        private readonly int overhead;
        private string previousOverhead="";

        public FastaReader_Chopper(StreamReader sr, bool allowSpecialCharacters, int sequenceSize, int overhead)
        {
            this.sr = sr;
            this.allowSpecialCharacters = allowSpecialCharacters;
            sequences = new List<Sequence>(bufferSize);
            name = "";
            // Piece counter for the current record; it becomes part of a name only once the record
            // has been cut at least once.
            count = 1;
            sequence = new StringBuilder("");
            // The cut position for the carried tail is sequenceSize - overhead, which must be
            // positive.
            if (overhead >= sequenceSize)
            {
                throw new Exception("Its not possible to chop fasta-files into small pieces with this settings");
            }
            this.sequenceSize = sequenceSize;
            this.overhead = overhead;
        }
        public FastaReader_Chopper(StreamReader sr, bool allowSpecialCharacters)
        {
            this.sr = sr;
            this.allowSpecialCharacters = allowSpecialCharacters;
            sequences = new List<Sequence>(bufferSize);
            name = "";
            count = 1;
            sequence = new StringBuilder("");
            // Defaults are chunks of 50,000,000 characters with an overlap of at least 50.
            this.sequenceSize = 50000000;
            this.overhead = 50;
        }

        public List<Sequence> GetSequences()
        {
            // Clears and reuses the returned list, so a list obtained from the previous call is
            // emptied by this call.
            sequences.Clear();
            string line = "";
            // Seeds the builder with the tail of the previous chunk; it is empty unless the last
            // call cut a chunk.
            sequence.Append(previousOverhead.Trim());
            while (sequences.Count < bufferSize && (line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "")
                {
                    continue;
                }
                if (line.StartsWith(">"))
                {
                    if (name != "" && sequence.Equals(new StringBuilder("")) == false)
                    {
                        // A record that was cut before gets the next suffix on its last piece,
                        // e.g. the third piece becomes name_3; an uncut record keeps its plain
                        // name.
                        if (count > 1)
                        {
                            name = name + '_' + count.ToString();
                        }
                        sequences.Add(new Sequence(name, sequence.ToString(), allowSpecialCharacters));
                        count = 1;
                    }
                    sequence = new StringBuilder("");
                    // The saved tail belongs to the finished record and must not be carried into
                    // the new one.
                    previousOverhead = "";
                    name = line.Substring(1, line.Length - 1);
                }
                else if (sequence.Length >= sequenceSize)
                {
                    // The size check runs before appending, so a chunk is cut only once the
                    // builder already holds sequenceSize characters, and the incoming line is
                    // added first. Example with sequenceSize 100 and overhead 10: a builder of 105
                    // plus a 60-character line gives 165; characters 0-99 become the chunk and
                    // characters 90-164 (75 characters) are carried forward.
                    sequence.Append(line);
                    previousOverhead = sequence.ToString(sequenceSize - overhead, sequence.Length + overhead - sequenceSize);
                    sequences.Add(new Sequence(name + '_' + count.ToString(), sequence.ToString(0, sequenceSize), allowSpecialCharacters));
                    count++;
                    sequence = new StringBuilder("");
                }
                else
                {
                    sequence.Append(line);
                }
            }
            // At end of input, the remaining text, possibly just the carried tail, becomes the
            // last piece; clearing the tail makes any further call return an empty list.
            if (name != "" && sequence.Equals(new StringBuilder("")) == false)
            {
                string suffix = "";
                if (count > 1)
                {
                    suffix = '_' + count.ToString();
                }
                this.previousOverhead = "";
                sequences.Add(new Sequence(name + suffix, sequence.ToString(), allowSpecialCharacters));
                sequence = new StringBuilder("");
            }
            return sequences;
        }
    }
}
