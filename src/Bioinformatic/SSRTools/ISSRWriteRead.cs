/*
 * Contracts for reading and writing SSR lists together with search totals, namely file and
 * nucleotide counts.
 */
using System.Collections.Generic;

namespace Bioinformatic.SSRTools
{
    public interface ISSRReader
    {
        List<SSR> ReadSSRs();
        SSRSearchInfo ReadInfo();
    }
    public interface ISSRWriter
    {
        void WriteInfo(SSRSearchInfo searchInfo);
        void WriteSSRs(List<SSR> ssrs);
    }
}
