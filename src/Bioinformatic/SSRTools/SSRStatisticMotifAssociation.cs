/*
 * Turns a group of SSR couples into per-group averages of repeat length and mismatches for each
 * side, and formats them as one tab-separated report row. Type2 and Type3 compute the same way:
 * for each couple they pick the side whose normalised motif matches a reference motif taken from
 * the group's first couple, and average both sides when the two normalised motifs coincide. Type4
 * averages First and Second directly, without motif matching. All three use the couples
 * collection, AverageDistance and AverageCountsPerMbp from SSRStatisticMotifAssociationBase, which
 * their constructors feed with the couple and the nucleotide and file totals.
 */
using System;

namespace Bioinformatic.SSRTools
{
    /// <summary>
    /// SSRStatisticMotifAssociationType2 - Reshuffling normalized motifs
    /// </summary>
    public class SSRStatisticMotifAssociationType2 : SSRStatisticMotifAssociationBase
    {
        /// <summary>
        /// Passes the couple and the totals straight to the base; this type adds no state of its
        /// own.
        /// </summary>
        public SSRStatisticMotifAssociationType2(SSRCouple couple, long totalNucleotides, int totalFiles)
            : base(couple, totalNucleotides, totalFiles)
        {

        }

        /// <summary>
        /// Average total length of the repeat matching the group's reference motif. Example: a
        /// couple with equal normalised motifs and lengths 20 and 30 adds 25, a couple whose first
        /// side matches adds First.TotalLength, say 12; over those two couples the result is (25 +
        /// 12) / 2 = 18.5.
        /// </summary>
        public override double AverageLengthFirstMotif
        {
            get
            {
                double total = 0;
                // The reference comes from couples[0], so the group must hold at least one couple;
                // it is normalised on each comparison so it can be matched against the already
                // normalised motifs of every couple.
                string motifToTest = couples[0].MotifReshuffledFirst;
                foreach (SSRCouple c in this.couples)
                {
                    // When both sides share a normalised motif either could be the reference, so
                    // the two lengths are averaged; the double cast keeps the half, e.g. 21 and 24
                    // give 22.5 rather than 22.
                    if (c.MotifNormalisedFirst == c.MotifNormalisedSecond)
                    {
                        total += ((double)c.First.TotalLength + c.Second.TotalLength) / 2;
                    }
                    else if (c.MotifNormalisedFirst == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.First.TotalLength;
                    }
                    else if (c.MotifNormalisedSecond == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.Second.TotalLength;
                    }
                    else
                    {
                        // A couple with neither side matching the reference aborts the whole
                        // property, so every couple in the group must contain the reference motif
                        // in normalised form.
                        throw new Exception("Error tested motif is not equal to one of the motifs");
                    }
                }
                // Divides by the number of couples, so each couple weighs the same whether it
                // contributed one side or the mean of two.
                return total / couples.Count;
            }
        }
        /// <summary>
        /// Same selection as AverageLengthFirstMotif, but the reference is
        /// couples[0].MotifNormalisedSecond, normalised once more before each comparison.
        /// </summary>
        public override double AveageLengthSecondMotif
        {
            get
            {
                double total = 0;
                string motifToTest = couples[0].MotifNormalisedSecond;
                foreach (SSRCouple c in this.couples)
                {
                    if (c.MotifNormalisedFirst == c.MotifNormalisedSecond)
                    {
                        total += ((double)c.First.TotalLength + c.Second.TotalLength) / 2;
                    }
                    else if (c.MotifNormalisedFirst == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.First.TotalLength;
                    }
                    else if (c.MotifNormalisedSecond == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.Second.TotalLength;
                    }
                    else
                    {
                        throw new Exception("Error tested motif is not equal to one of the motifs");
                    }
                }
                return total / couples.Count;
            }
        }
        /// <summary>
        /// Averages Mismatches with the same side selection as the length properties; a couple with
        /// equal motifs and 1 and 2 mismatches adds 1.5.
        /// </summary>
        public override double AverageMismatchesFirstMotif
        {
            get
            {
                double total = 0;
                string motifToTest = couples[0].MotifReshuffledFirst;
                foreach (SSRCouple c in this.couples)
                {
                    if (c.MotifNormalisedFirst == c.MotifNormalisedSecond)
                    {
                        total += ((double)c.First.Mismatches + c.Second.Mismatches) / 2;
                    }
                    else if (c.MotifNormalisedFirst == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.First.Mismatches;
                    }
                    else if (c.MotifNormalisedSecond == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.Second.Mismatches;
                    }
                    else
                    {
                        throw new Exception("Error tested motif is not equal to one of the motifs");
                    }
                }
                return total / couples.Count;
            }
        }
        /// <summary>
        /// Mismatch counterpart of AveageLengthSecondMotif, again using
        /// couples[0].MotifNormalisedSecond as the reference.
        /// </summary>
        public override double AveageMismatchesSecondMotif
        {
            get
            {
                double total = 0;
                string motifToTest = couples[0].MotifNormalisedSecond;
                foreach (SSRCouple c in this.couples)
                {
                    if (c.MotifNormalisedFirst == c.MotifNormalisedSecond)
                    {
                        total += ((double)c.First.Mismatches + c.Second.Mismatches) / 2;
                    }
                    else if (c.MotifNormalisedFirst == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.First.Mismatches;
                    }
                    else if (c.MotifNormalisedSecond == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.Second.Mismatches;
                    }
                    else
                    {
                        throw new Exception("Error tested motif is not equal to one of the motifs");
                    }
                }
                return total / couples.Count;
            }
        }
        /// <summary>
        /// Builds one report row from the first couple's reshuffled motifs, the couple count and
        /// six fixed-point values; negative widths left-align each column and tabs separate them.
        /// Every call recomputes all averages, so any couple that matches neither motif makes
        /// ToString throw as well.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0,-6}\t  {1,-6}\t  {2,-5}\t  {3,-5:f}\t  {4,-5:f}\t  {5,-5:f}\t  {6,-5:f}\t  {7,-5:f}\t  {8,-5:f}", couples[0].MotifReshuffledFirst,
                couples[0].MotifReshuffledSecond, couples.Count, AverageDistance, AverageLengthFirstMotif, AveageLengthSecondMotif, AverageMismatchesFirstMotif,
                AveageMismatchesSecondMotif, AverageCountsPerMbp);
        }
    }
    /// <summary>
    /// SSRStatisticMotifAssociationType3 - Reshuffling normalized motifs
    /// </summary>
    public class SSRStatisticMotifAssociationType3 : SSRStatisticMotifAssociationBase
    {
        /// <summary>
        /// Takes the same inputs as Type2 and adds no state.
        /// </summary>
        public SSRStatisticMotifAssociationType3(SSRCouple couple, long totalNucleotides, int totalFiles) : base(couple, totalNucleotides, totalFiles)
        {

        }
        /// <summary>
        /// Computes exactly like Type2's property of the same name: reference from
        /// couples[0].MotifReshuffledFirst, averaged lengths when both normalised motifs agree, and
        /// an exception when neither side matches.
        /// </summary>
        public override double AverageLengthFirstMotif
        {
            get
            {
                double total = 0;
                string motifToTest = couples[0].MotifReshuffledFirst;
                foreach (SSRCouple c in this.couples)
                {
                    if (c.MotifNormalisedFirst == c.MotifNormalisedSecond)
                    {
                        total += ((double)c.First.TotalLength + c.Second.TotalLength) / 2;
                    }
                    else if (c.MotifNormalisedFirst == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.First.TotalLength;
                    }
                    else if (c.MotifNormalisedSecond == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.Second.TotalLength;
                    }
                    else
                    {
                        throw new Exception("Error tested motif is not equal to one of the motifs");
                    }
                }
                return total / couples.Count;
            }
        }
        /// <summary>
        /// Reference is couples[0].MotifNormalisedSecond; First is still tested before Second.
        /// </summary>
        public override double AveageLengthSecondMotif
        {
            get
            {
                double total = 0;
                string motifToTest = couples[0].MotifNormalisedSecond;
                foreach (SSRCouple c in this.couples)
                {
                    if (c.MotifNormalisedFirst == c.MotifNormalisedSecond)
                    {
                        total += ((double)c.First.TotalLength + c.Second.TotalLength) / 2;
                    }
                    else if (c.MotifNormalisedFirst == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.First.TotalLength;
                    }
                    else if (c.MotifNormalisedSecond == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.Second.TotalLength;
                    }
                    else
                    {
                        throw new Exception("Error tested motif is not equal to one of the motifs");
                    }
                }
                return total / couples.Count;
            }
        }
        /// <summary>
        /// Mismatch average with the same side selection, tie averaging and exception as the length
        /// properties.
        /// </summary>
        public override double AverageMismatchesFirstMotif
        {
            get
            {

                double total = 0;
                string motifToTest = couples[0].MotifReshuffledFirst;
                foreach (SSRCouple c in this.couples)
                {
                    if (c.MotifNormalisedFirst == c.MotifNormalisedSecond)
                    {
                        total += ((double)c.First.Mismatches + c.Second.Mismatches) / 2;
                    }
                    else if (c.MotifNormalisedFirst == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.First.Mismatches;
                    }
                    else if (c.MotifNormalisedSecond == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.Second.Mismatches;
                    }
                    else
                    {
                        throw new Exception("Error tested motif is not equal to one of the motifs");
                    }
                }
                return total / couples.Count;
            }
        }
        /// <summary>
        /// Mismatch counterpart of AveageLengthSecondMotif.
        /// </summary>
        public override double AveageMismatchesSecondMotif
        {
            get
            {
                double total = 0;
                string motifToTest = couples[0].MotifNormalisedSecond;
                foreach (SSRCouple c in this.couples)
                {
                    if (c.MotifNormalisedFirst == c.MotifNormalisedSecond)
                    {
                        total += ((double)c.First.Mismatches + c.Second.Mismatches) / 2;
                    }
                    else if (c.MotifNormalisedFirst == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.First.Mismatches;
                    }
                    else if (c.MotifNormalisedSecond == SSR.NormaliseMotif(motifToTest))
                    {
                        total += c.Second.Mismatches;
                    }
                    else
                    {
                        throw new Exception("Error tested motif is not equal to one of the motifs");
                    }
                }
                return total / couples.Count;
            }
        }
        /// <summary>
        /// Same row layout and column order as Type2's ToString.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0,-6}\t  {1,-6}\t  {2,-5}\t  {3,-5:f}\t  {4,-5:f}\t  {5,-5:f}\t  {6,-5:f}\t  {7,-5:f}\t  {8,-5:f}", couples[0].MotifReshuffledFirst,
                couples[0].MotifReshuffledSecond, couples.Count, AverageDistance, AverageLengthFirstMotif, AveageLengthSecondMotif, AverageMismatchesFirstMotif,
                AveageMismatchesSecondMotif, AverageCountsPerMbp);
        }
    }
    /// <summary>
    /// SSRStatisticMotifAssociationType4 - Normal Output
    /// </summary>
    public class SSRStatisticMotifAssociationType4 : SSRStatisticMotifAssociationBase
    {
        /// <summary>
        /// Passes the couple and the totals to the base unchanged.
        /// </summary>
        public SSRStatisticMotifAssociationType4(SSRCouple couple, long totalNucleotides, int totalFiles)
            : base(couple, totalNucleotides, totalFiles)
        {

        }

        /// <summary>
        /// Plain mean of First.TotalLength over all couples; without motif matching, the side order
        /// inside each couple decides which column a repeat lands in. With no couples, 0.0 divided
        /// by 0 gives NaN instead of an exception.
        /// </summary>
        public override double AverageLengthFirstMotif
        {
            get
            {
                double total = 0;
                foreach (SSRCouple c in this.couples)
                {
                    total += c.First.TotalLength;
                }
                return total / couples.Count;
            }
        }
        /// <summary>
        /// Plain mean of Second.TotalLength over all couples.
        /// </summary>
        public override double AveageLengthSecondMotif
        {
            get
            {
                double total = 0;
                foreach (SSRCouple c in this.couples)
                {
                    total += c.Second.TotalLength;
                }
                return total / couples.Count;
            }
        }
        /// <summary>
        /// Plain mean of First.Mismatches; e.g. mismatches 0, 1 and 3 give 1.33.
        /// </summary>
        public override double AverageMismatchesFirstMotif
        {
            get
            {
                double total = 0;
                foreach (SSRCouple c in this.couples)
                {
                    total += c.First.Mismatches;
                }
                return total / couples.Count;
            }
        }
        /// <summary>
        /// Plain mean of Second.Mismatches.
        /// </summary>
        public override double AveageMismatchesSecondMotif
        {
            get
            {
                double total = 0;
                foreach (SSRCouple c in this.couples)
                {
                    total += c.Second.Mismatches;
                }
                return total / couples.Count;
            }
        }
        /// <summary>
        /// The motif columns come from the First and Second SSRs of couples[0] rather than from the
        /// couple's own reshuffled motif fields, and couples[0] must exist.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0,-6}\t  {1,-6}\t  {2,-5}\t  {3,-5:f}\t  {4,-5:f}\t  {5,-5:f}\t  {6,-5:f}\t  {7,-5:f}\t  {8,-5:f}", couples[0].First.MotifReshuffled,
                couples[0].Second.MotifReshuffled, couples.Count, AverageDistance, AverageLengthFirstMotif, AveageLengthSecondMotif, AverageMismatchesFirstMotif,
                AveageMismatchesSecondMotif, AverageCountsPerMbp);
        }
    }
}
