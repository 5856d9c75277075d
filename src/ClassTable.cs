using System;

namespace TranslationKIT
{
    /// <summary>
    /// A table of string cells addressed by column and row, with the sizes kept apart from the cell
    /// store. Numbers, booleans, dates and embedded files are stored as text, files behind
    /// TAB_STREAMMARK or TAB_BASE64MARK.
    /// </summary>
    [Serializable]
    public class ClassTable
    {
        public static String TAB_XMLHEAD = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLTABLEBEGIN = "<CLASS_TABLE_XML>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLTABLEEND = "</CLASS_TABLE_XML>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLROWSBEGIN = "<CLASS_TABLE_ROWS>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLROWSEND = "</CLASS_TABLE_ROWS>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLROWBEGIN = " <CLASS_TABLE_ROW>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLROWEND = " </CLASS_TABLE_ROW>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLCOLUMNSBEGIN = "<CLASS_TABLE_COLUMNS>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLCOLUMNSEND = "</CLASS_TABLE_COLUMNS>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLCOLUMNBEGIN = "  <CLASS_TABLE_COLUMN>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLCOLUMNEND = "</CLASS_TABLE_COLUMN>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLCHARSETBEGIN = "<CLASS_TABLE_CHARSET>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLCHARSETEND = "</CLASS_TABLE_CHARSET>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLTABLEBEGIN2 = "<CLASS_TABLE_XML2>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLTABLEEND2 = "</CLASS_TABLE_XML2>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLROWSBEGIN2 = "<CT_ROWS>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLROWSEND2 = "</CT_ROWS>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLROWBEGIN2 = " <CT_R>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLROWEND2 = " </CT_R>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLCOLUMNSBEGIN2 = "<CT_COLUMNS>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLCOLUMNSEND2 = "</CT_COLUMNS>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLCOLUMNBEGIN2 = "  <CT_C=";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLCOLUMNEND2 = "</CT_C>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLCHARSETBEGIN2 = "<CT_CHARSET>";

        /// <summary>
        ///     XML table definition.
        /// </summary>
        public static String TAB_XMLCHARSETEND2 = "</CT_CHARSET>";

        /// <summary>
        ///     XML file saving LineFeed.
        /// </summary>
        public static String TAB_LINEFEED = "\r\n";

        /// <summary>
        ///     CSV file saving LineFeed.
        /// </summary>
        public static String TAB_CSVLINEFEED = "\r";

        /// <summary>
        /// Default CSV separator. Reading splits lines on TAB_CSVLINEFEED ("\r"), while writing
        /// ends rows with TAB_LINEFEED ("\r\n").
        /// </summary>
        public static String TAB_CSVSEPARATOR = ";";

        public static String TAB_CSVQUOTEMARK = "\"";

        /// <summary>
        ///     All files are stored in utf-8 encoding.
        /// </summary>
        public static String TAB_ENCODINGCHARSET = "utf-8";

        public static String TAB_ERROR_FILESIZE = "Error: Filesize > 2GB";

        /// <summary>
        /// Must open the binary header, or LoadFromStream refuses the stream.
        /// </summary>
        public static String TAB_VERSION = "CLASS_TABLE V1.000PDB";

        /// <summary>
        /// Offset of the charset name in the binary header, and therefore the room left for the
        /// version text.
        /// </summary>
        public static int TAB_CHARSET_POSITION = 256;

        public static int TAB_LARGEFILE_BLOCK = 32 * 1024;
        /// <summary>
        /// Must stay a multiple of 3 so that full Base64 blocks carry no padding and can be
        /// concatenated.
        /// </summary>
        public static int TAB_LARGEFILE_BLOCKBASE64 = 30000;
        /// <summary>
        /// Must stay a multiple of 4 so that each chunk of stored Base64 text decodes on its own.
        /// </summary>
        public static int TAB_LARGEFILE_STRINGBASE64 = 24000;
        /// <summary>
        /// Number of random row samples taken by IsColumnNumeric and IsColumnDateTime.
        /// </summary>
        public static int TAB_NUMERIC_CHECK = 15;
        /// <summary>
        /// Default largest distance FindNextValueInColumn accepts in similar mode.
        /// </summary>
        public static int TAB_SEARCHSIMILARITY_MIN = 5;
        /// <summary>
        /// Starting best distance, above the 100 given for an empty string.
        /// </summary>
        public static int TAB_SEARCHSIMILARITY_START = 1000;
        /// <summary>
        /// Prefixes that mark a cell as hex or Base64 bytes. Both are 11 characters long, and the
        /// decoders skip them by that length.
        /// </summary>
        public static String TAB_STREAMMARK = "<CT_STREAM>";
        public static String TAB_BASE64MARK = "<CT_BASE64>";

        /// <summary>
        /// Text in this format sorts in time order as plain text, so a text sort on such a column
        /// matches a date sort.
        /// </summary>
        public static String TAB_DATETIMEFORMAT = "yyyy-MM-dd HH:mm:ss";
        private static char[] TAB_HEXARRAY = "0123456789abcdef".ToCharArray();
        /// <summary>
        /// Fixed header length; cell data starts right after it, at offset 2056.
        /// </summary>
        public static int TAB_HEADER_SIZE = 2056;

        private ClassTableData m_tData;
        /// <summary>
        /// Row and column counts are kept here, apart from m_tData. Reads, saves, searches and
        /// sorts are bounded by them, so they must change together with m_tData.
        /// </summary>
        private int m_iRowCount;
        private int m_iColCount;
        private int m_iSearchSimilarityMin;
        /// <summary>
        /// Gates SetValue, GetValue and the sorts. It is set by InitTable and cleared by Initialize
        /// and EraseTable.
        /// </summary>
        private bool m_bInitiated;
        /// <summary>
        /// Set by SetValue and RedefineTable, so loading and sorting set it too. Loaders and savers
        /// clear it when they finish.
        /// </summary>
        private bool m_bModified;
        /// <summary>
        /// When true, CSV values are quoted on save and unquoted on load as needed.
        /// </summary>
        private bool m_bCSVExtended;

        private string m_sCharSet;
        /// <summary>
        /// The charset named in the last loaded XML or stream. Loading records it but does not
        /// apply it to m_sCharSet.
        /// </summary>
        private string m_sCharSetLoaded;
        private string m_sCSVSeparator;
        private string m_sCSVQuoteMark;

        public enum TAB_SEARCHMODE
        {
            TAB_SEARCHMODE_EXACTCASE,       // only search exact text
            TAB_SEARCHMODE_NOCASE,          // search for value ignoring any kind of upper/lower cases
            /// <summary>
            /// Has no case in FindNextValueInColumn and is handled there like
            /// TAB_SEARCHMODE_EXACTCASE.
            /// </summary>
            TAB_SEARCHMODE_SUBSTRINGWORD,
            TAB_SEARCHMODE_SUBWORD,
            TAB_SEARCHMODE_SUBSTRING,
            TAB_SEARCHMODE_SUBSTRING_FIRST,
            TAB_SEARCHMODE_SUBSTRING_LAST,
            TAB_SEARCHMODE_SIMILAR,
        }

        #region A - Init

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Constructor for ClassTable class
        ///</summary>
        /// <param name="sCharset">
        ///     Charset storage, t.e. "ISO-8859-1", "Windows-1252", "UTF-8"
        ///     Many character sets are known
        ///     http://www.iana.org/assignments/character-sets
        /// </param>
        ///-----------------------------------------------------------------------------
        public ClassTable(String sCharset)
        {
            // Initialize has to come first, since it creates m_tData and resets the fields the
            // later calls set.
            Initialize();
            SetCharset(sCharset);
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Constructor for ClassTable class
        ///     All data positions are initialized with empty strings
        ///</summary>
        /// <param name="iColumns">
        ///     Number of table columns to be used
        /// </param>
        /// <param name="iRows">
        ///     Number of table rows to be used
        /// </param>
        /// <param name="sCharset">
        ///     Charset storage, t.e. "ISO-8859-1", "Windows-1252", "UTF-8"
        ///     Many character sets are known
        ///     http://www.iana.org/assignments/character-sets
        /// </param>
        ///-----------------------------------------------------------------------------
        public ClassTable(int iColumns, int iRows, String sCharset)
        {
            Initialize();
            InitTable(iColumns, iRows);
            SetCharset(sCharset);
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Initialize class
        ///</summary>
        ///-----------------------------------------------------------------------------
        private void Initialize()
        {
            // -1 marks an uninitiated table. GetRows and GetColumns return it, so every loop
            // bounded by them runs zero times.
            m_iRowCount = -1;
            m_iColCount = -1;
            m_iSearchSimilarityMin = TAB_SEARCHSIMILARITY_MIN;
            m_bInitiated = false;
            m_tData = new ClassTableData();
            m_bModified = false;

            m_sCSVSeparator = TAB_CSVSEPARATOR;
            m_sCSVQuoteMark = TAB_CSVQUOTEMARK;
            m_bCSVExtended = true;
            m_sCharSetLoaded = "";
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Initialize table (ranges)
        ///     All data positions are initialized with empty strings
        ///</summary>
        /// <param name="iColumns">
        ///     Number of table columns to be used
        /// </param>
        /// <param name="iRows">
        ///     Number of table rows to be used
        /// </param>
        ///-----------------------------------------------------------------------------
        public Boolean InitTable(int iColumns, int iRows)
        {
            // An initiated table is never re-initiated here. Callers use EraseTable first, or
            // RedefineTable to resize.
            if (m_bInitiated || iColumns < 0 || iRows < 0)
            {
                return false;
            }
            m_iRowCount = iRows;
            m_iColCount = iColumns;
            m_tData.SetRanges(iColumns, iRows);
            m_bInitiated = true;
            return true;
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     Reset the ClassTable object - To free memory, use first erase, then NULL
        ///     for the referenced object
        /// </summary>
        ///-----------------------------------------------------------------------------
        public void EraseTable()
        {
            m_iRowCount = -1;
            m_iColCount = -1;
            m_bInitiated = false;
            m_tData.Clear();
            m_bModified = false;
        }

        /// <summary>
        ///     Copy current table to destination ClassTable object, destination ClassTable
        ///     object will be deleted
        /// </summary>
        /// <param name="tDestTable">
        ///     Destination ClassTable object
        /// </param>
        public Boolean CopyToTable(ClassTable tDestTable)
        {
            try
            {
                // The destination is erased, so the RedefineTable call below goes through
                // InitTable. Its charset and CSV settings stay as they were.
                tDestTable.EraseTable();
                tDestTable.RedefineTable(GetColumns(), GetRows());
                m_tData.CopyTo(tDestTable.m_tData);
                tDestTable.m_bModified = true;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///     Append current table to destination ClassTable object, destination ClassTable
        ///     object will be redefined to fit the new table
        /// </summary>
        /// <param name="tDestTable">
        ///     Destination ClassTable object
        /// </param>
        public Boolean AppendToTable(ClassTable tDestTable)
        {
            try
            {
                // The destination takes this table's column count, wider or narrower, and keeps
                // its row count for now, none when it is uninitiated. The count is raised by this
                // table's rows only after the data is appended.
                tDestTable.RedefineTable(GetColumns(), Math.Max(tDestTable.GetRows(), 0));
                m_tData.AppendTo(tDestTable.m_tData);
                tDestTable.m_iRowCount += GetRows();
                tDestTable.m_bModified = true;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Set a different Charset storage, t.e. ISO-8859-1, Windows-1252, UTF-8
        ///     Many character sets are known:
        ///     http://www.iana.org/assignments/character-sets
        ///</summary>
        /// <param name="CharSet">
        ///     Charset for table string storage, examples (US-ASCII, ISO-8859-1, Windows-1252, UTF-8)
        /// </param>
        ///-----------------------------------------------------------------------------
        public void SetCharset(String sCharSet)
        {
            try
            {
                System.Text.Encoding.GetEncoding(sCharSet);
                m_sCharSet = sCharSet;
            }
            catch (Exception)
            {
                m_sCharSet = "";
            }
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Get current Charset storage
        ///</summary>
        ///<returns>
        ///     Returns current Charset
        ///</returns>
        ///-----------------------------------------------------------------------------
        public String GetCharset()
        {
            return m_sCharSet;
        }

        public String GetCharsetLoaded()
        {
            return m_sCharSetLoaded;
        }

        public void SetSearchSimilarityMin(int iSearchSimilarityMin)
        {
            m_iSearchSimilarityMin = iSearchSimilarityMin;
        }

        public int GetSearchSimilarityMin()
        {
            return m_iSearchSimilarityMin;
        }

        public void SetCSVSeparator(String sCSVSeparator)
        {
            m_sCSVSeparator = sCSVSeparator;
        }

        public String CSVSeparator()
        {
            return m_sCSVSeparator;
        }

        public void SetCSVQuoteMark(String sCSVQuoteMark)
        {
            m_sCSVQuoteMark = sCSVQuoteMark;
        }

        public String CSVQuoteMark()
        {
            return m_sCSVQuoteMark;
        }

        public void SetCSVExtended(bool bCSVExtended)
        {
            m_bCSVExtended = bCSVExtended;
        }

        public bool CSVExtended()
        {
            return m_bCSVExtended;
        }

        #endregion

        #region B - Save and Load

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Save current ClassTable to physical file.
        ///     Storage format is XML with fixed tags
        ///</summary>
        ///<param name="sFileName">
        ///     Filename, including whole file path to correctly save the file.
        ///</param>
        ///<param name="bUseDefaultCharset">
        ///     Use Default Charset (region and distribution setting) to save
        ///     the file if using a charset string like "Windows-1252", "ISO-8859-1".
        ///     Example: www.microsoft.com saves as Default Charset on DHTML-Pages.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean SaveToFile(String sFileName, Boolean bUseDefaultCharset)
        {
            String sString = SaveToString();
            // The modified flag is cleared only after the write succeeds.
            if (!SaveStringToFile(sString, sFileName, bUseDefaultCharset))
            {
                return false;
            }
            //  Mark table write into file and reset file modified.
            m_bModified = false;

            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Save current ClassTable to physical file.
        ///     Storage format is XML with fixed tags
        ///     reduced version for C++ or other special languages
        ///</summary>
        ///<param name="sFileName">
        ///     Filename, including whole file path to correctly save the file.
        ///</param>
        ///<param name="bUseDefaultCharset">
        ///     Use Default Charset (region and distribution setting) to save
        ///     the file if using a charset string like "Windows-1252", "ISO-8859-1".
        ///     Example: www.microsoft.com saves as Default Charset on DHTML-Pages.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean SaveToFile2(String sFileName, Boolean bUseDefaultCharset)
        {
            String sString = SaveToString2();
            if (!SaveStringToFile(sString, sFileName, bUseDefaultCharset))
            {
                return false;
            }
            //  Mark table write into file and reset file modified.
            m_bModified = false;

            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Save current ClassTable to physical file.
        ///     Storage format is XML with custom tags
        ///     for C++ or other special languages, such as when all tags are the same
        ///</summary>
        ///<param name="sFileName">
        ///     Filename, including whole file path to correctly save the file.
        ///</param>
        ///<param name="bUseDefaultCharset">
        ///     Use Default Charset (region and distribution setting) to save
        ///     the file if using a charset string like "Windows-1252", "ISO-8859-1".
        ///     Example: www.microsoft.com saves as Default Charset on DHTML-Pages.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean SaveToFileCustom(
            String sFileName, 
            String sLineFeed,
            String sXMLHead,
            String sXMLTableBegin,
            String sXMLRowsBegin,
            String sXMLRowsEnd,
            String sXMLColumnsBegin,
            String sXMLColumnsEnd,
            String sXMLCharsetBegin,
            String sXMLCharsetEnd,
            String sXMLRowBegin,
            String sXMLColumnBegin,
            String sXMLColumnEnd,
            String sXMLRowEnd,
            String sXMLTableEnd,
            Boolean bUseDefaultCharset)
        {
            String sString = SaveToStringCustom(
                sLineFeed,
                sXMLHead,
                sXMLTableBegin,
                sXMLRowsBegin,
                sXMLRowsEnd,
                sXMLColumnsBegin,
                sXMLColumnsEnd,
                sXMLCharsetBegin,
                sXMLCharsetEnd,
                sXMLRowBegin,
                sXMLColumnBegin,
                sXMLColumnEnd,
                sXMLRowEnd,
                sXMLTableEnd);

            if (!SaveStringToFile(sString, sFileName, bUseDefaultCharset))
            {
                return false;
            }
            //  Mark table write into file and reset file modified.
            m_bModified = false;

            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Save current ClassTable to physical file.
        ///     Storage format is CSV, data is arranged by lines and columns,
        ///     values are generally quoted with "" and separated by ;
        ///     Normally, the last column data isn't saved with an ending ;
        ///     If CSV extended is enabled then separator marks ";" (semicolons) are in general encoded in string.
        ///</summary>
        ///<param name="sFileName">
        ///     Filename, including whole file path to correctly save the file.
        ///</param>
        ///<param name="bUseDefaultCharset">
        ///     Use Default Charset (region and distribution setting) to save
        ///     the file if using a charset string like "Windows-1252", "ISO-8859-1".
        ///     Example: www.microsoft.com saves as Default Charset on DHTML-Pages.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean SaveToCSVFile(String sFileName, Boolean bUseDefaultCharset)
        {
            String sString = SaveToCSVString();
            if (!SaveStringToFile(sString, sFileName, bUseDefaultCharset))
            {
                return false;
            }
            //  Mark table write into file and reset file modified.
            m_bModified = false;

            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Save current ClassTable to a string.
        ///     Storage format is XML with fixed tags
        ///</summary>
        ///<returns>
        ///     Returns the XML content as string
        ///</returns>
        ///-----------------------------------------------------------------------------
        public String SaveToString()
        {
            // Cell text is written as it is, without XML escaping. LoadFromString takes everything
            // between a column start tag and the next column end tag as the value. Tags are
            // matched with their leading spaces, so indentation is part of the format.
            System.Text.StringBuilder buffer = new System.Text.StringBuilder();

            buffer.Append(TAB_XMLHEAD + TAB_LINEFEED);
            buffer.Append(TAB_XMLTABLEBEGIN + TAB_LINEFEED);

            //  Include rows
            buffer.Append(TAB_XMLROWSBEGIN + GetRows().ToString() + TAB_XMLROWSEND + TAB_LINEFEED);

            //  Include columns
            buffer.Append(TAB_XMLCOLUMNSBEGIN + GetColumns().ToString() + TAB_XMLCOLUMNSEND + TAB_LINEFEED);

            //  Include small Charset storage descriptor.
            buffer.Append(TAB_XMLCHARSETBEGIN + GetCharset() + TAB_XMLCHARSETEND + TAB_LINEFEED);

            for (int i = 0; i < GetRows(); i++)
            {
                buffer.Append(TAB_XMLROWBEGIN + TAB_LINEFEED);

                for (int j = 0; j < GetColumns(); j++)
                {
                    buffer.Append(TAB_XMLCOLUMNBEGIN + GetValue(j, i) + TAB_XMLCOLUMNEND + TAB_LINEFEED);
                }

                buffer.Append(TAB_XMLROWEND + TAB_LINEFEED);
            }

            buffer.Append(TAB_XMLTABLEEND + TAB_LINEFEED);

            return buffer.ToString();
        }

        public String SaveToString2()
        {
            // Short tags, with each cell carrying its length; LoadFromString2 reads this form.
            return SaveToStringCustom(
                TAB_LINEFEED,
                TAB_XMLHEAD,
                TAB_XMLTABLEBEGIN2,
                TAB_XMLROWSBEGIN2,
                TAB_XMLROWSEND2,
                TAB_XMLCOLUMNSBEGIN2,
                TAB_XMLCOLUMNSEND2,
                TAB_XMLCHARSETBEGIN2,
                TAB_XMLCHARSETEND2,
                TAB_XMLROWBEGIN2,
                TAB_XMLCOLUMNBEGIN2,
                TAB_XMLCOLUMNEND2,
                TAB_XMLROWEND2,
                TAB_XMLTABLEEND2);
        }

        /// <summary>
        /// The head and the table begin and end tags are only written. LoadFromStringCustom never
        /// looks for them, so only the rows, columns, charset, row and column tags have to match
        /// between save and load.
        /// </summary>
        public String SaveToStringCustom(
            String sLineFeed, 
            String sXMLHead,
            String sXMLTableBegin,
            String sXMLRowsBegin,
            String sXMLRowsEnd,
            String sXMLColumnsBegin,
            String sXMLColumnsEnd,
            String sXMLCharsetBegin,
            String sXMLCharsetEnd,
            String sXMLRowBegin,
            String sXMLColumnBegin,
            String sXMLColumnEnd,
            String sXMLRowEnd,
            String sXMLTableEnd)
        {
            System.Text.StringBuilder buffer = new System.Text.StringBuilder();

            buffer.Append(sXMLHead + sLineFeed);
            buffer.Append(sXMLTableBegin + sLineFeed);

            //  Include rows
            buffer.Append(sXMLRowsBegin + GetRows().ToString() + sXMLRowsEnd + sLineFeed);

            //  Include columns
            buffer.Append(sXMLColumnsBegin + GetColumns().ToString() + sXMLColumnsEnd + sLineFeed);

            //  Include small Charset storage descriptor.
            buffer.Append(sXMLCharsetBegin + GetCharset() + sXMLCharsetEnd + sLineFeed);

            for (int i = 0; i < GetRows(); i++)
            {
                buffer.Append(sXMLRowBegin + sLineFeed);

                for (int j = 0; j < GetColumns(); j++)
                {
                    // Short format: each cell is the column tag, the value length in characters,
                    // ">", the value and the end tag, so "Hello" gives "  <CT_C=5>Hello</CT_C>".
                    // The loader does not read the length back; it takes the text after the first
                    // ">".
                    buffer.Append(sXMLColumnBegin + GetValueLength(j, i) + ">" + GetValue(j, i) + sXMLColumnEnd + sLineFeed);
                }

                buffer.Append(sXMLRowEnd + sLineFeed);
            }

            buffer.Append(sXMLTableEnd + sLineFeed);

            return buffer.ToString();
        }

        /// <summary>
        /// Writes one line per row, each ending in TAB_LINEFEED, with values joined by the
        /// separator and none after the last column. With CSV extended on, a value containing the
        /// separator, the quote mark, "\r" or "\n" is wrapped in quote marks and its inner quotes
        /// are doubled: a;"b" becomes "a;""b""". With it off, values are written unchanged.
        /// </summary>
        public String SaveToCSVString()
        {
            System.Text.StringBuilder buffer = new System.Text.StringBuilder();

            String szValue;

            for (int i = 0; i < GetRows(); i++)
            {
                for (int j = 0; j < GetColumns(); j++)
                {
                    szValue = GetValue(j, i);

                    // Empty and null values are written as nothing between two separators, since
                    // StringBuilder.Append adds nothing for null.
                    if (m_bCSVExtended && szValue != null && szValue.Length > 0)
                    {
                        if (szValue.Contains(m_sCSVSeparator) || szValue.Contains(m_sCSVQuoteMark) || szValue.Contains("\r") || szValue.Contains("\n"))
                        {
                            szValue = szValue.Replace(m_sCSVQuoteMark, m_sCSVQuoteMark+m_sCSVQuoteMark);
                            szValue = m_sCSVQuoteMark + szValue + m_sCSVQuoteMark;
                        }
                    }
                  
                    buffer.Append(szValue);

                    if (j < GetColumns() - 1)
                    {
                        buffer.Append(m_sCSVSeparator);
                    }
                }

                buffer.Append(TAB_LINEFEED);
            }

            return buffer.ToString();
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Save current string to file.
        ///</summary>
        ///<param name="sFileName">
        ///     Filename, including whole file path to correctly save the file.
        ///</param>
        ///<param name="bUseDefaultCharset">
        ///     Use Default Charset (region and distribution setting) to save
        ///     the file if using a charset string like "Windows-1252", "ISO-8859-1".
        ///     Example: www.microsoft.com saves as Default Charset on DHTML-Pages.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean SaveStringToFile(String sString, String sFileName, Boolean bUseDefaultCharset)
        {
            try
            {
                // File.WriteAllText without an encoding writes UTF-8 without a byte order mark. So
                // bUseDefaultCharset, or an empty charset, gives UTF-8 rather than a regional code
                // page.
                if (bUseDefaultCharset || m_sCharSet == "")
                {
                    System.IO.File.WriteAllText(sFileName, sString);
                }
                else
                {
                    System.IO.File.WriteAllText(sFileName, sString, System.Text.Encoding.GetEncoding(m_sCharSet));
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Save current ClassTable to a byte stream.
        ///     Storage format is binary, using a character table header and then
        ///     consecutive chains of bytes
        ///</summary>
        ///<returns>
        ///     Returns 1 byte array with the data stream
        ///</returns>
        ///-----------------------------------------------------------------------------
        public byte[] SaveToStream()
        {
            // Stream layout: a TAB_HEADER_SIZE (2056) byte header with TAB_VERSION at offset 0 and
            // the charset name at TAB_CHARSET_POSITION (256), zero padded. Then come the column
            // count and the row count as 4-byte little-endian ints. Then the cells follow row by
            // row, each as a 4-byte little-endian byte length; a non-zero length is followed by
            // the encoded bytes and one zero byte, so an empty cell is just four zero bytes.
            // GetEncoding throws for an unknown name, and this call is outside the try, so that
            // exception reaches the caller; only failures inside the try produce null.
            System.Text.Encoding encCharset = System.Text.Encoding.GetEncoding(GetCharset());

            System.IO.MemoryStream stm = new System.IO.MemoryStream();
            //  Put file version header
            byte[] baHeaderBlock = new byte[TAB_HEADER_SIZE];
            //  Variable temporal byte to write into stream
            byte[] baData = null;
            byte[] baEnd = new byte[1];
            byte[] ui4 = new byte[4];

            //  Write low_level_version string.
            String sWriteString = TAB_VERSION;
            baData = encCharset.GetBytes(sWriteString);
            Array.Copy(baData, 0, baHeaderBlock, 0, baData.Length);
            //  Write charset starting at its position.
            sWriteString = m_sCharSet;
            baData = encCharset.GetBytes(sWriteString);
            // The charset name must fit in the 1800 bytes between offset 256 and the end of the
            // header (2056 - 256). TAB_VERSION must stay under 256 encoded bytes so the name does
            // not overwrite it.
            Array.Copy(baData, 0, baHeaderBlock, TAB_CHARSET_POSITION, baData.Length);

            // WRITE TO STREAM ************************************ 
            //  - HEADER BLOCK TO START.
            try
            {
                stm.Write(baHeaderBlock, 0, baHeaderBlock.Length);
                //  - table columns and rows.
                int iValue = GetColumns();
                // Little-endian split, low byte first. Example: 300 columns are written as 2C 01
                // 00 00. Because >>= is an arithmetic shift, the -1 count of an uninitiated table
                // is written as FF FF FF FF and read back as -1.
                ui4[0] = (Byte)(iValue & 0xFF);
                iValue >>= 8;
                ui4[1] = (Byte)(iValue & 0xFF);
                iValue >>= 8;
                ui4[2] = (Byte)(iValue & 0xFF);
                iValue >>= 8;
                ui4[3] = (Byte)iValue;
                stm.Write(ui4, 0, ui4.Length);
                iValue = GetRows();
                ui4[0] = (Byte)(iValue & 0xFF);
                iValue >>= 8;
                ui4[1] = (Byte)(iValue & 0xFF);
                iValue >>= 8;
                ui4[2] = (Byte)(iValue & 0xFF);
                iValue >>= 8;
                ui4[3] = (Byte)iValue;
                stm.Write(ui4, 0, ui4.Length);

                //  - Fill table from row 0 on.
                for (int i = 0; i < GetRows(); i++)
                {
                    for (int j = 0; j < GetColumns(); j++)
                    {
                        // This test uses the string length in characters, while the prefix below
                        // holds the encoded byte count, and the two can differ. In UTF-8, for
                        // example, "é" is 1 character but 2 bytes.
                        if (GetValueLength(j, i) > 0)
                        {
                            baData = encCharset.GetBytes(GetValue(j, i));
                            iValue = baData.Length;
                            ui4[0] = (Byte)(iValue & 0xFF);
                            iValue >>= 8;
                            ui4[1] = (Byte)(iValue & 0xFF);
                            iValue >>= 8;
                            ui4[2] = (Byte)(iValue & 0xFF);
                            iValue >>= 8;
                            ui4[3] = (Byte)iValue;
                            stm.Write(ui4, 0, ui4.Length);
                            stm.Write(baData, 0, baData.Length);
                            // Trailing zero byte after each non-empty value. The loader steps over
                            // it by position and does not check its content.
                            stm.Write(baEnd, 0, 1);
                        }
                        else
                        {
                            ui4[0] = 0;
                            ui4[1] = 0;
                            ui4[2] = 0;
                            ui4[3] = 0;
                            stm.Write(ui4, 0, ui4.Length);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            //  Mark table write and reset file modified.
            m_bModified = false;

            return stm.ToArray();
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Load a stored file into current table.
        ///     Table is redefined and enlarged automatically.
        ///</summary>
        ///<param name="sFileName">
        ///     Filename, including whole file path to correctly save the file.
        ///</param>
        ///<param name="bUseDefaultCharset">
        ///     Use Default Charset (region and distribution setting) to save
        ///     the file if using a charset string like "Windows-1252", "ISO-8859-1".
        ///     Example: www.microsoft.com saves as Default Charset on DHTML-Pages.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean LoadFromFile(String sFileName, Boolean bUseDefaultCharset)
        {
            // A read failure gives "", for which LoadFromString finds no tags, returns false and
            // leaves the table untouched.
            String sString = LoadStringFromFile(sFileName, bUseDefaultCharset);
            return LoadFromString(sString);
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Load a stored file into current table.
        ///     Table is redefined and enlarged automatically.
        ///     reduced version for C++ or other special languages
        ///</summary>
        ///<param name="sFileName">
        ///     Filename, including whole file path to correctly save the file.
        ///</param>
        ///<param name="bUseDefaultCharset">
        ///     Use Default Charset (region and distribution setting) to save
        ///     the file if using a charset string like "Windows-1252", "ISO-8859-1".
        ///     Example: www.microsoft.com saves as Default Charset on DHTML-Pages.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean LoadFromFile2(String sFileName, Boolean bUseDefaultCharset)
        {
            String sString = LoadStringFromFile(sFileName, bUseDefaultCharset);
            return LoadFromString2(sString);
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Load a stored file into current table.
        ///     Table is redefined and enlarged automatically.
        ///     for C++ or other special languages, such as when all tags are the same
        ///</summary>
        ///<param name="sFileName">
        ///     Filename, including whole file path to correctly save the file.
        ///</param>
        ///<param name="bUseDefaultCharset">
        ///     Use Default Charset (region and distribution setting) to save
        ///     the file if using a charset string like "Windows-1252", "ISO-8859-1".
        ///     Example: www.microsoft.com saves as Default Charset on DHTML-Pages.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean LoadFromFileCustom(
            String sFileName, 
            String sXMLRowsBegin,
            String sXMLRowsEnd,
            String sXMLColumnsBegin,
            String sXMLColumnsEnd,
            String sXMLCharsetBegin,
            String sXMLCharsetEnd,
            String sXMLRowBegin,
            String sXMLColumnBegin,
            String sXMLColumnEnd,
            Boolean bUseDefaultCharset)
        {
            String sString = LoadStringFromFile(sFileName, bUseDefaultCharset);
            return LoadFromStringCustom(sString, sXMLRowsBegin, sXMLRowsEnd, sXMLColumnsBegin, sXMLColumnsEnd, sXMLCharsetBegin, sXMLCharsetEnd, sXMLRowBegin, sXMLColumnBegin, sXMLColumnEnd);
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Load a stored file into current table.
        ///     Table is redefined and enlarged automatically.
        ///     Storage format is CSV, data is arranged by lines and columns,
        ///     values are generally quoted with "" and separated by ;
        ///     Last column data is expected to have an ending ;
        ///     If the last column has no data, an end comma ; is needed to write an empty
        ///     value at the last position of each line.
        ///     If CSV extended is enabled then separator marks ";" (semicolons) are in general encoded in string.
        ///</summary>
        ///<param name="sFileName">
        ///     Filename, including whole file path to correctly save the file.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean LoadFromCSVFile(String sFileName)
        {
            // Always reads with the table's charset, or with UTF-8 when that is empty; CSV has no
            // default-charset switch.
            String sString = LoadStringFromFile(sFileName, false);
            if (sString == null || sString.Length <= 0) return false;

            return LoadFromCSVString(sString);
        }

        public bool LoadFromCSVString(String sContent)
        {
            bool bEndOfLine = false;
            bool bInsideQuoteMarks = false;
            bool bNoMoreQuoteMarks = false;

            int iBeginPos = 0;           // Begin of value
            int iQuoteMarkPos = -1;      // Position of the next quote mark
            int iEndPos = -1;            // End of field value
            int iNextLinePos = 0;        // If separator = line break, it's the beginning of the next line

            int iRow = 0;
            int iCol = 0;

            int iLength = sContent.Length;

            //  Erase table and redefine ranges.
            EraseTable();

            // After EraseTable the table is uninitiated, so this call goes through InitTable and
            // starts a 1 x 1 table. Columns then grow to the widest line and rows are added at
            // each line break. An empty string returns false below but still leaves this empty 1 x
            // 1 table behind.
            RedefineTable(1, 1);    // 1 * 1

            //  Check and fill table with the file contents
            if (sContent == null || sContent.Length <= 0) return false;

            if (m_sCSVSeparator.Length <= 0) return false;

            // String.IndexOf with an empty string returns the start index, so with an empty quote
            // mark every value would look quoted. Quote handling is switched off instead.
            if (m_sCSVQuoteMark.Length <= 0)
            {
                bNoMoreQuoteMarks = true;
            }

            iBeginPos = 0;
            iEndPos = -1;
            // iEndPos and iQuoteMarkPos start at -1, so the first quote search begins at index 0.
            GetCSVValueRanges(sContent, ref iBeginPos, ref iQuoteMarkPos, ref iEndPos, ref bInsideQuoteMarks, ref bNoMoreQuoteMarks);

            while (iEndPos >= 0)
            {
                // An empty value is not stored, but the column and row still advance as for any
                // other value.
                if((iEndPos - iBeginPos) > 0)
                {
                    string szValue = sContent.Substring(iBeginPos, iEndPos - iBeginPos);

                    if (m_bCSVExtended)
                    {
                        if (bInsideQuoteMarks)
                        {
                            // Only a quoted value has its doubled quotes collapsed, so a""b
                            // becomes a"b. Unquoted values keep every quote as read.
                            szValue = szValue.Replace(m_sCSVQuoteMark + m_sCSVQuoteMark, m_sCSVQuoteMark);
                        }
                    }

                    // Leading whitespace of a line's first value and trailing whitespace of its
                    // last value are dropped. Values in between keep their spaces.
                    if (iCol == 0) szValue = szValue.TrimStart();
                    // The last value of a line was cut just past its "\r", so the "\r" is still
                    // inside the substring. TrimEnd removes it together with any trailing spaces.
                    if (bEndOfLine) szValue = szValue.TrimEnd();
                    SetValue(iCol, iRow, szValue);
                }

                if (!bEndOfLine)
                {
                    iBeginPos = iEndPos + m_sCSVSeparator.Length;
                }
                else
                {
                    // iEndPos already points just past the "\r" here. Adding
                    // TAB_CSVLINEFEED.Length once more steps over the character that follows it,
                    // which is the "\n" of the "\r\n" line end written by SaveToCSVString. Rows
                    // are therefore expected to end in "\r\n".
                    iBeginPos = iEndPos + TAB_CSVLINEFEED.Length;
                }
                // A quoted value also skips its closing quote here, because iEndPos was left on
                // that quote rather than on the separator. At a line end, where iEndPos is on the
                // quote and not past the "\r", it steps once more.
                if (m_bCSVExtended)
                {
                    if (bInsideQuoteMarks)
                    {
                        iBeginPos = iBeginPos + m_sCSVQuoteMark.Length;
                        if (bEndOfLine) iBeginPos = iBeginPos + TAB_CSVLINEFEED.Length;
                    }
                }
                if (!bEndOfLine)
                {
                    iCol++;
                    if (iCol >= GetColumns())
                    {
                        // A line with more values than any earlier line widens the whole table.
                        // Shorter lines leave their remaining cells unset.
                        RedefineTable(iCol + 1, GetRows());
                    }
                }

                if (bEndOfLine)
                {
                    iCol = 0;
                    iRow++;
                    // A quoted value that ends the last line adds no row.
                    if (iBeginPos < iLength) AddRows(1);
                    bEndOfLine = false;
                }

                //  Check next line ending
                if (iBeginPos > 0)
                {
                    // The line break is looked for from the start of the next value. If it comes
                    // before the next separator, the value in hand is the last on its line.
                    iNextLinePos = sContent.IndexOf(TAB_CSVLINEFEED, iBeginPos);
                    if (iNextLinePos > 0) iNextLinePos = iNextLinePos + TAB_CSVLINEFEED.Length;

                    GetCSVValueRanges(sContent, ref iBeginPos, ref iQuoteMarkPos, ref iEndPos, ref bInsideQuoteMarks, ref bNoMoreQuoteMarks);
                    if (m_bCSVExtended)
                    {
                        if (bInsideQuoteMarks && iEndPos > 0)
                        {
                            // For a quoted value the line break search restarts at the value's
                            // end, so a line break inside the quotes does not end the row. One
                            // right after the closing quote makes it the last value of its line.
                            iNextLinePos = sContent.IndexOf(TAB_CSVLINEFEED, iEndPos);
                            if (iNextLinePos == iEndPos + m_sCSVQuoteMark.Length) bEndOfLine = true;
                        }
                    }
                }

                if (iNextLinePos < iEndPos && iNextLinePos > 0 && iEndPos > 0)
                {
                    bEndOfLine = true;
                    // iNextLinePos was already moved past the "\r", so the value taken on the next
                    // pass runs up to and including it.
                    iEndPos = iNextLinePos;
                }

                //  At last check positions
                if (iEndPos < 0)
                {
                    // No separator is left, so everything remaining, line breaks included, becomes
                    // one last value trimmed at its end. Any lines that follow the last separator
                    // therefore land in a single cell, which is why each line is expected to end
                    // with a separator.
                    if ((iLength - iBeginPos) <= 0) break;

                    String szValue = sContent.Substring(iBeginPos, iLength - iBeginPos);
                    szValue = szValue.TrimEnd();
                    SetValue(iCol, iRow, szValue);
                    break;
                }
            }

            // A line break found on the last pass has not yet added its row.
            if (bEndOfLine)
            {
                AddRows(1);
            }

            //  Mark table write and reset file modified.
            m_bModified = false;

            return true;
        }

        /// <summary>
        /// Finds where the value that starts at iBeginPos ends. If CSV extended is on and a quote
        /// mark sits exactly at iBeginPos, the value is quoted: iBeginPos moves past the opening
        /// quote, iEndPos is set on the closing quote, and bInsideQuoteMarks is set. Otherwise
        /// iEndPos is the next separator at or after iBeginPos, or -1 when none is left.
        /// iQuoteMarkPos and bNoMoreQuoteMarksFound carry state between calls, so the content is
        /// not searched for quotes again for every value.
        /// </summary>
        private bool GetCSVValueRanges(    string sContent,
                                       ref int iBeginPos,
                                       ref int iQuoteMarkPos,
                                       ref int iEndPos,
                                       ref bool bInsideQuoteMarks,
                                       ref bool bNoMoreQuoteMarksFound)
        {
            // Reset on every call. The caller reads this flag to decide whether to collapse
            // doubled quotes and whether to skip a closing quote.
            bInsideQuoteMarks = false;
            if (sContent == null || sContent.Length <= 0) return false;

            if (m_bCSVExtended && !bNoMoreQuoteMarksFound)
            {
                // The cached quote position is reused while it is still ahead of iBeginPos, and
                // the next one is searched only once the scan has passed it. When no quote is
                // left, bNoMoreQuoteMarksFound turns quote handling off for the rest of the
                // content.
                if (iQuoteMarkPos < iBeginPos)
                {
                    iQuoteMarkPos = sContent.IndexOf(m_sCSVQuoteMark, iBeginPos);
                }

                if (iQuoteMarkPos < 0)
                {
                    bNoMoreQuoteMarksFound = true;
                    bInsideQuoteMarks = false;
                }
                else if(iQuoteMarkPos == iBeginPos)
                {
                    bool bInsideFromQuoteMark = true;
                    iQuoteMarkPos = iQuoteMarkPos + m_sCSVQuoteMark.Length;
                    // Walks forward and flips the inside/outside state at each quote mark. A
                    // doubled quote flips it twice and so leaves it unchanged. The value ends at
                    // the first separator or line break met while outside quotes. Example with ;
                    // and ": in "a;b";c the ; at index 2 is inside the quotes and the one at index
                    // 5 is outside, so iBeginPos becomes 1 and iEndPos 4, and the value read is
                    // a;b.
                    for (int i = iQuoteMarkPos; i < sContent.Length; i++)
                    {
                        if(sContent.IndexOf(m_sCSVQuoteMark, i, m_sCSVQuoteMark.Length) == i)
                        {
                            bInsideFromQuoteMark = !bInsideFromQuoteMark;
                            i += m_sCSVQuoteMark.Length - 1;
                        }
                        else if(sContent.IndexOf(m_sCSVSeparator, i, m_sCSVSeparator.Length) == i || sContent.IndexOf(TAB_CSVLINEFEED, i, TAB_CSVLINEFEED.Length) == i)
                        {
                            if (!bInsideFromQuoteMark)
                            {
                                iBeginPos = iBeginPos + m_sCSVQuoteMark.Length;
                                // iEndPos points at the closing quote, not at the separator. The
                                // caller adds both the separator length and the quote length to
                                // reach the next value: 4 + 1 + 1 = 6 in the example above, which
                                // is where c starts.
                                iEndPos = i - m_sCSVQuoteMark.Length;

                                bInsideQuoteMarks = true;
                                break;
                            }
                            else
                            {
                                i += m_sCSVQuoteMark.Length - 1;
                            }
                        }
                    }
                }
            }

            // Unquoted values end at the next plain separator. So does a value that opens with a
            // quote but has no separator after its closing quote, in which case iBeginPos is still
            // on the opening quote.
            if (!m_bCSVExtended || !bInsideQuoteMarks || iEndPos < 0)
            {
                iEndPos = sContent.IndexOf(m_sCSVSeparator, iBeginPos);
            }

            return true;
        }


        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Load a stored XML from string
        ///     Table is redefined and enlarged automatically.
        ///</summary>
        ///<param name="sContent">
        ///     XML content to load.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean LoadFromString(String sContent)
        {
            try
            {
                int iBeginPos;
                int iEndPos;

                String sValue;

                //  Load table rows.
                iBeginPos = sContent.IndexOf(TAB_XMLROWSBEGIN);
                // The rows tag is searched from the start of the text. The columns and charset
                // tags are searched only after the rows end tag, so writers must keep the order
                // rows, columns, charset.
                iEndPos = sContent.IndexOf(TAB_XMLROWSEND);

                if (iBeginPos == -1 || iEndPos == -1)
                {
                    // Returning here, before EraseTable, leaves the current table as it was. A
                    // count that fails Int32.Parse goes to the catch instead, which erases the
                    // table.
                    return false;
                }
                sValue = sContent.Substring(iBeginPos + TAB_XMLROWSBEGIN.Length, iEndPos - (iBeginPos + TAB_XMLROWSBEGIN.Length));
                int iRows = Int32.Parse(sValue);

                //  Load table columns.
                int iAfterRowsTag;
                int iColumns;

                iAfterRowsTag = iEndPos;

                iBeginPos = sContent.IndexOf(TAB_XMLCOLUMNSBEGIN, iAfterRowsTag);
                iEndPos   = sContent.IndexOf(TAB_XMLCOLUMNSEND, iAfterRowsTag);

                if (iBeginPos == -1 || iEndPos == -1)
                {
                    return false;
                }
                sValue = sContent.Substring(iBeginPos + TAB_XMLCOLUMNSBEGIN.Length, iEndPos - (iBeginPos + TAB_XMLCOLUMNSBEGIN.Length));
                iColumns = Int32.Parse(sValue);

                int iAfterColumnsTag;

                iAfterColumnsTag = iEndPos;
                iBeginPos = sContent.IndexOf(TAB_XMLCHARSETBEGIN, iAfterColumnsTag);
                iEndPos = sContent.IndexOf(TAB_XMLCHARSETEND, iAfterColumnsTag);
                // The charset tag is optional. Without it, m_sCharSetLoaded is cleared and the row
                // search starts after the columns tag. The loaded charset is only recorded; the
                // table's own charset is not changed.
                if (iBeginPos == -1 || iEndPos == -1)
                {
                    m_sCharSetLoaded = "";
                    iEndPos = iAfterColumnsTag;
                }
                else
                {
                    // Load table charset.
                    m_sCharSetLoaded = sContent.Substring(iBeginPos + TAB_XMLCHARSETBEGIN.Length, iEndPos - (iBeginPos + TAB_XMLCHARSETBEGIN.Length));
                }

                int iAfterProps = iEndPos;


                //  Erase table and redefine ranges.
                EraseTable();
                // InitTable refuses an initiated table, so EraseTable has to come first.
                InitTable(iColumns, iRows);

                //  Read table rows and columns from row & column loops and fill table.
                for (int iRow = 0; iRow < iRows; iRow++)
                {
                    // The row tag is searched with its leading space, as TAB_XMLROWBEGIN holds it.
                    iBeginPos = sContent.IndexOf(TAB_XMLROWBEGIN, iAfterProps); // Start of current row
                    if (iBeginPos == -1)
                    {
                        // When there are fewer row tags than the declared count, the table shrinks
                        // to the rows found.
                        RedefineTable(iColumns, iRow);
                        break;
                    }
                    iAfterProps = iBeginPos + TAB_XMLROWBEGIN.Length; // End of current row, begin

                    for (int iColumn = 0; iColumn < iColumns; iColumn++)
                    {
                        //  Columns cannot jump a row.
                        iBeginPos =  sContent.IndexOf(TAB_XMLCOLUMNBEGIN, iAfterProps);
                        iEndPos = sContent.IndexOf(TAB_XMLCOLUMNEND, iBeginPos);

                        if (iBeginPos == -1 || iEndPos == -1)
                        {
                            // Reached only when an end tag is missing, and it keeps the rows read
                            // so far. A missing start tag leaves iBeginPos at -1, so the IndexOf
                            // above throws and the catch erases the table.
                            return false;
                        }

                        sValue = sContent.Substring(iBeginPos + TAB_XMLCOLUMNBEGIN.Length, iEndPos - (iBeginPos + TAB_XMLCOLUMNBEGIN.Length));
                        SetValue(iColumn, iRow, sValue);

                        iAfterProps = iEndPos + TAB_XMLCOLUMNEND.Length;
                    }
                }
            }
            catch (Exception)
            {
                EraseTable();
                return false;
            }
            //  Mark table write and reset file modified.
            m_bModified = false;

            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Load a stored XML from string in short tag format
        ///     Table is redefined and enlarged automatically.
        ///</summary>
        ///<param name="sContent">
        ///     XML content to load.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean LoadFromString2(String sContent)
        {
            // Uses the same short tags as SaveToString2.
            return LoadFromStringCustom(sContent, 
                TAB_XMLROWSBEGIN2,
                TAB_XMLROWSEND2,
                TAB_XMLCOLUMNSBEGIN2,
                TAB_XMLCOLUMNSEND2,
                TAB_XMLCHARSETBEGIN2,
                TAB_XMLCHARSETEND2,
                TAB_XMLROWBEGIN2,
                TAB_XMLCOLUMNBEGIN2,
                TAB_XMLCOLUMNEND2);
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Load a stored XML from string in short tag format
        ///     Table is redefined and enlarged automatically.
        ///     for C++ or other special languages, such as when all tags are the same
        ///</summary>
        ///<param name="sContent">
        ///     XML content to load.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean LoadFromStringCustom(
            String sContent,
            String sXMLRowsBegin,
            String sXMLRowsEnd,
            String sXMLColumnsBegin,
            String sXMLColumnsEnd,
            String sXMLCharsetBegin,
            String sXMLCharsetEnd,
            String sXMLRowBegin,
            String sXMLColumnBegin,
            String sXMLColumnEnd
            )
        {
            try
            {
                int iBeginPos;
                int iEndPos;

                String sValue;

                //  Load table rows.
                iBeginPos = sContent.IndexOf(sXMLRowsBegin);
                iEndPos = sContent.IndexOf(sXMLRowsEnd);

                if (iBeginPos == -1 || iEndPos == -1)
                {
                    return false;
                }
                sValue = sContent.Substring(iBeginPos + sXMLRowsBegin.Length, iEndPos - (iBeginPos + sXMLRowsBegin.Length));
                int iRows = Int32.Parse(sValue);

                //  Load table columns.
                int iAfterRowsTag;
                int iColumns;

                iAfterRowsTag = iEndPos;

                iBeginPos = sContent.IndexOf(sXMLColumnsBegin, iAfterRowsTag);
                iEndPos = sContent.IndexOf(sXMLColumnsEnd, iAfterRowsTag);

                if (iBeginPos == -1 || iEndPos == -1)
                {
                    return false;
                }
                sValue = sContent.Substring(iBeginPos + sXMLColumnsBegin.Length, iEndPos - (iBeginPos + sXMLColumnsBegin.Length));
                iColumns = Int32.Parse(sValue);

                int iAfterColumnsTag;

                iAfterColumnsTag = iEndPos;
                iBeginPos = sContent.IndexOf(sXMLCharsetBegin, iAfterColumnsTag);
                iEndPos = sContent.IndexOf(sXMLCharsetEnd, iAfterColumnsTag);
                if (iBeginPos == -1 || iEndPos == -1)
                {
                    m_sCharSetLoaded = "";
                    iEndPos = iAfterColumnsTag;
                }
                else
                {
                    // Load table charset.
                    m_sCharSetLoaded = sContent.Substring(iBeginPos + sXMLCharsetBegin.Length, iEndPos - (iBeginPos + sXMLCharsetBegin.Length));
                }

                int iAfterProps = iEndPos;

                //  Erase table and redefine ranges.
                EraseTable();
                InitTable(iColumns, iRows);

                //  Read table rows and columns from row & column loops and fill table.
                for (int iRow = 0; iRow < iRows; iRow++)
                {
                    iBeginPos = sContent.IndexOf(sXMLRowBegin, iAfterProps); // Start of current row
                    if (iBeginPos == -1)
                    {
                        RedefineTable(iColumns, iRow);
                        break;
                    }
                    iAfterProps = iBeginPos + sXMLRowBegin.Length; // End of current row, begin

                    for (int iColumn = 0; iColumn < iColumns; iColumn++)
                    {
                        //  Columns cannot jump a row.
                        iBeginPos = sContent.IndexOf(sXMLColumnBegin, iAfterProps);
                        // The value starts after the first ">" following the column tag, which
                        // skips the length written by SaveToStringCustom. A missing column tag
                        // leaves -1 here, which makes this IndexOf throw, and the catch then
                        // erases the table.
                        iBeginPos = sContent.IndexOf(">", iBeginPos);
                        iEndPos = sContent.IndexOf(sXMLColumnEnd, iBeginPos);

                        if (iBeginPos == -1 || iEndPos == -1)
                        {
                            return false;
                        }

                        // The + 1 is the length of ">".
                        sValue = sContent.Substring(iBeginPos + 1, iEndPos - (iBeginPos + 1));
                        SetValue(iColumn, iRow, sValue);

                        iAfterProps = iEndPos + sXMLColumnEnd.Length;
                    }
                }
            }
            catch (Exception)
            {
                EraseTable();
                return false;
            }
            //  Mark table write and reset file modified.
            m_bModified = false;

            return true;
        }


        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Load a stored binary into current table.
        ///     Table is redefined and enlarged automatically.
        ///</summary>
        ///<param name="ba">
        ///     Binary data stream with the entire file.
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean LoadFromStream(byte[] baStreamInput)
        {
            // Header and cells are decoded with this table's charset, not the one named in the
            // header. The header name only goes to m_sCharSetLoaded, so the reading table needs a
            // charset that encodes the version text the same way the writer's did.
            System.Text.Encoding encCharset = System.Text.Encoding.GetEncoding(GetCharset());

            byte[] baHeaderBlock = new byte[TAB_HEADER_SIZE];

            // The input must be longer than the header alone, so a header with nothing after it is
            // refused.
            if (baStreamInput == null || baStreamInput.Length <= TAB_HEADER_SIZE)
            {
                return false;
            }
            //  Read only the version descriptor.
            try
            {
                Array.Copy(baStreamInput, 0, baHeaderBlock, 0, baHeaderBlock.Length);
                String szVersion = encCharset.GetString(baHeaderBlock);
                // The version text must open the header. Bytes after it are not compared.
                if (szVersion.IndexOf(TAB_VERSION) != 0)
                {
                    return false;
                }

                //  Read the Charset string.
                Array.Copy(baStreamInput, TAB_CHARSET_POSITION, baHeaderBlock, 0, baHeaderBlock.Length - TAB_CHARSET_POSITION);
                // The header tail from offset 256 was copied over the front of the buffer, and the
                // last 256 buffer bytes keep their earlier content. Trailing zero padding is
                // trimmed. An empty result leaves m_sCharSetLoaded as it was.
                szVersion = encCharset.GetString(baHeaderBlock).TrimEnd('\0');
                if (szVersion != "") { m_sCharSetLoaded = szVersion; }

                //  Read table header to adjust table values.
                int iPosition = TAB_HEADER_SIZE;
                //  Read table Columns and Rows.
                if (iPosition + 4 > baStreamInput.Length)
                {
                    return false;
                }
                // Bytes are reassembled little-endian. The top byte shifted by 24 carries the
                // sign, so counts of 2^31 and above come out negative.
                int iColumns = ((
                    (baStreamInput[iPosition + 3] << 24) |
                    ((baStreamInput[iPosition + 2] & 0xFF) << 16) |
                    ((baStreamInput[iPosition + 1] & 0xFF) << 8) |
                    (baStreamInput[iPosition] & 0xFF)));
                iPosition += 4;
                if (iPosition + 4 > baStreamInput.Length)
                {
                    return false;
                }
                int iRows = ((
                    (baStreamInput[iPosition + 3] << 24) |
                    ((baStreamInput[iPosition + 2] & 0xFF) << 16) |
                    ((baStreamInput[iPosition + 1] & 0xFF) << 8) |
                    (baStreamInput[iPosition] & 0xFF)));

                // The table is resized rather than erased, and every cell in range is overwritten
                // below. A negative count leaves the table as it was, and the loops below then run
                // zero times.
                RedefineTable(iColumns, iRows); // Some valid value is now inserted, until now has
                iPosition += 4;

                //  Fill table from row 0 on
                byte[] baData;
                int iValueLength;
                for (int iRow = 0; iRow < iRows; iRow++)
                {
                    for (int iColumn = 0; iColumn < iColumns; iColumn++)
                    {
                        if (iPosition + 4 > baStreamInput.Length)
                        {
                            return false;
                        }
                        iValueLength = (
                            (baStreamInput[iPosition + 3] << 24) |
                            ((baStreamInput[iPosition + 2] & 0xFF) << 16) |
                            ((baStreamInput[iPosition + 1] & 0xFF) << 8) |
                            (baStreamInput[iPosition] & 0xFF));
                        // A negative length, or one running past the end of the input, is read as
                        // 0. The cell is set empty and only the 4-byte prefix is stepped over.
                        if (iValueLength < 0 || iValueLength + iPosition + 4 > baStreamInput.Length)
                        {
                            iValueLength = 0;
                        }
                        baData = new byte[iValueLength];
                        iPosition += 4;
                        if (iPosition > baStreamInput.Length)
                        {
                            return false;
                        }
                        Array.Copy(baStreamInput, iPosition, baData, 0, iValueLength);
                        String szValue = encCharset.GetString(baData);

                        SetValue(iColumn, iRow, szValue);
                        // Non-empty values are followed by the zero byte that SaveToStream writes,
                        // hence the + 1. Empty cells have no such byte.
                        if (iValueLength > 0)
                        {
                            iPosition += iValueLength + 1;
                        }
                    }
                }
            }
            catch (Exception)
            {
                EraseTable();
                return false;
            }
            //  Mark table write and reset file modified.
            m_bModified = false;

            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Load a stored file into memory as file content string
        ///</summary>
        ///<param name="sFileName">
        ///     Filename, including whole file path to correctly load the file.
        ///</param>
        ///<param name="bUseDefaultCharset">
        ///     Use Default Charset (region and distribution setting) to load
        ///     the file if using a charset string like "Windows-1252", "ISO-8859-1".
        ///     Example: www.microsoft.com uses as Default Charset on DHTML-Pages.
        ///     To enhance compatibility, Unicode is better using "UTF-8".
        ///</param>
        ///<returns>
        ///     Returns the loaded file as string or empty string if error
        ///</returns>
        ///-----------------------------------------------------------------------------
        public String LoadStringFromFile(String sFileName, Boolean bUseDefaultCharset)
        {
            String strFileContent;

            try
            {
                // File.ReadAllText without an encoding honours a byte order mark and otherwise
                // reads UTF-8. Only IOException is turned into ""; other exceptions reach the
                // caller.
                if (bUseDefaultCharset || m_sCharSet == "")
                {
                    strFileContent = System.IO.File.ReadAllText(sFileName);
                }
                else
                {
                    strFileContent = System.IO.File.ReadAllText(sFileName, System.Text.Encoding.GetEncoding(m_sCharSet));
                }
            }
            catch (System.IO.IOException)
            {
                return "";
            }

            return strFileContent;

        }

        #endregion

        #region C - System

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Get current number of table rows
        ///</summary>
        ///<returns>
        ///     Returns the number of table rows
        ///</returns>
        ///-----------------------------------------------------------------------------
        public int GetRows()
        {
            return m_iRowCount;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Sets the total count of Rows, can be used to trunk the table.
        ///     Sets total count of Rows before displaying the table
        ///</summary>
        ///<returns>
        ///     void
        ///</returns>
        ///-----------------------------------------------------------------------------
        public void SetRowCount(int iRowCount)
        {
            // Only the count changes, not the stored data. GetValue refuses rows at or beyond the
            // count, so this can hide rows from reads, searches and saves.
            m_iRowCount = iRowCount;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Get current number of table columns
        ///</summary>
        ///<returns>
        ///     Returns the number of table columns
        ///</returns>
        ///-----------------------------------------------------------------------------
        public int GetColumns()
        {
            return m_iColCount;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Check if the table had been modified and the status has not yet been set
        ///</summary>
        ///<returns>
        ///     Returns true if the table has been modified or false if not.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean IsModified()
        {
            return m_bModified;
        }

        public void UnsetModified()
        {
            m_bModified = false;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Add a number of rows without altering number of columns
        ///</summary>
        ///<param name="iRows">
        ///     Number of rows to add into table
        ///</param>
        ///-----------------------------------------------------------------------------
        public void AddRows(int iRows)
        {
            RedefineTable(m_iColCount, m_iRowCount + iRows);
        }   
        
        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Delete one row
        ///</summary>
        ///<param name="iRow">
        ///     Row to delete (element number)
        ///</param>
        ///-----------------------------------------------------------------------------
        public Boolean DeleteRow(int iRow)
        {
            // The row count drops only when m_tData actually removed the row.
            if(m_tData.DeleteRow(iRow))
            {
                m_iRowCount--;
                m_bModified = true;
                return true;
            }
            return false;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Insert one row
        ///</summary>
        ///<param name="iRow">
        ///     Insert before row (element number), default is the end of the table
        ///</param>
        ///-----------------------------------------------------------------------------
        public Boolean InsertRow(int iRow)
        {
            // The row count rises only when m_tData actually inserted the row.
            if(m_tData.InsertRow(iRow))
            {
                m_iRowCount++;
                m_bModified = true;
                return true;
            }
            return false;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Redefine the table below maximum values, t.e. from 10 to 3 columns
        ///</summary>
        ///<param name="iColumns">
        ///     Number of table columns to be used
        ///</param>
        ///<param name="iRows">
        ///     Number of table rows to be used
        ///</param>
        ///-----------------------------------------------------------------------------
        public void RedefineTable(int iColumns, int iRows)
        {
            //  If table not initiated, start first ranges, else redefine ranges
            if (!m_bInitiated || iColumns < 0 || iRows < 0)
            {
                // An uninitiated table is started through InitTable. Negative sizes land here too,
                // and since InitTable rejects them, such a call changes nothing.
                InitTable(iColumns, iRows);
                return;
            }
            // Resizing marks the table modified even when the size stays the same.
            m_tData.SetRanges(iColumns, iRows);
            m_iRowCount = iRows;
            m_iColCount = iColumns;
            m_bModified = true;
        }

        #endregion

        #region D - Value Setting

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Store a value in the table specified by its column and row numbers
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<param name="sValue">
        ///     Value to be stored in the cell
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean SetValue(int iColumn, int iRow, String sValue)
        {
            // Ignore if table not defined or values not correct.
            if (!m_bInitiated || iColumn < 0 || iRow < 0)
            {
                // Negative indexes and an uninitiated table are refused here. Upper bounds are
                // left to m_tData.SetData, whose false result is passed on.
                return false;
            }
            //  Write value into data column
            if(!m_tData.SetData(iColumn, iRow, sValue))
            {
                return false;
            }
            m_bModified = true;
            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Store a value in the table specified by its column and row numbers
        ///     Unsafe because it accepts the original value as referenced data
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<param name="sValue">
        ///     Value to be stored in the cell
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean SetValueRef(int iColumn, int iRow, ref String sValue)
        {
            // Ignore if table not defined or values not correct.
            if (!m_bInitiated || iColumn < 0 || iRow < 0)
            {
                return false;
            }
            //  Write value into data column
            if(!m_tData.SetData(iColumn, iRow, sValue))
            {
                return false;
            }
            m_bModified = true;
            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Store a value in the table specified by its column and row numbers
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<param name="iValue">
        ///     Int Value to be stored in the cell
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean SetValue(int iColumn, int iRow, int iValue)
        {
            return SetValue(iColumn, iRow, iValue.ToString());
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Store a value in the table specified by its column and row numbers
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<param name="sValue">
        ///     Double Value to be stored in the cell
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean SetValue(int iColumn, int iRow, double dValue)
        {
            // double.ToString and Double.Parse both use the current culture, so whether "1,5" or
            // "1.5" is written and read depends on the machine.
            return SetValue(iColumn, iRow, dValue.ToString());
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Store a value in the table specified by its column and row numbers
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<param name="sValue">
        ///     Boolean Value to be stored in the cell
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean SetValue(int iColumn, int iRow, Boolean bValue)
        {
            if (bValue)
            {
                return SetValue(iColumn, iRow, "1");
            }
            return  SetValue(iColumn, iRow, "0");
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Store a byte[] in the table specified by its column and row numbers
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<param name="baData">
        ///     Byte data to be stored in the cell, all bytes are stored as low-case Hex strings.
        ///</param>
        ///<returns>
        ///     Returns the number of bytes stored.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public int SetValueAsByteArray(int iColumn, int iRow, byte[] baData)
        {
            if (baData == null || baData.Length == 0)
            {
                SetValue(iColumn, iRow, "");
                return 0;
            }
            // Two lowercase hex digits per byte after TAB_STREAMMARK, so bytes 0x0A and 0xFF give
            // "<CT_STREAM>0aff". Returns the byte count, or 0 after clearing the cell when the
            // array is null or empty.
            char[] hexChars = new char[baData.Length * 2];
            string s = TAB_STREAMMARK;

            for (int i = 0; i < baData.Length; i++)
            {
                int v = baData[i] & 0xFF;
                hexChars[i * 2] = TAB_HEXARRAY[v >> 4];
                hexChars[i * 2 + 1] = TAB_HEXARRAY[v & 0x0F];
            }
            s += new string(hexChars);

            SetValue(iColumn, iRow, s);
            return baData.Length;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Store a byte[] in the table specified by its column and row numbers
        ///     Storage format as Base64
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<param name="baData">
        ///     Byte data to be stored in the cell, all bytes are stored as Base64 strings.
        ///</param>
        ///<returns>
        ///     Returns the length of the stored string.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public int SetValueAsByteArrayBase64(int iColumn, int iRow, byte[] baData)
        {
            if(baData == null || baData.Length == 0)
            {
                SetValue(iColumn, iRow, "");
                return 0;
            }

            // Returns the stored string length including the 11-character mark: 3 bytes give 4
            // Base64 characters, 15 characters in all.
            string s = TAB_BASE64MARK;
            s += Convert.ToBase64String(baData);

            SetValue(iColumn, iRow, s);
            return s.Length;
        }

        /// <summary>
        /// Set a local or network file content as a value in table
        /// If file has not been read or access not granted
        /// the value is left unchanged.
        /// </summary>
        /// <param name="iColumn"></param>
        /// <param name="iRow"></param>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        public Boolean SetValueAsFile(int iColumn, int iRow, String sFileName)
        {
            byte[] baData;
            try
            {
                if(!System.IO.File.Exists(sFileName))
                {
                    return false;
                }
                baData = System.IO.File.ReadAllBytes(sFileName);
            }
            catch (Exception)
            {
                return false;
            }
            // An empty file stores "" and yields 0, so it is reported as false even though the
            // cell was cleared.
            return SetValueAsByteArray(iColumn, iRow, baData) > 0;
        }

        /// <summary>
        /// Set a local or network file content as a value in table
        /// If file has not been read or access not granted
        /// the value is left unchanged.
        /// The value is stored using BASE64 encoding of data
        /// </summary>
        /// <param name="iColumn"></param>
        /// <param name="iRow"></param>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        public Boolean SetValueAsFileBase64(int iColumn, int iRow, String sFileName)
        {
            byte[] baData; 
            try
            {
                if (!System.IO.File.Exists(sFileName))
                {
                    return false;
                }
                baData = System.IO.File.ReadAllBytes(sFileName);
            }
            catch (Exception)
            {
                return false;
            }
            return SetValueAsByteArrayBase64(iColumn, iRow, baData) > 0;
        }

        /// <summary>
        /// Set a local or network file content as a value in table
        /// If file has not been read or access not granted
        /// the value is left unchanged.
        /// The file bytes are stored as Hex characters and 
        /// the length of the file read stored is returned.
        /// </summary>
        /// <param name="iColumn"></param>
        /// <param name="iRow"></param>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        public int SetValueAsFileWithLength(int iColumn, int iRow, String sFileName)
        {
           byte[] baData; 
           try
           {
               if (!System.IO.File.Exists(sFileName))
               {
                   return -1;
               }
               baData = System.IO.File.ReadAllBytes(sFileName);
           }
           catch (Exception)
           {
               return -1;
           }
           // Returns -1 when the file is missing or unreadable, and 0 for an empty file.
           return SetValueAsByteArray(iColumn, iRow, baData);
        }

        /// <summary>
        /// Set a local or network file content as a value in table
        /// If file has not been read or access not granted
        /// the value is left unchanged.
        /// The file is read and stored in blocks, compatible with
        /// larger files.
        /// The file bytes are stored as Hex characters and 
        /// the length of the file read stored is returned.
        /// </summary>
        /// <param name="iColumn"></param>
        /// <param name="iRow"></param>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        public int SetValueAsLargeFile(int iColumn, int iRow, String sFileName)
        {
            System.Text.StringBuilder buffer = new System.Text.StringBuilder();
            System.IO.FileStream stm = null;
            long lFileLength = -1;
            
            long lBlockLength;
            long lRemaining;
            // 32768 bytes per block give 65536 hex characters. The last, shorter block gets arrays
            // of its exact size, because the whole array is converted and appended.
            byte[] blockBytes = new byte[TAB_LARGEFILE_BLOCK];
            char[] hexChars = new char[TAB_LARGEFILE_BLOCK*2];

            try
            {
                if (!System.IO.File.Exists(sFileName))
                {
                    return -1;
                }
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(sFileName);
                lFileLength = fileInfo.Length;

                // Same format as SetValueAsByteArray: TAB_STREAMMARK followed by two lowercase hex
                // digits per byte. GetValueAsByteArray and GetValueAsLargeFile read either one.
                buffer.Append(TAB_STREAMMARK);

                lRemaining = lFileLength;
                stm = new System.IO.FileStream(sFileName, System.IO.FileMode.Open);
                while (lRemaining > 0)
                {
                    lBlockLength = TAB_LARGEFILE_BLOCK;
                    if (lRemaining < TAB_LARGEFILE_BLOCK)
                    {
                        lBlockLength = lRemaining;
                        blockBytes = new byte[lBlockLength];
                        hexChars = new char[lBlockLength*2];
                    }
                    stm.Read(blockBytes, 0, blockBytes.Length);

                    for (int i = 0; i < blockBytes.Length; i++)
                    {
                        int v = blockBytes[i] & 0xFF;
                        hexChars[i * 2] = TAB_HEXARRAY[v >> 4];
                        hexChars[i * 2 + 1] = TAB_HEXARRAY[v & 0x0F];
                    }
                    buffer.Append(hexChars);
                    lRemaining -= lBlockLength;
                }
                stm.Close();

                SetValue(iColumn, iRow, buffer.ToString());
                // Setting Length and then Capacity to 0 drops the builder's buffer, about two
                // characters per file byte, before the forced collection.
                buffer.Length = 0;
                buffer.Capacity = 0;
                GC.Collect();
            }
            catch (Exception)
            {
                if (stm != null) stm.Close();
                return -1;
            }
            return (int)lFileLength;
        }

        /// <summary>
        /// Set a local or network file content as a value in table
        /// If file has not been read or access not granted
        /// the value is left unchanged.
        /// The file is read and stored in blocks, compatible with
        /// larger files.
        /// The file bytes are stored as BASE64 strings and 
        /// the length of the file read stored is returned.
        /// </summary>
        /// <param name="iColumn"></param>
        /// <param name="iRow"></param>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        public int SetValueAsLargeFileBase64(int iColumn, int iRow, String sFileName)
        {
            System.Text.StringBuilder buffer = new System.Text.StringBuilder();
            System.IO.FileStream stm = null;
            long lFileLength = -1;

            long lBlockLength;
            long lRemaining;
            // 30000 is a multiple of 3, so each full block encodes to exactly 40000 characters
            // with no "=" padding. The blocks therefore join into one valid Base64 string, and
            // only the last, shorter block can end in padding.
            byte[] blockBytes = new byte[TAB_LARGEFILE_BLOCKBASE64];

            try
            {
                if (!System.IO.File.Exists(sFileName))
                {
                    return -1;
                }
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(sFileName);
                lFileLength = fileInfo.Length;

                buffer.Append(TAB_BASE64MARK);

                lRemaining = lFileLength;
                stm = new System.IO.FileStream(sFileName, System.IO.FileMode.Open);
                while (lRemaining > 0)
                {
                    lBlockLength = TAB_LARGEFILE_BLOCKBASE64;
                    if (lRemaining < TAB_LARGEFILE_BLOCKBASE64)
                    {
                        lBlockLength = lRemaining;
                        blockBytes = new byte[lBlockLength];
                    }
                    stm.Read(blockBytes, 0, blockBytes.Length);

                    buffer.Append(Convert.ToBase64String(blockBytes));
                    lRemaining -= lBlockLength;
                }
                stm.Close();

                SetValue(iColumn, iRow, buffer.ToString());
                buffer.Length = 0;
                buffer.Capacity = 0;
                GC.Collect();
            }
            catch (Exception)
            {
                if (stm != null) stm.Close();
                return -1;
            }
            return (int)lFileLength;
        }

        #endregion

        #region E - Value Getting

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Get a stored value as string
        ///</summary>
        /// <param name="iColumn">
        ///     Column number
        ///</param>
        /// <param name="iRow">
        ///     Row number
        ///</param>
        ///<returns>
        ///     Returns the value as string
        ///</returns>
        ///-----------------------------------------------------------------------------
        public String GetValue(int iColumn, int iRow)
        {
            // Ignore if table not defined or values not correct.
            if (!m_bInitiated || iColumn < 0 || iRow < 0)
            {
                // Negative, out-of-range or uninitiated positions all read as "", the same as an
                // empty cell.
                return "";
            }
            // Refuse to return a value outside defined ranges
            if (iRow < m_iRowCount && iColumn < m_iColCount)
            {
                return m_tData.GetData(iColumn, iRow);
            }
            return "";
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Get a stored value as string, uses 'ref'
        ///     ignoring the reference copy in this case.
        ///</summary>
        /// <param name="iColumn">
        ///     Column number
        ///</param>
        /// <param name="iRow">
        ///     Row number
        ///</param>
        ///<param name="sValue">
        ///     Receives the value stored in the cell
        ///</param>
        ///<returns>
        ///     Returns TRUE if a value was read or FALSE if not.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean GetValueRef(int iColumn, int iRow, ref String sValue)
        {
            // Ignore if table not defined or values not correct.
            if (!m_bInitiated || iColumn < 0 || iRow < 0)
            {
                sValue = "";
                return false;
            }
            // Refuse to return a value outside defined ranges
            if (iRow < m_iRowCount && iColumn < m_iColCount)
            {
                sValue = m_tData.GetData(iColumn, iRow);
                // A null cell is reported as "" and false here, while GetValue returns whatever
                // m_tData.GetData gives.
                if (sValue == null)
                {
                    sValue = "";
                    return false;
                }
                return true;
            }
            sValue = "";
            return false;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Returns the value length
        ///</summary>
        /// <param name="iColumn">
        ///     Column number
        ///</param>
        /// <param name="iRow">
        ///     Row number
        ///</param>
        ///<returns>
        ///     Returns the value length
        ///</returns>
        ///-----------------------------------------------------------------------------
        public int GetValueLength(int iColumn, int iRow)
        {
            return GetValue(iColumn, iRow).Length;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Get a stored value as int
        ///</summary>
        /// <param name="iColumn">
        ///     Column number
        ///</param>
        /// <param name="iRow">
        ///     Row number
        ///</param>
        ///<returns>
        ///     Returns the value as int.
        ///     If the value is not an int or not defined then 0 is returned.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public int GetValueAsInt(int iColumn, int iRow)
        {
            String sValue = GetValue(iColumn, iRow);
            int iValue = 0;
            if (sValue == null || sValue.Length == 0)
            {
                return 0;
            }
            try
            {
                // Int32.Parse turns "1.5" or "abc" into 0, the same as an empty cell.
                iValue = Int32.Parse(sValue);
            }
            catch (Exception)
            {
                iValue = 0;
            }
            return iValue;
        }

        /// <summary>
        /// Returns the value as double, if it is not double then 0 will be
        /// delivered back.
        /// </summary>
        /// <param name="iColumn"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public double GetValueAsDouble(int iColumn, int iRow)
        {
            String sValue = GetValue(iColumn, iRow);
            Double dValue = 0;
            if (sValue == null || sValue.Length == 0)
            {
                return 0;
            }
            try
            {
                dValue = Double.Parse(sValue);
            }
            catch (Exception)
            {
                dValue = 0;
            }
            return dValue;
        }

        public double GetValueAsDouble(int iColumn, int iRow, Boolean bFromDateTime)
        {
            if(!bFromDateTime)
            {
                return GetValueAsDouble(iColumn, iRow);
            }
            return GetValueAsDateTimeDouble(iColumn, iRow);
        }

        /// <summary>
        /// Returns the value as a date and time string <c>yyyy-MM-dd HH:mm:ss</c>, "" if the value is not
        /// formatted as date and time.
        /// </summary>
        /// <param name="iColumn">Value's column in cell</param>
        /// <param name="iRow">value's row in cell</param>
        /// <returns>Date and Time string</returns>
        public String GetValueAsDateTime(int iColumn, int iRow)
        {
            String sValue = GetValue(iColumn, iRow);
            if (sValue == null || sValue.Length == 0)
            {
                return "";
            }
            DateTime oValue; 
            // DateTime.TryParse uses the current culture, so which texts are accepted depends on
            // the machine. The output is always TAB_DATETIMEFORMAT.
            if(DateTime.TryParse(sValue, out oValue))
            {
                return oValue.ToString(TAB_DATETIMEFORMAT);
            }
            return "";
        }

        /// <summary>
        /// Returns the value as a date and time number as <c>DateTime.Ticks</c>, the number of
        /// 100-nanosecond intervals since 0001-01-01 00:00:00.
        /// Returns 0 if the value is not formatted as a valid DateTime.
        /// </summary>
        /// <param name="iColumn">Value's column in cell</param>
        /// <param name="iRow">Value's row in cell</param>
        /// <returns>Error = 0, No error = number of ticks</returns>
        public double GetValueAsDateTimeDouble(int iColumn, int iRow)
        {
            String sValue = GetValue(iColumn, iRow);
            if (sValue == null || sValue.Length == 0)
            {
                return 0;
            }
            DateTime oValue;
            if (DateTime.TryParse(sValue, out oValue))
            {
                // Ticks are returned as a double. See TableQuickSortValue for the precision this
                // leaves.
                return oValue.Ticks;
            }
            return 0;
        }

        /// <summary>
        /// Returns the value as boolean, true if the stored value is an
        /// integer other than 0, otherwise false.
        /// </summary>
        /// <param name="iColumn"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public Boolean GetValueAsBoolean(int iColumn, int iRow)
        {
            // Only integer text counts: "1" and "-3" are true, "0" and "true" are false. SetValue
            // with a Boolean writes "1" and "0" to match.
            return (GetValueAsInt(iColumn, iRow) != 0);
        }

        /// <summary>
        /// Returns the value as byte array, if the stored value is not a
        /// valid stream, then the returned value will be null
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<returns>
        ///     Returns the value as a byte[] array or null.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public byte[] GetValueAsByteArray(int iColumn, int iRow)
        {
            String sValue, sHexValue;
            byte[] baData = null;
            sValue = GetValue(iColumn, iRow);
            if (sValue != null && sValue.Length > 0)
            {
                if (sValue.IndexOf(TAB_STREAMMARK) != -1)
                {
                    // The array holds (length - 11) / 2 bytes, so "<CT_STREAM>0aff" gives 2.
                    // Decoding starts right after the mark's length, so the mark is expected at
                    // index 0, as SetValueAsByteArray writes it.
                    baData = new byte[(sValue.Length - TAB_STREAMMARK.Length)/2];
                    int j = 0;
                    try
                    {
                        for (int i = TAB_STREAMMARK.Length; i < sValue.Length; i += 2)
                        {
                            sHexValue = sValue.Substring(i, 2);
                            baData[j] = byte.Parse(sHexValue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
                            j++;
                        }
                    }
                    catch (Exception) // Wrong data format.
                    {
                        // Malformed hex, including an odd number of digits, gives an empty array.
                        // A value without the mark gives null.
                        return new byte[0];
                    }
                }
            }
            return baData;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Returns the value as byte array, if the stored value is not a
        ///     valid stream, then the returned value will be null
        ///     Storage format as Base64
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<returns>
        ///     Returns the value as a byte[] array or null.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public byte[] GetValueAsByteArrayBase64(int iColumn, int iRow)
        {
            String sValue;
            byte[] baData = null;
            sValue = GetValue(iColumn, iRow);
            if (sValue != null && sValue.Length > 0)
            {
                if (sValue.IndexOf(TAB_BASE64MARK) != -1)
                {
                    try
                    {
                        // Same rules as the hex form: bad Base64 gives an empty array, and a value
                        // without the mark gives null.
                        sValue = sValue.Remove(0, TAB_BASE64MARK.Length);
                        baData = Convert.FromBase64String(sValue);
                    }
                    catch (Exception) // Wrong data format.
                    {
                        return new byte[0];
                    }
                }
            }
            return baData;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Write a stored byte[] value to a file, either local or network.
        ///     If the value is not a valid stream or the file cannot be written
        ///     FALSE is returned.
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<param name="sFileName">
        ///     FileName where the cell bytes are written
        /// </param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean GetValueAsFile(int iColumn, int iRow, String sFileName)
        {
            byte[] baData;
            try
            {
                baData = GetValueAsByteArray(iColumn, iRow);
                // Null and an empty array both mean there is nothing to write.
                if(baData == null || baData.Length == 0)
                {
                    return false;
                }
                System.IO.File.WriteAllBytes(sFileName, baData);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Write a stored byte[] value to a file, either local or network.
        ///     If the value is not a valid stream or the file cannot be written
        ///     FALSE is returned.
        ///     Storage format as Base64
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<param name="sFileName">
        ///     FileName where the cell bytes are written
        /// </param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean GetValueAsFileBase64(int iColumn, int iRow, String sFileName)
        {
            byte[] baData;
            try
            {
                baData = GetValueAsByteArrayBase64(iColumn, iRow);
                if (baData == null || baData.Length == 0)
                {
                    return false;
                }
                System.IO.File.WriteAllBytes(sFileName, baData);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Write a stored byte[] value to a file, either local or network.
        ///     If the value is not a valid stream or the file cannot be written
        ///     FALSE is returned.
        ///     The file could be large since it is written in blocks.
        ///     Storage format as Hex strings
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<param name="sFileName">
        ///     FileName where the cell bytes are written
        /// </param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean GetValueAsLargeFile(int iColumn, int iRow, String sFileName)
        {
            System.IO.FileStream stm = null;
            string s = "";
            String sHexValue;
            byte[] baData = new byte[TAB_LARGEFILE_BLOCK];
 
            try
            {
                if(!GetValueRef(iColumn, iRow, ref s))
                {
                    return false;
                }

                // The mark may appear anywhere for this check, but decoding starts at the mark's
                // length, so it is expected at index 0.
                if (s == null || s.Length == 0 || s.IndexOf(TAB_STREAMMARK) == -1)
                {
                    return false;
                }

                if (System.IO.File.Exists(sFileName))
                {
                    System.IO.File.Delete(sFileName);
                }
                stm = new System.IO.FileStream(sFileName, System.IO.FileMode.Create);
                // The byte count comes from the hex length, e.g. (15 - 11) / 2 = 2.
                long lRemaining = (s.Length - TAB_STREAMMARK.Length) / 2;
                long lBlockLength;
                int j = TAB_STREAMMARK.Length;
                
                while (lRemaining > 0)
                {
                    lBlockLength = TAB_LARGEFILE_BLOCK;
                    if (lRemaining < TAB_LARGEFILE_BLOCK)
                    {
                        lBlockLength = lRemaining;
                        baData = new byte[lRemaining];
                    }
                    for (int i = 0; i < lBlockLength; i++)
                    {
                        sHexValue = s.Substring(j, 2);
                        baData[i] = byte.Parse(sHexValue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
                        j+=2;
                    }
                    stm.Write(baData, 0, baData.Length);
                    lRemaining -= lBlockLength;
                }
                stm.Close();
            }
            catch (Exception)
            {
                if (stm != null) stm.Close();
                return false;
            }
            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Write a stored byte[] value to a file, either local or network.
        ///     If the value is not a valid stream or the file cannot be written
        ///     FALSE is returned.
        ///     The file could be large since it is written in blocks.
        ///     Stored as BASE64 strings
        ///</summary>
        ///<param name="iColumn">
        ///     Column number
        ///</param>
        ///<param name="iRow">
        ///     Row number
        ///</param>
        ///<param name="sFileName">
        ///     FileName where the cell bytes are written
        /// </param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean GetValueAsLargeFileBase64(int iColumn, int iRow, String sFileName)
        {
            System.IO.FileStream stm = null;
            String s = "";
            byte[] baData;

            try
            {
                if (!GetValueRef(iColumn, iRow, ref s))
                {
                    return false;
                }

                if (s == null || s.Length == 0 || s.IndexOf(TAB_BASE64MARK) == -1)
                {
                    return false;
                }

                // An existing target file is deleted before writing; FileMode.Create would
                // truncate it as well.
                if (System.IO.File.Exists(sFileName))
                {
                    System.IO.File.Delete(sFileName);
                }
                stm = new System.IO.FileStream(sFileName, System.IO.FileMode.Create);
                long lBlockLength;
                long lRemaining ;
                int j = TAB_BASE64MARK.Length;
                
                lRemaining = s.Length - TAB_BASE64MARK.Length;
                while (lRemaining > 0)
                {
                    // 24000 is a multiple of 4, so each full chunk decodes on its own to 18000
                    // bytes, and only the last chunk can carry padding. This works for values
                    // written by SetValueAsByteArrayBase64 as well as by
                    // SetValueAsLargeFileBase64.
                    lBlockLength = TAB_LARGEFILE_STRINGBASE64;
                    if (lRemaining < TAB_LARGEFILE_STRINGBASE64)
                    {
                        lBlockLength = lRemaining;
                    }
                    baData = Convert.FromBase64String(s.Substring(j, (int)lBlockLength));
                    stm.Write(baData, 0, baData.Length);

                    j+=(int)lBlockLength;
                    lRemaining -= lBlockLength;
                }
                stm.Close();
            }
            catch (Exception)
            {
                if (stm != null) stm.Close();
                return false;
            }
            return true;
        }

        #endregion

        #region F - Table Search

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Looks for a exact value all over the table, starting in the first column
        /// and from the first row. Columns are checked from left to right.
        /// No data is checked for those positions beyond the defined sizes.
        /// Similar values are ignored.
        ///</summary>
        ///<param name="sSearchValue">
        ///     Value to search
        ///</param>
        ///<param name="bSubStringAllowed">
        ///     If true, can be just a part of the value to search
        ///</param>
        ///<returns>
        ///     Returns position of value or -1 if not found
        ///</returns>
        ///-----------------------------------------------------------------------------
        public int FindValue(String sSearchValue, Boolean bSubStringAllowed)
        {
            String sValue;
            int iValue = -1;

            // Returns a row index; the column where the match was found is not reported. An empty
            // search value with bSubStringAllowed matches at once, since IndexOf of an empty
            // string is 0.
            for (int i = 0; i < m_iRowCount; i++)
            {
                for (int j = 0; j < m_iColCount; j++)
                {
                    sValue = GetValue(j, i);
                    //  Finding an exact value
                    if (sValue.Equals(sSearchValue))
                    {
                        iValue = i;
                        break;
                    }
                    //  Finding a substring.
                    if (bSubStringAllowed && sValue.IndexOf(sSearchValue) != -1)
                    {
                        iValue = i;
                        break;
                    }
                }
                if (iValue != -1) { break; }
            }
            return iValue;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Looks for a exact value in a column,
        ///     starting from the first row.Rows are checked from thetop to the bottom.
        ///     No data is checked for those positions beyond the defined sizes.
        ///</summary>
        ///<param name="iColumn">
        ///     Number of table column
        ///</param>
        ///<param name="sValue">
        ///     Value to search
        ///</param>
        ///<param name="tMode">
        ///     Search mode:
        ///     TAB_SEARCHMODE_EXACTCASE        only search exact text with exact case
        ///     TAB_SEARCHMODE_NOCASE           search for value ignoring any kind of upper/lower cases
        ///     TAB_SEARCHMODE_SUBWORD          search for part of the value, but value must be a sub-word:
        ///                                     either the sub-word start or end with spaces.
        ///     TAB_SEARCHMODE_SUBSTRING        search for part of the value ignoring upper/lower cases
        ///     TAB_SEARCHMODE_SUBSTRING_FIRST  search for value as beginning of the value
        ///     TAB_SEARCHMODE_SUBSTRING_LAST   search for value as end of the value
        ///     TAB_SEARCHMODE_SIMILAR          search for similar strings
        ///</param>
        ///<returns>
        ///     Returns position of value or -1 if not found
        ///</returns>
        ///-----------------------------------------------------------------------------
        public int FindValueInColumn(int iColumn, String sValue, TAB_SEARCHMODE tMode)
        {
            return FindNextValueInColumn(iColumn, 0, sValue, tMode);
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Looks for a exact value in a column,
        ///     starting from a given row. Rows are checked from the top to the bottom.
        ///     No data is checked for those positions beyond the defined sizes.
        ///</summary>
        /// <param name="iColumn">
        ///     Number of table column
        ///</param>
        /// <param name="iRow">
        ///     Number of table row where to start searching
        ///</param>
        ///<param name="sValue">
        ///     Value to search
        ///</param>
        ///<param name="tMode">
        ///     Search mode:
        ///     TAB_SEARCHMODE_EXACTCASE        only search exact text with exact case
        ///     TAB_SEARCHMODE_NOCASE           search for value ignoring any kind of upper/lower cases
        ///     TAB_SEARCHMODE_SUBWORD          search for part of the value, but value must be a sub-word:
        ///                                     either the sub-word start or end with spaces.
        ///     TAB_SEARCHMODE_SUBSTRING        search for part of the value ignoring upper/lower cases
        ///     TAB_SEARCHMODE_SUBSTRING_FIRST  search for value as beginning of the value
        ///     TAB_SEARCHMODE_SUBSTRING_LAST   search for value as end of the value
        ///     TAB_SEARCHMODE_SIMILAR          search for similar strings
        ///</param>
        ///<returns>
        ///     Returns position of value or -1 if not found
        ///</returns>
        ///-----------------------------------------------------------------------------
        public int FindNextValueInColumn(int iColumn, int iRow, String sValue, TAB_SEARCHMODE tMode)
        {
            String s;
            int iFoundPos;
            int iValue = -1;
            int iSimilarity;
            int iMinSimilarity = TAB_SEARCHSIMILARITY_START;
            int iMinSimilarityDefinedRow = -1;

            // Starts at iRow inclusive, so to find the next match after row r, pass r + 1. A
            // column outside the table scans every row and returns -1.
            for (int i = iRow; i < m_iRowCount; i++)
            {
                if (iColumn < m_iColCount)
                {
                    s = GetValue(iColumn, i);
 
                    switch(tMode)
                    {
                        // NOCASE and the SUBSTRING modes below lowercase both sides with the
                        // current culture before comparing.
                        case TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE:
                            {
                                if(s.ToLower().Equals(sValue.ToLower()))
                                {
                                    iValue = i;
                                }
                                break;
                            }
                        case TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING:
                            {
                                if(s.ToLower().IndexOf(sValue.ToLower()) != -1)
                                {
                                    iValue = i;
                                }
                                break;
                            }
                        case TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING_FIRST:
                            {
                                if(s.ToLower().IndexOf(sValue.ToLower()) == 0)
                                {
                                    iValue = i;
                                }
                                break;
                            }
                        case TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING_LAST:
                            {
                                if(s.Length >= sValue.Length)
                                {
                                    if(s.ToLower().LastIndexOf(sValue.ToLower()) == (s.Length - sValue.Length))
                                    {
                                        iValue = i;
                                    }
                                }
                                break;
                            }
                        // Case-insensitive. The match must be bounded on both sides by the start
                        // or end of the cell, a space, a comma or a semicolon. Example: "cat"
                        // matches "the cat, dog" but not "concat".
                        case TAB_SEARCHMODE.TAB_SEARCHMODE_SUBWORD:
                            {
                                s = s.ToLower();
                                iFoundPos = s.IndexOf(sValue.ToLower());
                                if (iFoundPos != -1 && s.Length >= sValue.Length)
                                {
                                    if (iFoundPos == 0)
                                    {
                                        if (((iFoundPos + sValue.Length) == s.Length ||
                                             s[sValue.Length] == ' ' ||
                                             s[sValue.Length] == ',' ||
                                             s[sValue.Length] == ';')
                                            )
                                        {
                                            iValue = i;
                                        }
                                    }
                                    else
                                    {
                                        if (
                                            ((iFoundPos + sValue.Length) == s.Length ||
                                             s[iFoundPos + sValue.Length] == ' ' ||
                                             s[iFoundPos + sValue.Length] == ',' ||
                                             s[iFoundPos + sValue.Length] == ';') &&
                                            (s[iFoundPos - 1] == ' ' ||
                                             s[iFoundPos - 1] == ',' ||
                                             s[iFoundPos - 1] == ';')
                                             )
                                        {
                                            iValue = i;
                                        }
                                    }
                                }
                                break;
                            }
                        case TAB_SEARCHMODE.TAB_SEARCHMODE_SIMILAR:
                            {
                                // Every row is scored, and because iValue stays -1 the loop does
                                // not stop early. The <= lets a later row with an equal distance
                                // replace an earlier one. The start bound of 1000 is above the 100
                                // given for an empty string, so even an empty cell becomes a
                                // candidate; the row is returned only if its distance is within
                                // m_iSearchSimilarityMin.
                                iSimilarity = GetDamerauLevenshteinDistance(s, sValue);
                                if (iSimilarity <= iMinSimilarity)
                                {
                                    iMinSimilarity = iSimilarity;
                                    iMinSimilarityDefinedRow = i;
                                }
                                break;
                            }
                        // EXACTCASE and SUBSTRINGWORD have no case of their own and land here, as
                        // an exact, case-sensitive comparison.
                        default:
                            {
                                if (GetValue(iColumn, i).Equals(sValue))
                                {
                                    iValue = i;
                                }
                                break;
                            }
                    }
                }
                // In every mode but SIMILAR, the first matching row ends the scan.
                if (iValue != -1) { break; }
            }

            // Example: searching "colour" finds a cell "color" at distance 1, within the default
            // of 5. An empty cell, at distance 100, never passes that default.
            if (tMode == TAB_SEARCHMODE.TAB_SEARCHMODE_SIMILAR && 
                iMinSimilarityDefinedRow != -1 && 
                iMinSimilarity <= m_iSearchSimilarityMin)
            {
                iValue = iMinSimilarityDefinedRow;
            }

            return iValue;
        }
        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Looks for a exact value with begins and ends in the same column
        ///     starting from the first row.Rows are checked from thetop to the bottom.
        ///     No data is checked for those positions beyond the defined sizes.
        ///     Comparison is exact, so case must be exact.
        ///</summary>
        ///<param name="iColumn">
        ///     Number of table column
        ///</param>
        ///<param name="sStartValue">
        ///     Begin of value to search
        ///</param>
        ///<param name="sEndValue">
        ///     End of value to search
        ///</param>
        ///<param name="bMultiCase">
        ///     If true, the search is independent of the text case
        ///</param>
        ///<returns>
        ///     Returns row position of value or -1 if not found
        ///</returns>
        ///-----------------------------------------------------------------------------
        public int FindValueInColumn2(int iColumn, String sStartValue, String sEndValue, Boolean bMultiCase)
        {
            return FindNextValueInColumn2(iColumn, 0, sStartValue, sEndValue, bMultiCase);
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Looks for a exact value with begins and ends in the same column
        ///     starting from a given row. Rows are checked from the top to the bottom.
        ///     No data is checked for those positions beyond the defined sizes.
        ///     Comparison is exact, so case must be exact.
        ///</summary>
        ///<param name="iColumn">
        ///     Number of table column
        ///</param>
        ///<param name="sStartValue">
        ///     Begin of value to search
        ///</param>
        ///<param name="sEndValue">
        ///     End of value to search
        ///</param>
        ///<param name="bMultiCase">
        ///     If true, the search is independent of the text case
        ///</param>
        ///<returns>
        ///     Returns row position of value or -1 if not found
        ///</returns>
        ///-----------------------------------------------------------------------------
        public int FindNextValueInColumn2(int iColumn, int iRow, String sStartValue, String sEndValue, Boolean bMultiCase)
        {
            String s;
            int iValue = -1;
            // Start and end are matched separately, so a cell must be strictly longer than both
            // together. With "a" and "b", the cell "ab" (length 2) is not found, but "axb" is.
            int iInnerValueLength = sStartValue.Length + sEndValue.Length;

            if (sStartValue == null || sStartValue.Length <= 0 || sEndValue == null || sEndValue.Length <= 0)
            {
                return iValue;
            }
            for (int i = iRow; i < m_iRowCount; i++)
            {
                if (iColumn < m_iColCount)
                {
                    s = GetValue(iColumn, i);
                    if (s.Length > iInnerValueLength)
                    {
                        if (bMultiCase)
                        {
                            s = s.ToLower();
                            sStartValue = sStartValue.ToLower();
                            sEndValue = sEndValue.ToLower();
                        }
                        if (s.IndexOf(sStartValue, 0) == 0 && 
                            s.Substring(s.Length - sEndValue.Length, s.Length - (s.Length - sEndValue.Length)).Equals(sEndValue))
                        {
                            iValue = i;
                            break;
                        }
                    }
                }
            }
            return iValue;
        }


        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Sorts the table by a column using the quick sort algorithm,
        ///     Sorting rows ascending or descending.
        ///</summary>
        /// <param name="iColumn">
        ///     Number of table column
        ///</param>
        /// <param name="bAscending">
        ///     Sort ascending (yes) or descending (no)
        ///</param>
        /// <param name="bSortByValue">
        ///     Tells if performing sorting by value (true) or text (false)
        ///     Normally column values are considered numerical when sorting by value
        ///     This takes advantage of the column type determination function
        ///     IsColumnNumeric()
        ///</param>
        /// <param name="bSortByDateTime">
        ///     Performs sorting by value in datetime format, taking advantage of the
        ///     integer returned by .GetValueAsDateTimeDouble()
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean TableSort(int iColumn, Boolean bAscending, Boolean bSortByValue, Boolean bSortByDateTime)
        {
            return TableSort(iColumn, 0, GetRows(), bAscending, bSortByValue, bSortByDateTime);
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Sorts the table by a column using the quick sort algorithm,
        ///     Sorting rows ascending or descending. Only used for contiguous columns
        ///</summary>
        /// <param name="iColumn">
        ///     Number of table column
        ///</param>
        /// <param name="iRowBegin">
        ///     Starting row index.  0
        ///</param>
        /// <param name="iRowEnd">
        ///     Ending row index. If it is beyond the last row, the last row is used.
        ///</param>
        /// <param name="bAscending">
        ///     Sort ascending (yes) or descending (no)
        ///</param>
        /// <param name="bSortByValue">
        ///     Tells if performing sorting by value (true) or text (false)
        ///     Normally column values are considered numerical when sorting by value
        ///     This takes advantage of the column type determination function
        ///     IsColumnNumeric()
        ///</param>
        /// <param name="bSortByDateTime">
        ///     Performs sorting by value in datetime format, taking advantage of the
        ///     integer returned by .GetValueAsDateTimeDouble()
        ///</param>
        ///<returns>
        ///     Returns TRUE if successful or FALSE if failure.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public Boolean TableSort(int iColumn, int iRowBegin, int iRowEnd, Boolean bAscending, Boolean bSortByValue, Boolean bSortByDateTime)
        {
            if (!m_bInitiated)
            {
                return false;
            }
            // Fewer than two rows count as sorted and leave the modified flag alone.
            if (GetRows() < 2)
            {
                return true;
            }
            // Row bounds are inclusive. The whole-table overload passes GetRows() as the end,
            // which is clamped to the last row index here. A begin index past the row count
            // restarts from 0.
            if (iRowBegin > GetRows())
            {
                iRowBegin = 0;
            }
            if (iRowEnd >= GetRows())
            {
                iRowEnd = GetRows() - 1;
            }

            // The text sort orders by String.CompareTo, which follows the current culture. The
            // value sort uses GetValueAsDouble, where anything that does not parse counts as 0, or
            // uses DateTime ticks when bSortByDateTime is set.
            if (!bSortByValue && !bSortByDateTime)
            {
                //  Quick sort by text.
                TableQuickSort(iRowBegin, iRowEnd, iColumn, bAscending);
            }
            else
            {
                //  Quick sort by Value in Datetime Double format.
                TableQuickSortValue(iRowBegin, iRowEnd, iColumn, bAscending, bSortByDateTime);
            }
            m_bModified = true;

            return true;
        }

        /// <summary>
        /// This method sorts a given column by either text value or by numeric value, rows are ordered
        /// either ascending or descending.  Rows without any value are left out of the sort;
        /// the sorted rows are moved to the top of the table and the remaining rows
        /// are blanked out.
        /// </summary>
        /// <param name="iColumn"> the column to sort by </param>
        /// <param name="iRowBegin"> the first row to sort</param>
        /// <param name="iRowEnd"> the last row to sort.  If this is greater than the total rows in the Class,
        /// then iRow = total rows - 1 and will be used. </param>
        /// <param name="bAscending"></param>
        /// <param name="bSortByValue"></param>
        /// <param name="bSortByDateTime"></param>
        /// <returns></returns>
        public bool TableSortIgnoreEmpty(int iColumn, int iRowBegin, int iRowEnd, bool bAscending, bool bSortByValue, bool bSortByDateTime)
        {
            bool bValueFound;
            // The temporary table holds only rows with at least one non-empty cell, in their
            // original order. iRowBegin and iRowEnd index this compacted table, not this one. It
            // starts with 0 rows and grows through AddRows.
            ClassTable tabTemp = new ClassTable(m_iColCount, 0, m_sCharSet);

            for (int i=0; i < GetRows(); i++)
            {
                bValueFound = false;
                for (int j = 0; j < GetColumns(); j++)
                {
                    if (GetValue(j, i) != "")
                    {
                        bValueFound = true;
                        break;
                    }
                }
                if (bValueFound)
                {
                    tabTemp.AddRows(1);
                    for (int j = 0; j < GetColumns(); j++)
                    {
                        tabTemp.SetValue(j,tabTemp.GetRows()-1,GetValue(j,i));
                    }
                }
            }
            // With no non-empty row nothing is changed, and true is still returned.
            if (tabTemp.GetRows() > 0)
            {
                tabTemp.TableSort(iColumn, iRowBegin, iRowEnd, bAscending, bSortByValue, bSortByDateTime);
            
            
                for (int i = 0; i < tabTemp.GetRows(); i++)
                {
                    for (int j = 0; j < GetColumns(); j++)
                    {
                        SetValue(j, i, tabTemp.GetValue(j, i));
                    }
                }
                // Rows below the sorted block are blanked, so the row count stays the same and the
                // emptied rows end up at the bottom.
                for (int i = tabTemp.GetRows(); i < GetRows(); i++)
                {
                    for (int j = 0; j < GetColumns(); j++)
                    {
                        SetValue(j, i, "");
                    }
                }
                m_bModified = true;     
            }       
            
            return true;
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Sorts the table by a column using the quick sort algorithm,
        ///     Sorting rows ascending
        ///</summary>
        /// <param name="iColumn">
        ///     Number of table column
        ///</param>
        /// <param name="ilo">
        ///     Beginning row to sort, top
        ///</param>
        /// <param name="ihi">
        ///     Last row to sort, bottom
        ///</param>
        ///<returns>
        ///     Void, no returns
        ///</returns>
        ///-----------------------------------------------------------------------------
        private void TableQuickSort(int ilo, int ihi, int iColumn, Boolean bAscending)
        {
            if (ilo >= ihi)
            {
                return;
            }
            // The pivot value is copied out as a string before any swap, so moving its row does
            // not change it.
            String key = GetValue(iColumn, (ilo + ihi) / 2), szValueTemp;
            int i, j;
            int lo = i = ilo;
            j = ihi;
            // Three-way partition. Rows ilo..lo-1 sort before the key, lo..i-1 equal it, j+1..ihi
            // sort after it, and i..j are not yet looked at. Row j is either skipped or swapped to
            // i. If the row now at i sorts before the key, it is swapped down to lo. Rows equal to
            // the key are left out of both recursive calls.
            while (i <= j)
            {
                if((GetValue(iColumn, j).CompareTo(key) > 0 && bAscending == true) ||
                   (GetValue(iColumn, j).CompareTo(key) < 0 && bAscending == false))
                {
                    j--;
                    continue;
                }

                // A row swap exchanges every column through GetValue and SetValue, three calls per
                // column. Each SetValue also marks the table modified.
                for (int k = 0; k < GetColumns(); k++)
                {
                    szValueTemp = GetValue(k, i);
                    SetValue(k, i, GetValue(k, j));
                    SetValue(k, j, szValueTemp);
                }

                if ((GetValue(iColumn, i).CompareTo(key) < 0 && bAscending == true) ||
                   (GetValue(iColumn, i).CompareTo(key) > 0 && bAscending == false))
                {
                    for (int k = 0; k < GetColumns(); k++)
                    {
                        szValueTemp = GetValue(k, lo);
                        SetValue(k, lo, GetValue(k, i));
                        SetValue(k, i, szValueTemp);
                    }
                    lo++;
                }
                i++;
            }
            TableQuickSort(ilo, lo - 1, iColumn, bAscending);
            TableQuickSort(j + 1, ihi, iColumn, bAscending);
        }

        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Sorts the table by a column using the quick sort algorithm,
        ///     Sorting rows ascending. Values are considered numerical
        ///     or Datetime depending usser preference 
        ///     Datetime is useful if the source data is a string set as:
        ///     "yyyy-MM-dd HH:mm:ss" to sort data by when it was stored or
        ///     modified in a log table.
        ///</summary>
        /// <param name="iColumn">
        ///     Number of table column
        ///</param>
        /// <param name="ilo">
        ///     Beginning row to sort, top
        ///</param>
        /// <param name="ihi">
        ///     Last row to sort, bottom
        ///</param>
        ///<returns>
        ///     Void, no returns
        ///</returns>
        ///-----------------------------------------------------------------------------
        private void TableQuickSortValue(int ilo, int ihi, int iColumn, Boolean bAscending, Boolean bSortByDateTime)
        {
            if (ilo >= ihi)
            {
                return;
            }

            // Same partition as TableQuickSort, on doubles. Ticks held in a double around the
            // present day (about 6.3e17) are exact only to 128 ticks, 12.8 microseconds, which is
            // still finer than the whole seconds kept by TAB_DATETIMEFORMAT.
            double key = GetValueAsDouble(iColumn, (ilo + ihi) / 2, bSortByDateTime);
            String szValueTemp;
            int i, j;
            int lo = i = ilo;
            j = ihi;
            while (i <= j)
            {
                if ((GetValueAsDouble(iColumn, j, bSortByDateTime) > key && bAscending == true) ||
                   (GetValueAsDouble(iColumn, j, bSortByDateTime) < key && bAscending == false))
                {
                    j--;
                    continue;
                }

                for (int k = 0; k < GetColumns(); k++)
                {
                    szValueTemp = GetValue(k, i);
                    SetValue(k, i, GetValue(k, j));
                    SetValue(k, j, szValueTemp);
                }

                if ((GetValueAsDouble(iColumn, i, bSortByDateTime) < key && bAscending == true) ||
                   (GetValueAsDouble(iColumn, i, bSortByDateTime) > key && bAscending == false))
                {
                    for (int k = 0; k < GetColumns(); k++)
                    {
                        szValueTemp = GetValue(k, lo);
                        SetValue(k, lo, GetValue(k, i));
                        SetValue(k, i, szValueTemp);
                    }
                    lo++;
                }
                i++;
            }
            TableQuickSortValue(ilo, lo - 1, iColumn, bAscending, bSortByDateTime);
            TableQuickSortValue(j + 1, ihi, iColumn, bAscending, bSortByDateTime);
        }

        /// <summary>
        /// Returns if the column is numeric, checking TAB_NUMERIC_CHECK randomly chosen rows.
        /// </summary>
        /// <param name="iColumn">The column number to check from 0 - nColumns</param>
        /// <returns>boolean</returns>
        public Boolean IsColumnNumeric(int iColumn)
        {
            Random rand = new Random();
            int iRow;
            double d;
            for(int i = 0; i < TAB_NUMERIC_CHECK; i++)
            {
                // Rows are drawn with repetition, so one row can be checked twice and others not
                // at all, and on a mixed column the answer can differ between calls. An empty cell
                // fails double.TryParse, so a single sampled empty cell makes the column
                // non-numeric. With no rows, Next(0) returns 0, whose empty value gives false.
                iRow = rand.Next(GetRows());
                //  If 1 value is not numerical then false is as response.
                if(!double.TryParse(GetValue(iColumn, iRow), out d))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns if the column is date-time, checking TAB_NUMERIC_CHECK randomly chosen rows.
        /// Empty values are accepted.
        /// </summary>
        /// <param name="iColumn">The column number to check from 0 - nColumns</param>
        /// <returns>boolean</returns>
        public Boolean IsColumnDateTime(int iColumn)
        {
            Random rand = new Random();
            int iRow;
            String s;
            DateTime d;
            for (int i = 0; i < TAB_NUMERIC_CHECK; i++)
            {
                iRow = rand.Next(GetRows());
                s = GetValue(iColumn, iRow);
                //  If 1 value is not a date-time then false is as response.
                if (s != "" && !DateTime.TryParse(s, out d))
                {
                    return false;
                }
            }
            return true;
        }


        ///-----------------------------------------------------------------------------
        ///<summary>
        ///     Get string similarity and relation.
        ///     Returns the similarity in terms of a minimum replacement distance.
        ///     Length of strings is considered.
        ///</summary>
        /// <param name="sSource">
        ///     Source string to compare (usually exact value)
        ///</param>
        ///<param name="sCompare">
        ///     String to compare with source
        ///</param>
        ///<returns>
        ///     Returns the distance in number of characters that should be replaced
        ///     to transform the second string into the first one sSource.
        ///     If the strings have similar length it is nearer to the number of different
        ///     characters.
        ///     100 is returned if a string is empty.
        ///</returns>
        ///-----------------------------------------------------------------------------
        public int GetDamerauLevenshteinDistance(string sSource, string sCompare)
        {
            // A null or empty string on either side gives 100, above the default similarity
            // minimum of 5.
            if (string.IsNullOrEmpty(sSource))
                return 100;
            if (string.IsNullOrEmpty(sCompare))
                return 100;

            int iSource = sSource.Length;
            int iCompare = sCompare.Length;
            if (iSource == 0)
                return iCompare;
            if (iCompare == 0)
                return iSource;

            // Distance matrix
            int[] iDistancePrev = new int[iSource + 1];
            int[] iDistanceCurrent = new int[iSource + 1];

            for (int i = 0; i <= iSource; i++)
                iDistancePrev[i] = i;

            // Replacing rule
            for (int i = 1; i <= iCompare; i++)
            {
                char cWord = sCompare[i - 1];
                iDistanceCurrent[0] = i;
                for (int j = 1; j <= iSource; j++)
                {
                    // Insert, delete and substitute each cost 1, kept in two rolling rows of
                    // length iSource + 1. Adjacent transpositions have no rule of their own, so
                    // "ab" against "ba" costs 2. Example: "kitten" against "sitting" gives 3.
                    int iDist = sSource[j - 1] == cWord ? 0 : 1;
                    iDistanceCurrent[j] = Math.Min(Math.Min(iDistanceCurrent[j - 1] + 1, iDistancePrev[j] + 1), iDistancePrev[j - 1] + iDist);
                }
                //  Swap arrays
                int[] tmp = iDistancePrev;
                iDistancePrev = iDistanceCurrent;
                iDistanceCurrent = tmp;
            }
            // The swap at the end of the last pass left the finished row in iDistancePrev.
            return iDistancePrev[iSource];
        }

        #endregion
    }
}
