using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Bioinformatic.SequenceTools
{
    public class SequenceManipulation
    {
        /// <summary>
        /// This function writes sequences into an file in Fasta format.
        /// </summary>
        /// <param name="sw">StreamWriter to write (Streamwriter will not be closed by this function)</param>
        /// <param name="sequences">Sequences who should be written in the file</param>
        public static void WriteSequencesIntoFastaFile(StreamWriter sw, List<IFasta> sequences)
        {
            // Writes one leading blank line. After each record it writes the sequence wrapped at
            // 100 characters, then a blank line.
            sw.WriteLine();
            foreach (IFasta singleSequenze in sequences)
            {
                string sequence = singleSequenze.NucleotideSequence;
                sw.WriteLine('>' + singleSequenze.Name);
                // A length that is an exact multiple of 100 leaves an empty final line before the
                // blank separator.
                while (sequence.Length >= 100)
                {
                    sw.WriteLine(sequence.Substring(0, 100));
                    sequence = sequence.Remove(0, 100);
                }
                sw.WriteLine(sequence);
                sw.WriteLine();
            }
        }
        /// <summary>
        /// Published function to determine the kind of sequence (returns the lowest possible order enum)
        /// </summary>
        /// <param name="sequence">String to be tested</param>
        /// <returns>Sequence kind enum</returns>
        public static SequenceCharacterKind GetSequenceCharacterKind(string sequence)
        {
            // The result is the most general class seen: InvalidChar, then extended IUPAC, then
            // ATUCGXN, then ATCG. An empty string yields ATCG.
            SequenceCharacterKind kind;
            bool containsIUPAC_DNA = false;
            bool ownSymboles = false;
            bool notSupported = false;
            for (int i = 0; i < sequence.Length; i++)
            {
                switch (sequence[i])
                {
                    case 'A':
                    case 'C':
                    case 'G':
                    case 'T':
                    case 'a':
                    case 'c':
                    case 'g':
                    case 't':
                        break;
                    case 'N':
                    case 'U':
                    case 'X':
                    case 'n':
                    case 'u':
                    case 'x':
                        containsIUPAC_DNA = true;
                        break;
                    case 'B':
                    case 'D':
                    case 'H':
                    case 'K':
                    case 'M':
                    case 'R':
                    case 'S':
                    case 'V':
                    case 'W':
                    case 'Y':
                    case 'b':
                    case 'd':
                    case 'h':
                    case 'k':
                    case 'm':
                    case 'r':
                    case 's':
                    case 'v':
                    case 'w':
                    case 'y':
                        ownSymboles = true;
                        break;
                    default:
                        notSupported = true;
                        break;
                }
            }
            if (notSupported)
            {
                kind = SequenceCharacterKind.InvalidChar;
            }
            else if (ownSymboles)
            {
                kind = SequenceCharacterKind.ATUCGXNYRWSMKBDHV;
            }
            else if (containsIUPAC_DNA)
            {
                kind = SequenceCharacterKind.ATUCGXN;
            }
            else
            {
                kind = SequenceCharacterKind.ATCG;
            }
            return kind;
        }

        /// <summary>
        /// The name gets the prefix or suffix. The result goes through the strict constructor, so
        /// extended codes in the complement throw there.
        /// </summary>
        public static Sequence GetReverseComplement(IFasta singleSequence, string prePostfix, bool postfix)
        {
            string revSeq = GetReverseComplement(singleSequence.NucleotideSequence);
            string name = singleSequence.Name;
            if (postfix == true)
            {
                name += prePostfix;
            }
            else
            {
                name = name.Insert(0, prePostfix);
            }
            return new Sequence(name, revSeq);
        }
        public static string GetReverseComplement(string sequence)
        {
            StringBuilder sb = new StringBuilder("");
            // Walks the sequence backwards to reverse while complementing. Output is always upper
            // case.
            for (int i = sequence.Length-1; i >= 0; i--)
            {
                switch(sequence[i]){
                    case 'A':
                    case 'a':
                        sb.Append('T');
                        break;
                    case 'T':
                    case 't':
                        sb.Append('A');
                        break;
                    case 'C':
                    case 'c':
                        sb.Append('G');
                        break;
                    case 'G':
                    case 'g':
                        sb.Append('C');
                        break;
                    // N and X both become N, so X does not survive a round trip.
                    case 'N':
                    case 'X':
                    case 'n':
                    case 'x':
                        sb.Append('N');
                        break;
                    case 'Y':
                    case 'y':
                        sb.Append('R');
                        break;
                    case 'R':
                    case 'r':
                        sb.Append('Y');
                        break;
                    case 'W':
                    case 'w':
                        sb.Append('W');
                        break;
                    case 'S':
                    case 's':
                        sb.Append('S');
                        break;
                    case 'K':
                    case 'k':
                        sb.Append('M');
                        break;
                    case 'M':
                    case 'm':
                        sb.Append('K');
                        break;
                    case 'B':
                    case 'b':
                        sb.Append('V');
                        break;
                    case 'D':
                    case 'd':
                        sb.Append('H');
                        break;
                    case 'H':
                    case 'h':
                        sb.Append('D');
                        break;
                    case 'V':
                    case 'v':
                        sb.Append('B');
                        break;
                    // Characters outside the listed codes throw, and that includes U.
                    default:
                        throw new Exception("Sequence contains invalid character, in get reverse complement");
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Returns a new SequenceList which contains the Reverse Complements of a given list.
        /// </summary>
        /// <param name="sequences">List of sequences to use</param>
        /// <param name="prePostfix">String to be added at each sequence (either at the beginning or the end)</param>
        /// <param name="postfix">Determines if the prefix be added at the front or at the end of the sequencenames</param>
        public static List<Sequence> GetReverseComplement(List<IFasta> sequences, string prePostfix, bool postfix)
        {
            List<Sequence> sequenzen = new List<Sequence>();
            foreach (IFasta singleSequence in sequences)
            {
                sequenzen.Add(GetReverseComplement(singleSequence, prePostfix, postfix));
            }
            return sequenzen;
        }
        /// <summary>
        /// Renames sequences. A new SequenceList containing the given pre-/postfix will be returned.
        /// </summary>
        /// <param name="sequences">List of sequences to use</param>
        /// <param name="prePostFix">String to be added at each sequence (either at the beginning or the end)</param>
        /// <param name="postfix">Determines if the prefix be added at the front or at the end of the sequencenames</param>
        /// <param name="replaceSpace">Should spaces be replaced with underscores</param>
        public static List<Sequence> RenameSequences(List<IFasta> sequences, string prePostFix, bool postfix, bool replaceSpace)
        {
            List<Sequence> outputSequences = new List<Sequence>(sequences.Count);
            foreach (IFasta singleSequence in sequences)
            {
                string newName = singleSequence.Name;
                if (postfix == true)
                {
                    newName += prePostFix;
                }
                else
                {
                    newName = newName.Insert(0, prePostFix);
                }
                if (replaceSpace)
                {
                    newName = newName.Replace(' ', '_');
                }
                // Uses the strict constructor, so sequences holding extended IUPAC codes throw
                // when renamed.
                outputSequences.Add(new Sequence(newName, singleSequence.NucleotideSequence));
            }
            return outputSequences;
        }
    }
}
