/*
 * Unit tests that pin down the observable behaviour of the RENNOTIA.Common helpers: validation,
 * conversion, JSON, text tools, zip and gzip handling, and Excel import and export. The first four
 * classes are pure input-to-output checks with no shared state. FileTests creates a fresh
 * temporary folder in its constructor, runs each file test inside it and removes it in Dispose.
 * Several file tests build their inputs directly with SharpZipLib, GZipStream or NPOI rather than
 * through the helpers, so the helper under test is checked against archives and workbooks it did
 * not write itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.Common;
using Xunit;

namespace Tests.Common
{
    public class ValidataTests
    {
        /// <summary>
        /// A bound of 0 acts as no bound. "5" with max 0 passes, and "-5" with both bounds 0
        /// passes. A set max still rejects values, as "100" against 10 shows. Empty or non-numeric
        /// text fails whatever the bounds.
        /// </summary>
        [Theory]
        [InlineData("5", 3, 10, true)]
        [InlineData("100", 3, 10, false)]
        [InlineData("5", 3, 0, true)]
        [InlineData("2", 0, 3, true)]
        [InlineData("-5", 0, 0, true)]
        [InlineData("", 0, 0, false)]
        [InlineData("abc", 0, 0, false)]
        public void VInt_checks_the_bounds_that_are_set(string value, int min, int max, bool expected)
        {
            Assert.Equal(expected, MyValidata.VInt(value, min, max));
        }

        [Theory]
        [InlineData("9.5", true)]
        [InlineData("10.5", false)]
        public void VDouble_checks_both_bounds(string value, bool expected)
        {
            // Both bounds are fixed at 1 and 10, so 9.5 lies inside the range and 10.5 lies just
            // above the upper bound.
            Assert.Equal(expected, MyValidata.VDouble(value, 1, 10));
        }

        [Theory]
        [InlineData("www.example.com", true)]
        [InlineData("example", false)]
        public void VNotURL_needs_a_dotted_host(string url, bool expected)
        {
            Assert.Equal(expected, MyValidata.VNotURL(url));
        }

        [Theory]
        [InlineData("ab中", 4)]
        [InlineData("", 0)]
        public void StrLength_counts_Chinese_as_two(string text, int expected)
        {
            // Each Chinese character counts as two and each ASCII character as one, so "ab中" gives
            // 1 + 1 + 2 = 4. StrLengthBool passes at exactly that length and fails one above it,
            // which shows it checks for an exact match rather than an upper limit.
            Assert.Equal(expected, MyValidata.StrLength(text));
            Assert.True(MyValidata.StrLengthBool(text, expected));
            Assert.False(MyValidata.StrLengthBool(text, expected + 1));
        }

        [Theory]
        [InlineData("a.b@c.com", true)]
        [InlineData("a b@c", false)]
        public void VMail_allows_only_mail_characters(string mail, bool expected)
        {
            Assert.Equal(expected, MyValidata.VMail(mail));
        }
    }

    public class ConvertTests
    {
        [Fact]
        public void ToInt_reads_enums_by_number_and_bad_text_as_zero()
        {
            // Enums are read by their underlying number, and Tuesday is 2. Text that cannot be
            // parsed and DBNull both give 0 instead of throwing.
            Assert.Equal(2, MyConvert.ToInt(DayOfWeek.Tuesday));
            Assert.Equal(0, MyConvert.ToInt("abc"));
            Assert.Equal(0, MyConvert.ToInt(DBNull.Value));
        }

        [Theory]
        [InlineData("1", true)]
        [InlineData("True", true)]
        [InlineData("yes", false)]
        public void ToBool_takes_a_digit_or_true_false(string value, bool expected)
        {
            // "yes" is neither a digit nor a true/false literal, so it reads as false.
            Assert.Equal(expected, MyConvert.ToBool(value));
        }

        [Theory]
        [InlineData("ＡＢ　“x”", "AB \"x\"")]
        [InlineData("", "")]
        public void ConvertFullToHalf_narrows_letters_spaces_and_quotes(string text, string expected)
        {
            // Full-width letters, the ideographic space and curly double quotes all become their
            // ASCII forms. Empty input comes back empty, not null.
            Assert.Equal(expected, MyConvert.ConvertFullToHalf(text));
        }

        [Fact]
        public void ConvertToEn_replaces_Chinese_punctuation()
        {
            Assert.Equal("(你好).,'", MyConvert.ConvertToEn("（你好）。，‘"));
        }

        [Fact]
        public void ConvertCHTToCHS_simplifies()
        {
            Assert.Equal("鲜花速递，欢迎", MyConvert.ConvertCHTToCHS("鮮花速遞，歡迎"));
        }

        [Theory]
        [InlineData("ab中文", 3, "ab")]
        public void TruncateExtraChars_stops_before_the_byte_limit(string text, int max, string expected)
        {
            // The limit counts bytes with Chinese as two. "ab" uses 2 bytes, and adding "中" would
            // make 4, which is over 3, so the text is cut before it rather than splitting a
            // character.
            Assert.Equal(expected, MyConvert.TruncateExtraChars(text, max));
        }

        [Fact]
        public void ReplaceChar_merges_whitespace_and_trims()
        {
            // Runs of spaces, tabs and newlines collapse to one space, and the ends are trimmed.
            Assert.Equal("a b", MyConvert.ReplaceChar("  a \t\n b "));
        }

        [Theory]
        [InlineData("abc中", true)]
        [InlineData("abc，", false)]
        public void IsContainChinese_looks_for_ideographs(string text, bool expected)
        {
            // A Chinese full-width comma is punctuation, not an ideograph, so "abc，" does not
            // count as containing Chinese.
            Assert.Equal(expected, MyConvert.IsContainChinese(text));
        }

        [Fact]
        public void MyJson_round_trips_and_gives_default_for_bad_text()
        {
            // The dictionary serialises compactly, with no spaces, and then round-trips back to
            // the same value.
            string json = MyJson.SerializeObject(new Dictionary<string, int> { { "a", 1 } });
            Assert.Equal("{\"a\":1}", json);
            Assert.Equal(1, MyJson.Deserialize<Dictionary<string, int>>(json)["a"]);
            // Malformed JSON gives the type's default, which is null for a dictionary, instead of
            // throwing. Serialising null likewise gives null.
            Assert.Null(MyJson.Deserialize<Dictionary<string, int>>("{bad"));
            Assert.Null(MyJson.SerializeObject(null));
        }

        [Fact]
        public void ToDateTimeFlag_reads_the_flagged_platform_date()
        {
            // The text must carry the "X**" marker to be parsed. The expected result keeps the
            // wall-clock time exactly as printed, so the zone token in the text is not applied.
            // Without the marker the result is null.
            Assert.Equal(new DateTime(2015, 1, 5, 13, 20, 0), MyConvert.ToDateTimeFlag("X**Mon Jan 05 13:20:00 CST 2015"));
            Assert.Null(MyConvert.ToDateTimeFlag("Mon Jan 05 13:20:00 CST 2015"));
        }
    }

    public class ToolsTests
    {
        [Theory]
        [InlineData("12", 12)]
        [InlineData("12.5", 5)]
        [InlineData("", 5)]
        [InlineData(null, 5)]
        public void MyToInt32_gives_default_for_bad_null_or_empty_text(string value, int expected)
        {
            // Text with a decimal part, empty text and null all fall back to the supplied default
            // of 5 rather than truncating or throwing.
            Assert.Equal(expected, MyTools.MyToInt32(value, 5));
        }

        [Theory]
        [InlineData("1", true, false)]
        [InlineData("TRUE", false, true)]
        public void Bool_readers_take_one_or_true(string value, bool myToBool, bool myStringToBool)
        {
            // The two readers differ. MyToBool accepts "1" but not "TRUE", while MyStringToBool
            // accepts "TRUE" but not "1".
            Assert.Equal(myToBool, MyTools.MyToBool(value));
            Assert.Equal(myStringToBool, MyTools.MyStringToBool(value));
        }

        [Fact]
        public void IntsToString_joins_with_semicolons()
        {
            Assert.Equal("1;2", MyTools.IntsToString(new long[] { 1, 2 }));
            // An empty array gives an empty string, not null.
            Assert.Equal("", MyTools.IntsToString(new long[0]));
        }

        [Theory]
        [InlineData(512L, "0.50KB")]
        [InlineData(1048576L, "1.00MB")]
        [InlineData(1073741824L, "1.00GB")]
        public void GetFileSizeStr_picks_the_unit(long size, string expected)
        {
            // 512 / 1024 = 0.50 KB, and 1048576 is exactly 1.00 MB. The comma-to-dot replace keeps
            // the check independent of cultures that format decimals with a comma.
            Assert.Equal(expected, MyTools.GetFileSizeStr(size).Replace(',', '.'));
        }

        [Theory]
        [InlineData("鲜花", false)]
        [InlineData("a,b", true)]
        public void KeyWordValidate_finds_forbidden_symbols(string word, bool expected)
        {
            Assert.Equal(expected, MyTools.KeyWordValidate(word));
        }

        [Theory]
        [InlineData("a★", true)]
        [InlineData("ab", false)]
        public void ValidationSymbols_finds_decorative_symbols(string text, bool expected)
        {
            Assert.Equal(expected, MyTools.ValidationSymbols(text));
        }

        [Theory]
        [InlineData("欢迎{a,b}光临", true)]
        [InlineData("欢迎{鲜花}光临,", false)]
        public void IdeaDefaultKeyValidate_checks_only_inside_braces(string text, bool expected)
        {
            // Only text inside the braces is checked for forbidden symbols. The comma in "{a,b}"
            // is flagged, while the trailing comma outside "{鲜花}" is not.
            Assert.Equal(expected, MyTools.IdeaDefaultKeyValidate(text));
        }

        [Theory]
        [InlineData("www.a.com。cn", "http://www.a.com.cn")]
        [InlineData("https://a.com", "https://a.com")]
        [InlineData("", "")]
        public void ValidateUrl_adds_the_protocol_and_fixes_the_Chinese_dot(string url, string expected)
        {
            Assert.Equal(expected, MyTools.ValidateUrl(url));
        }

        [Theory]
        [InlineData("http://www.example.com.cn", "http://shop.example.com.cn/x", true)]
        [InlineData("http://www.example.com", "http://www.other.com", false)]
        [InlineData("", "http://www.other.com", false)]
        [InlineData("www.example.com", "http://www.other.com", false)]
        public void ValidateDomain_looks_for_the_accounts_domain(string domain, string url, bool expected)
        {
            Assert.Equal(expected, MyTools.ValidateDomain(domain, url));
        }

        [Theory]
        [InlineData("", true, true)]
        [InlineData("", false, false)]
        [InlineData("http://b.other.com", true, true)]
        [InlineData("http://b.third.com", true, false)]
        public void ValidateDomain_over_a_list_passes_on_any_domain(string url, bool allowNull, bool expected)
        {
            // An empty url passes only when allowNull is true. Otherwise the url passes if it
            // matches any domain in the list, so the second entry accepts "b.other.com" and
            // nothing accepts "b.third.com".
            Assert.Equal(expected, MyTools.ValidateDomain(new[] { "http://www.example.com", "http://www.other.com" }, url, allowNull));
        }

        [Theory]
        [InlineData("www.example.com/a", true)]
        [InlineData("www.example.com/★", false)]
        [InlineData("<b>www.example.com", false)]
        [InlineData("www.other.com", false)]
        public void ValidateShowUrl_forbids_marks_around_the_domain(string url, bool expected)
        {
            // The url must contain the account's domain. A decorative symbol in the path or markup
            // in front of the domain makes it fail, as does a different domain.
            Assert.Equal(expected, MyTools.ValidateShowUrl(url, "http://www.example.com"));
        }

        [Theory]
        [InlineData("a.com", "http://a.com")]
        [InlineData("https://a.com", "https://a.com")]
        public void AddHttpHeader_adds_http_when_no_protocol(string url, string expected)
        {
            Assert.Equal(expected, MyTools.AddHttpHeader(url));
        }

        [Theory]
        [InlineData("{a}b", true)]
        [InlineData("}a{", false)]
        [InlineData("{a", false)]
        public void WildcardStr_needs_closed_brace_pairs(string text, bool expected)
        {
            // Braces must open before they close and every brace must be closed, so both "}a{" and
            // "{a" fail.
            Assert.Equal(expected, MyTools.WildcardStr(text));
        }

        [Theory]
        [InlineData("a{ }b", true)]
        [InlineData("a{x}b", false)]
        public void WildcardStrHasNoWord_finds_empty_braces(string text, bool expected)
        {
            // Braces holding only whitespace count as empty. This check returns true when a
            // problem is found.
            Assert.Equal(expected, MyTools.WildcardStrHasNoWord(text));
        }

        [Theory]
        [InlineData(1, "星期一")]
        [InlineData(7, "星期日")]
        public void Week_names_translate_both_ways(int day, string name)
        {
            Assert.Equal(name, MyTools.GetWeekString(day));
            // The mapping runs both ways, with 1 for Monday through 7 for Sunday.
            Assert.Equal(day, MyTools.WeekdayTranslate(name));
        }

        [Fact]
        public void Unknown_week_values_give_empty_and_zero()
        {
            // A day number out of range gives an empty name. The short "周" weekday form is not
            // recognised and maps to EmWeek.Unknown.
            Assert.Equal("", MyTools.GetWeekString(8));
            Assert.Equal((int)CpcConstants.EmWeek.Unknown, MyTools.WeekdayTranslate("周一"));
        }

        [Fact]
        public void Sql_text_helpers_double_quotes()
        {
            // A single quote is doubled in every case. SqlStringGetValue also wraps the result in
            // quotes, and ReplaceSpace turns each tab or newline into a space.
            Assert.Equal("'O''Neil'", MyTools.SqlStringGetValue("O'Neil"));
            Assert.Equal("O''Neil", MyTools.SqlFilter("O'Neil"));
            Assert.Equal("a b", MyTools.ReplaceSpace("a\t\r\nb"));
        }

        [Fact]
        public void splitStringList_leaves_the_rest_on_the_last_page()
        {
            // Five items in pages of 2 give 2, 2 and 1, so the leftover item sits alone on the
            // last page.
            var pages = MyTools.splitStringList(new List<string> { "1", "2", "3", "4", "5" }, 2);
            Assert.Equal(new[] { 2, 2, 1 }, pages.Select(p => p.Count));
        }

        [Theory]
        [InlineData(new[] { 1, 2 }, new[] { 1, 2 }, true)]
        [InlineData(new[] { 1, 2 }, new[] { 2, 1 }, false)]
        [InlineData(new[] { 1 }, null, false)]
        [InlineData(null, null, true)]
        public void ArrayCompare_compares_in_order(int[] a, int[] b, bool expected)
        {
            // Order matters, so {1, 2} and {2, 1} differ. Two nulls count as equal, but null
            // against a non-null array does not.
            Assert.Equal(expected, MyTools.ArrayCompare(a, b));
        }

        [Theory]
        [InlineData("北京", "北京市")]
        [InlineData("大连市", "大连市")]
        public void UnifyCityName_ends_with_one_shi(string city, string expected)
        {
            // "市" is appended only when the name does not already end with it.
            Assert.Equal(expected, MyTools.UnifyCityName(city));
        }

        [Theory]
        [InlineData("巢湖", "合肥市")]
        [InlineData("香港", "香港")]
        [InlineData("恩施州", "恩施州")]
        [InlineData("大连", "大连市")]
        public void UnifyOtherPlatCityName_maps_other_platforms_names(string city, string expected)
        {
            // Some names are remapped to a different city, such as 巢湖 to 合肥市. Names like 香港 or
            // ones ending in 州 are left as they are, and other bare names get "市" added.
            Assert.Equal(expected, MyTools.UnifyOtherPlatCityName(city));
        }

        [Theory]
        [InlineData(new[] { "a", "A", "" }, new[] { "a" }, true)]
        [InlineData(new[] { "a" }, new[] { "b" }, false)]
        [InlineData(null, new[] { "" }, true)]
        [InlineData(null, new[] { "a" }, false)]
        public void NegsArrayCompare_ignores_case_order_and_blanks(string[] a, string[] b, bool expected)
        {
            // The comparison ignores case, order, duplicates and blank entries, so {"a", "A", ""}
            // equals {"a"}. A null array counts as equal to one holding only a blank.
            Assert.Equal(expected, MyTools.NegsArrayCompare(a, b));
        }

        [Theory]
        [InlineData("http://a.com", "a.com", true)]
        [InlineData("", null, true)]
        [InlineData("a.com", "", false)]
        [InlineData("https://a.com", "a.com", false)]
        public void UrlEqual_ignores_only_the_http_head(string a, string b, bool expected)
        {
            Assert.Equal(expected, MyTools.UrlEqual(a, b));
        }
    }

    public class FileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own uniquely named
        /// folder and tests cannot see each other's files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "common-tests-" + Guid.NewGuid().ToString("N"));

        public FileTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete removes everything a test wrote, including nested folders.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CreateZip_and_UnMakeZipFile_keep_relative_paths()
        {
            string src = Path.Combine(dir, "src");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "beta");
            string zip = Path.Combine(dir, "out.zip");

            MyFileCompress.CreateZip(src, zip);
            // Unzipping into a folder that does not yet exist succeeds, and files in the subfolder
            // come back under the same relative path.
            Assert.True(MyFileCompress.UnMakeZipFile(zip, Path.Combine(dir, "unzipped")));

            Assert.Equal("alpha", File.ReadAllText(Path.Combine(dir, "unzipped", "a.txt")));
            Assert.Equal("beta", File.ReadAllText(Path.Combine(dir, "unzipped", "sub", "b.txt")));
        }

        [Fact]
        public void MyZipCode_UnMakeZipFile_creates_the_entries_subfolders()
        {
            string src = Path.Combine(dir, "src");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "beta");
            string zip = Path.Combine(dir, "out.zip");
            MyFileCompress.CreateZip(src, zip);

            // Extraction is expected to create the "sub" folder that the entry's path names.
            Assert.True(MyZipCode.UnMakeZipFile(zip, Path.Combine(dir, "unzipped"), null, false));
            Assert.Equal("beta", File.ReadAllText(Path.Combine(dir, "unzipped", "sub", "b.txt")));
        }

        [Fact]
        public void UnMakeZipFile_skips_entries_that_leave_the_folder()
        {
            string zip = Path.Combine(dir, "evil.zip");
            // The archive is built by hand so that one entry name climbs out of the target folder.
            // Each entry's content is simply its own name.
            using (var zs = new ZipOutputStream(File.Create(zip)))
            {
                foreach (var name in new[] { "../evil.txt", "ok.txt" })
                {
                    zs.PutNextEntry(new ZipEntry(name));
                    var bytes = System.Text.Encoding.UTF8.GetBytes(name);
                    zs.Write(bytes, 0, bytes.Length);
                }
            }

            Assert.True(MyFileCompress.UnMakeZipFile(zip, Path.Combine(dir, "out")));
            Assert.True(File.Exists(Path.Combine(dir, "out", "ok.txt")));
            // If the "../" entry had been extracted, it would land directly in the test folder. It
            // must be absent there, while the call still returns true for the entry that stays
            // inside.
            Assert.False(File.Exists(Path.Combine(dir, "evil.txt")));
            // A missing archive is reported with false instead of an exception.
            Assert.False(MyFileCompress.UnMakeZipFile(Path.Combine(dir, "missing.zip"), Path.Combine(dir, "out")));
        }

        [Fact]
        public void UnMakeGZipFile_unpacks_and_reports_bad_files()
        {
            string gz = Path.Combine(dir, "data.gz");
            using (var gs = new GZipStream(File.Create(gz), CompressionMode.Compress))
            {
                var bytes = System.Text.Encoding.UTF8.GetBytes("report data");
                gs.Write(bytes, 0, bytes.Length);
            }
            // The "deep" folder does not exist, so success shows that the missing parent folders
            // are created.
            string target = Path.Combine(dir, "deep", "data.txt");

            Assert.True(MyFileCompress.UnMakeGZipFile(gz, target));
            Assert.Equal("report data", File.ReadAllText(target));

            string bad = Path.Combine(dir, "bad.gz");
            File.WriteAllText(bad, "not gzip");
            // Data that is not gzip gives false rather than throwing.
            Assert.False(MyFileCompress.UnMakeGZipFile(bad, Path.Combine(dir, "bad.txt")));
        }

        [Theory]
        [InlineData(MyExcelVersion.Excel03, "t.xls")]
        [InlineData(MyExcelVersion.Excel07, "t.xlsx")]
        public void Excel_export_reads_back_without_empty_rows(MyExcelVersion version, string name)
        {
            var table = new DataTable("计划");
            table.Columns.Add("名称");
            table.Columns.Add("预算");
            table.Rows.Add("计划一", "100");
            // An all-blank row should disappear on read, while the row with only its second cell
            // blank is kept.
            table.Rows.Add("", "");
            table.Rows.Add("计划二", "");
            string file = Path.Combine(dir, name);

            new MyExcel().ExportExcelFile(table, file, version);
            DataSet ds = new MyExcel().GetExcelData(file, version);

            // Assert.Single both checks that exactly one sheet came back and returns it. The sheet
            // takes its name from the table, and the header row becomes the column names.
            DataTable read = Assert.Single(ds.Tables.Cast<DataTable>());
            Assert.Equal("计划", read.TableName);
            Assert.Equal(new[] { "名称", "预算" }, read.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "计划一", "计划二" }, read.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal("100", read.Rows[0][1].ToString());
        }

        [Theory]
        [InlineData(MyExcelVersion.Excel03, "h.xls")]
        [InlineData(MyExcelVersion.Excel07, "h.xlsx")]
        public void Excel_read_keeps_columns_in_place_when_a_header_cell_is_empty(MyExcelVersion version, string name)
        {
            IWorkbook workbook = version == MyExcelVersion.Excel03 ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("计划");
            IRow header = sheet.CreateRow(0), row = sheet.CreateRow(1);
            header.CreateCell(0).SetCellValue("名称");
            // Column 1 is skipped in both rows, so the header row has a gap at index 1.
            header.CreateCell(2).SetCellValue("预算");
            row.CreateCell(0).SetCellValue("计划一");
            row.CreateCell(2).SetCellValue("100");
            string file = Path.Combine(dir, name);
            using (FileStream stream = File.Create(file)) workbook.Write(stream);

            DataTable read = new MyExcel().GetExcelData(file, version).Tables[0];

            // The unnamed middle column is still created, which keeps "100" at index 2 instead of
            // shifting it left.
            Assert.Equal(3, read.Columns.Count);
            Assert.Equal("100", read.Rows[0][2].ToString());
        }

        [Fact]
        public void Excel_export_to_a_larger_existing_workbook_leaves_no_old_bytes()
        {
            var workbook = new XSSFWorkbook();
            workbook.CreateSheet("计划").CreateRow(0).CreateCell(0).SetCellValue("名称");
            var written = new MemoryStream();
            workbook.Write(written);
            string file = Path.Combine(dir, "stored.xlsx");
            // The workbook is repacked entry by entry into a new zip file.
            using (var zin = new ZipInputStream(new MemoryStream(written.ToArray())))
            using (var zout = new ZipOutputStream(File.Create(file)))
            {
                zout.SetLevel(0);//不压缩保存的工作簿比程序写出的大
                ZipEntry entry;
                while ((entry = zin.GetNextEntry()) != null)
                {
                    zout.PutNextEntry(new ZipEntry(entry.Name));
                    zin.CopyTo(zout);
                }
            }
            var table = new DataTable("推广组");
            table.Columns.Add("名称");
            table.Rows.Add("组一");

            // The export is expected to add the table to the existing workbook as a second sheet.
            new MyExcel().ExportExcelFile(table, file, MyExcelVersion.Excel07);

            // ZipFile finds entries by reading from the end of the file. If the larger original's
            // trailing bytes were left behind, opening the file or looking up the new sheet would
            // fail.
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(file))
            {
                Assert.NotNull(zip.GetEntry("xl/worksheets/sheet2.xml"));
            }
        }

        [Fact]
        public void MakeZipFile_rejects_a_relative_target_without_deleting_it()
        {
            // A bare file name is relative to the current directory, and that is exactly the kind
            // of target the call must reject.
            string name = "common-tests-" + Guid.NewGuid().ToString("N") + ".zip";
            File.WriteAllText(name, "kept");
            try
            {
                // The call returns the library's path error text instead of throwing, and the file
                // already at that path must survive.
                Assert.Equal("压缩文件的路径有误!", MyZipCode.MakeZipFile(new string[0], name, 2, null, null));
                Assert.True(File.Exists(name));
            }
            finally
            {
                File.Delete(name);
            }
        }

        [Fact]
        public void Excel_read_of_a_non_workbook_fails_with_a_message()
        {
            string file = Path.Combine(dir, "x.xlsx");
            File.WriteAllText(file, "plain text");
            // Assert.Throws requires the exact Exception type, not a subclass. The message has to
            // start with the library's failure prefix.
            var e = Assert.Throws<Exception>(() => new MyExcel().GetExcelData(file, MyExcelVersion.Excel07));
            Assert.StartsWith("操作失败", e.Message);
        }
    }
}
