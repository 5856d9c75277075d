/*
 * Tests ClassTable, a grid of string cells with typed accessors, embedded files, row editing,
 * searching, sorting and several text, CSV and byte-stream formats. Each test gets its own
 * temporary directory, created in the constructor and deleted in Dispose. NewSample builds a small
 * table whose cells hold a non-ASCII letter, the CSV separator, quotes, a space and an empty
 * value. The round-trip tests load what was saved into a fresh table and compare it with
 * AssertSameCells. Failure cases check that bad input returns false or -1 rather than throwing,
 * and what the table holds afterwards.
 */
using System;
using System.IO;
using Xunit;

namespace TranslationKIT.Tests
{
    public class ClassTableTests : IDisposable
    {
        private readonly string m_sDir;

        public ClassTableTests()
        {
            // A new GUID in every name keeps the directories of separate test instances apart.
            m_sDir = Path.Combine(Path.GetTempPath(), "ClassTableTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_sDir);
        }

        public void Dispose()
        {
            // Deleting recursively also removes every file a test wrote there.
            Directory.Delete(m_sDir, true);
        }

        private static ClassTable NewSample()
        {
            ClassTable tTable = new ClassTable(3, 2, "utf-8");
            string[] asValues = { "Hello", "ä;\"q\"", "", "42", "x y", "end" };
            for (int i = 0; i < asValues.Length; i++)
            {
                // Fills row by row: i = 4 goes to column 4 % 3 = 1, row 4 / 3 = 1, which gets "x
                // y".
                tTable.SetValue(i % 3, i / 3, asValues[i]);
            }
            return tTable;
        }

        private static void AssertSameCells(ClassTable tExpected, ClassTable tActual)
        {
            Assert.Equal(tExpected.GetColumns(), tActual.GetColumns());
            Assert.Equal(tExpected.GetRows(), tActual.GetRows());
            for (int iRow = 0; iRow < tExpected.GetRows(); iRow++)
            {
                for (int iCol = 0; iCol < tExpected.GetColumns(); iCol++)
                {
                    Assert.Equal(tExpected.GetValue(iCol, iRow), tActual.GetValue(iCol, iRow));
                }
            }
            // A freshly loaded table must not report itself as modified.
            Assert.False(tActual.IsModified());
        }

        [Fact]
        public void TypedValues_ReadBackAsStored()
        {
            // Each of the eight columns holds a different kind of value.
            ClassTable tTable = new ClassTable(8, 1, "utf-8");
            byte[] baData = { 0x0A, 0xFF, 0x00 };
            tTable.SetValue(0, 0, "text");
            tTable.SetValue(1, 0, 42);
            tTable.SetValue(2, 0, 2.5);
            tTable.SetValue(3, 0, true);
            tTable.SetValue(4, 0, "2024-05-06 07:08:09");
            // The setter returns 3, the length of baData.
            Assert.Equal(3, tTable.SetValueAsByteArray(5, 0, baData));
            Assert.Equal(15, tTable.SetValueAsByteArrayBase64(6, 0, baData));
            // A stream marker followed by text that is not hex.
            tTable.SetValue(7, 0, ClassTable.TAB_STREAMMARK + "zz");

            Assert.Equal("text", tTable.GetValue(0, 0));
            Assert.Equal(42, tTable.GetValueAsInt(1, 0));
            Assert.Equal(2.5, tTable.GetValueAsDouble(2, 0));
            Assert.True(tTable.GetValueAsBoolean(3, 0));
            Assert.Equal("2024-05-06 07:08:09", tTable.GetValueAsDateTime(4, 0));
            // The double read from a date cell equals the DateTime ticks of that moment.
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9).Ticks, tTable.GetValueAsDateTimeDouble(4, 0));
            // The plain byte-array setter stores the marker followed by two lowercase hex digits
            // per byte.
            Assert.Equal("<CT_STREAM>0aff00", tTable.GetValue(5, 0));
            Assert.Equal(baData, tTable.GetValueAsByteArray(5, 0));
            Assert.Equal(baData, tTable.GetValueAsByteArrayBase64(6, 0));

            // Text that is no number, date or stream; bad hex; cells outside the table.
            Assert.Equal(0, tTable.GetValueAsInt(0, 0));
            Assert.Equal(0, tTable.GetValueAsDouble(0, 0));
            Assert.False(tTable.GetValueAsBoolean(0, 0));
            Assert.Equal("", tTable.GetValueAsDateTime(0, 0));
            Assert.Null(tTable.GetValueAsByteArray(0, 0));
            // A hex stream cell is not accepted by the Base64 reader and gives null.
            Assert.Null(tTable.GetValueAsByteArrayBase64(5, 0));
            // Bad hex after the marker gives an empty array, while plain text gave null above.
            Assert.Empty(tTable.GetValueAsByteArray(7, 0));
            // Column 8 is one past the last of eight columns, so the write is refused.
            Assert.False(tTable.SetValue(8, 0, "x"));
            Assert.Equal("", tTable.GetValue(0, 1));
            // A table built with only a charset has no cells, so any write fails.
            Assert.False(new ClassTable("utf-8").SetValue(0, 0, "x"));
        }

        [Fact]
        public void EmbeddedFiles_RoundTripThroughCells()
        {
            string sIn = Path.Combine(m_sDir, "in.bin");
            string sOut = Path.Combine(m_sDir, "out.bin");
            // The fixed seed makes the 40000 bytes the same on every run.
            byte[] baData = new byte[40000];
            new Random(7).NextBytes(baData);
            File.WriteAllBytes(sIn, baData);
            ClassTable tTable = new ClassTable(5, 1, "utf-8");

            Assert.True(tTable.SetValueAsFile(0, 0, sIn));
            Assert.True(tTable.SetValueAsFileBase64(1, 0, sIn));
            Assert.Equal(baData.Length, tTable.SetValueAsLargeFile(2, 0, sIn));
            Assert.Equal(baData.Length, tTable.SetValueAsLargeFileBase64(3, 0, sIn));
            Assert.Equal(baData.Length, tTable.SetValueAsFileWithLength(4, 0, sIn));
            // Getter n reads column n; column 4, written by SetValueAsFileWithLength, is read back
            // with the plain GetValueAsFile.
            Func<int, string, bool>[] aGetters =
            {
                (iCol, sFile) => tTable.GetValueAsFile(iCol, 0, sFile),
                (iCol, sFile) => tTable.GetValueAsFileBase64(iCol, 0, sFile),
                (iCol, sFile) => tTable.GetValueAsLargeFile(iCol, 0, sFile),
                (iCol, sFile) => tTable.GetValueAsLargeFileBase64(iCol, 0, sFile),
                (iCol, sFile) => tTable.GetValueAsFile(iCol, 0, sFile),
            };
            for (int iCol = 0; iCol < aGetters.Length; iCol++)
            {
                Assert.True(aGetters[iCol](iCol, sOut));
                // sOut is overwritten on each pass, so every column is checked on its own.
                Assert.Equal(baData, File.ReadAllBytes(sOut));
            }

            // Missing source file, and a cell that holds another encoding.
            string sMissing = Path.Combine(m_sDir, "missing.bin");
            Assert.False(tTable.SetValueAsFile(0, 0, sMissing));
            Assert.Equal(-1, tTable.SetValueAsLargeFile(0, 0, sMissing));
            // A Base64 cell can't be read by the plain file getter, and a plain cell can't be read
            // by the large Base64 getter.
            Assert.False(tTable.GetValueAsFile(1, 0, sOut));
            Assert.False(tTable.GetValueAsLargeFileBase64(0, 0, sOut));
        }

        [Fact]
        public void Rows_InsertDeleteAndAppend()
        {
            ClassTable tTable = new ClassTable(2, 3, "utf-8");
            for (int iRow = 0; iRow < 3; iRow++)
            {
                tTable.SetValue(0, iRow, "r" + iRow);
            }
            tTable.UnsetModified();

            // Inserting at 1 adds an empty row there and moves r1 and r2 down, giving four rows.
            Assert.True(tTable.InsertRow(1));
            Assert.True(tTable.IsModified());
            Assert.Equal(4, tTable.GetRows());
            Assert.Equal("", tTable.GetValue(0, 1));
            Assert.Equal("r1", tTable.GetValue(0, 2));
            // The rows were r0, "", r1, r2; deleting row 0 leaves "", r1, r2.
            Assert.True(tTable.DeleteRow(0));
            Assert.Equal(3, tTable.GetRows());
            Assert.Equal("r2", tTable.GetValue(0, 2));
            // 3 equals the row count, so inserting there is refused; only an existing row index is
            // accepted.
            Assert.False(tTable.InsertRow(3));
            Assert.False(tTable.DeleteRow(-1));
            Assert.False(tTable.DeleteRow(3));
            Assert.Equal(3, tTable.GetRows());

            ClassTable tDest = new ClassTable(2, 1, "utf-8");
            // The three rows follow the single row already in tDest, so r2 lands at row 3.
            Assert.True(tTable.AppendToTable(tDest));
            Assert.Equal(4, tDest.GetRows());
            Assert.Equal("r2", tDest.GetValue(0, 3));
            // Widening tDest to three columns while keeping its rows makes column 2 writable.
            tDest.RedefineTable(3, tDest.GetRows());
            Assert.True(tDest.SetValue(2, 3, "x"));

            // into a table that holds nothing yet
            tDest = new ClassTable("utf-8");
            Assert.True(tTable.AppendToTable(tDest));
            Assert.Equal(3, tDest.GetRows());
            Assert.Equal("r2", tDest.GetValue(0, 2));
        }

        [Fact]
        public void XmlText_RoundTripsAndRejectsBrokenText()
        {
            ClassTable tTable = NewSample();
            ClassTable tLoaded = new ClassTable("utf-8");
            // The text format carries the charset, which the loaded table reports.
            Assert.True(tLoaded.LoadFromString(tTable.SaveToString()));
            AssertSameCells(tTable, tLoaded);
            Assert.Equal("utf-8", tLoaded.GetCharsetLoaded());

            string sFile = Path.Combine(m_sDir, "table.xml");
            Assert.True(tTable.SaveToFile(sFile, false));
            tLoaded = new ClassTable("utf-8");
            Assert.True(tLoaded.LoadFromFile(sFile, false));
            AssertSameCells(tTable, tLoaded);

            // An unknown charset falls back to "" so the file is still written.
            ClassTable tUnknown = new ClassTable(1, 1, "no-such-charset");
            Assert.Equal("", tUnknown.GetCharset());
            // The save still succeeds with the empty charset.
            Assert.True(tUnknown.SaveToFile(sFile, false));

            Assert.False(tLoaded.LoadFromString("no table here"));
            // A failed load that finds no table leaves the earlier cells in place.
            Assert.Equal("Hello", tLoaded.GetValue(0, 0));
            Assert.False(tLoaded.LoadFromFile(Path.Combine(m_sDir, "missing.xml"), false));
            // A row count that is not a number fails the load and leaves the table with -1 rows.
            Assert.False(tLoaded.LoadFromString(tTable.SaveToString().Replace("<CLASS_TABLE_ROWS>2", "<CLASS_TABLE_ROWS>x")));
            Assert.Equal(-1, tLoaded.GetRows());
        }

        [Fact]
        public void XmlText2_RoundTripsAndClosesItsOwnTable()
        {
            ClassTable tTable = NewSample();
            // The second text format writes each cell on its own indented line.
            string sText = tTable.SaveToString2();
            Assert.Contains("  <CT_C=5>Hello</CT_C>", sText);
            // The text ends with the closing table tag and a linefeed.
            Assert.EndsWith(ClassTable.TAB_XMLTABLEEND2 + ClassTable.TAB_LINEFEED, sText);
            ClassTable tLoaded = new ClassTable("utf-8");
            Assert.True(tLoaded.LoadFromString2(sText));
            AssertSameCells(tTable, tLoaded);

            string sFile = Path.Combine(m_sDir, "table2.xml");
            Assert.True(tTable.SaveToFile2(sFile, false));
            tLoaded = new ClassTable("utf-8");
            Assert.True(tLoaded.LoadFromFile2(sFile, false));
            AssertSameCells(tTable, tLoaded);

            // The second loader rejects text in the first format.
            Assert.False(tLoaded.LoadFromString2(tTable.SaveToString()));
            // Saving into a directory that does not exist returns false.
            Assert.False(tTable.SaveToFile2(Path.Combine(m_sDir, "no", "dir.xml"), false));
        }

        [Fact]
        public void XmlTextCustom_RoundTripsWithOwnTags()
        {
            // Nine tags, in the order both the save and the load calls take them.
            string[] asTags = { "<rows>", "</rows>", "<cols>", "</cols>", "<cs>", "</cs>", "<r>", "<c ", "</c>" };
            ClassTable tTable = NewSample();
            string sText = tTable.SaveToStringCustom("\n", "", "<tab>", asTags[0], asTags[1], asTags[2], asTags[3],
                asTags[4], asTags[5], asTags[6], asTags[7], asTags[8], "</r>", "</tab>");
            // The expected line shows no indent and a "\n" ending.
            Assert.Contains("<c 5>Hello</c>\n", sText);
            ClassTable tLoaded = new ClassTable("utf-8");
            Assert.True(tLoaded.LoadFromStringCustom(sText, asTags[0], asTags[1], asTags[2], asTags[3],
                asTags[4], asTags[5], asTags[6], asTags[7], asTags[8]));
            AssertSameCells(tTable, tLoaded);

            string sFile = Path.Combine(m_sDir, "custom.xml");
            Assert.True(tTable.SaveToFileCustom(sFile, "\n", "", "<tab>", asTags[0], asTags[1], asTags[2], asTags[3],
                asTags[4], asTags[5], asTags[6], asTags[7], asTags[8], "</r>", "</tab>", false));
            tLoaded = new ClassTable("utf-8");
            Assert.True(tLoaded.LoadFromFileCustom(sFile, asTags[0], asTags[1], asTags[2], asTags[3],
                asTags[4], asTags[5], asTags[6], asTags[7], asTags[8], false));
            AssertSameCells(tTable, tLoaded);

            // Column tags that the text does not hold.
            Assert.False(tLoaded.LoadFromStringCustom(sText, asTags[0], asTags[1], asTags[2], asTags[3],
                asTags[4], asTags[5], asTags[6], "<col ", asTags[8]));
            Assert.Equal(-1, tLoaded.GetRows());
        }

        [Fact]
        public void Csv_RoundTripsQuotedValues()
        {
            ClassTable tTable = NewSample();
            // a quoted value that ends its line
            tTable.SetValue(2, 0, "x;y");
            string sText = tTable.SaveToCSVString();
            // Values holding ";" or quotes are wrapped in quotes, inner quotes are doubled, and
            // each row ends in "\r\n".
            Assert.Equal("Hello;\"ä;\"\"q\"\"\";\"x;y\"\r\n42;x y;end\r\n", sText);
            ClassTable tLoaded = new ClassTable("utf-8");
            Assert.True(tLoaded.LoadFromCSVString(sText));
            for (int iRow = 0; iRow < tTable.GetRows(); iRow++)
            {
                for (int iCol = 0; iCol < tTable.GetColumns(); iCol++)
                {
                    Assert.Equal(tTable.GetValue(iCol, iRow), tLoaded.GetValue(iCol, iRow));
                }
            }

            string sFile = Path.Combine(m_sDir, "table.csv");
            Assert.True(tTable.SaveToCSVFile(sFile, false));
            tLoaded = new ClassTable("utf-8");
            Assert.True(tLoaded.LoadFromCSVFile(sFile));
            // The quoted, doubled value comes back as the original cell text after a file round
            // trip.
            Assert.Equal("ä;\"q\"", tLoaded.GetValue(1, 0));
            Assert.Equal("end", tLoaded.GetValue(2, 1));

            // An empty string is rejected rather than loaded as an empty table.
            Assert.False(tLoaded.LoadFromCSVString(""));
            Assert.False(tLoaded.LoadFromCSVFile(Path.Combine(m_sDir, "missing.csv")));
        }

        [Fact]
        public void Stream_RoundTripsAndRejectsBadInput()
        {
            ClassTable tTable = NewSample();
            byte[] baStream = tTable.SaveToStream();
            // The exact expected length makes any change to the stream layout fail here.
            Assert.Equal(ClassTable.TAB_HEADER_SIZE + 8 + 6 * 4 + 24, baStream.Length);
            ClassTable tLoaded = new ClassTable("utf-8");
            Assert.True(tLoaded.LoadFromStream(baStream));
            AssertSameCells(tTable, tLoaded);
            Assert.Equal("utf-8", tLoaded.GetCharsetLoaded());

            Assert.False(tLoaded.LoadFromStream(null));
            // A buffer of only header size is rejected.
            Assert.False(tLoaded.LoadFromStream(new byte[ClassTable.TAB_HEADER_SIZE]));
            byte[] baBroken = (byte[])baStream.Clone();
            // Changing the first byte breaks the header, so the load fails.
            baBroken[0] = (byte)'X';
            Assert.False(tLoaded.LoadFromStream(baBroken));
            // Cutting the stream to the header plus 12 bytes leaves too few bytes, so the load
            // fails.
            Array.Resize(ref baStream, ClassTable.TAB_HEADER_SIZE + 12);
            Assert.False(tLoaded.LoadFromStream(baStream));
        }

        [Fact]
        public void Find_ReturnsFirstMatchingRow()
        {
            ClassTable tTable = new ClassTable(2, 4, "utf-8");
            string[] asWords = { "Apple pie", "banana", "the cat, dog", "colour" };
            for (int iRow = 0; iRow < asWords.Length; iRow++)
            {
                tTable.SetValue(1, iRow, asWords[iRow]);
            }
            tTable.SetValue(0, 0, "kiwi");
            tTable.SetValue(0, 2, "kiwi");

            // kiwi is in rows 0 and 2; the first match is returned.
            Assert.Equal(0, tTable.FindValue("kiwi", false));
            // With true a part of the value matches; with false "anan" finds no row.
            Assert.Equal(1, tTable.FindValue("anan", true));
            Assert.Equal(-1, tTable.FindValue("anan", false));
            // Searching on from row 1 skips the match in row 0 and finds row 2.
            Assert.Equal(2, tTable.FindNextValueInColumn(0, 1, "kiwi", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE));
            Assert.Equal(-1, tTable.FindValueInColumn(1, "BANANA", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE));
            Assert.Equal(1, tTable.FindValueInColumn(1, "BANANA", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE));
            // "PIE" is found inside "Apple pie" despite the different case.
            Assert.Equal(0, tTable.FindValueInColumn(1, "PIE", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING));
            // SUBSTRING_FIRST matches text at the start and SUBSTRING_LAST at the end; "ana" sits
            // in neither place, so the next search returns -1.
            Assert.Equal(1, tTable.FindValueInColumn(1, "ban", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING_FIRST));
            Assert.Equal(1, tTable.FindValueInColumn(1, "na", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING_LAST));
            Assert.Equal(-1, tTable.FindValueInColumn(1, "ana", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING_FIRST));
            // SUBWORD matches a whole word like "cat" but not a part of one like "at".
            Assert.Equal(2, tTable.FindValueInColumn(1, "cat", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBWORD));
            Assert.Equal(-1, tTable.FindValueInColumn(1, "at", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBWORD));
            // SIMILAR finds "colour" for "color" but nothing for a string unlike any value.
            Assert.Equal(3, tTable.FindValueInColumn(1, "color", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SIMILAR));
            Assert.Equal(-1, tTable.FindValueInColumn(1, "zzzzzzzz", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SIMILAR));
            // Row 2 is the only row holding both THE and DOG.
            Assert.Equal(2, tTable.FindValueInColumn2(1, "THE", "DOG", true));
            Assert.Equal(-1, tTable.FindValueInColumn2(1, "the", "", false));
            // Column 2 is outside a two-column table, so no row is found.
            Assert.Equal(-1, tTable.FindValueInColumn(2, "kiwi", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE));
        }

        [Fact]
        public void Sort_OrdersRowsByTextValueAndDate()
        {
            ClassTable tTable = new ClassTable(3, 4, "utf-8");
            string[] asValues =
            {
                "pear", "10", "2024-03-01 00:00:00",
                "apple", "9", "2023-12-31 23:59:59",
                "fig", "100", "2024-01-15 12:00:00",
                "", "", "",
            };
            for (int i = 0; i < asValues.Length; i++)
            {
                tTable.SetValue(i % 3, i / 3, asValues[i]);
            }
            tTable.UnsetModified();

            // Sorting by text, ascending, puts the empty value first.
            Assert.True(tTable.TableSort(0, true, false, false));
            Assert.True(tTable.IsModified());
            Assert.Equal(new[] { "", "apple", "fig", "pear" }, Column(tTable, 0));
            // Column 1 follows its rows, which shows whole rows are moved.
            Assert.Equal(new[] { "", "9", "100", "10" }, Column(tTable, 1));
            Assert.True(tTable.TableSort(1, false, true, false));
            // Sorting as numbers, descending, gives 100, 10, 9, with the empty cell last.
            Assert.Equal(new[] { "100", "10", "9", "" }, Column(tTable, 1));
            // By date ascending: apple (2023-12-31), fig (2024-01-15), pear (2024-03-01), with the
            // empty row first.
            Assert.True(tTable.TableSort(2, true, false, true));
            Assert.Equal(new[] { "", "apple", "fig", "pear" }, Column(tTable, 0));
            // Sorts column 0 descending as text over the range given by 0 and 3.
            Assert.True(tTable.TableSortIgnoreEmpty(0, 0, 3, false, false, false));
            Assert.Equal(new[] { "pear", "fig", "apple", "" }, Column(tTable, 0));

            // A table without cells cannot be sorted.
            Assert.False(new ClassTable("utf-8").TableSort(0, true, false, false));
        }

        /// <summary>
        /// Collects the values of one column, top to bottom, for the sort checks.
        /// </summary>
        private static string[] Column(ClassTable tTable, int iCol)
        {
            string[] asValues = new string[tTable.GetRows()];
            for (int iRow = 0; iRow < asValues.Length; iRow++)
            {
                asValues[iRow] = tTable.GetValue(iCol, iRow);
            }
            return asValues;
        }
    }
}
