/*
 * Contract for sequence sources; each GetSequences call returns the next sequences read.
 */
using System.Collections.Generic;

namespace Bioinformatic.SequenceTools
{
    public interface ISequenceReader
    {
        List<Sequence> GetSequences();
    }
}
