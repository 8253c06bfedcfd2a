/*
 * Holds a named nucleotide string after checking its characters with
 * SequenceManipulation.GetSequenceCharacterKind and precomputing its length and GC content. Both
 * constructors reject unsupported characters, and A, C, G, T plus N, U and X pass both. The
 * two-argument constructor also rejects ambiguity codes, while the three-argument one accepts them
 * when its flag is true. After construction the object is read-only through the IFasta properties.
 */
using System;

namespace Bioinformatic.SequenceTools
{
    /// <summary>
    /// Interface for single sequence objects (eg. containing names and sequences)
    /// </summary>
    public interface IFasta
    {
        int NucleotideCount
        {
            get;
        }
        /// <summary>
        /// Fractional, because ambiguity codes contribute partial amounts.
        /// </summary>
        double GC_Count
        {
            get;
        }
        double GC_Percent
        {
            get;
        }
        string NucleotideSequence
        {
            get;
        }
        string Name
        {
            get;
        }
    }
    /// <summary>
    /// A sequence is a singleSequence object containing a name and a sequence.
    /// </summary>
    public class Sequence:IFasta
    {
        private string name;
        private string sequence;
        private int length;
        private double gcPercent;
        private double gcCount;

        /// <summary>
        /// Accepts only the kinds ATCG and ATUCGXN; letters such as R or Y make it throw.
        /// </summary>
        public Sequence(string name, string sequence)
        {
            switch (SequenceManipulation.GetSequenceCharacterKind(sequence))
            {
                case SequenceCharacterKind.ATUCGXNYRWSMKBDHV:
                    throw new Exception("Invalid sequence characters, only AaTtUuCcGgXxNn");
                case SequenceCharacterKind.InvalidChar:
                    throw new Exception("Invalid sequence characters, only AaTtUuCcGgXxNn");
                default:
                    this.name = name;
                    this.sequence = sequence;
                    this.length = sequence.Length;
                    CalculateGCContent();
                    break;
            }
        }
        public Sequence(string name, string sequence, bool allowSpecialCharactersInSequence)
        {
            // Unsupported characters are refused regardless of the flag; ambiguity codes only when
            // the flag is false.
            SequenceCharacterKind sck = SequenceManipulation.GetSequenceCharacterKind(sequence);
            if (sck == SequenceCharacterKind.InvalidChar)
            {
                throw new Exception("Invalid sequence characters, only AaTtUuCcGgXxNnYyRrWwSsMmKkBbDdHhVv");
            }
            if (allowSpecialCharactersInSequence == false && sck == SequenceCharacterKind.ATUCGXNYRWSMKBDHV)
            {
                throw new Exception("Invalid sequence characters, only AaTtUuCcGgXxNn");
            }
            this.name = name;
            this.sequence = sequence;
            this.length = sequence.Length;
            CalculateGCContent();
        }

        /// <summary>
        /// Counts G+C as a fractional expectation: C, G and S add 1, the two-base codes K, M, R, Y
        /// and the unknowns N, X add 0.5, D and H add one third, B and V two thirds, and A, T, U, W
        /// add nothing. Example: "ACGN" gives 1 + 1 + 0.5 = 2.5, so 62.5 percent.
        /// </summary>
        private void CalculateGCContent()
        {
            for (int i = 0; i < length; i++)
            {
                switch (sequence[i])
                {
                    case 'C':
                    case 'G':
                    case 'S':
                    case 'c':
                    case 'g':
                    case 's':
                        gcCount += 1.0;
                        break;
                    case 'K':
                    case 'M':
                    case 'N':
                    case 'R':
                    case 'X':
                    case 'Y':
                    case 'k':
                    case 'm':
                    case 'n':
                    case 'r':
                    case 'x':
                    case 'y':
                        gcCount += 0.5;
                        break;
                    case 'D':
                    case 'H':
                    case 'd':
                    case 'h':
                        gcCount += 0.3333333333;
                        break;
                    case 'B':
                    case 'V':
                    case 'b':
                    case 'v':
                        gcCount += 0.6666666666;
                        break;
                }
            }
            // An empty sequence divides 0 by 0 and yields NaN rather than throwing, because
            // gcCount is a double.
            gcPercent = gcCount * 100 / length;
        }


        public int NucleotideCount
        {
            get
            {
                return length;
            }
        }
        public double GC_Count
        {
            get
            {
                return gcCount;
            }
        }
        public double GC_Percent
        {
            get
            {
                return gcPercent;
            }
        }
        public string NucleotideSequence
        {
            get
            {
                return sequence;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
        }
    }
}
