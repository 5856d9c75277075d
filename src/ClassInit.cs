using System;
using System.Text;
using System.IO;
using System.Globalization;

namespace TranslationKIT
{
  /// <summary>
  /// Holds all entries as one text block in m_sXMLData and finds them by plain text search, so the
  /// first match wins. The public CINIT_ fields are read at each use. FindSubString expects
  /// CINIT_LINEFEED to stay two characters long.
  /// </summary>
  public class ClassInit
  {
    // Default XML declaration
    public static string CINIT_XMLHEAD = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";

    // Default content file type
    public static string CINIT_DEFAULTTYPE = "InitFile";

    // XML tab space string
    public static string CINIT_TABSPACE = "  ";

    // XML linefeed string
    public static string CINIT_LINEFEED = "\r\n";

    // Default charset
    public static string CINIT_CHARSET_DEF = "utf-8";

    // Maximum number of supported subelements
    public static int CINIT_MAX_SUBENTRIES = 100;

    private bool     m_bXMLStyle;
    private String   m_sFileType;
    private String   m_sXMLHead;
    private String   m_sXMLTail;
    private String   m_sXMLData;
    private String   m_sCharSet;

    /// <summary>
    /// 0 at top level, and at most 1 in INI style. Clear and LoadFromString do not change it.
    /// </summary>
    private int      m_iSubEntryCount;    // current subentry level
    /// <summary>
    /// Set by every successful find and reset only by Clear and the constructor. Replacing or
    /// deleting entries does not move it, so afterwards it can point into changed text.
    /// </summary>
    private int      m_iSearchPos;        // Search continue position

    // ---------------------
    //  Public Methods
    // ---------------------

    /// <summary>
    /// This function creates a new data container for XML or non XML data.
    /// </summary>
    /// <param name="bXMLStyle"></param>
    public ClassInit( bool bXMLStyle, String sCharset )
    {
      if (bXMLStyle)
      {
        // The data is held without head and tail. They are added only in SaveToString and stripped
        // in LoadFromString, so entry searches never see the root tag.
        m_sXMLHead = CINIT_XMLHEAD + CINIT_LINEFEED + 
                     "<" + CINIT_DEFAULTTYPE + ">" + CINIT_LINEFEED;
        m_sXMLTail = "</" + CINIT_DEFAULTTYPE + ">" + CINIT_LINEFEED;
      }
      else
      {
        m_sXMLHead = "";
        m_sXMLTail = "";
      }
      m_bXMLStyle     = bXMLStyle;
      m_sXMLData      = "";
      m_sFileType     = CINIT_DEFAULTTYPE;
      m_iSearchPos    = 0;
      m_iSubEntryCount= 0;

      SetCharset( sCharset );
    }

    /// <summary>
    /// This function sets the file type.
    /// </summary>
    /// <param name="sFileType">Input value</param>
    public void SetFileType( String sFileType )
    {
      // INI style ignores the type, and GetFileType then returns "".
      if (m_bXMLStyle)
      {
        // Set the type only in the XML Style, because no kind of type information can
        // be set in a default INIFile structure
        m_sFileType = sFileType;
        m_sXMLHead  = CINIT_XMLHEAD + CINIT_LINEFEED + 
                      "<" + m_sFileType + ">" + CINIT_LINEFEED;
        m_sXMLTail  = "</" + m_sFileType + ">" + CINIT_LINEFEED;
      }
    }

    /// <summary>
    /// This function gets (other than XML style only) the file type
    /// </summary>
    /// <returns>The file type</returns>
    public String GetFileType()
    {
      if (m_bXMLStyle)
      {
         return m_sFileType;
      }
      else
      {
        // Not supported
        return "";
      }
    }

    /// <summary>
    /// This function sets the default charset
    /// </summary>
    /// <param name="sCharset">Input value.</param>
    public void SetCharset(String sCharset)
    {
      try
      {
        // The returned encoding is not kept; the call only checks the name, and an unknown name
        // throws. An empty m_sCharSet makes SaveToFile and LoadFromFile use the File defaults.
        Encoding.GetEncoding( sCharset );
        m_sCharSet = sCharset;
      }
      catch(Exception )
      {
        m_sCharSet = "";
      }
    }

    /// <summary>
    /// This function gets the default charset
    /// </summary>
    /// <returns>The charset</returns>
    public String GetCharset()
    {
      return m_sCharSet;
    }

    /// <summary>
    /// This function saves the container to a file
    /// </summary>
    /// <param name="sFileName">The name of the file to save to</param>
    /// <param name="bUseDefaultCharset">When true, no encoding is
    /// performed</param>
    /// <returns>Returns false if it fails. Possible cause is:
    /// -Access to the file was not granted or an I/O error occurred.
    /// </returns>
    public bool SaveToFile(string sFileName, bool bUseDefaultCharset)
    {
      String s;
      bool bOK = true;

      // First copy the data from the container to a string
      s = SaveToString();

      // An IOException or a denied access is turned into a false result here.
      try
      {
        // File.WriteAllText without an encoding writes UTF-8 without a byte order mark.
        if ((bUseDefaultCharset) || (m_sCharSet == ""))
        {
          // Write the data without charset encoding
          File.WriteAllText(sFileName, s);
        }
        else
        {
          // Write the data with custom charset encoding
          File.WriteAllText(sFileName, s, Encoding.GetEncoding(m_sCharSet));
        }
      }
      catch (IOException)
      {
        bOK = false;
      }
      catch (UnauthorizedAccessException)
      {
        bOK = false;
      }

      return bOK;
    }

    /// <summary>
    /// This function copies the data from the container to a string
    /// </summary>
    /// <returns>A string which holds the copied data.</returns>
    public String SaveToString()
    {
      string sData = "";

      // XML head
      if (m_bXMLStyle)
      {
        sData = m_sXMLHead;
      }

      // Data
      if (m_sXMLData.Length > 0)
      {
        sData += m_sXMLData;
      }

      // XML tail
      if (m_bXMLStyle)
      {
        sData += m_sXMLTail;
      }

      return sData;
    }

    /// <summary>
    /// This function loads the data from file
    /// </summary>
    /// <param name="sFileName">The name of the file to load from</param>
    /// <param name="bUseDefaultCharset">When true, no encoding is
    /// performed</param>
    /// <returns>Returns false if it fails. Possible causes are:
    /// -Access to the file was not granted or an I/O error occurred.
    /// -character set not supported</returns>
    public bool LoadFromFile(string sFileName, bool bUseDefaultCharset)
    {
      bool bOK = true;
      String sData = "";

      try
      {
        // Without an encoding, File.ReadAllText detects a byte order mark and otherwise reads
        // UTF-8.
        if ((bUseDefaultCharset) || (m_sCharSet == ""))
        {
          // Read the data without charset encoding
          sData = File.ReadAllText(sFileName);
        }
        else
        {
          // Read the data with custom charset encoding
          sData = File.ReadAllText(sFileName, Encoding.GetEncoding(m_sCharSet));
        }
      }
      catch (Exception )
      {
        bOK = false;
      }

      // Nothing to do
      if (bOK == false) return false;

      // Load the data to the container
      return LoadFromString(sData);
    }

    /// <summary>
    /// This function loads the container with data from a string
    /// </summary>
    /// <param name="sData">A string with data.</param>
    /// <returns>Returns false if it fails. Possible cause is an invalid XML
    /// structure.</returns>
    public bool LoadFromString(String sData)
    {
      string sType;
      int    iStart = -1;
      int    iEnd   = -1;

      // In XML style the first tag after "?>" is taken as the root. Its text between < and >
      // becomes the file type, and everything up to the matching end tag becomes the data.
      // Example: "<?xml ...?>\r\n<InitFile>\r\n  <A>1</A>\r\n</InitFile>\r\n" gives type
      // "InitFile" and data "  <A>1</A>\r\n".
      if (m_bXMLStyle)
      {
        // Search xml header
        iStart = sData.IndexOf("?>", 0);

        if (iStart != -1)
        {
          // Search type
          iStart = sData.IndexOf("<", iStart);

          if (iStart != -1)
          {
            // Get end of the type
            iEnd = sData.IndexOf(">", iStart);
          }
        }

        // file header is invalid
        if ((iStart == -1) || (iEnd == -1))
        {
          // On a bad header the file type goes back to the default and the data stays as it was.
          SetFileType(CINIT_DEFAULTTYPE);
          return false;
        }

        iStart++;
        sType = sData.Substring(iStart, iEnd - iStart);
        SetFileType(sType);

        // Move into the datas
        iStart = iEnd + 1;

        // Extract linefeeds, maybe there is none
        if (iStart < sData.Length)
        {
          // Only one CR and one LF are stripped, so the data starts at the first entry's
          // indentation, as AddString writes it.
          if (sData[iStart] == '\r') iStart++;
          if ((iStart < sData.Length) && (sData[iStart] == '\n')) iStart++;
        }

        // iStart now contains the start to copy the data

        // Search now for end tag
        sType = "</" + sType + ">";
        iEnd = sData.IndexOf(sType, iStart);

        // The file type has already been taken from the text at this point, but the data is left
        // unchanged.
        if (iEnd == -1) return false;

        // Load the data
        m_sXMLData = sData.Substring(iStart, iEnd - iStart);
      }
      else
      {
        // ini
        m_sXMLData = sData;
      }

      return true;
    }

    /// <summary>
    /// This function deletes all data.
    /// </summary>
    public void Clear()
    {
      // The nesting level and the file type stay as they are.
      m_sXMLData   = "";
      m_iSearchPos = 0;
    }

    /// <summary>
    /// This function deletes an entry.
    /// </summary>
    /// <param name="sEntry"></param>
    /// <returns>Returns false if the element could not be found.</returns>
    public bool EntryDeleteString(String sEntry)
    {
      // Removes only the first entry with this name, together with its linefeed. The indentation
      // in front of it stays.
      return DeleteString(sEntry, "");
    }

    /// <summary>
    /// This function checks if a element was found
    /// </summary>
    /// <param name="sEntryName"></param>
    /// <returns>Returns false if the element could not be found.</returns>
    public bool IsEntryFound(String sEntryName)
    {
      String s = "";
      return IsStringFound (0, sEntryName, ref s);
    }

    /// <summary>
    /// This function first searches an entry and tries to change it. Unless
    /// there is such an entry, the packer adds an entry (XML Style) or changes it
    /// (Default Style).
    /// </summary>
    /// <param name="sEntryName">Name of the entry to change.</param>
    /// <param name="sEntryValue">String, integer, bool or byte array for XML
    /// Style or value for Default Style.</param>
    /// <param name="bAllowAdd">If no such entry could not be found this- variable
    /// allows for adding.</param>
    /// <returns>Returns false if the item could not be found. If bAllowAdd was
    /// set to true, the function returns false anyway if no element could not
    /// be added. In XML Style no element could not be added in the SubEntry level.</returns>
    public bool EntrySetString(String sEntryName, String sEntryValue, bool bAllowAdd)
    {
      String sValue;

      if (m_bXMLStyle)
      {
        sValue = "<" + sEntryName + ">" + sEntryValue + "</" + sEntryName + ">" +
                 CINIT_LINEFEED;
      }
      else
      {
        sValue = sEntryName + "=\"" + sEntryValue + "\"" + CINIT_LINEFEED;
      }


      // Only the first entry with this name is replaced, and later duplicates stay. sValue carries
      // no indentation, because DeleteString keeps the original's.
      bool bOK = DeleteString(sEntryName, sValue);

      if (!bOK)
      {
        // A new entry is appended to the end of the data at the current SubEntryBegin level. It is
        // not placed where a section would hold it.
        if (bAllowAdd)
        {
          // Add a new one
          EntryAddString(sEntryName, sEntryValue);
          bOK = true;
        }
      }

      return bOK;
    }

    /// <summary>
    /// This function first searches an entry and tries to change it. Unless
    /// there is such an entry, the packer adds an entry (XML Style) or changes it
    /// (Default Style).
    /// </summary>
    /// <param name="sEntryName">Name of the entry to change.</param>
    /// <param name="iEntryValue">Integer value to set.</param>
    /// <returns>Returns false if the item could not be found. If bAllowAdd was
    /// set to true, the function returns false anyway if no element could not
    /// be added. In XML Style no element could not be added in the SubEntry level.</returns>
    public bool EntrySetInt(String sEntryName, int iEntryValue)
    {
      // bAllowAdd is false here and in the other typed setters. A missing entry is therefore not
      // created, and false is returned.
      return EntrySetString(sEntryName, iEntryValue.ToString(), false);
    }

    /// <summary>
    /// This function first searches an entry and tries to change it. Unless
    /// there is such an entry, the packer adds an entry (XML Style) or changes it
    /// (Default Style).
    /// </summary>
    /// <param name="sEntryName">Name of the entry to change.</param>
    /// <param name="fEntryValue">Float value to set.</param>
    /// <returns>Returns false if the item could not be found.
    /// In XML Style no element could not be added in the SubEntry level.</returns>
    public bool EntrySetFloat(String sEntryName, float fEntryValue)
    {
      String s;

      try
      {
        // InvariantCulture keeps a dot as the decimal separator whatever the system locale,
        // matching the parse in EntryGetFloat.
        s = fEntryValue.ToString(CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
        s = "";
      }

      return EntrySetString(sEntryName, s, false);
    }

    /// <summary>
    /// This function first searches an entry and tries to change it. Unless
    /// there is such an entry, the packer adds an entry (XML Style) or changes it
    /// (Default Style).
    /// </summary>
    /// <param name="sEntryName">Name of the entry to change.</param>
    /// <param name="bEntryValue">bool value to set.</param>
    /// <returns>Returns false if the item could not be found.
    /// In XML Style no element could not be added in the SubEntry level.</returns>
    public bool EntrySetBool(String sEntryName, bool bEntryValue)
    {
      string s = "0";

      if (bEntryValue == true)
      {
        s = "1";
      }

      return EntrySetString(sEntryName, s, false);
    }

    /// <summary>
    /// This function first searches an entry and tries to change it. Unless
    /// there is such an entry, the packer adds an entry (XML Style) or changes it
    /// (Default Style).
    /// </summary>
    /// <param name="sEntryName">Name of the entry to change.</param>
    /// <param name="baValue">byte value to set.</param>
    /// <returns>Returns false if the item could not be found.
    /// In XML Style no element could not be added in the SubEntry level.</returns>
    public bool EntrySetByte(String sEntryName, byte[] baValue)
    {
      string s = "";

      s = ByteToString(baValue);

      return EntrySetString(sEntryName, s, false);
    }

    /// <summary>
    /// This function adds an element. Even if the element already exists
    /// it will be added with the same name. If the current entry level is
    /// more than in the SubEntry level an error will be set (if
    /// bEntryValue is not zero).
    /// </summary>
    /// <param name="sEntryName">Name of the entry to change.</param>
    /// <param name="sEntryValue">String, integer, bool or byte array for XML
    /// Style or value for Default Style.</param>
    public void EntryAddString(String sEntryName, string sEntryValue)
    {
      String sValue;

      if (m_bXMLStyle)
      {
        // The value is written as given, with no escaping. In INI style a value holding a quote is
        // cut short when read back. In XML style the same happens to a value holding its own
        // closing tag.
        sValue = "<" + sEntryName + ">" + sEntryValue + "</" + sEntryName + ">" +
                 CINIT_LINEFEED;
      }
      else
      {
        sValue = sEntryName + "=\"" + sEntryValue + "\"" + CINIT_LINEFEED;
      }

      AddString(sValue);
    }

    /// <summary>
    /// This function adds an element. Even if the element already exists
    /// it will be added with the same name.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to change.</param>
    /// <param name="iEntryValue">Integer value to add.</param>
    public void EntryAddInt(String sEntryName, int iEntryValue)
    {
      EntryAddString(sEntryName, iEntryValue.ToString());
    }

    /// <summary>
    /// This function adds an element. Even if the element already exists
    /// it will be added with the same name.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to change.</param>
    /// <param name="fEntryValue">Float value to add.</param>
    public void EntryAddFloat(String sEntryName, float fEntryValue)
    {
      String s;
      try
      {
        s = fEntryValue.ToString(CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
        s = "";
      }
      EntryAddString(sEntryName, s);
    }

    /// <summary>
    /// This function adds an element. Even if the element already exists
    /// it will be added with the same name.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to change.</param>
    /// <param name="bEntryValue">bool value to add.</param>
    public void EntryAddBool(String sEntryName, bool bEntryValue)
    {
      String s = "0";

      if (bEntryValue == true)
      {
        s = "1";
      }

      EntryAddString(sEntryName, s);
    }

    /// <summary>
    /// This function adds an element. Even if the element already exists
    /// it will be added with the same name.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to change.</param>
    /// <param name="baValue">byte value to add.</param>
    public void EntryAddByte(String sEntryName, byte[] baValue)
    {
      String s = "";

      s = ByteToString(baValue);

      EntryAddString(sEntryName, s);
    }

    /// <summary>
    /// This function returns the value of an element. If the function could not
    /// find the element, the default value is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <param name="sDefaultValue">Default value to return if the element could not be found.</param>
    /// <returns>The searched value</returns>
    public String EntryGetString(String sEntryName, String sDefaultValue)
    {
      String s = FindString(0, sEntryName);
      // An entry that exists with an empty value also gets the default. EntryGetStringEmptyAllowed
      // tells these two cases apart.
      if (s.Length <= 0) s = sDefaultValue; // No such entry or empty

      return s;
    }

    /// <summary>
    /// This function returns the value of an element. This function returns empty
    /// values if a specified element was found but contains no value.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <param name="sDefaultValue">Default value to return if the element could not be found.</param>
    /// <returns>The searched value.</returns>
    public String EntryGetStringEmptyAllowed(String sEntryName, String sDefaultValue)
    {
      String sResult = "";

      if (IsStringFound(0, sEntryName, ref sResult) == false)
      {
        sResult = sDefaultValue;
      }

      return sResult;
    }
    /// <summary>
    /// This function returns the value of an element. If the function could not
    /// find the element, the default value is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <param name="iDefaultValue">Default value to return if the element could not be found.</param>
    /// <returns>The searched value.</returns>
    public int EntryGetInt(String sEntryName, int iDefaultValue)
    {
      String s = FindString(0, sEntryName);

      // A value that int.Parse rejects yields 0 from StringToInteger, not iDefaultValue.
      if (s.Length == 0) return iDefaultValue;

      return StringToInteger(s);
    }

    /// <summary>
    /// This function returns the value of an element. If the function could not
    /// find the element, the default value is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <param name="fDefaultValue">Default value to return if the element could not be found.</param>
    /// <returns>The searched value.</returns>
    public float EntryGetFloat(String sEntryName, float fDefaultValue)
    {
      String s;
      float fValue = fDefaultValue;

      s = FindString(0, sEntryName);

      if (s.Length == 0) return fDefaultValue;

      try
      {
        // A value that does not parse falls back to fDefaultValue, unlike EntryGetInt.
        fValue = float.Parse(s, CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
        fValue = fDefaultValue;
      }

      return fValue;
    }

    /// <summary>
    /// This function returns the value of an element. If the function could not
    /// find the element, the default value is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <param name="bDefaultValue">Default value to return if the element could not be found.</param>
    /// <returns>The searched value.</returns>
    public bool EntryGetBool(String sEntryName, bool bDefaultValue)
    {
      String s = FindString(0, sEntryName);

      if (s.Length == 0) return bDefaultValue;

      // Only a value parsing to 1 reads as true, so "true" or "2" read as false.
      return 1 == StringToInteger(s);
    }

    /// <summary>
    /// This function returns the value of an element. If the function could not
    /// find the element, the default value is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <param name="baDefaultValue">Default value to return if the element could not be found.</param>
    /// <returns>The searched value.</returns>
    public byte[] EntryGetByte(String sEntryName, byte[] baDefaultValue)
    {
      String sValue = FindString(0, sEntryName);

      if (sValue.Length == 0) return baDefaultValue;

      // An odd-length value gives null instead of baDefaultValue. A pair that is not hex makes
      // byte.Parse throw, and nothing here catches it.
      return StringToByte(sValue);
    }

    /// <summary>
    /// This function returns the value of the next element that matches the name as the input
    /// parameter. If the function could not find other elements, an empty string is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <returns>The value or an empty string, if no other element could be found.</returns>
    public String EntryGetNextString(String sEntryName)
    {
      // Continues after the last successful find of any name, not only of sEntryName. An
      // IsEntryFound call in between therefore moves the starting point too.
      return FindString(m_iSearchPos, sEntryName);
    }

    /// <summary>
    /// This function returns the value of the next element that matches the name as the input
    /// parameter. If the function could not find other elements, 0 is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <returns>The value or 0, if no other element could be found.</returns>
    public int EntryGetNextInt(String sEntryName)
    {
      String s = FindString(m_iSearchPos, sEntryName);

      return StringToInteger(s);
    }

    /// <summary>
    /// This function returns the value of the next element that matches the name as the input
    /// parameter. If the function could not find other elements, false is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <returns>The value or false, if no other element could be found.</returns>
    public bool EntryGetNextBool(String sEntryName)
    {
      String s =  FindString(m_iSearchPos, sEntryName);

      return 1 == StringToInteger(s);
    }

    /// <summary>
    /// This function adds a sub element. A sub element must be closed with
    /// SubEntryEnd. Any kind of subelements could not be added. Normally in
    /// Initfiles and XML ones.
    /// </summary>
    /// <param name="sSubEntryName">The name of the subelement</param>
    public void SubEntryBegin(String sSubEntryName)
    {
      String sValue;

      // Past the limit (CINIT_MAX_SUBENTRIES levels in XML style, one section in INI style)
      // nothing is written and the level stays. Entries that follow then land at the outer level.
      if (m_bXMLStyle)
      {
        // XML style
        // Check for maximum entries
        if ((m_iSubEntryCount + 1) > CINIT_MAX_SUBENTRIES)
        {
          return;
        }

        sValue = "<" + sSubEntryName + ">" + CINIT_LINEFEED;
      }
      else
      {
        // INI style, only allow one
        if ((m_iSubEntryCount + 1) > 1)
        {
          // Only one subelement is allowed in INIT style
          return;
        }

        // An INI section has no end marker, so SubEntryEnd only writes an empty line.
        sValue = "[" + sSubEntryName + "]" + CINIT_LINEFEED;
      }

      AddString(sValue);

      // Incremented after AddString, so the header sits at the outer depth and its entries one
      // level deeper.
      m_iSubEntryCount++;
    }

    /// <summary>
    /// After the sub elment is filled with elements it must be closed with
    /// this function. A sub element must be closed with
    /// SubEntryEnd. Any kind of subelements could not be added. Normally in
    /// Initfiles and XML ones.
    /// </summary>
    /// <param name="sSubEntryName">The name of the subelement</param>
    public void SubEntryEnd(String sSubEntryName)
    {
      String sValue;

      // Check for correct closure
      if ((m_iSubEntryCount - 1) < 0) return;

      if (m_bXMLStyle)
      {
        sValue = "</" + sSubEntryName + ">" + CINIT_LINEFEED;
      }
      else
      {
        sValue = CINIT_LINEFEED; // INIT has no order
      }

      AddString(sValue);

      // Decremented after AddString, so in XML style the closing tag gets the same indentation as
      // the entries inside it.
      m_iSubEntryCount--;
    }

    /// <summary>
    /// This function returns the value of an element. If the function could not
    /// find the element, the default value is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <param name="sSubEntryName">Name of the subentry to search.</param>
    /// <returns>The value or an empty string, if no other element could be found.</returns>
    public String SubEntryGetString(String sEntryName, String sSubEntryName)
    {
      return FindSubString(0, sEntryName, sSubEntryName);
    }

    /// <summary>
    /// This function returns the value of an element. If the function could not
    /// find the element, 0 is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <param name="sSubEntryName">Name of the subentry to search.</param>
    /// <returns>The value or 0, if no other element could be found.</returns>
    public int SubEntryGetInt(String sEntryName, String sSubEntryName)
    {
      String s = FindSubString(0, sEntryName, sSubEntryName);
      return StringToInteger(s);
    }

    /// <summary>
    /// This function returns the value of an element. If the function could not
    /// find the element, false is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <param name="sSubEntryName">Name of the subentry to search.</param>
    /// <returns>The value or false, if no other element could be found.</returns>
    public bool SubEntryGetBool(String sEntryName, String sSubEntryName)
    {
      String s = FindSubString(0, sEntryName, sSubEntryName);
      return 1 == StringToInteger(s);
    }

    /// <summary>
    /// This function returns the value of the next element that matches the entry
    /// and subentry name as the input parameter. If the function could not find
    /// other elements, an empty string is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <param name="sSubEntryName">Name of the subentry to search.</param>
    /// <returns>The value or an empty string, if no other element could be found.</returns>
    public String SubEntryGetNextString(String sEntryName, String sSubEntryName)
    {
      return FindSubString(m_iSearchPos, sEntryName, sSubEntryName);
    }

    /// <summary>
    /// This function returns the value of the next element that matches the entry
    /// and subentry name as the input parameter. If the function could not find
    /// other elements, 0 is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <param name="sSubEntryName">Name of the subentry to search.</param>
    /// <returns>The value or 0, if no other element could be found.</returns>
    public int SubEntryGetNextInt(String sEntryName, String sSubEntryName)
    {
      String s = FindSubString(m_iSearchPos, sEntryName, sSubEntryName);
      return StringToInteger(s);
    }

    /// <summary>
    /// This function returns the value of the next element that matches the entry
    /// and subentry name as the input parameter. If the function could not find
    /// other elements, false is returned.
    /// </summary>
    /// <param name="sEntryName">Name of the entry to search.</param>
    /// <param name="sSubEntryName">Name of the subentry to search.</param>
    /// <returns>The value or false, if no other element could be found.</returns>
    public bool SubEntryGetNextBool(String sEntryName, String sSubEntryName)
    {
      String s = FindSubString(m_iSearchPos, sEntryName, sSubEntryName);
      return 1 == StringToInteger(s);
    }

    // ---------------------
    //  Private Methods
    // ---------------------

    /// <summary>
    /// This function searchs sSearchVal inside m_sXMLData from Pos iBegin
    /// takes this value and sets m_iSearchPos to the end of the entry.
    /// If the value is not found an empty string is returned, otherwise
    /// the string between the tags or the equal sign. So the sSearchVal
    /// is searched but the return value is the value between between this
    /// value.
    /// </summary>
    /// <param name="iBegin">First search position.</param>
    /// <param name="sSearchVal">Value to search.</param>
    /// <returns>The found value or empty if nothing was found.</returns>
    private String FindString(int iBegin, String sSearchVal)
    {
      int    pos1;
      int    pos2;
      String sSearch;

      if (m_bXMLStyle)
      {
        sSearch = "<" + sSearchVal + ">";
      }
      else
      {
        sSearch = sSearchVal + "=\"";
      }

      // Search start
      pos1 = m_sXMLData.IndexOf(sSearch, iBegin);

      if (pos1 == -1)
        return "";

      // value was found, modify pos1 to contain the
      // first value character
      pos1 = pos1 + sSearch.Length;

      if (m_bXMLStyle)
      {
        sSearch = "</" + sSearchVal + ">";
      }
      else
      {
        sSearch = "\"";
      }

      // Now search the end of the value
      pos2 = m_sXMLData.IndexOf(sSearch, pos1);

      if (pos2 == -1)
        return "";

      // The Next getters continue from here. To read duplicates, make one call that starts at 0,
      // then call a Next getter until it returns an empty result. A failed search leaves the
      // position unchanged.
      m_iSearchPos = pos2 + sSearch.Length; // for next search

      // Get and return substring
      return m_sXMLData.Substring(pos1, pos2 - pos1);
    }

    /// <summary>
    /// Same search as FindString, but it reports presence separately, so an empty value can be told
    /// apart from a missing entry. sResultValue is untouched when false is returned.
    /// </summary>
    private bool IsStringFound(int iBegin, String sSearchVal, ref String sResultValue)
    {
      int    pos1;
      int    pos2;
      String sSearch;

      if (m_bXMLStyle)
      {
        sSearch = "<" + sSearchVal + ">";
      }
      else
      {
        sSearch = sSearchVal + "=\"";
      }

      // Search start
      pos1 = m_sXMLData.IndexOf(sSearch, iBegin);

      if (pos1 == -1)
        return false;

      // value was found, modify pos1 to contain the
      // first value character
      pos1 = pos1 + sSearch.Length;

      if (m_bXMLStyle)
      {
        sSearch = "</" + sSearchVal + ">";
      }
      else
      {
        sSearch = "\"";
      }

      // Now search the end of the value
      pos2 = m_sXMLData.IndexOf(sSearch, pos1);

      if (pos2 == -1)
        return false;

      m_iSearchPos = pos2 + sSearch.Length; // for next search

      // Get and return substring
      sResultValue = m_sXMLData.Substring(pos1, pos2 - pos1);

      return true;
    }

    /// <summary>
    /// Finds a section header, which is "[name]" in INI style, and then the first entry named
    /// sSubSearchVal after it. On success m_iSearchPos is set behind the value. On failure it is
    /// left unchanged.
    /// </summary>
    private String FindSubString(int iBegin, String sSearchVal, String sSubSearchVal)
    {
      int    iStart;
      int    iEnde;
      String sSearch;

      if (m_bXMLStyle)
      {
        sSearch = "<" + sSearchVal + ">";
      }
      else
      {
        sSearch = "[" + sSearchVal + "]";
      }

      // Search start
      iStart = m_sXMLData.IndexOf(sSearch, iBegin);

      if (iStart == -1)
        return "";

      // value was found, make iBegin relative
      iStart = iStart + sSearch.Length + 2; // + lf

      if (m_bXMLStyle)
      {
        sSearch = "<" + sSubSearchVal + ">";
      }
      else
      {
        sSearch = sSubSearchVal + "=\"";
      }

      // Search doutbe start
      iStart = m_sXMLData.IndexOf(sSearch, iStart);

      if (iStart == -1)
        return "";

      // value was found, modify pos1 to contain the
      // first value character
      iStart = iStart + sSearch.Length;

      if (m_bXMLStyle)
      {
        sSearch = "</" + sSubSearchVal + ">";
      }
      else
      {
        sSearch = "\"";
      }

      // Now search the end of the value
      iEnde = m_sXMLData.IndexOf(sSearch, iStart);

      if (iEnde == -1)
        return "";

      m_iSearchPos = iEnde + sSearch.Length; // for next search

      // Get and return substring
      return m_sXMLData.Substring(iStart, iEnde - iStart);
    }

    /// <summary>
    /// Indents sValue by one CINIT_TABSPACE per level, and XML style adds one level for the root
    /// element. Example: in XML style inside one section there are 2 levels, giving "
    /// &lt;A&gt;1&lt;/A&gt;\r\n". In INI style at top level there is no indentation.
    /// </summary>
    public void AddString(String sValue)
    {
      String sTmp = "";
      int    iMax = m_iSubEntryCount;

      // Add the tab space depending on the level
      if (m_bXMLStyle)
      {
        iMax++;
      }

      for (int i = 0; i < iMax; i++)
      {
        sTmp = sTmp + CINIT_TABSPACE;
      }

      sTmp = sTmp + sValue;

      m_sXMLData = m_sXMLData + sTmp;
    }

    /// <summary>
    /// Replaces the first entry named sValue with sInsertVal, from its opening text through its
    /// closing tag or quote and the following CINIT_LINEFEED. An empty sInsertVal deletes the
    /// entry. The indentation in front of the entry stays in the data, so a replacement keeps the
    /// old entry's depth. Returns false and changes nothing when the start or the end is not found.
    /// </summary>
    private bool DeleteString(String sValue, String sInsertVal)
    {
      String sSearch;       // start search value
      String sSearchEnd;    // end search value
      String sStart;        // first part of the string
      String sData;         // second part of the string
      int iStart;           // start tag position
      int iEnd;             // end position
      int iLaenge = 0;    // length of sData

      if (m_bXMLStyle)
      {
        sSearch = "<" + sValue + ">";
      }
      else
      {
        sSearch = sValue + "=\"";
      }

      // Search start value
      iStart = m_sXMLData.IndexOf(sSearch, 0);

      if (iStart == -1)
        return false;

      if (m_bXMLStyle)
      {
        sSearchEnd = "</" + sValue + ">";
      }
      else
      {
        sSearchEnd = "\"";
      }

      // Search end
      iEnd = m_sXMLData.IndexOf(sSearchEnd, iStart+sSearch.Length);

      if (iEnd == -1)
        return false;

      iEnd = iEnd + sSearchEnd.Length;

      // Copy Start
      sStart = m_sXMLData.Substring(0, iStart);

      // Extract linefeed, maybe there are none, or only a LF
      if ((iEnd < m_sXMLData.Length) && (m_sXMLData[iEnd] == '\r')) iEnd++;
      if ((iEnd < m_sXMLData.Length) && (m_sXMLData[iEnd] == '\n')) iEnd++;

      // Copy end
      iLaenge = m_sXMLData.Length - iEnd;

      if (iLaenge > 0)
      {
        sData = m_sXMLData.Substring(iEnd, iLaenge);
      }
      else
      {
        sData = "";
      }

      // Now build the string
      m_sXMLData = sStart + sInsertVal + sData;

      return true;
    }

    /// <summary>
    /// Convert a string to a float and return the float of the string.
    /// </summary>
    /// <param name="sValue">Input string.</param>
    /// <param name="fDefaultValue">Default value to return
    /// if the string can not converted to a float.</param>
    /// <returns></returns>
    private float StringToFloat(String sValue, float fDefaultValue)
    {
      if (sValue.Length == 0) return fDefaultValue;

      try
      {
        return float.Parse(sValue, CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
        return fDefaultValue;
      }
    }

    /// <summary>
    /// Convert a string containing an integer to an int.
    /// </summary>
    /// <param name="sValue">The input string.</param>
    /// <returns>Integer value contained in sValue</returns>
    private int StringToInteger(String sValue)
    {
      int iTmp = 0;

      try
      {
        if ((sValue != null) && (sValue.Length > 0))
        {
          // Null, empty or unparsable text gives 0. int.Parse uses the current culture here, while
          // the float methods use the invariant culture.
          iTmp = int.Parse(sValue);
        }
      }
      catch (Exception)
      {
        iTmp = 0;
      }

      return iTmp;
    }

    /// <summary>
    /// Example: { 0x0A, 0xFF } becomes "0A-FF" from BitConverter, then "0aff". An empty array gives
    /// "", which the getters treat as missing.
    /// </summary>
    private String ByteToString(byte[] baArray)
    {
      if (baArray.Length == 0) return "";

      return BitConverter.ToString(baArray).Replace("-", "").ToLowerInvariant();
    }

    /// <summary>
    /// Inverse of ByteToString: "0aff" gives { 0x0A, 0xFF }. Hex digits in either case are
    /// accepted.
    /// </summary>
    private byte[] StringToByte(String sString)
    {
      byte[] baData = null;

      if ((sString.Length == 0) || (((sString.Length % 2) == 1))) return null;

      // Each value is a byte
      baData = new byte[(sString.Length / 2)];

      for (int i = 0; i < sString.Length / 2; i++)
      {
        // extract one byte
        String sTmp = sString.Substring(i * 2, 2);
        // convert
        baData[i] = byte.Parse(sTmp, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
      }

      return baData;
    }
  }
}
