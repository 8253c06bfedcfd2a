using System;
using System.Collections.Generic; // List<T>

namespace Bioinformatic.SSRTools {
	/// <summary>
	/// The class provides some statistics about a subset of SSRs in an Arraylist. The subset can be limited
	/// by the boundaries parameters. Beause RC motifs are in fact the same so we have to search for 
	/// a normalised motif specification which tales RC motifs. The statistics are motif specific, e.g.
	/// tetranucleotide motifs or dinucleotide motifs, and so forth
	/// Also an Searchinfo reference is provided to evaluate some statistics in relation to the amount of
	/// nucleotides and files used during the search process.
	/// </summary>
	public class SSRStatisticsProvider : TheMotifMatrix{ //This class stores statistical information about an SSR search

		List <SSR> totalSSRs;
		Int64 totalNucleotides;
		int totalFiles;
		int statisticLowerBoundary;
		int statisticUpperBoundary;
		int minCount; // is used to limit the statistic list output to only contain motifs with a number higer than 'minCount'
 
		/// <summary>
		/// initializes the class with a list of SSRs which form a subset searching a specific 
		/// motif size only. Boundaries are given by lowerboundary and upperboundary e.g. 1 to 2
		/// means all dinucleotide mononucleotide and dinucleotide motifs are considered.
		/// Uses the searchInfo argument to calculate numbers of motifs per Mb.
		/// </summary>
		/// <param name="ssrs"></param>
		/// <param name="searchInfo"></param>
		/// <param name="lowerBoundary"></param>
		/// <param name="upperBoundary"></param>
		/// <param name="minCount"></param>
		public SSRStatisticsProvider(List <SSR> ssrs, SSRSearchInfo searchInfo, int lowerBoundary, int upperBoundary, int minCount){
			
			// Motif lengths are limited to 1 to 6, matching the six length classes built in
			// GetSSRStatisticMotifLengthInfos.
			if(lowerBoundary<1 || upperBoundary>6 || lowerBoundary > upperBoundary){
				throw new Exception("Creating subset is not possible, check your parameters again");
			}

			totalSSRs=new List<SSR>();
			int length;

			// Only repeats whose motif length lies inside the bounds are copied, so the subset
			// never holds lengths outside them.
			foreach(SSR ssr in ssrs){

				length=ssr.MotifLength;
				
				if(length<=upperBoundary && length>=lowerBoundary){
					totalSSRs.Add(ssr);
				}
			}
			this.totalNucleotides=searchInfo.nucleotideCount;
			this.totalFiles=searchInfo.fileCount;

			this.statisticLowerBoundary=lowerBoundary;
			this.statisticUpperBoundary=upperBoundary;
			this.minCount=minCount;
		}

		/// <summary>
		/// initializes the class with a list of SSRs.
		/// Uses the searchInfo arugment to calculate numbers of motifs per Mb.
		/// </summary>
		/// <param name="ssrs"></param>
		/// <param name="searchInfo"></param>
		/// <param name="minCount"></param>
		public SSRStatisticsProvider(List <SSR> ssrs, SSRSearchInfo searchInfo, int minCount):this(ssrs, minCount){
			this.totalNucleotides=searchInfo.nucleotideCount;
			this.totalFiles=searchInfo.fileCount;
		}

		/// <summary>
		/// A list of SSRs is considered to be a subset. Information is provided about the
		/// different motifs and all motifs are rendered and normalised into on specified motif
		/// I.e. RC motifs are considered to be identical.
		/// </summary>
		/// <param name="ssrs"></param>
		/// <param name="minCount"></param>
		public SSRStatisticsProvider(List <SSR> ssrs, int minCount){
			// The caller's list is stored directly, so sorting it later in the association methods
			// also reorders the caller's list.
			totalSSRs=ssrs; 
				// A lower bound of 0 with an upper bound of 6 lets every motif length from 1 to 6
				// pass the range checks.
				statisticLowerBoundary=0;
				statisticUpperBoundary=6;
				this.minCount=minCount;
		}
		
		public static List<SSR> GetSubset(List<SSR> ssrs, int lowerBoundary, int upperBoundary){
			if(lowerBoundary<1 || upperBoundary>6 || lowerBoundary > upperBoundary){
				throw new Exception("Creating subset is not possible, check your parameters again");
			}
			List<SSR> retSSRs = new List<SSR>();
			int motifLength;
			foreach(SSR ssr in ssrs){
				motifLength = ssr.MotifLength;
				if(motifLength<=upperBoundary && motifLength>=lowerBoundary){
					retSSRs.Add(ssr);
				}
			}
			return retSSRs;
		}
			
		public List<SSR> GetSubset(){
			return totalSSRs;
		}

		/// <summary>
		/// If the initializion of this object was done without SSRSearchinfo, use this method
		/// to add missing information for calculting the average counts per mb in relation to
		/// nr of files and nucleotides.
		/// </summary>
		/// <param name="searchInfo"></param>
		public void SetSSRSearchInfo(SSRSearchInfo searchInfo){
			totalNucleotides = searchInfo.nucleotideCount;
			totalFiles = searchInfo.fileCount;
		}

		/// <summary>
		/// Returns an SSRStatistic motif info list which contains a list of motifs in an motif-specific
		/// normalised way: The motifs are sorted into groups of motives which are considered identical
		/// because of the twofold redundancy of DNA (Reverse Complement). As such no differentiation 
		/// between 'GAT' and 'ATC','GATGAT','GATCAT' is considered - all motifs below a specified
		/// baoundary are normalised into 'ATC'.
		/// Every object of the returning list provides some motif-specific statistics which can be accessed.
		/// Also allows to return a motifmatrix which has rows for all motifs within a boundary - those
		/// who do not occurr in the potentially subset are filled with empty SSR Statistic motif infos.
		/// This should occur if the SSR subset was generated using a specific boundary.
		/// </summary>
		/// <param name="allMotifsWithinBoundary"></param>
		/// <returns></returns>
		public List<SSRStatisticMotifInfo> GetSSRStatisticMotifInfoFullyStandardized(bool allMotifsWithinBoundary){
			bool showMotifsPerMbp = false;
			// Per-Mbp figures need a nucleotide count above one and at least one file; otherwise
			// entries are made without them and their per-Mbp values come out as -1.
			if(totalNucleotides>1 && totalFiles>=1){
				showMotifsPerMbp =true;
			}
			List<SSRStatisticMotifInfo> motifList = new List<SSRStatisticMotifInfo>();

			int motifLength;
			// Pre-filling from the motif matrix gives a row to every motif in range, so motifs
			// that never occur still appear with a count of zero.
			if(allMotifsWithinBoundary){ // <motifMatrix> has entries even that boundary motifs are missing!
				foreach(string[] row in motifMatrix){
					motifLength = row[0].Length;
					if(motifLength<=statisticUpperBoundary && motifLength>=statisticLowerBoundary){
						if(showMotifsPerMbp){
							motifList.Add(new SSRStatisticMotifInfo(row[0],totalNucleotides,totalFiles));
						} else {
							motifList.Add(new SSRStatisticMotifInfo(row[0]));
						}
					}
				}
			}

			bool found; //found if motif already is an entry in the output list

			foreach(SSR ssr in totalSSRs){
				motifLength = ssr.MotifLength;
				if(motifLength>=statisticLowerBoundary && motifLength<=statisticUpperBoundary ){
					found = false;
					foreach(SSRStatisticMotifInfo runner in motifList){
						// Grouping is by the normalised motif, so reverse complements and
						// rotations fall into one entry.
						if(runner.Motif == ssr.MotifNormalised){
							runner.Add( ssr.TotalLength, ssr.Mismatches, 1, ssr.TotalGC_Count );
							found =true;
						}
					}
					if(found==false){ // create new entry for motif
						SSRStatisticMotifInfo ssrsmi;
						if(showMotifsPerMbp){
							ssrsmi = new SSRStatisticMotifInfo(ssr.MotifNormalised, totalNucleotides, totalFiles);
						} else {
							ssrsmi = new SSRStatisticMotifInfo(ssr.MotifNormalised);
						}
						ssrsmi.Add( ssr.TotalLength, ssr.Mismatches, 1, ssr.TotalGC_Count );
						motifList.Add(ssrsmi);
					}
				
				}
			}//foreach(SSR ssr in totalSSRs)

			// return only motifs with more than <minCount> entries
			List<SSRStatisticMotifInfo> goodMotifList = new List<SSRStatisticMotifInfo>();
			foreach(SSRStatisticMotifInfo ssrstatmi in motifList){
				// With all motifs requested the minCount filter is skipped, so zero-count rows are
				// kept on purpose.
				if(allMotifsWithinBoundary){
					goodMotifList.Add(ssrstatmi);
				} else if (ssrstatmi.Count >= minCount){
					goodMotifList.Add(ssrstatmi);
				}
			}
			return goodMotifList;
		}

		///<summary>
		///Returns statistical data for motifs sorting them by number of counts in the csv list
		/// attention: every statMotifInfo provides statistic for a cluster of RC motifs. The format
		/// five means that the reverse complements of ACCCA (AAAGG, CCTTT, ... ) are not just singled 
		/// out but all merged into one entry ACCCA .
		///</summary>
		///<param name="allMotifsWithinBoundary"></param> 
		public List<SSRStatisticMotifInfo> GetSSRStatisticMotifInfoPartiallyStandardized(bool allMotifsWithinBoundary){
			bool showMotifsPerMbp = false;
			if(totalNucleotides>1 && totalFiles>=1){
				showMotifsPerMbp =true;
			}
			List<SSRStatisticMotifInfo> motifList = new List<SSRStatisticMotifInfo>();

			int motifLength;
			if(allMotifsWithinBoundary){ // matrix has entries even that boundary motifs are missing
				// This matrix is a different one from the fully standardised list, matching the
				// reshuffled motif keys used below.
				foreach(string[] row in motifMatrixNoRC){
					motifLength = row[0].Length;
					if(motifLength<=statisticUpperBoundary && motifLength>=statisticLowerBoundary){
						if(showMotifsPerMbp){
							motifList.Add(new SSRStatisticMotifInfo(row[0],totalNucleotides,totalFiles));
						} else {
							motifList.Add(new SSRStatisticMotifInfo(row[0]));
						}
					}
				}
			}

			bool found; //found if motif already is an entry

			foreach(SSR ssr in totalSSRs){
				motifLength = ssr.MotifLength;
				if(motifLength>=statisticLowerBoundary && motifLength<=statisticUpperBoundary ){
					found = false;
					foreach(SSRStatisticMotifInfo runner in motifList){
						// Grouping here is by the reshuffled motif instead of the normalised one,
						// so fewer variants merge than in the fully standardised list.
						if(runner.Motif == ssr.MotifReshuffled){
							runner.Add( ssr.TotalLength, ssr.Mismatches, 1, ssr.TotalGC_Count );
							found =true;
						}
					}
					if(found==false){ // create new entry for motif
						SSRStatisticMotifInfo ssrsmi;
						if(showMotifsPerMbp){
							ssrsmi = new SSRStatisticMotifInfo(ssr.MotifReshuffled, totalNucleotides, totalFiles);
						} else {
							ssrsmi = new SSRStatisticMotifInfo(ssr.MotifReshuffled);
						}
						ssrsmi.Add( ssr.TotalLength, ssr.Mismatches, 1, ssr.TotalGC_Count );
						motifList.Add(ssrsmi);
					}
				
				}
			}//foreach(SSR ssr in totalSSRs)

			// return only motifs with more than <minCount> entries
			List<SSRStatisticMotifInfo> goodMotifList = new List<SSRStatisticMotifInfo>();
			foreach(SSRStatisticMotifInfo ssrstatmi in motifList){
				if(allMotifsWithinBoundary){
					goodMotifList.Add(ssrstatmi);
				} else if (ssrstatmi.Count >= minCount){
					goodMotifList.Add(ssrstatmi);
				}
			}
			return goodMotifList;
		}

		///<summary> returns an List consisting of information about counts and some other statistic for 
		/// each motif length from mono- to hexanucleotide motifs
		/// </summary>
		///<remarks> the number of parameters in SSR is reduced because 
		/// the motiflength has been transposed into an index of this list
		///</remarks>
		public List<SSRStatisticMotifLengthInfo> GetSSRStatisticMotifLengthInfos(){

			bool showMotifsPerMbp = false;
			if(totalNucleotides>1 && totalFiles>=1){
				showMotifsPerMbp =true;
			}
			
			List<SSRStatisticMotifLengthInfo> motifList = new List<SSRStatisticMotifLengthInfo>(6); //Motif sizes up to 6

			// One entry is built per length 1 to 6, so a repeat with any other motif length is
			// counted nowhere.
			for(int i = 1; i<=6; i++){ // motif sizes (lengths) from 1 to 6
				if(showMotifsPerMbp){
					motifList.Add(new SSRStatisticMotifLengthInfo(i, totalNucleotides, totalFiles));
				}  else {
					motifList.Add(new SSRStatisticMotifLengthInfo(i));
				}
			}

			//run through all found motifs
			foreach(SSR ssr in totalSSRs){
				foreach(SSRStatisticMotifLengthInfo statMotifInfo in motifList){
					if(ssr.MotifLength== statMotifInfo.MotifLength){
						statMotifInfo.Add(ssr.TotalLength, ssr.Mismatches, 1, ssr.TotalGC_Count );
					}
				}
			}//foreach(SSR ssr in totalSSRs)
			return motifList;
		}

		///<remarks>
		/// Only finds associate between motifs that are type1 associates - the motifs have to be 
		/// in the same order and have to have the same normalised motifs which means motifs 
		/// as seen form the left and right SSRside have to be identical. 
		/// Type1:'AT' 'AT' 'GCGCGC'; Type2: 'GCG' 'GCGTAC'/'GCG' 'CGCGAT' aren't ...
		/// </remarks>
		///<param name="maxDistance">defines maximum nucleotide gap to regard an association as one</param>
		public List<SSRStatisticMotifAssociationBase> GetSSRStatisticsMotifAssociationsType1(int maxDistance){
			List<SSRStatisticMotifAssociationBase> ssrmas = new List<SSRStatisticMotifAssociationBase>(); 

			SSR.SSRSort ssrSorter = new SSR.SSRSort(SSR.SSRSort.SSRSortMode.FirstSequenceNameSecondSSRStart);
			// Sorting reorders the stored list in place, so later calls to GetSubset see the
			// sorted order.
			this.totalSSRs.Sort(ssrSorter);
			int offset;
			string first, second;
			bool alreadyAnAssociate;
			// Pairs are formed only between neighbours after sorting by sequence name then start,
			// so a repeat is compared with the next one only; repeats further along the same
			// sequence are never paired with it even when within maxDistance.
			for(int i = 0; i<totalSSRs.Count-1; i++){
				// Gap between the end of one repeat and the start of the next; overlapping repeats
				// give zero or a negative value and always pass the maxDistance test. Example: end
				// 120, next start 125 gives 5.
				offset=totalSSRs[i+1].SSRstart-totalSSRs[i].SSRend;
				// is reference sequence of SSR i equal between found SSR and the SSR before?
				// can be repeatet because in some cases more ssrs are found in one reference sequ.
				if(totalSSRs[i].SequenceName.CompareTo(totalSSRs[i+1].SequenceName)==0 &&
					offset<=maxDistance){
					//find out if the second ssr has the same motif as the first one
					first=totalSSRs[i].MotifNormalised;
					second = totalSSRs[i+1].MotifNormalised;
					// Neighbours with the same normalised motif are skipped, so a single repeat
					// split into two hits never forms a pair with itself.
					if(first!=second){ //don't want to have di-nuc repeats only 
						SSRCouple ssrCouple = new SSRCouple(totalSSRs[i], totalSSRs[i+1]);
						alreadyAnAssociate=false; // already an associate of type 1
						// Every existing group is tested and the loop does not stop at the first
						// match, so a couple equal to several groups is added to each of them.
						foreach(SSRStatisticMotifAssociationBase ssrma in ssrmas){
							// Each group is matched through its first couple only; that couple
							// acts as the representative of the whole group.
							if(ssrCouple.EqualType1(ssrma.GetAssociation)){
								ssrma.Add(ssrCouple);
								alreadyAnAssociate=true;
							} 
						}
						if(alreadyAnAssociate == false){
							SSRStatisticMotifAssociationBase ssrma = 
								new SSRStatisticMotifAssociationType1(ssrCouple, totalNucleotides, totalFiles);
							ssrmas.Add(ssrma);
						}
					}//first!= second
				}
			}

			ssrmas.Sort(new SSRStatisticMotifAssociationBase.SSRStatisticMotifAssociationSort()); // now every association is listed with count

			List<SSRStatisticMotifAssociationBase> realAssociates = new List<SSRStatisticMotifAssociationBase>();

			foreach(SSRStatisticMotifAssociationBase ssrma in ssrmas){ // weeds out only real associates
					// Here minCount is inclusive: a group with exactly minCount couples is kept.
					if(ssrma.Count >= minCount){
					realAssociates.Add(ssrma);
					}
			}
			return realAssociates;

		}

		/// <summary>
		/// Groups neighbouring pairs by reshuffled motifs and treats them as equal in forward,
		/// swapped, and reverse-complement orders.
		/// </summary>
		public List<SSRStatisticMotifAssociationBase> GetSSRStatisticsMotifAssociationsType2(int maxDistance){
			List<SSRStatisticMotifAssociationBase> ssrmas = new List<SSRStatisticMotifAssociationBase>(); 

			SSR.SSRSort ssrSorter = new SSR.SSRSort(SSR.SSRSort.SSRSortMode.FirstSequenceNameSecondSSRStart);
			this.totalSSRs.Sort(ssrSorter);
			int offset;
			string first, second;
			bool alreadyAnAssociate;
			for(int i = 0; i<totalSSRs.Count-1; i++){
				offset=totalSSRs[i+1].SSRstart-totalSSRs[i].SSRend;
				// is reference sequence of SSR i equal between found SSR and the SSR before?
				// can be repeatet because in some cases more ssrs are found in one reference sequ.
				if(totalSSRs[i].SequenceName.CompareTo(totalSSRs[i+1].SequenceName)==0 &&
					offset<=maxDistance){
					//find out if the second ssr has the same motif as the first one
					first=totalSSRs[i].MotifReshuffled;
					second = totalSSRs[i+1].MotifReshuffled;
					if(first!=second){ //don't want to have di-nuc repeats only 
						SSRCouple ssrCouple = new SSRCouple(totalSSRs[i], totalSSRs[i+1]);
						alreadyAnAssociate=false; // already an associate of type 2
						foreach(SSRStatisticMotifAssociationBase ssrma in ssrmas){
							if(ssrCouple.EqualType2(ssrma.GetAssociation)){
								ssrma.Add(ssrCouple);
								alreadyAnAssociate=true;
							} 
						}
						if(alreadyAnAssociate == false){
							SSRStatisticMotifAssociationBase ssrma = 
								new SSRStatisticMotifAssociationType2(ssrCouple, totalNucleotides, totalFiles);
							ssrmas.Add(ssrma);
						}
					}//first!= second
				}
			}

			ssrmas.Sort(new SSRStatisticMotifAssociationBase.SSRStatisticMotifAssociationSort()); // now every association is listed with count

			List<SSRStatisticMotifAssociationBase> realAssociates = new List<SSRStatisticMotifAssociationBase>();

			foreach(SSRStatisticMotifAssociationBase ssrma in ssrmas){ // weeds out only real associates
				if(ssrma.Count >= minCount){
					realAssociates.Add(ssrma);
				}
			}
			return realAssociates;

		}

		/// <summary>
		/// Same as type 2, but a pair matches only in the same order or as a reverse complement
		/// with the motifs swapped.
		/// </summary>
		public List<SSRStatisticMotifAssociationBase> GetSSRStatisticsMotifAssociationsType3(int maxDistance){
			List<SSRStatisticMotifAssociationBase> ssrmas = new List<SSRStatisticMotifAssociationBase>(); 

			SSR.SSRSort ssrSorter = new SSR.SSRSort(SSR.SSRSort.SSRSortMode.FirstSequenceNameSecondSSRStart);
			this.totalSSRs.Sort(ssrSorter);
			int offset;
			string first, second;
			bool alreadyAnAssociate;
			for(int i = 0; i<totalSSRs.Count-1; i++){
				offset=totalSSRs[i+1].SSRstart-totalSSRs[i].SSRend;
				// is reference sequence of SSR i equal between found SSR and the SSR before?
				// can be repeatet because in some cases more ssrs are found in one reference sequ.
				if(totalSSRs[i].SequenceName.CompareTo(totalSSRs[i+1].SequenceName)==0 &&
					offset<=maxDistance){
					//find out if the second ssr has the same motif as the first one
					first=totalSSRs[i].MotifReshuffled;
					second = totalSSRs[i+1].MotifReshuffled;
					if(first!=second){ //don't want to have di-nuc repeats only 
						SSRCouple ssrCouple = new SSRCouple(totalSSRs[i], totalSSRs[i+1]);
						alreadyAnAssociate=false; // already an associate of type 3
						foreach(SSRStatisticMotifAssociationBase ssrma in ssrmas){
							if(ssrCouple.EqualType3(ssrma.GetAssociation)){
								ssrma.Add(ssrCouple);
								alreadyAnAssociate=true;
							} 
						}
						if(alreadyAnAssociate == false){
							SSRStatisticMotifAssociationBase ssrma = 
								new SSRStatisticMotifAssociationType3(ssrCouple, totalNucleotides, totalFiles);
							ssrmas.Add(ssrma);
						}
					}//first!= second
				}
			}

			ssrmas.Sort(new SSRStatisticMotifAssociationBase.SSRStatisticMotifAssociationSort()); // now every association is listed with count

			List<SSRStatisticMotifAssociationBase> realAssociates = new List<SSRStatisticMotifAssociationBase>();

			foreach(SSRStatisticMotifAssociationBase ssrma in ssrmas){ // weeds out only real associates
				if(ssrma.Count >= minCount){
					realAssociates.Add(ssrma);
				}
			}
			return realAssociates;

		}


		/// <summary>
		/// Strictest grouping: only the same reshuffled motifs in the same order count as equal.
		/// </summary>
		public List<SSRStatisticMotifAssociationBase> GetSSRStatisticsMotifAssociationsType4(int maxDistance){
			List<SSRStatisticMotifAssociationBase> ssrmas = new List<SSRStatisticMotifAssociationBase>(); 

			SSR.SSRSort ssrSorter = new SSR.SSRSort(SSR.SSRSort.SSRSortMode.FirstSequenceNameSecondSSRStart);
			this.totalSSRs.Sort(ssrSorter);
			int offset;
			string first, second;
			bool alreadyAnAssociate;
			for(int i = 0; i<totalSSRs.Count-1; i++){
				offset=totalSSRs[i+1].SSRstart-totalSSRs[i].SSRend;
				// is reference sequence of SSR i equal between found SSR and the SSR before?
				// can be repeatet because in some cases more ssrs are found in one reference sequ.
				if(totalSSRs[i].SequenceName.CompareTo(totalSSRs[i+1].SequenceName)==0 &&
					offset<=maxDistance){
					//find out if the second ssr has the same motif as the first one
					first=totalSSRs[i].MotifReshuffled;
					second = totalSSRs[i+1].MotifReshuffled;
					if(first!=second){ //don't want to have di-nuc repeats only 
						SSRCouple ssrCouple = new SSRCouple(totalSSRs[i], totalSSRs[i+1]);
						alreadyAnAssociate=false; // already an associate of type 4
						foreach(SSRStatisticMotifAssociationBase ssrma in ssrmas){
							if(ssrCouple.EqualType4(ssrma.GetAssociation)){
								ssrma.Add(ssrCouple);
								alreadyAnAssociate=true;
							} 
						}
						if(alreadyAnAssociate == false){
							SSRStatisticMotifAssociationBase ssrma = 
								new SSRStatisticMotifAssociationType4(ssrCouple, totalNucleotides, totalFiles);
							ssrmas.Add(ssrma);
						}
					}//first!= second
				}
			}

			ssrmas.Sort(new SSRStatisticMotifAssociationBase.SSRStatisticMotifAssociationSort()); // now every association is listed with count

			List<SSRStatisticMotifAssociationBase> realAssociates = new List<SSRStatisticMotifAssociationBase>();

			foreach(SSRStatisticMotifAssociationBase ssrma in ssrmas){ // weeds out only real associates
				if(ssrma.Count >= minCount){
					realAssociates.Add(ssrma);
				}
			}
			return realAssociates;

		}


		public int CountTotalSSRs{
			get{return totalSSRs.Count;}
		}

	}//SSR statistic class

	/// <summary>
	/// Assigns motiflengths into groups. Leaves only groups which are large enough to pass the minCount 
	/// attribute. Motif frequency per Mbp is not regarded so it is the count of the motifs.
	/// </summary>
	public class SSRStatisticMotifInfo{ // used for a statistic overview info list - provides statistic data for a family of motifs, 
		// e.g. ATC countains all motifs which are either A+TC or T+AC in every rotation.
		// thus ACT AGT ATC GAT etc are all the same!
		protected int count;
		protected int length;
		protected string motif;
		protected int motifLength;
		protected int mismatches;

		protected Int64 totalNucleotides;
		protected int totalFiles;
		protected int totalGC_Count; // counts total Guanines and Cytosines

		public static  string ToStringHeader(){
			return "Motif\t  Counts\t  Av.length\t  Av.MisM.\t  Nucleotides/SSR\t  Files/SSR\t  Counts/Mbp\t  GC Content";
		}

		public SSRStatisticMotifInfo(string motif, Int64 totalNucleotides, int totalFiles){
			this.motif = motif;
			this.totalNucleotides=totalNucleotides;
			this.totalFiles=totalFiles;
		}

		public SSRStatisticMotifInfo(string motif){
			this.motif = motif;
		}

		public SSRStatisticMotifInfo(){

		}

		public void Add(int length, int misMatch, int count, int totalGC){
			this.length += length; mismatches += misMatch; this.count+=count; totalGC_Count+=totalGC;
		}

		/// <summary>
		/// Divides by count without a check, so an entry with zero count gives NaN.
		/// </summary>
		public double AverageMismatches{ get{ return ((double) this.mismatches / (double) this.count) ;}}
		/// <summary>
		/// Ratio of G plus C bases to total repeat length; for example 30 GC bases over 60 bases
		/// gives 0.5. A zero length gives NaN.
		/// </summary>
		public double AverageGC_Content{ get{ return ((double) this.totalGC_Count / (double) this.length);}}

		public string Motif{ get{ return motif;}}

		public override string ToString(){ // used for file formatting output
			return String.Format("{0,-7}\t  {1,5}\t  {2,-5:f}\t  {3,-5:f}\t  {4,-7:f}\t  {5,-8:f}\t  {6,-8:f}\t  {7,5:f}",
				motif, count, AverageLength, AverageMismatches, NucleotidesPerCount, FilesPerCount, AverageCountsPerMbp, AverageGC_Content);
		}

		/// <summary>
		/// Add the number of mismatches and the length to their respective counts, so averageLength and
		/// averageMismatches can be computed.
		/// </summary>
		/// <param name="length"></param>
		/// <param name="misMatch"></param>
		public void Add(int length,int misMatch){
			// Unlike the four-argument Add, this overload leaves the GC total unchanged, so the GC
			// content is taken only from the other overload.
			this.length += length; mismatches += misMatch; count+=1; 
		}

		/// <summary>
		/// Calculates the average length of all SSR with motifs from a specif group
		/// </summary>
		public double AverageLength{
			get { if(count==0){
					return -1;
			}else{
				return ((double) length / (double) count);
			}}
		}
		
		/// <summary>
		/// Return count of SSR with a specified motif group
		/// </summary>
		public int Count{
			get{return count;}
		}

		/// <summary>
		/// conuts of SSR which you can expect per Mbp
		/// </summary>
		public double AverageCountsPerMbp{
			get{
				if(this.totalNucleotides== 0){
					return -1;
				} else {
					// Repeats per million bases; for example 50 repeats in 2,000,000 bases give
					// 1e6 / (2e6 / 50) = 25. A zero count gives 0 here, not -1.
					return 1000000 / ((double) this.totalNucleotides / (double) Count);
				}
			}
		}

		/// <summary>
		/// gets the number of nucleotides per SSR
		/// </summary>
		public double NucleotidesPerCount{
			get{
				if( count==0 || totalNucleotides == 0){
					return -1;
				} else {
					return (double) totalNucleotides / (double) count;
				}
			}
		}

		public double FilesPerCount{
			get{
				if( count==0 || totalFiles == 0){
					return -1;
				} else {
					return (double) totalFiles / (double) count;
				}
			}
		}


		public int MisMatches{
			get{return mismatches;}
		}

		public double MisMatchesInPercent{
			get{
				if( count==0){
					return -1;
				} else {
					return 100d * mismatches / count;
				}
			}
		}

		public int MotifLength{
			get{return motif.Length;}
		}

		public enum SSRStatisticMotifInfoSortMode{
			TotalCount,   // xx  = count
			MotifLengthATCG}

		public class SSRStatisticMotifInfoSort : IComparer<SSRStatisticMotifInfo>{
			SSRStatisticMotifInfoSortMode sortMode;
			
			public SSRStatisticMotifInfoSort(SSRStatisticMotifInfoSortMode sortingMode){
				this.sortMode = sortingMode;
			}
			int IComparer<SSRStatisticMotifInfo>.Compare(SSRStatisticMotifInfo mX, SSRStatisticMotifInfo mY){
				
				if(this.sortMode.Equals(SSRStatisticMotifInfoSortMode.TotalCount)){ // sorts by total count

					// Larger counts sort first, giving a descending order.
					if(mX.Count < mY.Count){ return 1; } 
					if(mX.Count > mY.Count){ return -1; }
					return 0;
				} else {
					string mXString = mX.Motif;
					string mYString = mY.Motif;
					// Shorter motifs sort first; among motifs of equal length the order is A, T,
					// C, then any other letter.
					if(mXString.Length < mYString.Length){ return -1; }
					if(mXString.Length > mYString.Length){ return 1; }
					// The lengths are equal at this point, so this throw is never reached.
					if(mXString.Length != mYString.Length){ throw new Exception("Motif length not equal during comparing of motifs"); }

					for(int i = 0; i<mXString.Length; i++){ // sorting for aphabetical orde
						if(mXString[i]!= mYString[i]){
							if(mXString[i]=='A'){return -1;}
							if(mYString[i]=='A'){return 1;}
							if(mXString[i]=='T'){return -1;}
							if(mYString[i]=='T'){return 1;}
							if(mXString[i]=='C'){return -1;}
							if(mYString[i]=='C'){return 1;}
						
						} // end sorting for motifs under the assumption that A > T > C > G

					}// for-loop comparing motifs	
					return 0;
				} // general else at bottom 
			} // method int IComparer....
		} // comparer class
	} // SSRStatisticMotifInfo

	public class SSRStatisticMotifLengthInfo : SSRStatisticMotifInfo{

		public SSRStatisticMotifLengthInfo(int motifLength, Int64 totalNucleotides, int totalFiles):this(motifLength){
			this.totalNucleotides=totalNucleotides;
			this.totalFiles=totalFiles;
		}


		public SSRStatisticMotifLengthInfo(int motifLength){
			this.motifLength = motifLength;
			// Lengths outside 1 to 6 leave motif null, and the string built in ToString then
			// starts with "nucleotide".
			switch(motifLength){
			case 1: this.motif="mono";
				break;
			case 2: this.motif="di";
				break;
			case 3: this.motif="tri";
				break;
			case 4: this.motif="tetra";
				break;
			case 5: this.motif="penta";
				break;
			case 6: this.motif="hexa";
				break;
			}
		}

		public override string ToString(){ // used for file formatting output
			return String.Format("{0,15}\t  {1,6}\t  {2,5:f}\t  {3,5:f}\t  {4,7:f}\t  {5,9:f}\t  {6,8:f}\t  {7,5:f}", 
				motif+"nucleotide", count, AverageLength, AverageMismatches, NucleotidesPerCount, FilesPerCount, AverageCountsPerMbp, AverageGC_Content);
		}

		/// <summary>
		/// Hides the base MotifLength, which reads the length of the motif string; through a base
		/// reference the name text length is returned instead.
		/// </summary>
		public int MotifLength{
			get{return motifLength;}
		}
	}

	/// <summary> Keeps two SSR. For determination if they are the same the two different condtions
	/// given by the two motifNormalised strings and the two reshuffled motifStrings are checked.
	/// Provides methods for computing statistic values from the 
	/// distance between the two SSR and also total lengths and mismtaches
	/// </summary>
	public class SSRCouple{
		private SSR first;
		private SSR second;

		public SSRCouple(SSR firstSSR, SSR secondSSR){
			// ssrs cannot be the same!
			if(firstSSR.SSRstart == secondSSR.SSRstart || firstSSR.SSRend == secondSSR.SSRend 
				|| !firstSSR.SequenceName.Equals(secondSSR.SequenceName)){
				throw new Exception("SSR couple might mistakenly be the same SSR?");
			}

			// Repeats are stored in start order so that Distance is always the gap from the
			// earlier repeat to the later one.
			if(secondSSR.SSRstart < firstSSR.SSRstart){ // wrong order
				SSR tempSSR = firstSSR;
				firstSSR = secondSSR;
				secondSSR = tempSSR;
			}
			first = firstSSR;
			second = secondSSR;
		}

		public int Distance{ get{ return second.SSRstart-first.SSRend; } }
		public SSR First{ get{ return first; } }
		public SSR Second{ get{ return second; } }
		public string MotifNormalisedFirst{ get{ return first.MotifNormalised;} }
		public string MotifReshuffledFirst{ get{ return first.MotifReshuffled;} }
		public string MotifNormalisedSecond{ get{ return second.MotifNormalised; } }
		public string MotifReshuffledSecond{ get{ return second.MotifReshuffled; } }

		/// <summary>
		/// Finds out if an other couple is type1 equal to this couple. Type 1 equal motifs are associates
		/// which have exact the same motifs in the same order or the opposite order.
		/// So as an example the motifs [CT] [ATC] and [ACT] [AT] would be equal as image X shows
		/// AT-ATC is equal to AT-ACT for first, second in is flipped
		/// Equality is accesed by the property normalised 
		/// </summary>
		public bool EqualType1(SSRCouple toCompare){
			// Order does not matter: the two motifs match either as they stand or swapped.
			if( (MotifNormalisedFirst==toCompare.MotifNormalisedFirst 
				&& MotifNormalisedSecond==toCompare.MotifNormalisedSecond) ||
				(MotifNormalisedFirst==toCompare.MotifNormalisedSecond 
				&& MotifNormalisedSecond==toCompare.MotifNormalisedFirst)){ return true; }
			return false;
		}

		public bool EqualType2(SSRCouple toCompare){
			// Reverse-complement forms let a pair read off the opposite strand join the same
			// group.
			string motifRC_first = first.MotifRCReshuffled;
			string motifRC_second = second.MotifRCReshuffled;

			if(MotifReshuffledFirst==toCompare.MotifReshuffledFirst 
				&& MotifReshuffledSecond==toCompare.MotifReshuffledSecond // forward
				|| (MotifReshuffledFirst==toCompare.MotifReshuffledSecond 
				      && MotifReshuffledSecond==toCompare.MotifReshuffledFirst) //backwards
				|| (motifRC_first==toCompare.MotifReshuffledFirst
				&& motifRC_second==toCompare.MotifReshuffledSecond) // f/RC
				|| (motifRC_first==toCompare.MotifReshuffledSecond
				&& motifRC_second==toCompare.MotifReshuffledFirst))
			{ return true; }
			return false;
		}

		public bool EqualType3(SSRCouple toCompare){ 
			string motifRC_first = first.MotifRCReshuffled;
			string motifRC_second = second.MotifRCReshuffled;

			if(MotifReshuffledFirst==toCompare.MotifReshuffledFirst 
				&& MotifReshuffledSecond==toCompare.MotifReshuffledSecond // forward
				|| (motifRC_first==toCompare.MotifReshuffledSecond
				&& motifRC_second==toCompare.MotifReshuffledFirst))
			{ return true; }
			return false;
		}

	public bool EqualType4(SSRCouple toCompare){ 
			if(MotifReshuffledFirst==toCompare.MotifReshuffledFirst 
				&& MotifReshuffledSecond==toCompare.MotifReshuffledSecond // forward
				)
			{ return true; }
			return false;
		}
	}

	/// <summary>
	/// provides some statistics  about family of SSRs that always is the same
	/// in regards to the motif1 and motif2 regardless of rotation.
	/// i.e. motif1("TC") is equal to motif1("CT")! same as for motif2 - and motifs can be 
	///		swapped from motif1 to motif2
	/// </summary>
	public class SSRStatisticMotifAssociationBase{ 
		//used as one entry in the summary statistic base: this class stores families of motif associates
		protected List<SSRCouple> couples;
		protected int totalDistanze;
		
		protected Int64 totalNucleotides;
		protected int totalFiles;

		public SSRStatisticMotifAssociationBase(SSRCouple couple, Int64 totalNucleotides, int totalFiles){
			couples = new List<SSRCouple>();
			// The first couple's distance seeds the running total, so AverageDistance always
			// includes it.
			this.totalDistanze = couple.Distance;
			this.couples.Add(couple);
			this.totalNucleotides=totalNucleotides;
			this.totalFiles=totalFiles;
		} 
		public class SSRStatisticMotifAssociationSort : IComparer<SSRStatisticMotifAssociationBase>{
			int IComparer<SSRStatisticMotifAssociationBase>.Compare(SSRStatisticMotifAssociationBase 
																		  mX, SSRStatisticMotifAssociationBase mY){

				// Larger groups sort first.
				if(mX.Count < mY.Count){ return 1; }
				if(mX.Count > mY.Count){ return -1; }
				return 0;
			}
		}

		/// <summary>
		/// The first couple is the one that opened the group and serves as the template in all
		/// later equality tests.
		/// </summary>
		public SSRCouple GetAssociation{ get{ return couples[0]; } }

		public void Add(SSRCouple addCouple){
			totalDistanze +=addCouple.Distance;
			couples.Add(addCouple);
		}

		public int Count{ get{return couples.Count;} }

		public int MismatchTotalCount{ get{
				int misMatch=0;
				foreach(SSRCouple couple in this.couples){
					misMatch+=couple.First.Mismatches;
					misMatch+=couple.Second.Mismatches;
				}
				return misMatch;
			}
		}

		public int LengthTotalCount{ get{
				int length=0;
				foreach(SSRCouple couple in this.couples){
					length += couple.First.TotalLength;
					length += couple.Second.TotalLength;
				}
				return length;
			} 
		}

		/// <summary>
		/// Access total distance between couples
		/// </summary>
		public double AverageDistance{ get{return ((double) this.totalDistanze / (double) this.couples.Count);} }

		/// <summary>
		/// conuts of SSR which you can expect per Mbp
		/// </summary>
		public double AverageCountsPerMbp{
			get{
				if(this.totalNucleotides== 0){
					return -1;
				} else {
					return 1000000 / ((double) this.totalNucleotides / (double) Count);
				}
			}
		}
		/// <summary>
		/// Retrives the average length of SSR of the first motif within all the couples
		/// </summary>
		public virtual double AverageLengthFirstMotif{ get{ return -1;}}

		public virtual double AveageLengthSecondMotif{ get{ return -1;}}

		/// <summary>
		/// Retrives the average mismatch length of SSR of the first motif within all the couples
		/// </summary>
		public virtual double AverageMismatchesFirstMotif{get{return -1;}}

		public virtual double AveageMismatchesSecondMotif{ get{return -1;}}

		public static string ToStringHeader(){
			return "F.Motif\t  Sec.Motif\t  Counts\t  Av.Distance\t  Av.length.f.\t  Av.length.sec\t  Av.MM.Fir.\t  Av.MM.Sec\t  Counts/Mbp";
		}
	}

	// Type1 associates
	public class SSRStatisticMotifAssociationType1 : SSRStatisticMotifAssociationBase{

		public SSRStatisticMotifAssociationType1(SSRCouple couple, Int64 totalNucleotides, int totalFiles):base(couple, totalNucleotides, totalFiles){}

		public override double AverageLengthFirstMotif{
			get{
				string motifOne; 
				double avLength=0;
				// The first couple decides which motif counts as first; in later couples that
				// motif may sit on either side, so its length is taken from whichever side it is
				// on.
				motifOne = couples[0].MotifNormalisedFirst;
				foreach(SSRCouple couple in this.couples){
					if(motifOne.Equals(couple.MotifNormalisedFirst)){
						avLength+=couple.First.TotalLength;
					} else if(motifOne.Equals(couple.MotifNormalisedSecond)) {
						avLength+=couple.Second.TotalLength;
					} else {
						// Reached only if a couple joined the group without sharing this
						// normalised motif.
						throw new Exception("Error tested motif is not equal to one of the motifs");
					}
				}
				return (avLength/this.couples.Count);
			}
		}

		public override double AveageLengthSecondMotif{
			get{
				string motifTwo; 
				double avLength=0;
				motifTwo = couples[0].MotifNormalisedSecond;
				foreach(SSRCouple couple in this.couples){
					if(motifTwo.Equals(couple.MotifNormalisedSecond)){
						avLength+=couple.Second.TotalLength;
					} else if(motifTwo.Equals(couple.MotifNormalisedFirst)) {
						avLength+=couple.First.TotalLength;
					} else {
						throw new Exception("Error tested motif is not equal to one of the motifs");
					}
				}
				return (avLength/this.couples.Count);
			}
		}

		public override double AverageMismatchesFirstMotif{
			get{
				string motifOne; 
				double avMismatches=0;
				motifOne = couples[0].MotifNormalisedFirst;
				foreach(SSRCouple couple in this.couples){
					if(motifOne.Equals(couple.MotifNormalisedFirst)){
						avMismatches+=couple.First.Mismatches;
					} else if(motifOne.Equals(couple.MotifNormalisedSecond)) {
						avMismatches+=couple.Second.Mismatches;
					} else {
						throw new Exception("Error tested motif is not equal to one of the motifs");
					}
				}
				return (avMismatches/this.couples.Count);
			}
		}

		public override double AveageMismatchesSecondMotif{
			get{
				string motifTwo; 
				double avMismatches=0;
				motifTwo = couples[0].MotifNormalisedSecond;
				foreach(SSRCouple couple in this.couples){
					if(motifTwo.Equals(couple.MotifNormalisedSecond)){
						avMismatches+=couple.Second.Mismatches;
					} else if(motifTwo.Equals(couple.MotifNormalisedFirst)) {
						avMismatches+=couple.First.Mismatches;
					} else {
						throw new Exception("Error tested motif is not equal to one of the motifs");
					}
				}
				return (avMismatches/this.couples.Count);
			}
		}

		public override string ToString(){
			// The motif columns come from the first couple only, so swapped couples in the same
			// group are reported in its order.
			return String.Format("{0,-6}\t  {1,-6}\t  {2,-5}\t  {3,-5:f}\t  {4,-5:f}\t  {5,-5:f}\t  {6,-5:f}\t  {7,-5:f}\t  {8,-5:f}",
				couples[0].MotifNormalisedFirst, couples[0].MotifNormalisedSecond, 
				couples.Count, AverageDistance,
				AverageLengthFirstMotif, 
				AveageLengthSecondMotif,
				AverageMismatchesFirstMotif,
				this.AveageMismatchesSecondMotif,
				this.AverageCountsPerMbp);
		}
	}



} // end namespace
