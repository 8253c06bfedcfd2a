using System.Collections.Generic;
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    public partial class TheMotifMatrix
        {

        /// <summary>
        /// Static, so one table is shared by every instance.
        /// </summary>
        protected static string[][] motifMatrix;
        protected static string[][] motifMatrixNoRC;

        /// <summary>
        /// One row per motif family of motif lengths 1 to 6, its standard form first. In
        /// motifMatrix a family is a motif's rotations and those of its reverse complement, in
        /// motifMatrixNoRC a motif's rotations only. A motif that repeats a shorter one belongs to
        /// the shorter motif's family.
        /// </summary>
        static TheMotifMatrix()
        {
            List<string[]> rows = new List<string[]>();
            List<string[]> rowsNoRC = new List<string[]>();
            HashSet<string> normalisedMotifs = new HashSet<string>();
            HashSet<string> reshuffledMotifs = new HashSet<string>();
            List<string> motifs = new List<string> { "" };
            for (int length = 1; length <= 6; length++)
            {
                List<string> longerMotifs = new List<string>();
                foreach (string motif in motifs)
                {
                    foreach (char nucleotide in "ATCG")
                    {
                        longerMotifs.Add(motif + nucleotide);
                    }
                }
                motifs = longerMotifs;
                foreach (string motif in motifs)
                {
                    // A motif that repeats a shorter one is found again inside itself doubled.
                    if ((motif + motif).IndexOf(motif, 1) < motif.Length)
                    {
                        continue;
                    }
                    string normalised = SSR.NormaliseMotif(motif);
                    if (normalisedMotifs.Add(normalised))
                    {
                        List<string> family = Rotations(normalised);
                        foreach (string rotation in Rotations(SequenceManipulation.GetReverseComplement(normalised)))
                        {
                            if (!family.Contains(rotation))
                            {
                                family.Add(rotation);
                            }
                        }
                        rows.Add(family.ToArray());
                    }
                    string reshuffled = SSR.ReshuffleMotif(motif);
                    if (reshuffledMotifs.Add(reshuffled))
                    {
                        rowsNoRC.Add(Rotations(reshuffled).ToArray());
                    }
                }
            }
            motifMatrix = rows.ToArray();
            motifMatrixNoRC = rowsNoRC.ToArray();
        }

        /// <summary>
        /// The rotations of a motif that repeats no shorter one, the motif itself first.
        /// </summary>
        private static List<string> Rotations(string motif)
        {
            List<string> rotations = new List<string>();
            for (int i = 0; i < motif.Length; i++)
            {
                rotations.Add(motif.Substring(i) + motif.Substring(0, i));
            }
            return rotations;
        }

        public TheMotifMatrix()
        {



        }

    }

    
}
