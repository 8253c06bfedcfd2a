using System.Text;
using System.Collections.Generic;
using System.IO;

namespace Bioinformatic.SequenceTools
{
    /// <summary>
    /// FastaWriter will write Fasta sequences.
    /// </summary>
    public class FastaWriter : ISequenceWriter
    {
        private StreamWriter sw;
        /// <summary>
        /// FastaWriter will write Fasta sequnces.
        /// </summary>
        /// <param name="sw">This must be a valid StreamWriter</param>
        public FastaWriter(StreamWriter sw)
        {
            this.sw = sw;
        }
        /// <summary>
        /// Will write sequences with their corresponding names (seqences will be beakt into 100 letter per line)
        /// </summary>
        /// <param name="sequences">The sequences</param>
        public void WriteSequences(List<Sequence> sequences)
        {
            // offset is where the next 100-character line starts inside the builder.
            int offset=0;
            StringBuilder builder;
            foreach (IFasta sequence in sequences)
            {
                offset=0;
                builder = new StringBuilder(sequence.NucleotideSequence);
                sw.WriteLine('>' + sequence.Name);
                // The condition is >= so that a remainder of exactly 100 is written as a full
                // line. An empty line then follows.
                while(builder.Length>=100+offset){
                    sw.WriteLine(builder.ToString(offset, 100)); offset += 100;
                }
                // Writes the remainder, which may be empty, followed by a blank separator line.
                sw.WriteLine(builder.ToString(offset, builder.Length-offset));
                sw.WriteLine();
            }
        }
    }
}
