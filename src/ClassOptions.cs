using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace TranslationKIT
{
    /// <summary>
    /// The program's settings, paths and file helpers. FrmTranskit creates the one instance and
    /// hands it to every dialog.
    /// </summary>
    public class ClassOptions
    {
        // program
        public static string TRANSKIT_TITLE = "Translation KIT";
        public static string TRANSKIT_VERSION = "1.0.0";
        public static string TRANSKIT_FILE = "TransKit.ini";
        public static string TRANSKIT_LICENSE_FILE = "License.txt";
        public static string TRANSKIT_README_FILE = "Changes.txt";
        public static string TRANSKIT_STORAGE_PORTABLE = "TransKitPortable.ini";
        public static string TRANSKIT_STORAGE = "Storage.ini";
        public static string TRANSKIT_UNINST_EXE = "Uninstall.exe";
        public static string TRANSKIT_EDITOR_FONT = "Courier New";
        public static string TRANSKIT_VERSION_CHECK_WEBLINK = "http://www.vendor.example/";
        public static string TRANSKIT_VERSION_CHECK = "transkit_update.html";

        // list view columns
        public static int TRANSKIT_COL_NAME = 0;
        public static int TRANSKIT_COL_FILE = 1;

        // languages and charsets
        public static string TRANSKIT_DEF_LANGUAGE = "English";
        public static string LANGUAGE_INTERNAL = "English";
        public static string LANGUAGE_GERMAN = "Deutsch";
        public static string TRANSKIT_ENCODING_DEF = "windows-1252";
        public static string TRANSKIT_ENCODING_FORCE = "windows-1252";
        public static string TRANSKIT_ENCODING_UTF8 = "utf-8";

        // paths
        public static string TRANSKIT_PATHSEPARATOR = Path.DirectorySeparatorChar.ToString();
        public static string ALTERNATE_PATH = "Northwind";
        public static string TRANSKIT_APP_FOLDER = "TranslationKIT";

        // info file of each program registered for translation, and its keys
        public static string TRANSKIT_INFO = "TransKitInfo.ini";
        public static string TRANSKIT_INFO_INSTALLDIR = "InstallDir";
        public static string TRANSKIT_INFO_LANGUAGEFILE = "LanguagesIniFile";
        public static string TRANSKIT_INFO_INIFILE = "SettingsIniFile";
        public static string TRANSKIT_INFO_VERSION = "Version";

        // languages files: the program's own beside the exe, and every index file. ClassInit finds
        // the first 'Key="' anywhere, so no key may end with another key.
        public static string LANGUAGE_FILE = "Languages.ini";
        public static string LANGUAGE_DEFAULT = "DefaultLanguage";
        public static string LANGUAGE_NAME = "LanguageName";
        public static string LANGUAGE_FILENAME = "LanguageFile";
        public static string LANGUAGE_EXTENSION = ".ini";

        // folders and files
        public string m_sHomeBase = "";
        public string m_sAppDir = "";
        public string m_sPathSeparator = TRANSKIT_PATHSEPARATOR;
        public string m_sIniFile = "";
        public string m_sLicenseFile = "";
        public string m_sReadMeFile = "";
        public string m_sPortableSavePath = "";

        // user interface language
        public string m_sCharsetInternal = TRANSKIT_ENCODING_UTF8;
        public string m_sLanguagesFile = "";
        public string m_sLanguageFile = "";
        public string m_sLanguageName = "";
        public bool m_bNoIniLanguageName = false;

        // options
        public bool m_bStartWithWizard = false;
        public bool m_bEnableTools = false;
        public bool m_bCharsetAutoDetect = true;
        public string m_sExternalEditor = "";
        public ClassFormColors m_tFormColors = new ClassFormColors();

        // fonts
        public bool m_bUseBuildInFont = false;
        public bool m_bUseFontSettings = false;
        public string m_sFontName = "";
        public float m_fFontSize = 0;
        public string m_sFontName2 = "";
        public float m_fFontSize2 = 0;
        public Font m_tFont = SystemFonts.IconTitleFont;
        public Font m_tFont2 = new Font(TRANSKIT_EDITOR_FONT, SystemFonts.IconTitleFont.Size + 2);

        // window positions
        public ClassFormPosition m_tPosMainForm = new ClassFormPosition();
        public ClassFormPosition m_tPosEditorForm = new ClassFormPosition();
        public ClassFormPosition m_tPosCompareForm = new ClassFormPosition();

        // search and replace history, newest first
        public string[] m_saFindBuffer = new string[0];
        public string[] m_saReplaceBuffer = new string[0];

        // the program being translated
        public string m_sAppName = "";
        public string m_sAppLanguagesIniFile = "";
        public string m_sAppDefaultLanguage = "";
        public string m_sAppTranslationBaseName = "";
        public string m_sAppCurrentTranslationIniFile = "";
        public string m_sApplicationSettingsFile = "";
        public int m_iDefaultLanguageIndex = -1;
        public bool m_bModified = false;

        /// <summary>
        /// m_sHomeBase is the folder of the program's exe and m_sAppDir the settings folder, both
        /// ending with the separator. bCreate creates the settings folder.
        /// </summary>
        public void InitHomeFolders(bool bCreate)
        {
            m_sPathSeparator = TRANSKIT_PATHSEPARATOR;

            m_sHomeBase = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + m_sPathSeparator;

            m_sAppDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                        + m_sPathSeparator + ALTERNATE_PATH
                        + m_sPathSeparator + TRANSKIT_APP_FOLDER + m_sPathSeparator;

            if (bCreate)
            {
                try
                {
                    Directory.CreateDirectory(m_sAppDir);
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Reads the options file. A missing file keeps the defaults.
        /// </summary>
        public bool LoadIniFile(string sFileName)
        {
            ClassInit tInit = new ClassInit(false, m_sCharsetInternal);

            if (!File.Exists(sFileName) || !tInit.LoadFromFile(sFileName, false))
            {
                return false;
            }

            m_bEnableTools = tInit.EntryGetBool("EnableTools", m_bEnableTools);
            m_bStartWithWizard = tInit.EntryGetBool("StartWithWizard", m_bStartWithWizard);
            m_sExternalEditor = tInit.EntryGetString("ExternalEditor", m_sExternalEditor);
            m_bCharsetAutoDetect = tInit.EntryGetBool("CharsetAutoDetect", m_bCharsetAutoDetect);

            m_bUseBuildInFont = tInit.EntryGetBool("UseBuildInFont", m_bUseBuildInFont);
            m_bUseFontSettings = tInit.EntryGetBool("UseFontSettings", m_bUseFontSettings);
            m_sFontName = tInit.EntryGetString("FontName", m_sFontName);
            m_fFontSize = tInit.EntryGetFloat("FontSize", m_fFontSize);
            m_sFontName2 = tInit.EntryGetString("FontName2", m_sFontName2);
            m_fFontSize2 = tInit.EntryGetFloat("FontSize2", m_fFontSize2);
            m_tFont2 = CreateFont(m_sFontName2, m_fFontSize2, m_tFont2);

            m_sLanguageName = tInit.EntryGetString("GuiLanguage", m_sLanguageName);
            m_sLanguageFile = tInit.EntryGetString("GuiLanguageFile", m_sLanguageFile);
            m_bNoIniLanguageName = tInit.EntryGetBool("NoIniLanguageName", m_bNoIniLanguageName);

            m_tPosMainForm.LoadFromClassInit(tInit, "PosMainForm");
            m_tPosEditorForm.LoadFromClassInit(tInit, "PosEditorForm");
            m_tPosCompareForm.LoadFromClassInit(tInit, "PosCompareForm");

            m_tFormColors.LoadFromClassInit(tInit, null);

            return true;
        }

        /// <summary>
        /// Writes the options file in the internal charset.
        /// </summary>
        public bool SaveIniFile(string sFileName)
        {
            ClassInit tInit = new ClassInit(false, m_sCharsetInternal);

            tInit.EntryAddBool("EnableTools", m_bEnableTools);
            tInit.EntryAddBool("StartWithWizard", m_bStartWithWizard);
            tInit.EntryAddString("ExternalEditor", m_sExternalEditor);
            tInit.EntryAddBool("CharsetAutoDetect", m_bCharsetAutoDetect);

            tInit.EntryAddBool("UseBuildInFont", m_bUseBuildInFont);
            tInit.EntryAddBool("UseFontSettings", m_bUseFontSettings);
            tInit.EntryAddString("FontName", m_sFontName);
            tInit.EntryAddFloat("FontSize", m_fFontSize);
            tInit.EntryAddString("FontName2", m_sFontName2);
            tInit.EntryAddFloat("FontSize2", m_fFontSize2);

            tInit.EntryAddString("GuiLanguage", m_sLanguageName);
            tInit.EntryAddString("GuiLanguageFile", m_sLanguageFile);
            tInit.EntryAddBool("NoIniLanguageName", m_bNoIniLanguageName);

            m_tPosMainForm.SaveToClassInit(tInit, "PosMainForm");
            m_tPosEditorForm.SaveToClassInit(tInit, "PosEditorForm");
            m_tPosCompareForm.SaveToClassInit(tInit, "PosCompareForm");

            m_tFormColors.SaveToClassInit(ref tInit);

            try
            {
                return tInit.SaveToFile(sFileName, false);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The font of that name and size, or tFallback when there is none.
        /// </summary>
        public Font CreateFont(string sFontName, float fFontSize, Font tFallback)
        {
            if (sFontName == "" || fFontSize <= 0)
            {
                return tFallback;
            }

            try
            {
                return new Font(sFontName, fFontSize);
            }
            catch (Exception)
            {
                return tFallback;
            }
        }

        /// <summary>
        /// Scales a value given for 96 dpi to the screen's dpi.
        /// </summary>
        public int CalcDPIValue(int iValue)
        {
            try
            {
                using (Graphics tGraphics = Graphics.FromHwnd(IntPtr.Zero))
                {
                    return (int)Math.Round(iValue * tGraphics.DpiX / 96f);
                }
            }
            catch (Exception)
            {
                return iValue;
            }
        }

        /// <summary>
        /// Opens a file, folder or link with the system's handler. Failures are swallowed.
        /// </summary>
        public void StartProcess(string sTarget)
        {
            try
            {
                Process.Start(sTarget);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Copies a folder with its subfolders; false on error.
        /// </summary>
        public bool CopyFolder(string sSourceFolder, string sDestinationFolder)
        {
            try
            {
                Directory.CreateDirectory(sDestinationFolder);

                foreach (string sFile in Directory.GetFiles(sSourceFolder))
                {
                    File.Copy(sFile, Path.Combine(sDestinationFolder, Path.GetFileName(sFile)), true);
                }

                foreach (string sFolder in Directory.GetDirectories(sSourceFolder))
                {
                    if (!CopyFolder(sFolder, Path.Combine(sDestinationFolder, Path.GetFileName(sFolder))))
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public void SetAllCharsetsToComboBox(ref ComboBox tComboBox)
        {
            tComboBox.Items.Clear();

            foreach (EncodingInfo tEncoding in Encoding.GetEncodings())
            {
                tComboBox.Items.Add(tEncoding.Name);
            }
        }

        /// <summary>
        /// The combo's text when it names an encoding, else TRANSKIT_ENCODING_DEF.
        /// </summary>
        public string GetCharsetNameFromComboBox(ComboBox tComboBox)
        {
            try
            {
                Encoding.GetEncoding(tComboBox.Text);
                return tComboBox.Text;
            }
            catch (Exception)
            {
                return TRANSKIT_ENCODING_DEF;
            }
        }

        /// <summary>
        /// True when the file starts with the UTF-8 byte order mark.
        /// </summary>
        public bool IsFileUTF8(string sFileName)
        {
            byte[] baHead = new byte[3];

            try
            {
                using (FileStream tStream = File.OpenRead(sFileName))
                {
                    if (tStream.Read(baHead, 0, 3) < 3)
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return baHead[0] == 0xEF && baHead[1] == 0xBB && baHead[2] == 0xBF;
        }

        public bool LoadStringFromFileEncoded(string sFileName, string sCharset, ref string sText)
        {
            try
            {
                sText = File.ReadAllText(sFileName, Encoding.GetEncoding(sCharset));
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public bool SaveStringEncodedToFile(string sFileName, string sCharset, string sText)
        {
            try
            {
                File.WriteAllText(sFileName, sText, Encoding.GetEncoding(sCharset));
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The text as typed in sFromCharset and then held by sToCharset; what a charset cannot
        /// hold becomes '?'.
        /// </summary>
        public string EncodeString(string sText, string sFromCharset, string sToCharset)
        {
            foreach (string sCharset in new string[] { sFromCharset, sToCharset })
            {
                try
                {
                    Encoding tEncoding = Encoding.GetEncoding(sCharset, EncoderFallback.ReplacementFallback, DecoderFallback.ReplacementFallback);
                    sText = tEncoding.GetString(tEncoding.GetBytes(sText));
                }
                catch (Exception)
                { }
            }

            return sText;
        }

        /// <summary>
        /// Reads an index file: one default entry, then interleaved name and file entries, the files
        /// relative to the index file's folder. Returns the names with the full paths of their
        /// files, in file order, or one pair named "?" when the file cannot be read.
        /// </summary>
        public List<KeyValuePair<string, string>> GetAllTranslations(string sLanguagesIniFile, string sCharset)
        {
            List<KeyValuePair<string, string>> tList = new List<KeyValuePair<string, string>>();
            ClassInit tInit = new ClassInit(false, sCharset);
            string sFolder;
            string sName;
            string sFileName;
            string sBaseFile = "";

            if (!tInit.LoadFromFile(sLanguagesIniFile, false))
            {
                tList.Add(new KeyValuePair<string, string>("?", ""));
                return tList;
            }

            sFolder = Path.GetDirectoryName(Path.GetFullPath(sLanguagesIniFile)) + m_sPathSeparator;

            m_sAppLanguagesIniFile = sLanguagesIniFile;
            m_sAppDefaultLanguage = tInit.EntryGetString(LANGUAGE_DEFAULT, "");

            sName = tInit.EntryGetString(LANGUAGE_NAME, "");
            sFileName = tInit.EntryGetString(LANGUAGE_FILENAME, "");

            while (sName != "" && sFileName != "")
            {
                tList.Add(new KeyValuePair<string, string>(sName, sFolder + sFileName));

                // the default translation's file, else the first one, names the new files
                if (sBaseFile == "" || sName == m_sAppDefaultLanguage)
                {
                    sBaseFile = sFileName;
                }

                sName = tInit.EntryGetNextString(LANGUAGE_NAME);
                sFileName = tInit.EntryGetNextString(LANGUAGE_FILENAME);
            }

            // e.g. "Demo_EN.ini" gives "<folder>Demo_"
            m_sAppTranslationBaseName = sFolder + sBaseFile.Substring(0, sBaseFile.LastIndexOf('_') + 1);

            if (m_sAppName == "")
            {
                m_sAppName = Path.GetFileName(Path.GetDirectoryName(sFolder));
            }

            return tList;
        }

        /// <summary>
        /// Writes an index file in the charset, the files relative to its folder; false on error.
        /// </summary>
        public bool SaveLanguagesIniFile(string sLanguagesIniFile, string sDefaultLanguage, string sCharset, List<KeyValuePair<string, string>> tTranslationList)
        {
            ClassInit tInit = new ClassInit(false, sCharset);
            string sFileName;

            try
            {
                string sFolder = Path.GetDirectoryName(Path.GetFullPath(sLanguagesIniFile)) + m_sPathSeparator;

                tInit.EntryAddString(LANGUAGE_DEFAULT, sDefaultLanguage);

                foreach (KeyValuePair<string, string> tPair in tTranslationList)
                {
                    sFileName = tPair.Value;
                    if (sFileName.StartsWith(sFolder))
                    {
                        sFileName = sFileName.Substring(sFolder.Length);
                    }

                    tInit.EntryAddString(LANGUAGE_NAME, tPair.Key);
                    tInit.EntryAddString(LANGUAGE_FILENAME, sFileName);
                }

                return tInit.SaveToFile(sLanguagesIniFile, false);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The (name, file) pairs of a translation list.
        /// </summary>
        public List<KeyValuePair<string, string>> ListViewToList(ListView tListView)
        {
            List<KeyValuePair<string, string>> tList = new List<KeyValuePair<string, string>>();

            foreach (ListViewItem tItem in tListView.Items)
            {
                tList.Add(new KeyValuePair<string, string>(tItem.Text, tItem.SubItems[TRANSKIT_COL_FILE].Text));
            }

            return tList;
        }

        /// <summary>
        /// True when the loaded index file already lists the name or the file of the suffix.
        /// </summary>
        public bool IsTranslationExisting(string sName, string sFileNameSuffix, string sCharset)
        {
            string sFileName = GetCompleteNameNoPath(sFileNameSuffix);

            foreach (KeyValuePair<string, string> tPair in GetAllTranslations(m_sAppLanguagesIniFile, sCharset))
            {
                if (tPair.Key == sName || tPair.Value == sFileName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The file a suffix gives, in the form of the list's file column.
        /// </summary>
        public string GetCompleteNameNoPath(string sFileNameSuffix)
        {
            return m_sAppTranslationBaseName + sFileNameSuffix + LANGUAGE_EXTENSION;
        }

        /// <summary>
        /// Forgets the loaded program's names. The caller clears m_sAppName itself.
        /// </summary>
        public void ClearAllNames()
        {
            m_sAppDefaultLanguage = "";
            m_sAppTranslationBaseName = "";
            m_sAppCurrentTranslationIniFile = "";
            m_sApplicationSettingsFile = "";
        }
    }
}
