/*
 * Finds tandem repeats of motifs 1 to 6 bases long that may contain mismatches. A perfect repeat
 * with enough length and copies is taken as a seed, grown first to the left and then to the right,
 * and kept if its score reaches requiredScore. The score starts at the seed length and gains one
 * point per matched base. For each assumed mismatch it loses whatever SubstractMismatchPenalty,
 * supplied by a subclass, takes. ExtendLeft and ExtendRight return nothing: they write their best
 * candidate into the shared fields loopHighScore and mmLoopHighScore, which GetSSR resets before
 * each direction and then copies into highScore.
 */
using System.Collections.Generic;
using Bioinformatic.SequenceTools;

namespace Bioinformatic.SSRTools
{
    public abstract class MismatchedSSRSearch_Base : ISSRSearcher
    {
        /// <summary>
        /// A candidate repeat at 0-based inclusive positions ssrStart..ssrEnd, with its score and
        /// mismatch count. Being a struct, it is copied on assignment and when passed, so the
        /// extension methods can change their parameter and the variants built from it without
        /// touching highScore.
        /// </summary>
        protected struct ProtoSSR
        {
            public int score;
            public int ssrStart;
            public int ssrEnd;
            public int mismatches;

            public ProtoSSR(int score, int ssrStart, int ssrEnd, int mismatches)
            {
                this.score = score;
                this.ssrStart = ssrStart;
                this.ssrEnd = ssrEnd;
                this.mismatches = mismatches;
            }
        }

        /// <summary>
        /// Tells which motif base is expected at any absolute sequence position: the motif's first
        /// base sits at start and the motif repeats endlessly in both directions. Move shifts this
        /// frame, so a frame shift costs one call. Copy gives an independent frame, so each
        /// extension variant can shift its own.
        /// </summary>
        protected class MotifMotif
        {
            private string motif;
            private int mLength;
            private int start;

            public MotifMotif(string motif, int start)
            {
                this.motif = motif;
                this.mLength = motif.Length;
                this.start = start;
            }

            public MotifMotif Copy()
            {
                return new MotifMotif(this.motif, this.start);
            }

            public void Move(int fields)
            {
                this.start += fields;
            }

            public char this[int index]
            {
                get
                {
                    // C# % keeps the sign of the dividend, so a position left of start gives a
                    // negative remainder; adding mLength and taking % again maps it into
                    // 0..mLength-1. For motif "AT" with start 5, index 4 gives -1, then 1, then 1,
                    // so 'T' is expected.
                    int offset = (index - start) % mLength;
                    offset = mLength + offset;
                    offset %= mLength;
                    return motif[offset];
                }
            }
        }

        protected readonly string nucleotideSequence;
        protected readonly string sequenceName;
        protected SSRSearchMode searchMode;

        /// <summary>
        /// highScore is the repeat GetSSR is building. loopHighScore and mmLoopHighScore hold the
        /// best candidate found by the latest extension pass and its motif frame; a candidate
        /// replaces them only with an equal or higher score.
        /// </summary>
        protected ProtoSSR highScore;
        protected ProtoSSR loopHighScore;
        protected MotifMotif mmLoopHighScore;

        /// <summary>
        /// Left extension never reaches into the previous reported repeat, so reported repeats do
        /// not overlap. GetSSR sets it to -1 before its scan, so index 0 can be reached.
        /// </summary>
        protected int lastSSRend;



        /// <summary>
        /// maxMismatchesAtOnce caps how deep one ExtendLeft or ExtendRight call recurses, so how
        /// many mismatches one pass can chain. A seed needs ssrSeedLength bases and ssrSeedRepeats
        /// whole motif copies.
        /// </summary>
        protected readonly int maxMismatchesAtOnce;
        protected readonly int ssrSeedLength;
        protected readonly int ssrSeedRepeats;
        protected readonly int requiredScore;

        /// <summary>
        /// The current seed's motif, set by GetSSR before any extension starts; subclasses read it
        /// in SubstractMismatchPenalty.
        /// </summary>
        protected string motif;

        /// <summary>
        /// Returns the score after one assumed mismatch; it is applied once at the top of each
        /// extension call, before the bases beyond that mismatch are counted.
        /// </summary>
        protected abstract int SubstractMismatchPenalty(int previousScore);

        public MismatchedSSRSearch_Base(Sequence searchWithin, int requiredScore, int ssrSeedLength, int ssrSeedRepeats, int maxMismatchesAtOnce)
        {
            nucleotideSequence = searchWithin.NucleotideSequence;
            sequenceName = searchWithin.Name;
            this.ssrSeedLength = ssrSeedLength;
            this.ssrSeedRepeats = ssrSeedRepeats;
            this.maxMismatchesAtOnce = maxMismatchesAtOnce;
            this.requiredScore = requiredScore;
        }

        /// <summary>
        /// Tries motif lengths 1 to 6 at each position and returns the accepted repeats with
        /// 1-based inclusive coordinates. After an accepted repeat, scanning resumes just past its
        /// end at motif length 1; otherwise i goes back to where the try began and the next motif
        /// length is tried.
        /// </summary>
        public List<SSR> GetSSR()
        {
            List<SSR> ssrsFound = new List<SSR>();
            this.lastSSRend = -1;

            for (int i = 0; i < nucleotideSequence.Length; i++)
            {
                for (int j = 1; j <= 6; j++)
                {

                    int start = i;
                    int length = j;

                    // Compares each base with the one j places on. length starts at j and grows by
                    // one per match, so it covers the whole perfect run, including a trailing
                    // partial copy; for "ATATAT" with j = 2, four matches give length 6. The loop
                    // moves i, which later code resets or replaces.
                    for (; start + length < nucleotideSequence.Length && nucleotideSequence[i] == nucleotideSequence[i + j]; i++, length++)
                        ;

                    // Counts whole motif copies only: length 7 with j = 2 gives 3.
                    int repeatCount = length / j;

                    if (repeatCount >= ssrSeedRepeats && length >= ssrSeedLength)
                    {
                        // A seed scores one point per base.
                        highScore = new ProtoSSR(length, start, start + length - 1, 0);
                        string seedSequence = nucleotideSequence.Substring(highScore.ssrStart, highScore.ssrEnd - highScore.ssrStart + 1);
                        motif = seedSequence.Substring(0, j);

                        // The frame is anchored at the seed start, so the seed's own bases read as
                        // the motif.
                        MotifMotif mm = new MotifMotif(motif, highScore.ssrStart);

                        loopHighScore = highScore;
                        mmLoopHighScore = mm;

                        // Repeats left extension until a pass finds nothing further left; each
                        // adopted pass adds its mismatch count to highScore. Example with a fixed
                        // penalty of 3: seed "ATATATAT" at 10..17 scores 8. If base 9 differs but
                        // bases 5..8 fit the motif, skipping base 9 gives 8 - 3 + 4 = 9 with
                        // ssrStart 5.
                        while (true)
                        {
                            ExtendLeft(highScore, 0, mmLoopHighScore);
                            // A pass that found nothing better leaves loopHighScore at the current
                            // start, which ends the loop. A pass with an equal score but a start
                            // further left is still adopted.
                            if (loopHighScore.score < highScore.score || loopHighScore.ssrStart >= highScore.ssrStart)
                            {
                                break;
                            }
                            else
                            {
                                highScore.score = loopHighScore.score;
                                highScore.ssrEnd = loopHighScore.ssrEnd;
                                highScore.ssrStart = loopHighScore.ssrStart;
                                highScore.mismatches += loopHighScore.mismatches;
                            }
                        }

                        // Right extension starts again from the seed frame mm, not from the frame
                        // left extension ended in. ssrEnd is still the seed's end, and frames are
                        // anchored to absolute positions, so the seed frame is the one that fits
                        // at that end.
                        loopHighScore = highScore;
                        loopHighScore.mismatches = 0;
                        mmLoopHighScore = mm;

                        while (true)
                        {
                            ExtendRight(highScore, 0, mmLoopHighScore);
                            if (loopHighScore.score < highScore.score || loopHighScore.ssrEnd <= highScore.ssrEnd)
                            {
                                break;
                            }
                            else
                            {
                                highScore.score = loopHighScore.score;
                                highScore.ssrEnd = loopHighScore.ssrEnd;
                                highScore.ssrStart = loopHighScore.ssrStart;
                                highScore.mismatches += loopHighScore.mismatches;
                            }
                        }

                        // A repeat reaching requiredScore is reported only if
                        // GetSequenceCharacterKind classes its motif as ATCG, and lastSSRend moves
                        // only then. In either case scanning resumes after the repeat.
                        if (highScore.score >= requiredScore)
                        {
                            string fullSSR = nucleotideSequence.Substring(highScore.ssrStart, highScore.ssrEnd - highScore.ssrStart + 1);

                            if (SequenceManipulation.GetSequenceCharacterKind(motif) == SequenceCharacterKind.ATCG)
                            {
                                // Coordinates are stored 1-based by adding 1 to the 0-based
                                // ssrStart and ssrEnd.
                                ssrsFound.Add(new SSR(sequenceName, motif, fullSSR, highScore.ssrStart + 1, highScore.ssrEnd + 1, highScore.score, highScore.mismatches, searchMode));
                                lastSSRend = highScore.ssrEnd;
                            }

                            // j = 0 becomes 1 at the loop's j++, so the next try starts after this
                            // repeat with motif length 1.
                            i = highScore.ssrEnd + 1;
                            j = 0;
                        }
                        else
                        {
                            // The scan loop moved i; putting it back lets the next motif length
                            // start from the same base.
                            i = start; //reset, if no SSR was instantiated
                        }
                    }
                    else
                    {
                        i = start; //reset, if no SSR was instantiated & j was too high
                    }
                }
            }
            return ssrsFound;
        }

        /// <summary>
        /// Assumes one mismatch left of preliminary.ssrStart and subtracts its penalty. It then
        /// counts matches leftwards under three readings: the frame shifted by +1 with no base
        /// skipped, one base skipped in the same frame, and one base skipped with the frame shifted
        /// by -1. A variant still below highScore recurses with its own frame while the depth stays
        /// below maxMismatchesAtOnce. Recursion finishes before this call compares its own best, so
        /// an equal-scoring shallower result overwrites a deeper one; mismatches is set to the
        /// depth of the call that wrote it.
        /// </summary>
        private void ExtendLeft(ProtoSSR preliminary, int rekursionNumber, MotifMotif mm)
        {

            rekursionNumber++;

            preliminary.score = SubstractMismatchPenalty(preliminary.score);

            ProtoSSR preliminaryExtendedNoM = preliminary;
            ProtoSSR preliminaryExtendedMX = preliminary;
            ProtoSSR preliminaryExtendedMeX = preliminary;
            ProtoSSR preliminaryBestExtended = preliminary;

            
            MotifMotif toTestMMExtendedXXM = mm.Copy();
            MotifMotif toTestMMExtendedXXX = mm.Copy();
            MotifMotif toTestMMExtendedXXMe = mm.Copy();


            // Shifting the frame start by +1 makes the base at ssrStart - 1 be compared with what
            // the unshifted frame expects at ssrStart - 2.
            toTestMMExtendedXXM.Move(+1);
            // Moves left while bases match, stay at index 0 or above and stay right of lastSSRend,
            // adding a point per match. The loop stops one position past the last match, which the
            // next line undoes, so if the first base already fails, ssrStart ends where it began.
            for (preliminaryExtendedNoM.ssrStart = preliminaryExtendedNoM.ssrStart - 1;
                preliminaryExtendedNoM.ssrStart >= 0 &&
                preliminaryExtendedNoM.ssrStart > lastSSRend &&
                this.nucleotideSequence[preliminaryExtendedNoM.ssrStart] == toTestMMExtendedXXM[preliminaryExtendedNoM.ssrStart];
                preliminaryExtendedNoM.score++, preliminaryExtendedNoM.ssrStart--)
                ;

            preliminaryExtendedNoM.ssrStart = preliminaryExtendedNoM.ssrStart + 1;

            // Recursion goes on only while the variant still scores below highScore. The check on
            // preliminary.ssrStart > 0 keeps a call that starts at index 0 from recursing.
            if (preliminaryExtendedNoM.score < highScore.score && rekursionNumber < maxMismatchesAtOnce && preliminary.ssrStart > 0 && preliminary.ssrStart > lastSSRend)
            {
                ExtendLeft(preliminaryExtendedNoM, rekursionNumber, toTestMMExtendedXXM);
            }

            /// ************

            for (preliminaryExtendedMX.ssrStart = preliminaryExtendedMX.ssrStart - 2;
                preliminaryExtendedMX.ssrStart >= 0 &&
                preliminaryExtendedMX.ssrStart > lastSSRend &&
                this.nucleotideSequence[preliminaryExtendedMX.ssrStart] ==
                toTestMMExtendedXXX[preliminaryExtendedMX.ssrStart];
                preliminaryExtendedMX.score++, preliminaryExtendedMX.ssrStart--)
                ;

            // The same-frame variant starts two bases left and skips ssrStart - 1. If nothing
            // matches, it ends at ssrStart - 1 with only the penalty applied, which leaves it
            // below the caller's score.
            preliminaryExtendedMX.ssrStart = preliminaryExtendedMX.ssrStart + 1;

            if (preliminaryExtendedMX.score < highScore.score && rekursionNumber < maxMismatchesAtOnce && preliminary.ssrStart > 0 && preliminary.ssrStart > lastSSRend)
            {
                ExtendLeft(preliminaryExtendedMX, rekursionNumber, toTestMMExtendedXXX);
            }

            //*******

            toTestMMExtendedXXMe.Move(-1);
            // With the frame shifted by -1, the base at ssrStart - 2 is compared with what the
            // unshifted frame expects at ssrStart - 1.
            for (preliminaryExtendedMeX.ssrStart = preliminaryExtendedMeX.ssrStart - 2;
                preliminaryExtendedMeX.ssrStart >= 0 && 
                preliminaryExtendedMeX.ssrStart > lastSSRend && 
                this.nucleotideSequence[preliminaryExtendedMeX.ssrStart] ==
                toTestMMExtendedXXMe[preliminaryExtendedMeX.ssrStart];
                preliminaryExtendedMeX.score++, preliminaryExtendedMeX.ssrStart--)
                ;

            preliminaryExtendedMeX.ssrStart = preliminaryExtendedMeX.ssrStart + 1;

            if (preliminaryExtendedMeX.score < highScore.score && rekursionNumber < maxMismatchesAtOnce && preliminary.ssrStart > 0 && preliminary.ssrStart > lastSSRend)
            {
                ExtendLeft(preliminaryExtendedMeX, rekursionNumber, toTestMMExtendedXXMe);
            }

            //***********

            MotifMotif bestCopy;

            // Takes the highest of the three scores. On ties, the unskipped variant beats both
            // others, and the same-frame skip beats the -1 shift.
            if (preliminaryExtendedNoM.score >= preliminaryExtendedMeX.score)
            {
                if (preliminaryExtendedNoM.score >= preliminaryExtendedMX.score)
                {
                    preliminaryBestExtended = preliminaryExtendedNoM;
                    bestCopy = toTestMMExtendedXXM;
                }
                else
                {
                    preliminaryBestExtended = preliminaryExtendedMX;
                    bestCopy = toTestMMExtendedXXX;
                }
            }
            else if (preliminaryExtendedMX.score >= preliminaryExtendedMeX.score)
            {
                preliminaryBestExtended = preliminaryExtendedMX;
                bestCopy = toTestMMExtendedXXX;
            }
            else
            {
                preliminaryBestExtended = preliminaryExtendedMeX;
                bestCopy = toTestMMExtendedXXMe;
            }

            if (preliminaryBestExtended.score >= loopHighScore.score)
            {
                loopHighScore = preliminaryBestExtended;
                mmLoopHighScore = bestCopy;
                loopHighScore.mismatches = rekursionNumber;
            }

            
        }


        /// <summary>
        /// Mirrors ExtendLeft towards the end of the sequence, with the frame moves reversed: -1
        /// with no base skipped, none with one skipped, and +1 with one skipped. Here the scan is
        /// bounded only by the last index, maxPos, with no lastSSRend check.
        /// </summary>
        private void ExtendRight(ProtoSSR preliminary, int rekursionNumber, MotifMotif mm)
        {

            rekursionNumber++;

            int maxPos;
            maxPos = nucleotideSequence.Length - 1;

            preliminary.score = SubstractMismatchPenalty(preliminary.score);

            ProtoSSR preliminaryExtendedEndM = preliminary;
            ProtoSSR preliminaryExtendedEndMX = preliminary;
            ProtoSSR preliminaryExtendedEndMeX = preliminary;
            ProtoSSR preliminaryBestExtended = preliminary;

 
            MotifMotif toTestEndMMExtendedXXM = mm.Copy();
            MotifMotif toTestEndMMExtendedXXX = mm.Copy();
            MotifMotif toTestEndMMExtendedXXMe = mm.Copy();

            //***********
            
            toTestEndMMExtendedXXM.Move(-1);
            // With the frame moved by -1, the base at ssrEnd + 1 is compared with what the
            // unshifted frame expects at ssrEnd + 2.
            for (preliminaryExtendedEndM.ssrEnd = preliminaryExtendedEndM.ssrEnd + 1;
                preliminaryExtendedEndM.ssrEnd <= maxPos &&
                this.nucleotideSequence[preliminaryExtendedEndM.ssrEnd] ==
                toTestEndMMExtendedXXM[preliminaryExtendedEndM.ssrEnd];
                preliminaryExtendedEndM.score += 1, preliminaryExtendedEndM.ssrEnd = preliminaryExtendedEndM.ssrEnd + 1)
                ;

            preliminaryExtendedEndM.ssrEnd = preliminaryExtendedEndM.ssrEnd - 1;

            if (preliminaryExtendedEndM.score < highScore.score && rekursionNumber < maxMismatchesAtOnce && preliminary.ssrEnd <= maxPos)
            {
                ExtendRight(preliminaryExtendedEndM, rekursionNumber, toTestEndMMExtendedXXM);
            }

            //**********

            for (preliminaryExtendedEndMX.ssrEnd = preliminaryExtendedEndMX.ssrEnd + 2;
                preliminaryExtendedEndMX.ssrEnd <= maxPos &&
                this.nucleotideSequence[preliminaryExtendedEndMX.ssrEnd] ==
                toTestEndMMExtendedXXX[preliminaryExtendedEndMX.ssrEnd];
                preliminaryExtendedEndMX.score++, preliminaryExtendedEndMX.ssrEnd++)
                ;

            preliminaryExtendedEndMX.ssrEnd = preliminaryExtendedEndMX.ssrEnd - 1;

            if (preliminaryExtendedEndMX.score < highScore.score && rekursionNumber < maxMismatchesAtOnce && preliminary.ssrEnd <= maxPos)
            {
                ExtendRight(preliminaryExtendedEndMX, rekursionNumber, toTestEndMMExtendedXXX);
            }

            //**********

            toTestEndMMExtendedXXMe.Move(+1);
            // With the frame moved by +1, the base at ssrEnd + 2 is compared with what the
            // unshifted frame expects at ssrEnd + 1, skipping ssrEnd + 1.
            for (preliminaryExtendedEndMeX.ssrEnd = preliminaryExtendedEndMeX.ssrEnd + 2;
                preliminaryExtendedEndMeX.ssrEnd <= maxPos &&
                this.nucleotideSequence[preliminaryExtendedEndMeX.ssrEnd] ==
                toTestEndMMExtendedXXMe[preliminaryExtendedEndMeX.ssrEnd];
                preliminaryExtendedEndMeX.score++, preliminaryExtendedEndMeX.ssrEnd++)
                ;

            preliminaryExtendedEndMeX.ssrEnd = preliminaryExtendedEndMeX.ssrEnd - 1;

            if (preliminaryExtendedEndMeX.score < highScore.score && rekursionNumber < maxMismatchesAtOnce && preliminary.ssrEnd <= maxPos)
            {
                ExtendRight(preliminaryExtendedEndMeX, rekursionNumber, toTestEndMMExtendedXXMe);
            }

            //**********

            MotifMotif bestCopyEnd;

            if (preliminaryExtendedEndM.score >= preliminaryExtendedEndMeX.score)
            {
                if (preliminaryExtendedEndM.score >= preliminaryExtendedEndMX.score)
                {
                    preliminaryBestExtended = preliminaryExtendedEndM;
                    bestCopyEnd = toTestEndMMExtendedXXM;
                }
                else
                {
                    preliminaryBestExtended = preliminaryExtendedEndMX;
                    bestCopyEnd = toTestEndMMExtendedXXX;
                }

            }
            else if (preliminaryExtendedEndMX.score >= preliminaryExtendedEndMeX.score)
            {
                preliminaryBestExtended = preliminaryExtendedEndMX;
                bestCopyEnd = toTestEndMMExtendedXXX;
            }
            else
            {
                preliminaryBestExtended = preliminaryExtendedEndMeX;
                bestCopyEnd = toTestEndMMExtendedXXMe;
            }


            if (preliminaryBestExtended.score >= loopHighScore.score)
            {
                loopHighScore = preliminaryBestExtended;
                mmLoopHighScore = bestCopyEnd;
                loopHighScore.mismatches = rekursionNumber;
            }
        }
    }
}
