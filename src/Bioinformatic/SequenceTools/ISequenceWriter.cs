/*
 * Contract for sinks that write a list of sequences to their output.
 */
using System.Collections.Generic;

namespace Bioinformatic.SequenceTools
{
    public interface ISequenceWriter
    {
        void WriteSequences(List<Sequence> sequences);
    }
}
