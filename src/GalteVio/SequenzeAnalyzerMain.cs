/*
 * Windows Forms main window that runs an SSR search over FASTA files and shows statistics for SSR
 * files. A private FileMode field is advanced by the file-choosing and search handlers, and each
 * handler that changes it then calls InitializeButtons, which decides which buttons are enabled,
 * and DisplaySettings, which writes the status text. The search path opens one FastaReader per
 * chosen file and builds SSRSearchSettings from the settings-tab text boxes. It passes both to
 * SSRSearcherGalteVio together with a writer picked from the output file's extension. The
 * statistics path reads SSR files back into totalSSRs, filters them into subsetSSRs by the
 * boundary boxes, and renders lists, motif statistics or motif associations into the analysis box.
 * The startup folder for the file dialogs is read from an XML settings file beside the executable
 * and written back to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Bioinformatic.SequenceTools;
using Bioinformatic.SSRTools;
using System.IO;
using System.Xml;



namespace GalteVio
{
    /// <summary>
    /// The fields below are filled by some click handlers and read by later ones, so each is
    /// meaningful only after the handler that sets it has run; for example subsetSSRs stays null
    /// until SSRs are loaded or a search is loaded into statistics.
    /// </summary>
    public class SequenzeAnalyzerMain : Form
    {


        /// <summary>
        /// Full paths picked in the FASTA dialog. The length of this array is the file count shown
        /// in the status box and the number of readers a search opens. Reset replaces it with a
        /// one-element array holding an empty string rather than null.
        /// </summary>
        string[] sequenceFilesForAnalysis;
        /// <summary>
        /// Filled either from the SSR load dialog or, after a search loaded into statistics, with
        /// the single output path; DisplaySettings lists these names in SSRsLoaded mode.
        /// </summary>
        string[] ssrFilesForStatistics; //created for backward compatibility; at the moment only one file is supported
        /// <summary>
        /// Initial directory for every file dialog; copied from lStartUpPath after the constructor
        /// reads the settings file, and replaced by bSelectPath_Click.
        /// </summary>
        string startupPath;
        /// <summary>
        /// Target path of the search; the extension it had when chosen fixed writeMode, and with
        /// the statistics checkbox set the same path is read back after the search.
        /// </summary>
        string outputFile;
        /// <summary>
        /// Every SSR read from the loaded SSR files, appended file by file in LoadSSRintoStatistic;
        /// a new empty list is assigned before each load so earlier loads do not mix in.
        /// </summary>
        List<SSR> totalSSRs;
        /// <summary>
        /// Filtered view of totalSSRs by the lower and upper boundary boxes; rebuilt on load, on an
        /// accepted boundary change and on each statistics display, and sorted in place before
        /// listing or export.
        /// </summary>
        List<SSR> subsetSSRs;
        /// <summary>
        /// Parsed settings document kept in memory so that bSelectPath_Click can change one node
        /// and save the whole document back to the same file.
        /// </summary>
        XmlDocument settings;
        
        /// <summary>
        /// Output format of the search, derived from the save dialog's extension by
        /// GetFileModeFromExtension when the output file is chosen.
        /// </summary>
        SSRFileMode writeMode;
        /// <summary>
        /// Taken directly around StartSearch, so the duration that DisplaySettings shows in
        /// SearchFinished mode excludes opening files and parsing settings.
        /// </summary>
        DateTime startSearch;
        DateTime endSearch;

        /// <summary>
        /// Current UI state; it drives both InitializeButtons and DisplaySettings, and every
        /// handler that changes it calls both so the enabled buttons and the status text agree.
        /// </summary>
        SequenzeAnalyzerMain.FileMode aktualFileMode;

        /// <summary>
        /// Nucleotide and FASTA counts summed from each loaded file's info block; zeroed before
        /// each load and used as the denominator of the per-Mbp figures in the statistics view.
        /// </summary>
        SSRSearchInfo searchInfo;
        /// <summary>
        /// Format of the SSR files being read; taken from the first selected file's extension and
        /// used for every file in the same load, or set to writeMode after a search.
        /// </summary>
        SSRFileMode ssrFileMode;




        /// <summary>
        /// UI states. Choosing sequences or an output file from None leads to SequencesChoosen or
        /// SaveFileChoosen, choosing the other leads to SequencesAndSaveFilesChoosen, and a search
        /// ends in SearchFinished or SSRsLoaded. Loading SSR files also enters SSRsLoaded, and
        /// Reset returns to None.
        /// </summary>
        private enum FileMode{None, SequencesChoosen, SaveFileChoosen, SequencesAndSaveFilesChoosen, SearchFinished, SSRsLoaded, Deactivated};

        /// <summary>
        /// XPath of the node holding the startup folder; the constructor reads it and
        /// bSelectPath_Click writes it, so both sides must use this same path.
        /// </summary>
        private static class SettingsRetrieval
        {
            public static string startupPath = "/Settings/StartUpPath";
        }


        /// <summary>
        /// Builds the controls first because the settings lookup writes into lStartUpPath. The
        /// constructor then reads initialize.ini from the entry assembly's folder. Finally it sets
        /// mode None and refreshes buttons, status and the search-mode boxes.
        /// </summary>
        public SequenzeAnalyzerMain()
        {
            InitializeComponent();
            
            /* xml dokument to store the startup-path */

            string name = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            name = System.IO.Path.Combine(name, "initialize.ini");
            // With XmlResolver set to null the reader does not fetch external resources referenced
            // from the settings file while loading.
            XmlTextReader xmlReader = new XmlTextReader(name);
            xmlReader.XmlResolver = null;
            this.settings = new XmlDocument();
            try
            {
                // A missing file, malformed XML or a missing node all end in the catch; a missing
                // node makes SelectSingleNode return null, so reading InnerText throws.
                settings.Load(xmlReader);
                XmlNode node = settings.SelectSingleNode(SettingsRetrieval.startupPath);
                this.lStartUpPath.Text = node.InnerText;
            }
            catch (Exception ex)
            {
                // Fallback: the folder of the executable becomes the startup path whenever the
                // stored one could not be read.
                this.lStartUpPath.Text = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
                MessageBox.Show("Initialize.ini file could not be found. Download a new version of GalteVio or unpack GalteVio.zip again");
            }
            finally
            {
                // The reader is closed on both paths, so the file is not held open when
                // bSelectPath_Click later overwrites it.
                xmlReader.Close();
            }
            // startupPath copies the label, so it holds either the stored folder or the fallback
            // folder, never the designer's placeholder text.
            this.startupPath = this.lStartUpPath.Text;
            this.aktualFileMode = FileMode.None;
            this.InitializeButtons();
            this.DisplaySettings();
            // Applies the defaults of the radio button the designer checked (Mismatched; Fixed
            // Penalty), which rewrites the mismatch penalty label and value and enables only the
            // mismatched-search boxes.
            this.SetSearchRadioButtons();
            
        }

        /// <summary>
        /// Empty handler wired to the form's Load event in InitializeComponent; all startup work
        /// happens in the constructor instead.
        /// </summary>
        private void SequenzeAnalyzerMain_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Maps each FileMode to the enabled state of the six main buttons. A search can start only
        /// in SequencesAndSaveFilesChoosen, and export and statistics are possible only in
        /// SSRsLoaded. bReset is touched only by the Deactivated case.
        /// </summary>
        private void InitializeButtons()
        {
            switch (this.aktualFileMode)
            {
                case FileMode.None:
                    this.bLoadSequences.Enabled = true;
                    this.bSaveSearchResults.Enabled = true;
                    this.bStartSearch.Enabled = false;
                    this.bLoadSSRs.Enabled = true;
                    this.bExportSSRs.Enabled = false;
                    this.bDisplayStatistics.Enabled = false;
                    break;
                // Once sequences are chosen, loading SSR files is disabled, which keeps search
                // mode and statistics mode apart until Reset.
                case FileMode.SequencesChoosen:
                    this.bLoadSequences.Enabled = false;
                    this.bSaveSearchResults.Enabled = true;
                    this.bStartSearch.Enabled = false;
                    this.bLoadSSRs.Enabled = false;
                    this.bExportSSRs.Enabled = false;
                    this.bDisplayStatistics.Enabled = false;
                    break;
                case FileMode.SaveFileChoosen:
                    this.bLoadSequences.Enabled = true;
                    this.bSaveSearchResults.Enabled = false;
                    this.bStartSearch.Enabled = false;
                    this.bLoadSSRs.Enabled = false;
                    this.bExportSSRs.Enabled = false;
                    this.bDisplayStatistics.Enabled = false;
                    break;
                case FileMode.SequencesAndSaveFilesChoosen:
                    this.bLoadSequences.Enabled = false;
                    this.bSaveSearchResults.Enabled = false;
                    this.bStartSearch.Enabled = true;
                    this.bLoadSSRs.Enabled = false;
                    this.bExportSSRs.Enabled = false;
                    this.bDisplayStatistics.Enabled = false;
                    break;
                // The chosen sequences are kept after a search, so picking another output file
                // leads straight back to SequencesAndSaveFilesChoosen through
                // bSaveSearchResults_Click.
                case FileMode.SearchFinished:
                    this.bLoadSequences.Enabled = false;
                    this.bSaveSearchResults.Enabled = true;
                    this.bStartSearch.Enabled = false;
                    this.bLoadSSRs.Enabled = true;
                    this.bExportSSRs.Enabled = false;
                    this.bDisplayStatistics.Enabled = false;
                    break;
                // Load SSRs stays enabled here, so a new set of SSR files can replace the loaded
                // one without pressing Reset.
                case FileMode.SSRsLoaded:
                    this.bLoadSequences.Enabled = false;
                    this.bSaveSearchResults.Enabled = false;
                    this.bStartSearch.Enabled = false;
                    this.bLoadSSRs.Enabled = true;
                    this.bExportSSRs.Enabled = true;
                    this.bDisplayStatistics.Enabled = true;
                    break;
                case FileMode.Deactivated:
                    this.bLoadSequences.Enabled = false;
                    this.bSaveSearchResults.Enabled = false;
                    this.bStartSearch.Enabled = false;
                    this.bLoadSSRs.Enabled = false;
                    this.bExportSSRs.Enabled = false;
                    this.bDisplayStatistics.Enabled = false;
                    this.bReset.Enabled = false;
                    break;
            }
        }





        /// <summary>
        /// Returns to None and clears the output path, the sequence list and the total SSR list.
        /// subsetSSRs, ssrFilesForStatistics and searchInfo keep their old values, but None mode
        /// never displays them.
        /// </summary>
        private void bReset_Click(object sender, EventArgs e)
        {
           
            this.aktualFileMode = FileMode.None;
            this.outputFile = "";
            this.sequenceFilesForAnalysis = new string[] { "" };
            this.totalSSRs = new List<SSR>();
            this.InitializeButtons();
            this.DisplaySettings();


        }

        /// <summary>
        /// Multi-select FASTA dialog that starts in startupPath; on cancel nothing changes. If an
        /// output file was already chosen the search becomes ready, otherwise the mode is
        /// SequencesChoosen.
        /// </summary>
        private void bLoadSequences_Click(object sender, EventArgs e)
        {
            this.ofDLoadFiles.InitialDirectory = this.startupPath;
            // The filter and Multiselect are reassigned on each use because ofDLoadFiles is shared
            // with bLoadSSRs_Click and button1_Click, which set their own filters.
            this.ofDLoadFiles.Filter = "Sequences in fasta (.fa .fasta .txt) |*.fa;*.txt;*.fasta";
            this.ofDLoadFiles.Multiselect = true;
            if (this.ofDLoadFiles.ShowDialog() == DialogResult.OK)
            {
                this.sequenceFilesForAnalysis = ofDLoadFiles.FileNames;
                if (this.aktualFileMode == FileMode.SaveFileChoosen)
                {
                    this.aktualFileMode = FileMode.SequencesAndSaveFilesChoosen;
                }
                else
                {
                    this.aktualFileMode = FileMode.SequencesChoosen;
                }
                this.InitializeButtons();
                this.DisplaySettings();
            }
        }


       
        /// <summary>
        /// Rebuilds the status text for the current mode from scratch. Every case clears both boxes
        /// first, so redrawing the status, for example after a boundary change, also empties the
        /// analysis box.
        /// </summary>
        private void DisplaySettings()
        {
            switch (this.aktualFileMode)
            {
                case FileMode.None:    //clear all
                    this.rtbFileStatus.Text = "";
                    this.rtbAnalyzed.Text = "";
                    break;
                case FileMode.Deactivated:
                    this.rtbFileStatus.Text = "";
                    this.rtbAnalyzed.Text = "";
                    this.rtbFileStatus.Text += "Deactivated, obtain permission for prolonged use!!";
                    break;


                case FileMode.SequencesChoosen:
                    this.rtbAnalyzed.Text = "";
                    this.rtbFileStatus.Text = "";
                    // {0,2} right-aligns the count in two characters, so three files show as " 3".
                    this.rtbFileStatus.Text += "SSR Search Mode:\n\n" +  String.Format("Input files have been choosen.\n {0,2} Files have been selected for analysis\n", this.sequenceFilesForAnalysis.GetLength(0));
                    foreach (string s in this.sequenceFilesForAnalysis)
                    {
                        this.rtbFileStatus.Text += Path.GetFileName(s) + '\n';
                    }
                    this.rtbFileStatus.Text += "\nChoose the Output-file before you can start the SSR-Search!!\n";
                    this.rtbFileStatus.Text += "If you want to select other files or enter the statistic mode hit the Reset-Button";
                    break;
                case FileMode.SaveFileChoosen:
                    this.rtbAnalyzed.Text = "";
                    this.rtbFileStatus.Text = "";
                    this.rtbFileStatus.Text += "SSR Search Mode:\n\n" + String.Format("Output file has been chosen.\n");
                    this.rtbFileStatus.Text += Path.GetFileName(outputFile) + '\n';
                    this.rtbFileStatus.Text += "\nChoose the files containing the sequences you want to analyise before you can start the SSR-Search!!\n";
                    this.rtbFileStatus.Text += "If you want to select other files or enter the statistic mode hit the Reset-Button";
                    break;
                case FileMode.SequencesAndSaveFilesChoosen:
                    this.rtbAnalyzed.Text = "";
                    this.rtbFileStatus.Text = "";
                    this.rtbFileStatus.Text += "SSR Search Mode:\n\n";
                    this.rtbFileStatus.Text += "Input and Output files have been chosen\n"+String.Format("Input files: {0,2}\n", this.sequenceFilesForAnalysis.GetLength(0));
                    foreach (string s in this.sequenceFilesForAnalysis)
                    {
                        this.rtbFileStatus.Text += Path.GetFileName(s) + '\n';
                    }
                    this.rtbFileStatus.Text += String.Format("\nOutput file chosen:\n");
                    this.rtbFileStatus.Text += Path.GetFileName(outputFile) + '\n';
                    this.rtbFileStatus.Text += "\nPress the Start search Button to beginn the SSR-search!!\n";
                    this.rtbFileStatus.Text += "If you want to select other files or enter the statistic mode hit the Reset-Button";
                    break;
                case FileMode.SearchFinished:
                    this.rtbAnalyzed.Text = "";
                    this.rtbFileStatus.Text = "";
                    //display statistics
                    this.rtbFileStatus.Text += String.Format("Search has been finished in {0,5:f} seconds\n\n",  new TimeSpan( this.endSearch.Ticks - this.startSearch.Ticks).TotalSeconds);
                    this.rtbFileStatus.Text +=  "SSR Search Mode:\n\n"+ String.Format("Input files remain chosen.\n {0,2} file(s) have been selected for analysis\n", this.sequenceFilesForAnalysis.GetLength(0));
                    foreach (string s in this.sequenceFilesForAnalysis)
                    {
                        this.rtbFileStatus.Text += Path.GetFileName(s) +'\n';
                    }
                    this.rtbFileStatus.Text += "\nChoose another Output-file to search the same sequences again, or load the output file into the statistic-mode\n";
                    this.rtbFileStatus.Text += "";
                    break;
                case FileMode.SSRsLoaded:
                    this.rtbAnalyzed.Text = "";
                    this.rtbFileStatus.Text = "";
                    // This case reads ssrFilesForStatistics, totalSSRs, subsetSSRs and searchInfo;
                    // both paths into SSRsLoaded set all four before calling here.
                    this.rtbFileStatus.Text +="SSR Statistic Mode:\n\n"+ String.Format("Input files have been chosen.\n {0,2} file(s) have been selected for analysis\n", this.ssrFilesForStatistics.GetLength(0));
                    this.rtbFileStatus.Text += String.Format("Format of input files: {0}\n", this.ssrFileMode.ToString());
                    foreach (string s in this.ssrFilesForStatistics)
                    {
                        this.rtbFileStatus.Text += Path.GetFileName(s) + '\n';
                    }
                    this.rtbFileStatus.Text += String.Format("\nThe input files contain in total: {0} SSRs, the selected subset: {1}\n", this.totalSSRs.Count, this.subsetSSRs.Count);
                    this.rtbFileStatus.Text += String.Format("Number of total nucleotids: {0} - Number of total fastas: {1}\n", this.searchInfo.nucleotideCount, this.searchInfo.fileCount);
                    this.rtbFileStatus.Text += "\nYou can either export the selected SSR-subset or display the statistics of the subset!!\n";
                    this.rtbFileStatus.Text += "If you want to enter the search-mode hit the Reset-Button";
                    break;

                default :
                    
                    break;


                    


            }
        }



        /// <summary>
        /// Runs the search in steps. It clears lists left by a previous run, opens one reader per
        /// FASTA file and the output writer, builds the settings and searches. After closing the
        /// files it either loads the result into statistics or switches to SearchFinished.
        /// </summary>
        private void bStartSearch_Click(object sender, EventArgs e)
        {
            //bereinigung falls er schonditnioniert ist...
            if (this.totalSSRs != null && this.subsetSSRs != null)
            {
                this.subsetSSRs.Clear();
                this.totalSSRs.Clear();
            }


            // Each FastaReader is paired with its StreamReader at the same index in inputFiles, so
            // the finally block can close every opened file.
            ISequenceReader[] sequenceReaders = new FastaReader[this.sequenceFilesForAnalysis.GetLength(0)];
            StreamReader[] inputFiles = new StreamReader[this.sequenceFilesForAnalysis.GetLength(0)];
            for (int i = 0; i < this.sequenceFilesForAnalysis.GetLength(0); i++)
            {
                StreamReader sr = new StreamReader(this.sequenceFilesForAnalysis[i],System.Text.Encoding.ASCII);
                inputFiles[i] = sr;
                sequenceReaders[i] = new FastaReader(sr, true);
            }
            // The output file is created or overwritten (append is false) and written as ASCII.
            StreamWriter sw = new StreamWriter(this.outputFile, false, Encoding.ASCII);
            // The input and output files are closed when the search ends, also when a settings
            // field does not hold a number.
            try
            {
                // The writer format comes from writeMode; an unknown mode throws here, and the
                // finally block still closes the opened streams.
                ISSRWriter ssrFileWriter = SSRWriterFactory(this.writeMode, sw);



                SSRSearchSettings ssrseartchSettings = new SSRSearchSettings();
                ssrseartchSettings.searchMode = this.GetSearchMode();
                // Only the fields the chosen perfect mode needs are read from the perfect-search
                // boxes. MISA mode takes the text as it stands, for example "14-7-5-4-4-4". Length
                // mode parses minimum repeats and minimum total length, and repeats mode parses
                // the single number as minimum repeats.
                if (ssrseartchSettings.searchMode == SSRSearchMode.PerfectMISA)
                {
                    ssrseartchSettings.misaDefinition = this.tbRequirementPerfect.Text;
                }
                else if (ssrseartchSettings.searchMode == SSRSearchMode.PerfectLength)
                {
                    ssrseartchSettings.minRep = Convert.ToInt32(this.tbMinRepeatsPerfect.Text);
                    ssrseartchSettings.minLength = Convert.ToInt32(this.tbRequirementPerfect.Text);
                }
                else if (ssrseartchSettings.searchMode == SSRSearchMode.PerfectRepeats)
                {
                    ssrseartchSettings.minRep = Convert.ToInt32(this.tbRequirementPerfect.Text);
                }
                // These five mismatched-search fields are parsed in every mode, including while
                // their boxes are disabled; Convert.ToInt32 throws FormatException on non-numeric
                // text.
                ssrseartchSettings.requiredScore = Convert.ToInt32(this.tbRequiredScore.Text);
                ssrseartchSettings.mismatchPenalty = Convert.ToInt32(this.tbMismatchPenalty.Text);
                ssrseartchSettings.seedMinLength = Convert.ToInt32(this.tbSSRSeedLength.Text);
                ssrseartchSettings.seedMinRep = Convert.ToInt32(this.tbssrSeedRepeats.Text);
                ssrseartchSettings.maxMismatchesAtOnce = Convert.ToInt32(this.tbMaxMismatchesAtOnce.Text);


                SSRSearcherGalteVio searcher = new SSRSearcherGalteVio(ssrseartchSettings, sequenceReaders, ssrFileWriter);
                this.startSearch = DateTime.Now;
                searcher.StartSearch();
                this.endSearch = DateTime.Now;
            }
            finally
            {
                // Closing the writer flushes the output before LoadSSRintoStatistic reads the same
                // file back below, so this must happen before that step.
                sw.Close();
                foreach (StreamReader sr in inputFiles)
                {
                    sr.Close();
                }
            }



            // With the checkbox set (the designer default), the output file becomes the only SSR
            // file and is read back in writeMode. A subset is then built and the statistics are
            // drawn at once.
            if (this.cBSearchIntoStatistic.Checked)
            {
                this.ssrFilesForStatistics = new string[] { this.outputFile };
                this.ssrFileMode = this.writeMode;
                this.totalSSRs = new List<SSR>();
                this.searchInfo.nucleotideCount = 0;
                this.searchInfo.fileCount = 0;
                this.LoadSSRintoStatistic(outputFile);
                // Filters by the two boundary boxes; with the defaults 1 and 6 the whole range
                // offered by Boundary_Changed is kept.
                this.subsetSSRs = SSRStatisticsProvider.GetSubset(this.totalSSRs, Convert.ToInt32(this.tbLowerBoundary.Text), Convert.ToInt32(this.tbUpperBoundary.Text));
                this.aktualFileMode = FileMode.SSRsLoaded;
                InitializeButtons();
                DisplaySettings();
                // Calls the statistics handler directly with the same arguments; that handler
                // rebuilds subsetSSRs through SSRStatisticsProvider before rendering.
                this.bDisplayStatistics_Click(sender, e);
            }
            else
            {
                this.aktualFileMode = FileMode.SearchFinished;
                InitializeButtons();
                DisplaySettings();
            }

            return;
        }


        /// <summary>
        /// Lets the user pick a folder, uses it at once as startupPath and in the label, then
        /// stores it in the settings node and saves the whole document over initialize.ini indented
        /// by one space.
        /// </summary>
        private void bSelectPath_Click(object sender, EventArgs e)
        {
            if (this.fbdSelectFolder.ShowDialog() == DialogResult.OK)
            {
                this.startupPath = this.fbdSelectFolder.SelectedPath;
                this.lStartUpPath.Text = this.startupPath;
                //save this also to the ini file...
                string name = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
                name = System.IO.Path.Combine(name, "initialize.ini");
                XmlTextWriter writer = new XmlTextWriter(name,Encoding.ASCII);
                try
                {
                    // The node comes from the document loaded in the constructor; if that load
                    // failed the document has no such node, the null node throws here, and the
                    // catch shows the message.
                    XmlNode node = this.settings.SelectSingleNode(SettingsRetrieval.startupPath);
                    node.InnerText = this.startupPath;
                    writer.Formatting = Formatting.Indented;
                    writer.Indentation = 1;
                    writer.IndentChar = ' ';
                    this.settings.Save(writer);
                    writer.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Initialize.ini file could not be found. Download a new version of GalteVio or unpack GalteVio.rar again");
                }
                finally
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Shared click handler of the five search-mode radio buttons; each click reapplies that
        /// mode's enabled boxes and default values.
        /// </summary>
        private void rbClick_Click(object sender, EventArgs e)
        {
            SetSearchRadioButtons();
        }




        /// <summary>
        /// Checks the radio buttons in fixed order. If none of the first four is checked the result
        /// is MisMatchFixedPenalty, which covers rbMismatchedFixed, the designer's checked button.
        /// </summary>
        private SSRSearchMode GetSearchMode()
        {
            SSRSearchMode searchMode;
            if (this.rbPerfectLength.Checked)
            {
                searchMode = SSRSearchMode.PerfectLength;
            }
            else if (this.rbPerfectRepeats.Checked)
            {
                searchMode = SSRSearchMode.PerfectRepeats;
            }
            else if (this.rbPerfectMISA.Checked)
            {
                searchMode = SSRSearchMode.PerfectMISA;
            }
            else if (this.rbMismatchedVariable.Checked)
            {
                searchMode = SSRSearchMode.MisMatchVariablePenalty;
            }
            else
            {
                searchMode = SSRSearchMode.MisMatchFixedPenalty;
            }
            return searchMode;
        }


        /// <summary>
        /// Enables only the boxes the chosen mode reads in bStartSearch_Click and writes that
        /// mode's default values. Any click on a mode radio, even on the already checked one,
        /// overwrites the user's entries. For example PerfectRepeats sets 4 repeats, and
        /// PerfectLength sets a total length of 15 and enables minimum repeats.
        /// </summary>
        private void SetSearchRadioButtons()
        {
            switch (GetSearchMode())
            {
                case SSRSearchMode.PerfectRepeats:
                    this.labelRequiremPerfect.Text = "Minimum repeats:";
                    this.tbRequirementPerfect.Enabled = true;
                    this.tbRequirementPerfect.Text = "4";
                    this.tbMinRepeatsPerfect.Enabled = false;
                    this.tbMismatchPenalty.Enabled = false;
                    this.tbRequiredScore.Enabled = false;
                    this.tbSSRSeedLength.Enabled = false;
                    this.tbssrSeedRepeats.Enabled = false;
                    this.tbMaxMismatchesAtOnce.Enabled = false;
                    break;
                case SSRSearchMode.PerfectLength:
                    this.labelRequiremPerfect.Text = "Minimum total length:";
                    this.tbRequirementPerfect.Enabled = true;
                    this.tbRequirementPerfect.Text = "15";
                    this.tbMinRepeatsPerfect.Enabled = true;
                    this.tbMismatchPenalty.Enabled = false;
                    this.tbRequiredScore.Enabled = false;
                    this.tbSSRSeedLength.Enabled = false;
                    this.tbssrSeedRepeats.Enabled = false;
                    this.tbMaxMismatchesAtOnce.Enabled = false;
                    break;
                case SSRSearchMode.PerfectMISA:
                    // In MISA mode the requirement box holds hyphen-separated minimum repeat
                    // counts as text, passed unparsed as misaDefinition; the default lists six
                    // numbers.
                    this.labelRequiremPerfect.Text = "Min. rep. (eg.:6-6-5-4-3-3):";
                    this.tbRequirementPerfect.Enabled = true;
                    this.tbRequirementPerfect.Text = "14-7-5-4-4-4";
                    this.tbMinRepeatsPerfect.Enabled = false;
                    this.tbMismatchPenalty.Enabled = false;
                    this.tbRequiredScore.Enabled = false;
                    this.tbSSRSeedLength.Enabled = false;
                    this.tbssrSeedRepeats.Enabled = false;
                    this.tbMaxMismatchesAtOnce.Enabled = false;
                    break;
                // Both mismatched modes enable the same five boxes. They differ only in the
                // penalty label and default, 4 for the fixed penalty and 1 for the variable one,
                // which the label describes as motif length times X.
                case SSRSearchMode.MisMatchFixedPenalty:
                    this.tbRequirementPerfect.Enabled = false;
                    this.tbMinRepeatsPerfect.Enabled = false;
                    this.tbMismatchPenalty.Enabled = true;
                    this.tbRequiredScore.Enabled = true;
                    this.tbSSRSeedLength.Enabled = true;
                    this.tbssrSeedRepeats.Enabled = true;
                    this.tbMaxMismatchesAtOnce.Enabled = true;
                    this.labelMismatchPenalty.Text = "Mismatch penalty:";
                    this.tbMismatchPenalty.Text = "4";
                    break;
                case SSRSearchMode.MisMatchVariablePenalty:
                    this.tbRequirementPerfect.Enabled = false;
                    this.tbMinRepeatsPerfect.Enabled = false;
                    this.tbMismatchPenalty.Enabled = true;
                    this.tbRequiredScore.Enabled = true;
                    this.tbSSRSeedLength.Enabled = true;
                    this.tbssrSeedRepeats.Enabled = true;
                    this.tbMaxMismatchesAtOnce.Enabled = true;
                    this.labelMismatchPenalty.Text = "Mismatch penalty: (Motif length * X)";
                    this.tbMismatchPenalty.Text = "1";
                    break;
            }
            return;
        }




        /// <summary>
        /// Maps a file extension, including its leading dot as Path.GetExtension returns it, to an
        /// SSR format. The match is exact and case-sensitive, so ".TD" or an empty extension falls
        /// to the default and throws.
        /// </summary>
        private SSRFileMode GetFileModeFromExtension(string extension)
        {
            switch (extension)
            {
                case ".sciRo":
                    return SSRFileMode.GalteVio;
                case ".td":
                    return SSRFileMode.TabDelimited;
                case ".sput":
                    return SSRFileMode.Sputnik;
                case ".m1sput":
                    return SSRFileMode.ModifiedSputnikI;
                case ".m2sput":
                    return SSRFileMode.ModifiedSputnikII;
                default:
                    throw new Exception("File mode is not appropriate");
            }
        }



        /// <summary>
        /// Factory with one writer class per format over the given stream; any other mode value
        /// throws. The caller keeps ownership of the stream and closes it.
        /// </summary>
        private ISSRWriter SSRWriterFactory(SSRFileMode ssrMode, StreamWriter sw)
        {
            if (ssrMode == SSRFileMode.GalteVio)
            {
                return new SSRWriterGalteVio(sw);
            }
            else if (ssrMode == SSRFileMode.Sputnik)
            {
                return new SSRWriterSputnik(sw);
            }
            else if (ssrMode == SSRFileMode.TabDelimited)
            {
                return new SSRWriterTabDelimited(sw);
            }
            else if (ssrMode == SSRFileMode.ModifiedSputnikI)
            {
                return new SSRWriterModifiedSputnik1(sw);
            }
            else if (ssrMode == SSRFileMode.ModifiedSputnikII)
            {
                return new SSRWriterModifiedSputnik2(sw);
            }
            else
            {
                throw new Exception("File mode is not appropriate");
            }
        }

        /// <summary>
        /// Reader counterpart of SSRWriterFactory for the same five formats; the caller closes the
        /// stream after reading.
        /// </summary>
        private ISSRReader SSRReaderFactory(SSRFileMode ssrMode, StreamReader sr)
        {
            if (ssrMode == SSRFileMode.GalteVio)
            {
                return new SSRReaderGalteVio(sr);
            }
            else if (ssrMode == SSRFileMode.Sputnik)
            {
                return new SSRReaderSputnik(sr);
            }
            else if (ssrMode == SSRFileMode.TabDelimited)
            {
                return new SSRReaderTabDelimited(sr);
            }
            else if (ssrMode == SSRFileMode.ModifiedSputnikI)
            {
                return new SSRReaderModifiedSputnik1(sr);
            }
            else if (ssrMode == SSRFileMode.ModifiedSputnikII)
            {
                return new SSRReaderModifiedSputnik2(sr);
            }
            else
            {
                throw new Exception("File mode is not appropriate");
            }
        }

        


        /// <summary>
        /// Chooses the search output file, which sets outputFile and writeMode. Coming from
        /// SequencesChoosen or SearchFinished the sequences are already known, so the search
        /// becomes ready. From any other mode only the output is marked as chosen.
        /// </summary>
        private void bSaveSearchResults_Click(object sender, EventArgs e)
        {
            this.sfdSaveFiles.InitialDirectory = this.startupPath;
            // Only the GalteVio and tab-delimited formats are offered for search output.
            this.sfdSaveFiles.Filter = "GalteVio-Format Recommended (.sciRo) |*.sciRo|Tab delimited (.td)|*.td";
            if (this.sfdSaveFiles.ShowDialog() == DialogResult.OK)
            {
                this.outputFile = this.sfdSaveFiles.FileName;
                string extension = System.IO.Path.GetExtension(this.sfdSaveFiles.FileName);
                // An extension other than the five known ones throws here, after outputFile was
                // already replaced but before the mode changes.
                this.writeMode = GetFileModeFromExtension(extension);
                if(this.aktualFileMode == FileMode.SequencesChoosen || this.aktualFileMode == FileMode.SearchFinished)
                {
                    this.aktualFileMode = FileMode.SequencesAndSaveFilesChoosen;
                }
                else
                {
                    this.aktualFileMode = FileMode.SaveFileChoosen;
                }
                this.InitializeButtons();
                this.DisplaySettings();
            }

        }

        /// <summary>
        /// Loads SSR files into statistics mode. The format comes from the first file's extension,
        /// and totals are reset before each file is appended. The subset is then cut by the
        /// boundary boxes and the mode becomes SSRsLoaded.
        /// </summary>
        private void bLoadSSRs_Click(object sender, EventArgs e)
        {
            this.ofDLoadFiles.InitialDirectory = this.startupPath;
            this.ofDLoadFiles.Filter = "SSRs in GalteVio (.sciRo) |*.sciRo|Tab delimited (.td)|*.td|SSRs in Sputnik (.sput)|*.sput|SSRs in Modified Sputnik I (*.m1sput)|*.m1sput|SSRs in Modified Sputnik II (*.m2sput)|*.m2sput";
            this.ofDLoadFiles.Multiselect = true;
            if (this.ofDLoadFiles.ShowDialog() == DialogResult.OK)
            {
                // Only FileNames[0] is inspected, so in a mixed selection every file is read with
                // the reader for the first file's format.
                string extension = System.IO.Path.GetExtension(this.ofDLoadFiles.FileNames[0]);
                this.ssrFileMode = GetFileModeFromExtension(extension);
                this.totalSSRs = new List<SSR>();
                this.searchInfo.nucleotideCount = 0;
                this.searchInfo.fileCount = 0;
                this.ssrFilesForStatistics = this.ofDLoadFiles.FileNames;
                foreach (string file in this.ssrFilesForStatistics)
                {
                    LoadSSRintoStatistic(file);
                }
                this.subsetSSRs = SSRStatisticsProvider.GetSubset(this.totalSSRs, Convert.ToInt32(this.tbLowerBoundary.Text), Convert.ToInt32(this.tbUpperBoundary.Text));
                this.aktualFileMode = FileMode.SSRsLoaded;
                this.InitializeButtons();
                this.DisplaySettings();
            }
        }

        /// <summary>
        /// Reads one SSR file by calling ReadSSRs until it returns an empty list, appending each
        /// batch to totalSSRs. It then calls ReadInfo for the file's totals and adds them to
        /// searchInfo. The info block is read only after all SSR batches.
        /// </summary>
        private void LoadSSRintoStatistic(string file)
        {
            List<SSR> ssrsFromCurrentFile = new List<SSR>();
            StreamReader sr = new StreamReader(file, Encoding.ASCII);
            ISSRReader reader = SSRReaderFactory(this.ssrFileMode, sr);
            while ((ssrsFromCurrentFile = reader.ReadSSRs()).Count > 0)
            {
                this.totalSSRs.AddRange(ssrsFromCurrentFile);
                // AddRange has already copied the SSR references into totalSSRs, so clearing the
                // returned list does not remove anything from the total.
                ssrsFromCurrentFile.Clear();
            }
            SSRSearchInfo localInfo = reader.ReadInfo();
            sr.Close();
            // Totals add up across files; two files with 1,000,000 and 500,000 nucleotides give a
            // nucleotideCount of 1,500,000.
            this.searchInfo.nucleotideCount += localInfo.nucleotideCount;
            this.searchInfo.fileCount += localInfo.fileCount;
        }

        /// <summary>
        /// TextChanged handler of both boundary boxes; empty or non-numeric text, as while typing,
        /// is ignored. The subset is rebuilt only in SSRsLoaded with lower above 0 and upper from 1
        /// to 6, and lower is not compared with upper. Upper 6 is accepted and upper 7 is not.
        /// </summary>
        private void Boundary_Changed(object sender, EventArgs e)
        {
            int lower;
            int upper;
            try
            {
                lower = Convert.ToInt32(this.tbLowerBoundary.Text);
                upper = Convert.ToInt32(this.tbUpperBoundary.Text);
            }
            catch
            {
                return;
            }

            if (this.aktualFileMode == FileMode.SSRsLoaded &&
                lower > 0 &&
                upper < 7 &&
                upper > 0)
            {
                this.subsetSSRs = SSRStatisticsProvider.GetSubset(this.totalSSRs, lower, upper);
                // DisplaySettings refreshes the subset count and also empties the analysis box, so
                // output from the old subset does not stay on screen.
                this.DisplaySettings();
            }
        }

        /// <summary>
        /// Builds an SSRStatisticsProvider from all SSRs, the summed info, the two boundaries and
        /// the statistics minimum count. subsetSSRs is replaced by the provider's subset. The
        /// method then renders either the sorted SSR list or the statistics report.
        /// </summary>
        private void bDisplayStatistics_Click(object sender, EventArgs e)
        {
            this.rtbAnalyzed.Text = "";
            SSRStatisticsProvider totalInfos = new SSRStatisticsProvider(this.totalSSRs,this.searchInfo, Convert.ToInt32(this.tbLowerBoundary.Text), Convert.ToInt32(this.tbUpperBoundary.Text), Convert.ToInt32(this.tbMinCount.Text));
            this.subsetSSRs = totalInfos.GetSubset();
            // List view: Score is the sort used when none of the other three sort radios is
            // checked, which covers rbScore.
            if (this.rbDisplaySearchResults.Checked)
            {
                StringBuilder sb = new StringBuilder("");
                SSR.SSRSort.SSRSortMode sortMode;
                if (this.rbFastaSSRStart.Checked)
                {
                    sortMode = SSR.SSRSort.SSRSortMode.FirstSequenceNameSecondSSRStart;
                }
                else if (this.rbMotifLengthATCG.Checked)
                {
                    sortMode = SSR.SSRSort.SSRSortMode.FirstShortMotifsSecondATCG;
                }
                else if (this.rbMismatchCount.Checked)
                {
                    sortMode = SSR.SSRSort.SSRSortMode.MismatchCount;
                }
                else
                {
                    sortMode = SSR.SSRSort.SSRSortMode.Score;
                }
                SSR.SSRSort sorter = new SSR.SSRSort(sortMode);
                // Sorts subsetSSRs in place, so a later export writes it in this order unless that
                // export sorts it again.
                this.subsetSSRs.Sort(sorter);
                sb.Append(SSR.ToStringHeader()+'\n');
                foreach (SSR ssr in this.subsetSSRs)
                {
                    sb.Append(ssr.ToString()+'\n');
                }
                this.rtbAnalyzed.Text = sb.ToString();
            }


            else
            {

                StringBuilder sb = new StringBuilder("");
                List<SSRStatisticMotifLengthInfo> infos = totalInfos.GetSSRStatisticMotifLengthInfos();
                // Sums over the subset feed the averages below.
                int mismatchSum = 0; int lengthSum = 0;
                foreach (SSR ssr in this.subsetSSRs)//find mismatches of all processed SSRs
                {
                    mismatchSum += ssr.Mismatches;
                    lengthSum += ssr.TotalLength;
                }
                // Averages divide by the subset count, so an empty subset prints NaN. Counts per
                // Mbp is 1,000,000 divided by nucleotides per SSR: 2,000,000 nucleotides and 500
                // SSRs give 1,000,000 / 4,000 = 250.00.
                sb.Append(String.Format("SSRs in Subset: {0} - Average mismatches: {1,5:f} - Average length: {2,5:f} - counts/Mbp: {3,7:f}\n", this.subsetSSRs.Count, (double)mismatchSum / this.subsetSSRs.Count, (double)lengthSum / this.subsetSSRs.Count, 1000000 / (this.searchInfo.nucleotideCount / (double)this.subsetSSRs.Count)));
                sb.Append(String.Format("\n\n"));


                // Motif-length table, one line per SSRStatisticMotifLengthInfo, printed only when
                // its checkbox is set (the designer default).
                if (this.cbShowLengthInfo.Checked)
                {
                    sb.Append(SSRStatisticMotifInfo.ToStringHeader() + '\n');
                    foreach (SSRStatisticMotifLengthInfo info in infos)
                    {
                        sb.Append(info.ToString()+'\n');
                    }
                    sb.Append('\n');
                }




                // Fully and partially standardized tables can both be printed. Each is sorted by
                // total count when rbMotifFrequency is checked and by motif length and ATCG
                // otherwise, and the show-all-motifs flag is passed to the provider.
                if (this.cbShowInfo.Checked)
                {
                    if (this.cbFullyStandardized.Checked)
                    {
                        List<SSRStatisticMotifInfo> motifInfos = totalInfos.GetSSRStatisticMotifInfoFullyStandardized(this.cbShowAllMotifs.Checked);
                        SSRStatisticMotifInfo.SSRStatisticMotifInfoSortMode sortMode;
                        if (this.rbMotifFrequency.Checked)
                        {
                            sortMode = SSRStatisticMotifInfo.SSRStatisticMotifInfoSortMode.TotalCount;
                        }
                        else
                        {
                            sortMode = SSRStatisticMotifInfo.SSRStatisticMotifInfoSortMode.MotifLengthATCG;
                        }
                        SSRStatisticMotifInfo.SSRStatisticMotifInfoSort sorter = new SSRStatisticMotifInfo.SSRStatisticMotifInfoSort(sortMode);
    
                        motifInfos.Sort(sorter);
                        sb.Append("Motif statistics - Fully standardized\n");
                        sb.Append(SSRStatisticMotifInfo.ToStringHeader()+'\n');
                        foreach (SSRStatisticMotifInfo info in motifInfos)
                        {
                            sb.Append(info.ToString()+'\n');
                        }
                        sb.Append('\n');
                    }
                    if (this.cbPartiallyStandardized.Checked)
                    {
                        List<SSRStatisticMotifInfo> motifInfos = totalInfos.GetSSRStatisticMotifInfoPartiallyStandardized(this.cbShowAllMotifs.Checked);
                        SSRStatisticMotifInfo.SSRStatisticMotifInfoSortMode sortMode;
                        if (this.rbMotifFrequency.Checked)
                        {
                            sortMode = SSRStatisticMotifInfo.SSRStatisticMotifInfoSortMode.TotalCount;
                        }
                        else
                        {
                            sortMode = SSRStatisticMotifInfo.SSRStatisticMotifInfoSortMode.MotifLengthATCG;
                        }
                        SSRStatisticMotifInfo.SSRStatisticMotifInfoSort sorter = new SSRStatisticMotifInfo.SSRStatisticMotifInfoSort(sortMode);              
                        motifInfos.Sort(sorter);
                        sb.Append("Motif statistics - Partially standardized\n");
                        sb.Append(SSRStatisticMotifInfo.ToStringHeader()+'\n');
                        foreach (SSRStatisticMotifInfo info in motifInfos)
                        {
                            sb.Append(info.ToString() + '\n');
                        }
                        sb.Append('\n');
                    }
                }

                // Type 3 associations are always computed when associations are shown, because
                // their totals feed the summary lines; the list is reused for the Type 3 table
                // instead of being computed again.
                if (this.cbShowMotifAssociation.Checked)
                {
                    List<SSRStatisticMotifAssociationBase> assType3 = totalInfos.GetSSRStatisticsMotifAssociationsType3(Convert.ToInt32(this.tBMotifAssociationMaxDistance.Text));
                    int mismatchSumInAssSSRs = 0;
                    int totalcount = 0;
                    int lengthSumInAssSSRs = 0;
                    foreach (SSRStatisticMotifAssociationBase mas in assType3)
                    {
                        totalcount += mas.Count;
                        mismatchSumInAssSSRs += mas.MismatchTotalCount;
                        lengthSumInAssSSRs += mas.LengthTotalCount;
                    }
                    
                    // Each association counts as two involved SSRs. Associations per 1000 SSRs: 30
                    // associations in a subset of 600 SSRs give 1000 × 30 / 600 = 50.00.
                    sb.Append(String.Format("Motif Associations total (calculated from Type3): {0,6} - Involved SSRs{1,7} - MAs/1000 SSRs{2,7:f}\n",totalcount, totalcount*2, 1000.0 * totalcount/this.subsetSSRs.Count));
                    // The averages divide by twice the association count. With zero associations
                    // they print NaN, and with a non-zero nucleotide count the per-Mbp figure
                    // prints 0, since 1,000,000 is divided by infinity.
                    sb.Append(String.Format("Average mismatches per associated SSR{0,6:f} - Average Length per associated SSR{1,6:f} - Associations per Mbp{2,6:f} \n", mismatchSumInAssSSRs / (double)(2 * totalcount), lengthSumInAssSSRs / (double)(2 * totalcount), 1000000 / (this.searchInfo.nucleotideCount / (double)totalcount)));
                    
                    sb.Append(String.Format("(for accurate estimates of the total involved SSRs select Statistics minimum count: 1)\n\n"));
                   
                    
                    if(this.cbType1.Checked == true)
                    {
                        sb.Append(String.Format("Type 1 Associations:\n"));
                        sb.Append(String.Format("eg GA-GT = AG-AC (equal to: AC-AG TC-TG AG-TG AC-TC; not considered: AG-TC) See manual\n"));
                        // The max distance text is parsed again for each association type that is
                        // requested; a non-numeric entry throws before that table is appended.
                        List<SSRStatisticMotifAssociationBase> assType1 = totalInfos.GetSSRStatisticsMotifAssociationsType1(Convert.ToInt32(this.tBMotifAssociationMaxDistance.Text));
                        sb.Append(SSRStatisticMotifAssociationBase.ToStringHeader()+'\n');
                        foreach (SSRStatisticMotifAssociationBase mas in assType1)
                        {
                            sb.Append( mas.ToString() + '\n');
                        }
                        sb.Append('\n');
                    }
                    if (this.cbType2.Checked == true)
                    {
                        sb.Append(String.Format("Type 2 Associations:\n"));
                        sb.Append(String.Format("eg GA-GT = AG-TG (equal to: TG-AG AC-TC TC-AC; not equal to: TC-TG AC-AG not considered: GA-AG) See Manual\n"));
                        List<SSRStatisticMotifAssociationBase> assType2 = totalInfos.GetSSRStatisticsMotifAssociationsType2(Convert.ToInt32(this.tBMotifAssociationMaxDistance.Text));
                        sb.Append(SSRStatisticMotifAssociationBase.ToStringHeader()+'\n');
                        foreach (SSRStatisticMotifAssociationBase mas in assType2)
                        {
                            sb.Append(mas.ToString() + '\n');
                        }
                        sb.Append('\n');
                    }
                    if (this.cbType3.Checked == true)
                    {
                        sb.Append(String.Format("Type 3 Associations:\n"));
                        sb.Append(String.Format("eg GA-GT = AG-TG (equal to: AC-TC ; not equal to: TG-AG TC-AC TC-TG AC-AG not considered: GA-AG) See manual\n"));
                        sb.Append(SSRStatisticMotifAssociationBase.ToStringHeader() + '\n');
                        foreach (SSRStatisticMotifAssociationBase mas in assType3)
                        {
                            sb.Append(mas.ToString() + '\n');
                        }
                        sb.Append('\n');
                    }
                    if (this.cbType4.Checked == true)
                    {
                        sb.Append(String.Format("Type 4 Associations:\n"));
                        sb.Append(String.Format("eg CT-AGA = TC-AAG (equal to: TC-GAA ; not equal to: TTC-GA; AAG-CT; not considered: AG-AG) See manual\n"));
                        List<SSRStatisticMotifAssociationBase> assType4 = totalInfos.GetSSRStatisticsMotifAssociationsType4(Convert.ToInt32(this.tBMotifAssociationMaxDistance.Text));
                        sb.Append(SSRStatisticMotifAssociationBase.ToStringHeader()+'\n');
                        foreach (SSRStatisticMotifAssociationBase mas in assType4)
                        {
                            sb.Append( mas.ToString() + '\n');
                        }
                        sb.Append('\n');
                    }
                }
                // The whole report is assigned in one step, so the box shows either the complete
                // new text or, if an exception occurred earlier, the empty text set at the start.
                this.rtbAnalyzed.Text = sb.ToString();
                return;
            }
        }

        /// <summary>
        /// Exports the current subset, not all loaded SSRs, in any of the five formats picked by
        /// the saved extension. It sorts with the same radios as the list view, then writes the
        /// SSRs followed by the info block and closes the stream.
        /// </summary>
        private void bExportSSRs_Click(object sender, EventArgs e)
        {
            this.sfdSaveFiles.InitialDirectory = this.startupPath;
            this.sfdSaveFiles.Filter = "SSRs in GalteVio-Format (.sciRo) |*.sciRo|SSRs in Sputnik-Format (.sput) |*.sput|Tab delimited (.td)|*.td|SSRs in Modified Sputnik I (*.m1sput)|*.m1sput|SSRs in Modified Sputnik II (*.m2sput)|*.m2sput";
            if (this.sfdSaveFiles.ShowDialog() == DialogResult.OK)
            {
                SSR.SSRSort.SSRSortMode sortMode;
                if (this.rbFastaSSRStart.Checked)
                {
                    sortMode = SSR.SSRSort.SSRSortMode.FirstSequenceNameSecondSSRStart;
                }
                else if (this.rbMotifLengthATCG.Checked)
                {
                    sortMode = SSR.SSRSort.SSRSortMode.FirstShortMotifsSecondATCG;
                }
                else if (this.rbMismatchCount.Checked)
                {
                    sortMode = SSR.SSRSort.SSRSortMode.MismatchCount;
                }
                else
                {
                    sortMode = SSR.SSRSort.SSRSortMode.Score;
                }
                SSR.SSRSort sorter = new SSR.SSRSort(sortMode);
                this.subsetSSRs.Sort(sorter);
                string extension = System.IO.Path.GetExtension(this.sfdSaveFiles.FileName);
                SSRFileMode wm = this.GetFileModeFromExtension(extension);
                StreamWriter sw = new StreamWriter(this.sfdSaveFiles.FileName, false, Encoding.ASCII);
                ISSRWriter fw = SSRWriterFactory(wm, sw);
                fw.WriteSSRs(this.subsetSSRs);
                // The info block is written after the SSRs, matching LoadSSRintoStatistic, which
                // reads it only after the last SSR batch; it carries the totals of all loaded
                // files, not of the subset.
                fw.WriteInfo(this.searchInfo);
                sw.Close();
            }
        }

        /// <summary>
        /// Shared click handler of many display options; clearing the analysis box removes output
        /// that no longer matches the changed options until Display Statistics is pressed again.
        /// </summary>
        private void rbMotifFrequency_Click(object sender, EventArgs e)
        {
            this.rtbAnalyzed.Text = "";
        }

        /// <summary>
        /// Cuts large FASTA files into smaller sequences. Each chosen file gets a copy with the
        /// same name in a Digested subfolder of the first file's folder, and the folder is created
        /// if it does not exist.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.ofDLoadFiles.InitialDirectory = this.startupPath;
            this.ofDLoadFiles.Filter = "Sequences in fasta (.fa .fasta .txt) |*.fa;*.txt;*.fasta";
            this.ofDLoadFiles.Multiselect = true;
            if (this.ofDLoadFiles.ShowDialog() == DialogResult.OK)
            {
                string[] files = this.ofDLoadFiles.FileNames;
                // Every copy goes beside the first file even if others were chosen elsewhere;
                // a\b\x.fa leads to a\b\Digested\x.fa, built with backslash separators.
                string pathDigestedFiles = System.IO.Path.GetDirectoryName(files[0]);
                pathDigestedFiles += @"\Digested";

                if (!System.IO.Directory.Exists(pathDigestedFiles))
                {
                    System.IO.Directory.CreateDirectory(pathDigestedFiles);
                }
                pathDigestedFiles += @"\";
                
                string[] digestedFiles = new string[files.Length];
                for (int i = 0; i < files.Length; i++)
                {
                    digestedFiles[i] = pathDigestedFiles + System.IO.Path.GetFileName(files[i]);
                }

                for (int j = 0; j < files.Length; j++)
                {
                    StreamReader sr = new StreamReader(files[j], Encoding.ASCII);
                    StreamWriter sw = new StreamWriter(digestedFiles[j], false, Encoding.ASCII);
                    try
                    {
                        List<Sequence> seqs;
                        // Sequences are cut to the size given on the settings tab, 10,000,000 by
                        // default, with the given overhead, 0 by default. A non-numeric entry throws
                        // before anything is written, and both files are closed.
                        ISequenceReader reader = new FastaReader_Chopper(sr, true, Convert.ToInt32(this.tbPretreatmentSize.Text), Convert.ToInt32(this.tbPretreatmentOverhead.Text));
                        ISequenceWriter writer = new FastaWriter(sw);
                        // Reads lists of sequences until an empty one comes back and writes each
                        // list before clearing it, so one batch at a time is held in memory.
                        while((seqs = reader.GetSequences()).Count > 0)
                        {
                            writer.WriteSequences(seqs);
                            seqs.Clear();
                        }
                    }
                    finally
                    {
                        sw.Close();
                        sr.Close();
                    }
                }

                
            }
            return;
        }


        /// <summary>
        /// Designer container of non-control components; Dispose releases it when the form is
        /// disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard form disposal: releases the component container when disposing is true, then
        /// lets the base Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer code that creates every control and wires the handlers: boundary boxes to
        /// Boundary_Changed, mode radios to rbClick_Click, display options to
        /// rbMotifFrequency_Click. It also sets defaults other methods depend on: boundaries 1 and
        /// 6, minimum count 3, max distance 10, fixed-penalty mode checked, and loading search
        /// results into statistics checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.bLoadSequences = new System.Windows.Forms.Button();
            this.bSaveSearchResults = new System.Windows.Forms.Button();
            this.ofDLoadFiles = new System.Windows.Forms.OpenFileDialog();
            this.rtbFileStatus = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rtbAnalyzed = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bReset = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tabCGalteVio = new System.Windows.Forms.TabControl();
            this.tabPMain = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bExportSSRs = new System.Windows.Forms.Button();
            this.rbDisplaySearchResults = new System.Windows.Forms.RadioButton();
            this.rbDisplayStatistics = new System.Windows.Forms.RadioButton();
            this.bDisplayStatistics = new System.Windows.Forms.Button();
            this.bLoadSSRs = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cBSearchIntoStatistic = new System.Windows.Forms.CheckBox();
            this.bStartSearch = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabPsettings = new System.Windows.Forms.TabPage();
            this.tbPretreatmentOverhead = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbPretreatmentSize = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.gbSSRStat = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.cbPartiallyStandardized = new System.Windows.Forms.CheckBox();
            this.cbFullyStandardized = new System.Windows.Forms.CheckBox();
            this.cbShowAllMotifs = new System.Windows.Forms.CheckBox();
            this.tbMinCount = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbType4 = new System.Windows.Forms.CheckBox();
            this.cbType3 = new System.Windows.Forms.CheckBox();
            this.cbType2 = new System.Windows.Forms.CheckBox();
            this.cbType1 = new System.Windows.Forms.CheckBox();
            this.cbShowMotifAssociation = new System.Windows.Forms.CheckBox();
            this.cbShowInfo = new System.Windows.Forms.CheckBox();
            this.cbShowLengthInfo = new System.Windows.Forms.CheckBox();
            this.tBMotifAssociationMaxDistance = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rbScore = new System.Windows.Forms.RadioButton();
            this.rbMotifLengthATCG = new System.Windows.Forms.RadioButton();
            this.rbMismatchCount = new System.Windows.Forms.RadioButton();
            this.rbFastaSSRStart = new System.Windows.Forms.RadioButton();
            this.tbLowerBoundary = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.gbAnalyzeSettings = new System.Windows.Forms.GroupBox();
            this.rbDescending = new System.Windows.Forms.RadioButton();
            this.rbMotifFrequency = new System.Windows.Forms.RadioButton();
            this.tbUpperBoundary = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tbMaxMismatchesAtOnce = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbssrSeedRepeats = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbMismatchPenalty = new System.Windows.Forms.TextBox();
            this.labelMismatchPenalty = new System.Windows.Forms.Label();
            this.tbRequiredScore = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbSSRSeedLength = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbRequirementPerfect = new System.Windows.Forms.TextBox();
            this.labelRequiremPerfect = new System.Windows.Forms.Label();
            this.tbMinRepeatsPerfect = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbPerfectMISA = new System.Windows.Forms.RadioButton();
            this.rbMismatchedVariable = new System.Windows.Forms.RadioButton();
            this.rbMismatchedFixed = new System.Windows.Forms.RadioButton();
            this.rbPerfectLength = new System.Windows.Forms.RadioButton();
            this.rbPerfectRepeats = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.bSelectPath = new System.Windows.Forms.Button();
            this.lStartUpPath = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.sfdSaveFiles = new System.Windows.Forms.SaveFileDialog();
            this.fbdSelectFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.tabCGalteVio.SuspendLayout();
            this.tabPMain.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabPsettings.SuspendLayout();
            this.gbSSRStat.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.gbAnalyzeSettings.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // bLoadSequences
            // 
            this.bLoadSequences.Location = new System.Drawing.Point(11, 19);
            this.bLoadSequences.Name = "bLoadSequences";
            this.bLoadSequences.Size = new System.Drawing.Size(109, 30);
            this.bLoadSequences.TabIndex = 0;
            this.bLoadSequences.Text = "Load fasta files";
            this.bLoadSequences.UseVisualStyleBackColor = true;
            this.bLoadSequences.Click += new System.EventHandler(this.bLoadSequences_Click);
            // 
            // bSaveSearchResults
            // 
            this.bSaveSearchResults.Location = new System.Drawing.Point(11, 55);
            this.bSaveSearchResults.Name = "bSaveSearchResults";
            this.bSaveSearchResults.Size = new System.Drawing.Size(109, 30);
            this.bSaveSearchResults.TabIndex = 1;
            this.bSaveSearchResults.Text = "Save results";
            this.bSaveSearchResults.UseVisualStyleBackColor = true;
            this.bSaveSearchResults.Click += new System.EventHandler(this.bSaveSearchResults_Click);
            // 
            // ofDLoadFiles
            // 
            this.ofDLoadFiles.Multiselect = true;
            this.ofDLoadFiles.RestoreDirectory = true;
            // 
            // rtbFileStatus
            // 
            this.rtbFileStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbFileStatus.Location = new System.Drawing.Point(3, 23);
            this.rtbFileStatus.Name = "rtbFileStatus";
            this.rtbFileStatus.Size = new System.Drawing.Size(564, 138);
            this.rtbFileStatus.TabIndex = 3;
            this.rtbFileStatus.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "File information:";
            // 
            // rtbAnalyzed
            // 
            this.rtbAnalyzed.AcceptsTab = true;
            this.rtbAnalyzed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbAnalyzed.DetectUrls = false;
            this.rtbAnalyzed.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbAnalyzed.Location = new System.Drawing.Point(0, 23);
            this.rtbAnalyzed.Name = "rtbAnalyzed";
            this.rtbAnalyzed.Size = new System.Drawing.Size(567, 356);
            this.rtbAnalyzed.TabIndex = 6;
            this.rtbAnalyzed.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "Analyzing Results:";
            // 
            // bReset
            // 
            this.bReset.Location = new System.Drawing.Point(14, 6);
            this.bReset.Name = "bReset";
            this.bReset.Size = new System.Drawing.Size(109, 30);
            this.bReset.TabIndex = 8;
            this.bReset.Text = "Reset";
            this.bReset.UseVisualStyleBackColor = true;
            this.bReset.Click += new System.EventHandler(this.bReset_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 483);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 65);
            this.label3.TabIndex = 8;
            this.label3.Text = "Copyright:\r\nJohn Sample\r\nSample Street 1\r\n1000 Sample City\r\njohn.sample@example.com";
            // 
            // tabCGalteVio
            // 
            this.tabCGalteVio.Controls.Add(this.tabPMain);
            this.tabCGalteVio.Controls.Add(this.tabPsettings);
            this.tabCGalteVio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCGalteVio.Location = new System.Drawing.Point(0, 0);
            this.tabCGalteVio.Name = "tabCGalteVio";
            this.tabCGalteVio.SelectedIndex = 0;
            this.tabCGalteVio.Size = new System.Drawing.Size(716, 579);
            this.tabCGalteVio.TabIndex = 9;
            // 
            // tabPMain
            // 
            this.tabPMain.Controls.Add(this.groupBox2);
            this.tabPMain.Controls.Add(this.groupBox1);
            this.tabPMain.Controls.Add(this.splitContainer1);
            this.tabPMain.Controls.Add(this.label3);
            this.tabPMain.Controls.Add(this.bReset);
            this.tabPMain.Location = new System.Drawing.Point(4, 22);
            this.tabPMain.Name = "tabPMain";
            this.tabPMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabPMain.Size = new System.Drawing.Size(708, 553);
            this.tabPMain.TabIndex = 0;
            this.tabPMain.Text = "Main";
            this.tabPMain.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bExportSSRs);
            this.groupBox2.Controls.Add(this.rbDisplaySearchResults);
            this.groupBox2.Controls.Add(this.rbDisplayStatistics);
            this.groupBox2.Controls.Add(this.bDisplayStatistics);
            this.groupBox2.Controls.Add(this.bLoadSSRs);
            this.groupBox2.Location = new System.Drawing.Point(3, 244);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(132, 173);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SSR-Statistics";
            // 
            // bExportSSRs
            // 
            this.bExportSSRs.Location = new System.Drawing.Point(11, 55);
            this.bExportSSRs.Name = "bExportSSRs";
            this.bExportSSRs.Size = new System.Drawing.Size(109, 30);
            this.bExportSSRs.TabIndex = 5;
            this.bExportSSRs.Text = "Export SSRs";
            this.bExportSSRs.UseVisualStyleBackColor = true;
            this.bExportSSRs.Click += new System.EventHandler(this.bExportSSRs_Click);
            // 
            // rbDisplaySearchResults
            // 
            this.rbDisplaySearchResults.AutoSize = true;
            this.rbDisplaySearchResults.Location = new System.Drawing.Point(11, 150);
            this.rbDisplaySearchResults.Name = "rbDisplaySearchResults";
            this.rbDisplaySearchResults.Size = new System.Drawing.Size(92, 17);
            this.rbDisplaySearchResults.TabIndex = 4;
            this.rbDisplaySearchResults.Text = "Search results";
            this.rbDisplaySearchResults.UseVisualStyleBackColor = true;
            this.rbDisplaySearchResults.Click += new System.EventHandler(this.rbMotifFrequency_Click);
            // 
            // rbDisplayStatistics
            // 
            this.rbDisplayStatistics.AutoSize = true;
            this.rbDisplayStatistics.Checked = true;
            this.rbDisplayStatistics.Location = new System.Drawing.Point(11, 127);
            this.rbDisplayStatistics.Name = "rbDisplayStatistics";
            this.rbDisplayStatistics.Size = new System.Drawing.Size(67, 17);
            this.rbDisplayStatistics.TabIndex = 3;
            this.rbDisplayStatistics.TabStop = true;
            this.rbDisplayStatistics.Text = "Statistics";
            this.rbDisplayStatistics.UseVisualStyleBackColor = true;
            this.rbDisplayStatistics.Click += new System.EventHandler(this.rbMotifFrequency_Click);
            // 
            // bDisplayStatistics
            // 
            this.bDisplayStatistics.Location = new System.Drawing.Point(11, 91);
            this.bDisplayStatistics.Name = "bDisplayStatistics";
            this.bDisplayStatistics.Size = new System.Drawing.Size(109, 30);
            this.bDisplayStatistics.TabIndex = 2;
            this.bDisplayStatistics.Text = "Display Statistics";
            this.bDisplayStatistics.UseVisualStyleBackColor = true;
            this.bDisplayStatistics.Click += new System.EventHandler(this.bDisplayStatistics_Click);
            // 
            // bLoadSSRs
            // 
            this.bLoadSSRs.Location = new System.Drawing.Point(11, 19);
            this.bLoadSSRs.Name = "bLoadSSRs";
            this.bLoadSSRs.Size = new System.Drawing.Size(109, 30);
            this.bLoadSSRs.TabIndex = 1;
            this.bLoadSSRs.Text = "Load SSRs";
            this.bLoadSSRs.UseVisualStyleBackColor = true;
            this.bLoadSSRs.Click += new System.EventHandler(this.bLoadSSRs_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cBSearchIntoStatistic);
            this.groupBox1.Controls.Add(this.bStartSearch);
            this.groupBox1.Controls.Add(this.bLoadSequences);
            this.groupBox1.Controls.Add(this.bSaveSearchResults);
            this.groupBox1.Location = new System.Drawing.Point(3, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(132, 170);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SSR Search";
            // 
            // cBSearchIntoStatistic
            // 
            this.cBSearchIntoStatistic.Checked = true;
            this.cBSearchIntoStatistic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBSearchIntoStatistic.Location = new System.Drawing.Point(11, 126);
            this.cBSearchIntoStatistic.Name = "cBSearchIntoStatistic";
            this.cBSearchIntoStatistic.Size = new System.Drawing.Size(121, 37);
            this.cBSearchIntoStatistic.TabIndex = 3;
            this.cBSearchIntoStatistic.Text = "Load search results into statistic mode";
            this.cBSearchIntoStatistic.UseVisualStyleBackColor = true;
            // 
            // bStartSearch
            // 
            this.bStartSearch.Location = new System.Drawing.Point(11, 91);
            this.bStartSearch.Name = "bStartSearch";
            this.bStartSearch.Size = new System.Drawing.Size(109, 30);
            this.bStartSearch.TabIndex = 2;
            this.bStartSearch.Text = "Start search";
            this.bStartSearch.UseVisualStyleBackColor = true;
            this.bStartSearch.Click += new System.EventHandler(this.bStartSearch_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(141, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.rtbFileStatus);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rtbAnalyzed);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Size = new System.Drawing.Size(564, 547);
            this.splitContainer1.SplitterDistance = 164;
            this.splitContainer1.TabIndex = 9;
            // 
            // tabPsettings
            // 
            this.tabPsettings.Controls.Add(this.tbPretreatmentOverhead);
            this.tabPsettings.Controls.Add(this.label17);
            this.tabPsettings.Controls.Add(this.tbPretreatmentSize);
            this.tabPsettings.Controls.Add(this.label16);
            this.tabPsettings.Controls.Add(this.button1);
            this.tabPsettings.Controls.Add(this.gbSSRStat);
            this.tabPsettings.Controls.Add(this.groupBox4);
            this.tabPsettings.Controls.Add(this.groupBox3);
            this.tabPsettings.Controls.Add(this.label5);
            this.tabPsettings.Location = new System.Drawing.Point(4, 22);
            this.tabPsettings.Name = "tabPsettings";
            this.tabPsettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPsettings.Size = new System.Drawing.Size(708, 553);
            this.tabPsettings.TabIndex = 1;
            this.tabPsettings.Text = "Settings";
            this.tabPsettings.UseVisualStyleBackColor = true;
            // 
            // tbPretreatmentOverhead
            // 
            this.tbPretreatmentOverhead.Location = new System.Drawing.Point(543, 68);
            this.tbPretreatmentOverhead.Name = "tbPretreatmentOverhead";
            this.tbPretreatmentOverhead.Size = new System.Drawing.Size(78, 20);
            this.tbPretreatmentOverhead.TabIndex = 21;
            this.tbPretreatmentOverhead.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(486, 71);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 20;
            this.label17.Text = "Overhead:";
            // 
            // tbPretreatmentSize
            // 
            this.tbPretreatmentSize.Location = new System.Drawing.Point(543, 42);
            this.tbPretreatmentSize.Name = "tbPretreatmentSize";
            this.tbPretreatmentSize.Size = new System.Drawing.Size(78, 20);
            this.tbPretreatmentSize.TabIndex = 19;
            this.tbPretreatmentSize.Text = "10000000";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(486, 45);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 13);
            this.label16.TabIndex = 18;
            this.label16.Text = "To size:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(489, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(132, 24);
            this.button1.TabIndex = 17;
            this.button1.Text = "Digest large genoms";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // gbSSRStat
            // 
            this.gbSSRStat.Controls.Add(this.groupBox10);
            this.gbSSRStat.Controls.Add(this.tbMinCount);
            this.gbSSRStat.Controls.Add(this.label15);
            this.gbSSRStat.Controls.Add(this.groupBox9);
            this.gbSSRStat.Controls.Add(this.cbShowMotifAssociation);
            this.gbSSRStat.Controls.Add(this.cbShowInfo);
            this.gbSSRStat.Controls.Add(this.cbShowLengthInfo);
            this.gbSSRStat.Controls.Add(this.tBMotifAssociationMaxDistance);
            this.gbSSRStat.Controls.Add(this.label13);
            this.gbSSRStat.Controls.Add(this.groupBox8);
            this.gbSSRStat.Controls.Add(this.tbLowerBoundary);
            this.gbSSRStat.Controls.Add(this.label12);
            this.gbSSRStat.Controls.Add(this.gbAnalyzeSettings);
            this.gbSSRStat.Controls.Add(this.tbUpperBoundary);
            this.gbSSRStat.Controls.Add(this.label4);
            this.gbSSRStat.Location = new System.Drawing.Point(8, 312);
            this.gbSSRStat.Name = "gbSSRStat";
            this.gbSSRStat.Size = new System.Drawing.Size(509, 233);
            this.gbSSRStat.TabIndex = 16;
            this.gbSSRStat.TabStop = false;
            this.gbSSRStat.Text = "SSR-Statistics Settings";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.cbPartiallyStandardized);
            this.groupBox10.Controls.Add(this.cbFullyStandardized);
            this.groupBox10.Controls.Add(this.cbShowAllMotifs);
            this.groupBox10.Location = new System.Drawing.Point(194, 63);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(146, 82);
            this.groupBox10.TabIndex = 24;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Motif Statisitcs";
            // 
            // cbPartiallyStandardized
            // 
            this.cbPartiallyStandardized.AutoSize = true;
            this.cbPartiallyStandardized.Location = new System.Drawing.Point(6, 36);
            this.cbPartiallyStandardized.Name = "cbPartiallyStandardized";
            this.cbPartiallyStandardized.Size = new System.Drawing.Size(125, 17);
            this.cbPartiallyStandardized.TabIndex = 4;
            this.cbPartiallyStandardized.Text = "Partially standardized\r\n";
            this.cbPartiallyStandardized.UseVisualStyleBackColor = true;
            // 
            // cbFullyStandardized
            // 
            this.cbFullyStandardized.AutoSize = true;
            this.cbFullyStandardized.Checked = true;
            this.cbFullyStandardized.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFullyStandardized.Location = new System.Drawing.Point(6, 13);
            this.cbFullyStandardized.Name = "cbFullyStandardized";
            this.cbFullyStandardized.Size = new System.Drawing.Size(110, 17);
            this.cbFullyStandardized.TabIndex = 3;
            this.cbFullyStandardized.Text = "Fully standardized";
            this.cbFullyStandardized.UseVisualStyleBackColor = true;
            // 
            // cbShowAllMotifs
            // 
            this.cbShowAllMotifs.AutoSize = true;
            this.cbShowAllMotifs.Location = new System.Drawing.Point(6, 59);
            this.cbShowAllMotifs.Name = "cbShowAllMotifs";
            this.cbShowAllMotifs.Size = new System.Drawing.Size(100, 17);
            this.cbShowAllMotifs.TabIndex = 13;
            this.cbShowAllMotifs.Text = "Show all Motifs ";
            this.cbShowAllMotifs.UseVisualStyleBackColor = true;
            this.cbShowAllMotifs.Click += new System.EventHandler(this.rbMotifFrequency_Click);
            // 
            // tbMinCount
            // 
            this.tbMinCount.Location = new System.Drawing.Point(156, 71);
            this.tbMinCount.Name = "tbMinCount";
            this.tbMinCount.Size = new System.Drawing.Size(32, 20);
            this.tbMinCount.TabIndex = 23;
            this.tbMinCount.Text = "3";
            this.tbMinCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(3, 68);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(163, 30);
            this.label15.TabIndex = 22;
            this.label15.Text = "Statistics min. count: (not effecting selected subset";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label14);
            this.groupBox9.Controls.Add(this.cbType4);
            this.groupBox9.Controls.Add(this.cbType3);
            this.groupBox9.Controls.Add(this.cbType2);
            this.groupBox9.Controls.Add(this.cbType1);
            this.groupBox9.Location = new System.Drawing.Point(346, 101);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(151, 126);
            this.groupBox9.TabIndex = 21;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Motif Association";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 16);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 13);
            this.label14.TabIndex = 5;
            this.label14.Text = "See Manual";
            // 
            // cbType4
            // 
            this.cbType4.AutoSize = true;
            this.cbType4.Location = new System.Drawing.Point(9, 101);
            this.cbType4.Name = "cbType4";
            this.cbType4.Size = new System.Drawing.Size(112, 17);
            this.cbType4.TabIndex = 4;
            this.cbType4.Text = "Type4 association";
            this.cbType4.UseVisualStyleBackColor = true;
            // 
            // cbType3
            // 
            this.cbType3.AutoSize = true;
            this.cbType3.Checked = true;
            this.cbType3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbType3.Location = new System.Drawing.Point(9, 78);
            this.cbType3.Name = "cbType3";
            this.cbType3.Size = new System.Drawing.Size(112, 17);
            this.cbType3.TabIndex = 3;
            this.cbType3.Text = "Type3 association";
            this.cbType3.UseVisualStyleBackColor = true;
            // 
            // cbType2
            // 
            this.cbType2.AutoSize = true;
            this.cbType2.Checked = true;
            this.cbType2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbType2.Location = new System.Drawing.Point(9, 55);
            this.cbType2.Name = "cbType2";
            this.cbType2.Size = new System.Drawing.Size(112, 17);
            this.cbType2.TabIndex = 2;
            this.cbType2.Text = "Type2 association\r\n";
            this.cbType2.UseVisualStyleBackColor = true;
            // 
            // cbType1
            // 
            this.cbType1.AutoSize = true;
            this.cbType1.Checked = true;
            this.cbType1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbType1.Location = new System.Drawing.Point(9, 32);
            this.cbType1.Name = "cbType1";
            this.cbType1.Size = new System.Drawing.Size(112, 17);
            this.cbType1.TabIndex = 0;
            this.cbType1.Text = "Type1 association";
            this.cbType1.UseVisualStyleBackColor = true;
            // 
            // cbShowMotifAssociation
            // 
            this.cbShowMotifAssociation.AutoSize = true;
            this.cbShowMotifAssociation.Location = new System.Drawing.Point(355, 40);
            this.cbShowMotifAssociation.Name = "cbShowMotifAssociation";
            this.cbShowMotifAssociation.Size = new System.Drawing.Size(148, 17);
            this.cbShowMotifAssociation.TabIndex = 20;
            this.cbShowMotifAssociation.Text = "Display Motif Associations";
            this.cbShowMotifAssociation.UseVisualStyleBackColor = true;
            this.cbShowMotifAssociation.Click += new System.EventHandler(this.rbMotifFrequency_Click);
            // 
            // cbShowInfo
            // 
            this.cbShowInfo.AutoSize = true;
            this.cbShowInfo.Checked = true;
            this.cbShowInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowInfo.Location = new System.Drawing.Point(200, 40);
            this.cbShowInfo.Name = "cbShowInfo";
            this.cbShowInfo.Size = new System.Drawing.Size(131, 17);
            this.cbShowInfo.TabIndex = 19;
            this.cbShowInfo.Text = "Display Motif Statistics";
            this.cbShowInfo.UseVisualStyleBackColor = true;
            this.cbShowInfo.Click += new System.EventHandler(this.rbMotifFrequency_Click);
            // 
            // cbShowLengthInfo
            // 
            this.cbShowLengthInfo.AutoSize = true;
            this.cbShowLengthInfo.Checked = true;
            this.cbShowLengthInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowLengthInfo.Location = new System.Drawing.Point(200, 17);
            this.cbShowLengthInfo.Name = "cbShowLengthInfo";
            this.cbShowLengthInfo.Size = new System.Drawing.Size(167, 17);
            this.cbShowLengthInfo.TabIndex = 18;
            this.cbShowLengthInfo.Text = "Display Motif Length Statistics";
            this.cbShowLengthInfo.UseVisualStyleBackColor = true;
            this.cbShowLengthInfo.Click += new System.EventHandler(this.rbMotifFrequency_Click);
            // 
            // tBMotifAssociationMaxDistance
            // 
            this.tBMotifAssociationMaxDistance.Location = new System.Drawing.Point(467, 78);
            this.tBMotifAssociationMaxDistance.Name = "tBMotifAssociationMaxDistance";
            this.tBMotifAssociationMaxDistance.Size = new System.Drawing.Size(30, 20);
            this.tBMotifAssociationMaxDistance.TabIndex = 17;
            this.tBMotifAssociationMaxDistance.Text = "10";
            this.tBMotifAssociationMaxDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBMotifAssociationMaxDistance.Click += new System.EventHandler(this.rbMotifFrequency_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(343, 69);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(127, 29);
            this.label13.TabIndex = 16;
            this.label13.Text = "Motif association, max distance for associtation:";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.rbScore);
            this.groupBox8.Controls.Add(this.rbMotifLengthATCG);
            this.groupBox8.Controls.Add(this.rbMismatchCount);
            this.groupBox8.Controls.Add(this.rbFastaSSRStart);
            this.groupBox8.Location = new System.Drawing.Point(6, 109);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(171, 110);
            this.groupBox8.TabIndex = 11;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Search results Sorting";
            // 
            // rbScore
            // 
            this.rbScore.AutoSize = true;
            this.rbScore.Location = new System.Drawing.Point(6, 87);
            this.rbScore.Name = "rbScore";
            this.rbScore.Size = new System.Drawing.Size(53, 17);
            this.rbScore.TabIndex = 11;
            this.rbScore.Text = "Score";
            this.rbScore.UseVisualStyleBackColor = true;
            // 
            // rbMotifLengthATCG
            // 
            this.rbMotifLengthATCG.AutoSize = true;
            this.rbMotifLengthATCG.Location = new System.Drawing.Point(6, 42);
            this.rbMotifLengthATCG.Name = "rbMotifLengthATCG";
            this.rbMotifLengthATCG.Size = new System.Drawing.Size(133, 17);
            this.rbMotifLengthATCG.TabIndex = 10;
            this.rbMotifLengthATCG.Text = "Motif length and ATCG";
            this.rbMotifLengthATCG.UseVisualStyleBackColor = true;
            // 
            // rbMismatchCount
            // 
            this.rbMismatchCount.AutoSize = true;
            this.rbMismatchCount.Location = new System.Drawing.Point(6, 65);
            this.rbMismatchCount.Name = "rbMismatchCount";
            this.rbMismatchCount.Size = new System.Drawing.Size(100, 17);
            this.rbMismatchCount.TabIndex = 9;
            this.rbMismatchCount.Text = "Mismatch count";
            this.rbMismatchCount.UseVisualStyleBackColor = true;
            this.rbMismatchCount.Click += new System.EventHandler(this.rbMotifFrequency_Click);
            // 
            // rbFastaSSRStart
            // 
            this.rbFastaSSRStart.AutoSize = true;
            this.rbFastaSSRStart.Checked = true;
            this.rbFastaSSRStart.Location = new System.Drawing.Point(6, 19);
            this.rbFastaSSRStart.Name = "rbFastaSSRStart";
            this.rbFastaSSRStart.Size = new System.Drawing.Size(122, 17);
            this.rbFastaSSRStart.TabIndex = 8;
            this.rbFastaSSRStart.TabStop = true;
            this.rbFastaSSRStart.Text = "Name and SSR-start";
            this.rbFastaSSRStart.UseVisualStyleBackColor = true;
            this.rbFastaSSRStart.Click += new System.EventHandler(this.rbMotifFrequency_Click);
            // 
            // tbLowerBoundary
            // 
            this.tbLowerBoundary.Location = new System.Drawing.Point(173, 45);
            this.tbLowerBoundary.Name = "tbLowerBoundary";
            this.tbLowerBoundary.Size = new System.Drawing.Size(15, 20);
            this.tbLowerBoundary.TabIndex = 15;
            this.tbLowerBoundary.Text = "1";
            this.tbLowerBoundary.TextChanged += new System.EventHandler(this.Boundary_Changed);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(163, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "Lower boundary for investigation:";
            // 
            // gbAnalyzeSettings
            // 
            this.gbAnalyzeSettings.Controls.Add(this.rbDescending);
            this.gbAnalyzeSettings.Controls.Add(this.rbMotifFrequency);
            this.gbAnalyzeSettings.Location = new System.Drawing.Point(194, 151);
            this.gbAnalyzeSettings.Name = "gbAnalyzeSettings";
            this.gbAnalyzeSettings.Size = new System.Drawing.Size(146, 75);
            this.gbAnalyzeSettings.TabIndex = 10;
            this.gbAnalyzeSettings.TabStop = false;
            this.gbAnalyzeSettings.Text = "Motif Statistics Sorting ";
            // 
            // rbDescending
            // 
            this.rbDescending.AutoSize = true;
            this.rbDescending.Location = new System.Drawing.Point(6, 42);
            this.rbDescending.Name = "rbDescending";
            this.rbDescending.Size = new System.Drawing.Size(117, 17);
            this.rbDescending.TabIndex = 9;
            this.rbDescending.Text = "Descending (Excel)";
            this.rbDescending.UseVisualStyleBackColor = true;
            this.rbDescending.Click += new System.EventHandler(this.rbMotifFrequency_Click);
            // 
            // rbMotifFrequency
            // 
            this.rbMotifFrequency.AutoSize = true;
            this.rbMotifFrequency.Checked = true;
            this.rbMotifFrequency.Location = new System.Drawing.Point(6, 19);
            this.rbMotifFrequency.Name = "rbMotifFrequency";
            this.rbMotifFrequency.Size = new System.Drawing.Size(98, 17);
            this.rbMotifFrequency.TabIndex = 8;
            this.rbMotifFrequency.TabStop = true;
            this.rbMotifFrequency.Text = "Motif frequency";
            this.rbMotifFrequency.UseVisualStyleBackColor = true;
            this.rbMotifFrequency.Click += new System.EventHandler(this.rbMotifFrequency_Click);
            // 
            // tbUpperBoundary
            // 
            this.tbUpperBoundary.Location = new System.Drawing.Point(173, 19);
            this.tbUpperBoundary.Name = "tbUpperBoundary";
            this.tbUpperBoundary.Size = new System.Drawing.Size(15, 20);
            this.tbUpperBoundary.TabIndex = 12;
            this.tbUpperBoundary.Text = "6";
            this.tbUpperBoundary.TextChanged += new System.EventHandler(this.Boundary_Changed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Upper boundary for investigation:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox7);
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Location = new System.Drawing.Point(8, 63);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(472, 243);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "SSR-Search Settings";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.tbMaxMismatchesAtOnce);
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Controls.Add(this.tbssrSeedRepeats);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.tbMismatchPenalty);
            this.groupBox7.Controls.Add(this.labelMismatchPenalty);
            this.groupBox7.Controls.Add(this.tbRequiredScore);
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Controls.Add(this.tbSSRSeedLength);
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Location = new System.Drawing.Point(194, 93);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(266, 142);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Mismatched Search Settings";
            // 
            // tbMaxMismatchesAtOnce
            // 
            this.tbMaxMismatchesAtOnce.Location = new System.Drawing.Point(221, 113);
            this.tbMaxMismatchesAtOnce.Name = "tbMaxMismatchesAtOnce";
            this.tbMaxMismatchesAtOnce.Size = new System.Drawing.Size(31, 20);
            this.tbMaxMismatchesAtOnce.TabIndex = 27;
            this.tbMaxMismatchesAtOnce.Text = "3";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 116);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 13);
            this.label11.TabIndex = 26;
            this.label11.Text = "Max. mismatches at once:";
            // 
            // tbssrSeedRepeats
            // 
            this.tbssrSeedRepeats.Location = new System.Drawing.Point(221, 87);
            this.tbssrSeedRepeats.Name = "tbssrSeedRepeats";
            this.tbssrSeedRepeats.Size = new System.Drawing.Size(31, 20);
            this.tbssrSeedRepeats.TabIndex = 25;
            this.tbssrSeedRepeats.Text = "3";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 13);
            this.label10.TabIndex = 24;
            this.label10.Text = "SSR seed min. length:";
            // 
            // tbMismatchPenalty
            // 
            this.tbMismatchPenalty.Location = new System.Drawing.Point(221, 35);
            this.tbMismatchPenalty.Name = "tbMismatchPenalty";
            this.tbMismatchPenalty.Size = new System.Drawing.Size(31, 20);
            this.tbMismatchPenalty.TabIndex = 23;
            this.tbMismatchPenalty.Text = "4";
            // 
            // labelMismatchPenalty
            // 
            this.labelMismatchPenalty.AutoSize = true;
            this.labelMismatchPenalty.Location = new System.Drawing.Point(7, 38);
            this.labelMismatchPenalty.Name = "labelMismatchPenalty";
            this.labelMismatchPenalty.Size = new System.Drawing.Size(180, 13);
            this.labelMismatchPenalty.TabIndex = 22;
            this.labelMismatchPenalty.Text = "Mismatch penalty: (Motif Length * X )";
            // 
            // tbRequiredScore
            // 
            this.tbRequiredScore.Location = new System.Drawing.Point(221, 9);
            this.tbRequiredScore.Name = "tbRequiredScore";
            this.tbRequiredScore.Size = new System.Drawing.Size(31, 20);
            this.tbRequiredScore.TabIndex = 21;
            this.tbRequiredScore.Text = "14";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Required score:";
            // 
            // tbSSRSeedLength
            // 
            this.tbSSRSeedLength.Location = new System.Drawing.Point(221, 61);
            this.tbSSRSeedLength.Name = "tbSSRSeedLength";
            this.tbSSRSeedLength.Size = new System.Drawing.Size(31, 20);
            this.tbSSRSeedLength.TabIndex = 19;
            this.tbSSRSeedLength.Text = "8";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(212, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "SSR seed min. repeats: (recommended 2-3)";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tbRequirementPerfect);
            this.groupBox6.Controls.Add(this.labelRequiremPerfect);
            this.groupBox6.Controls.Add(this.tbMinRepeatsPerfect);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Location = new System.Drawing.Point(194, 19);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(266, 68);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Perfect Search Settings";
            // 
            // tbRequirementPerfect
            // 
            this.tbRequirementPerfect.Location = new System.Drawing.Point(172, 42);
            this.tbRequirementPerfect.Name = "tbRequirementPerfect";
            this.tbRequirementPerfect.Size = new System.Drawing.Size(80, 20);
            this.tbRequirementPerfect.TabIndex = 19;
            this.tbRequirementPerfect.Text = "10";
            this.tbRequirementPerfect.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelRequiremPerfect
            // 
            this.labelRequiremPerfect.AutoSize = true;
            this.labelRequiremPerfect.Location = new System.Drawing.Point(7, 41);
            this.labelRequiremPerfect.Name = "labelRequiremPerfect";
            this.labelRequiremPerfect.Size = new System.Drawing.Size(106, 13);
            this.labelRequiremPerfect.TabIndex = 18;
            this.labelRequiremPerfect.Text = "Minimum total length:";
            // 
            // tbMinRepeatsPerfect
            // 
            this.tbMinRepeatsPerfect.Location = new System.Drawing.Point(221, 13);
            this.tbMinRepeatsPerfect.Name = "tbMinRepeatsPerfect";
            this.tbMinRepeatsPerfect.Size = new System.Drawing.Size(31, 20);
            this.tbMinRepeatsPerfect.TabIndex = 17;
            this.tbMinRepeatsPerfect.Text = "2";
            this.tbMinRepeatsPerfect.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(183, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Minimum repeats: (recommended 2-3)";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbPerfectMISA);
            this.groupBox5.Controls.Add(this.rbMismatchedVariable);
            this.groupBox5.Controls.Add(this.rbMismatchedFixed);
            this.groupBox5.Controls.Add(this.rbPerfectLength);
            this.groupBox5.Controls.Add(this.rbPerfectRepeats);
            this.groupBox5.Location = new System.Drawing.Point(6, 19);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(182, 141);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Search Mode";
            // 
            // rbPerfectMISA
            // 
            this.rbPerfectMISA.AutoSize = true;
            this.rbPerfectMISA.Location = new System.Drawing.Point(6, 65);
            this.rbPerfectMISA.Name = "rbPerfectMISA";
            this.rbPerfectMISA.Size = new System.Drawing.Size(120, 17);
            this.rbPerfectMISA.TabIndex = 5;
            this.rbPerfectMISA.Text = "Perfect; MISA-mode";
            this.rbPerfectMISA.UseVisualStyleBackColor = true;
            this.rbPerfectMISA.Click += new System.EventHandler(this.rbClick_Click);
            // 
            // rbMismatchedVariable
            // 
            this.rbMismatchedVariable.AutoSize = true;
            this.rbMismatchedVariable.Location = new System.Drawing.Point(6, 111);
            this.rbMismatchedVariable.Name = "rbMismatchedVariable";
            this.rbMismatchedVariable.Size = new System.Drawing.Size(164, 17);
            this.rbMismatchedVariable.TabIndex = 4;
            this.rbMismatchedVariable.Text = "Mismatched; Variable Penalty";
            this.rbMismatchedVariable.UseVisualStyleBackColor = true;
            this.rbMismatchedVariable.Click += new System.EventHandler(this.rbClick_Click);
            // 
            // rbMismatchedFixed
            // 
            this.rbMismatchedFixed.AutoSize = true;
            this.rbMismatchedFixed.Checked = true;
            this.rbMismatchedFixed.Location = new System.Drawing.Point(6, 88);
            this.rbMismatchedFixed.Name = "rbMismatchedFixed";
            this.rbMismatchedFixed.Size = new System.Drawing.Size(151, 17);
            this.rbMismatchedFixed.TabIndex = 3;
            this.rbMismatchedFixed.TabStop = true;
            this.rbMismatchedFixed.Text = "Mismatched; Fixed Penalty";
            this.rbMismatchedFixed.UseVisualStyleBackColor = true;
            this.rbMismatchedFixed.Click += new System.EventHandler(this.rbClick_Click);
            // 
            // rbPerfectLength
            // 
            this.rbPerfectLength.AutoSize = true;
            this.rbPerfectLength.Location = new System.Drawing.Point(6, 42);
            this.rbPerfectLength.Name = "rbPerfectLength";
            this.rbPerfectLength.Size = new System.Drawing.Size(121, 17);
            this.rbPerfectLength.TabIndex = 2;
            this.rbPerfectLength.Text = "Perfect; Total length";
            this.rbPerfectLength.UseVisualStyleBackColor = true;
            this.rbPerfectLength.Click += new System.EventHandler(this.rbClick_Click);
            // 
            // rbPerfectRepeats
            // 
            this.rbPerfectRepeats.AutoSize = true;
            this.rbPerfectRepeats.Location = new System.Drawing.Point(6, 19);
            this.rbPerfectRepeats.Name = "rbPerfectRepeats";
            this.rbPerfectRepeats.Size = new System.Drawing.Size(105, 17);
            this.rbPerfectRepeats.TabIndex = 1;
            this.rbPerfectRepeats.Text = "Perfect; Repeats";
            this.rbPerfectRepeats.UseVisualStyleBackColor = true;
            this.rbPerfectRepeats.Click += new System.EventHandler(this.rbClick_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.bSelectPath);
            this.groupBox3.Controls.Add(this.lStartUpPath);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Location = new System.Drawing.Point(8, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(472, 51);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "General Settings:";
            // 
            // bSelectPath
            // 
            this.bSelectPath.Location = new System.Drawing.Point(6, 19);
            this.bSelectPath.Name = "bSelectPath";
            this.bSelectPath.Size = new System.Drawing.Size(75, 23);
            this.bSelectPath.TabIndex = 16;
            this.bSelectPath.Text = "Select Path";
            this.bSelectPath.UseVisualStyleBackColor = true;
            this.bSelectPath.Click += new System.EventHandler(this.bSelectPath_Click);
            // 
            // lStartUpPath
            // 
            this.lStartUpPath.AutoSize = true;
            this.lStartUpPath.Location = new System.Drawing.Point(162, 24);
            this.lStartUpPath.Name = "lStartUpPath";
            this.lStartUpPath.Size = new System.Drawing.Size(59, 13);
            this.lStartUpPath.TabIndex = 15;
            this.lStartUpPath.Text = "default text";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(87, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Startup Path:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(501, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 65);
            this.label5.TabIndex = 13;
            this.label5.Text = "Copyright:\r\nJohn Sample\r\nSample Street 1\r\n1000 Sample City\r\njohn.sample@example.com";
            // 
            // fbdSelectFolder
            // 
            this.fbdSelectFolder.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // SequenzeAnalyzerMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(716, 579);
            this.Controls.Add(this.tabCGalteVio);
            this.Name = "SequenzeAnalyzerMain";
            this.Text = "GalteVio - SSR Classification and Investigation by John Sample";
            this.Load += new System.EventHandler(this.SequenzeAnalyzerMain_Load);
            this.tabCGalteVio.ResumeLayout(false);
            this.tabPMain.ResumeLayout(false);
            this.tabPMain.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tabPsettings.ResumeLayout(false);
            this.tabPsettings.PerformLayout();
            this.gbSSRStat.ResumeLayout(false);
            this.gbSSRStat.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.gbAnalyzeSettings.ResumeLayout(false);
            this.gbAnalyzeSettings.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bLoadSequences;
        private System.Windows.Forms.Button bSaveSearchResults;
        /// <summary>
        /// Shared by FASTA loading, SSR loading and digesting; each user reassigns the filter and
        /// multiselect before showing it.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofDLoadFiles;
        private System.Windows.Forms.RichTextBox rtbFileStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox rtbAnalyzed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bReset;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabCGalteVio;
        private System.Windows.Forms.TabPage tabPMain;
        private System.Windows.Forms.TabPage tabPsettings;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Upper boundary of the subset; Boundary_Changed accepts only 1 to 6, while the load and
        /// display paths parse it without that range check.
        /// </summary>
        private System.Windows.Forms.TextBox tbUpperBoundary;
        private System.Windows.Forms.GroupBox gbAnalyzeSettings;
        private System.Windows.Forms.RadioButton rbDescending;
        private System.Windows.Forms.RadioButton rbMotifFrequency;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bLoadSSRs;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bDisplayStatistics;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbDisplaySearchResults;
        private System.Windows.Forms.RadioButton rbDisplayStatistics;
        private System.Windows.Forms.Button bStartSearch;
        /// <summary>
        /// When checked, a finished search is read back into statistics mode instead of stopping in
        /// SearchFinished.
        /// </summary>
        private System.Windows.Forms.CheckBox cBSearchIntoStatistic;
        private System.Windows.Forms.Button bExportSSRs;
        /// <summary>
        /// Shared by choosing the search output and exporting; the two handlers set different
        /// filters.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog sfdSaveFiles;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button bSelectPath;
        private System.Windows.Forms.Label lStartUpPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.FolderBrowserDialog fbdSelectFolder;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbPerfectRepeats;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbMismatchedVariable;
        private System.Windows.Forms.RadioButton rbMismatchedFixed;
        private System.Windows.Forms.RadioButton rbPerfectLength;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox tbMinRepeatsPerfect;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Meaning depends on the search mode: minimum repeats, minimum total length, or MISA
        /// repeat counts as text, as set by SetSearchRadioButtons.
        /// </summary>
        private System.Windows.Forms.TextBox tbRequirementPerfect;
        private System.Windows.Forms.Label labelRequiremPerfect;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox tbSSRSeedLength;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbMismatchPenalty;
        private System.Windows.Forms.Label labelMismatchPenalty;
        private System.Windows.Forms.TextBox tbRequiredScore;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbssrSeedRepeats;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbMaxMismatchesAtOnce;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox gbSSRStat;
        /// <summary>
        /// Lower boundary of the subset; Boundary_Changed requires it to be above 0.
        /// </summary>
        private System.Windows.Forms.TextBox tbLowerBoundary;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox cbShowAllMotifs;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton rbMismatchCount;
        private System.Windows.Forms.RadioButton rbFastaSSRStart;
        private System.Windows.Forms.RadioButton rbMotifLengthATCG;
        private System.Windows.Forms.RadioButton rbScore;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Maximum distance for motif associations, parsed for each association type shown.
        /// </summary>
        private System.Windows.Forms.TextBox tBMotifAssociationMaxDistance;
        private System.Windows.Forms.CheckBox cbShowMotifAssociation;
        private System.Windows.Forms.CheckBox cbShowInfo;
        private System.Windows.Forms.CheckBox cbShowLengthInfo;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox cbType1;
        /// <summary>
        /// Minimum count passed to SSRStatisticsProvider; according to its label it does not change
        /// the selected subset.
        /// </summary>
        private System.Windows.Forms.TextBox tbMinCount;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox cbType3;
        private System.Windows.Forms.CheckBox cbType2;
        private System.Windows.Forms.CheckBox cbType4;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Overhead passed to FastaReader_Chopper when digesting files.
        /// </summary>
        private System.Windows.Forms.TextBox tbPretreatmentOverhead;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Target piece size passed to FastaReader_Chopper when digesting files.
        /// </summary>
        private System.Windows.Forms.TextBox tbPretreatmentSize;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox cbPartiallyStandardized;
        private System.Windows.Forms.CheckBox cbFullyStandardized;
        private System.Windows.Forms.RadioButton rbPerfectMISA;

    }
}
