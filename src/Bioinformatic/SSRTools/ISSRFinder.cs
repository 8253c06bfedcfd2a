using System.Collections.Generic;

namespace Bioinformatic.SSRTools
{
    /// <summary>
    /// Totals from a search: number of files and nucleotides processed, used for per-Mbp
    /// statistics.
    /// </summary>
    public struct SSRSearchInfo
    {
        public int fileCount;
        public long nucleotideCount;
    }
    internal enum SSRFileMode { Sputnik, GalteVio, TabDelimited, ModifiedSputnikI, ModifiedSputnikII }
    /// <summary>
    /// Records which algorithm produced an SSR. Sputnik is used for SSRs read from Sputnik files.
    /// </summary>
    public enum SSRSearchMode {Sputnik, PerfectRepeats, PerfectLength, PerfectMISA, MisMatchVariablePenalty, MisMatchFixedPenalty, ModifiedSputnikI, ModifiedSputnikII, Unknown }


    /// <summary>
    /// Interface for all MicroSatelliteSearching Algorithems.
    /// </summary>
    public interface ISSRSearcher
    {
        /// <summary>
        /// Method that returns an list of found Micro-Satellites
        /// </summary>
        /// <returns>Micro-Satellite list</returns>
        List<SSR> GetSSR();
    }
}
