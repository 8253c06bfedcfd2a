using System.Collections.Generic;

namespace Bioinformatic.SSRTools
{
    /// <summary>
    /// Writes SSRs in the Sputnik layout (.sput). The layout has no place for the totals.
    /// </summary>
    public class SSRWriterSputnik : ISSRWriter
    {
        private System.IO.StreamWriter sw;

        public SSRWriterSputnik(System.IO.StreamWriter sw)
        {
            this.sw = sw;
        }

        public void WriteSSRs(List<SSR> ssrs)
        {
            Sputnik.WriteSSRsInSputnikFile(this.sw, ssrs);
        }

        public void WriteInfo(SSRSearchInfo searchInfo)
        {
        }
    }

    /// <summary>
    /// Files of the modified Sputnik I version (.m1sput) share the Sputnik layout.
    /// </summary>
    public class SSRWriterModifiedSputnik1 : SSRWriterSputnik
    {
        public SSRWriterModifiedSputnik1(System.IO.StreamWriter sw)
            : base(sw)
        {
        }
    }

    /// <summary>
    /// Files of the modified Sputnik II version (.m2sput) share the Sputnik layout.
    /// </summary>
    public class SSRWriterModifiedSputnik2 : SSRWriterSputnik
    {
        public SSRWriterModifiedSputnik2(System.IO.StreamWriter sw)
            : base(sw)
        {
        }
    }

    /// <summary>
    /// Reads a Sputnik file (.sput) whole in the first call; motifs with other letters than A, C,
    /// G and T are skipped. The totals are zero, as the layout holds none.
    /// </summary>
    public class SSRReaderSputnik : ISSRReader
    {
        private System.IO.StreamReader sr;
        private readonly SSRSearchMode searchMode;

        public SSRReaderSputnik(System.IO.StreamReader sr)
            : this(sr, SSRSearchMode.Sputnik)
        {
        }

        /// <summary>
        /// The SSRs read carry searchMode, the program that produced the file.
        /// </summary>
        protected SSRReaderSputnik(System.IO.StreamReader sr, SSRSearchMode searchMode)
        {
            this.sr = sr;
            this.searchMode = searchMode;
        }

        public List<SSR> ReadSSRs()
        {
            List<SSR> ssrs = Sputnik.ReadSSRsFromSputnikFile(this.sr, true);
            if (this.searchMode != SSRSearchMode.Sputnik)
            {
                ssrs = ssrs.ConvertAll(ssr => new SSR(ssr.SequenceName, ssr.MotifFound, ssr.TotalSequence, ssr.SSRstart, ssr.SSRend, ssr.Score, ssr.Mismatches, this.searchMode));
            }
            return ssrs;
        }

        public SSRSearchInfo ReadInfo()
        {
            return new SSRSearchInfo();
        }
    }

    public class SSRReaderModifiedSputnik1 : SSRReaderSputnik
    {
        public SSRReaderModifiedSputnik1(System.IO.StreamReader sr)
            : base(sr, SSRSearchMode.ModifiedSputnikI)
        {
        }
    }

    public class SSRReaderModifiedSputnik2 : SSRReaderSputnik
    {
        public SSRReaderModifiedSputnik2(System.IO.StreamReader sr)
            : base(sr, SSRSearchMode.ModifiedSputnikII)
        {
        }
    }
}
