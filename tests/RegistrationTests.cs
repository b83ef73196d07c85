/*
 * xUnit tests that drive main_loop_class on the test thread against a fresh form and work folder
 * for each test, then read back the stored rows and the log box. Each test builds files of a given
 * encoding or format and sets the form's controls to pick a mode or a filter. It then calls
 * bt_start, open_start or d_d_start directly, or clicks the form's buttons. Rows are checked by
 * path through TextOf and Rows, and the ini and encoding-detection tests check the form's settings
 * and GetCode on their own.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using file_touroku;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace tests
{
    public class RegistrationTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own form and folder,
        /// and Dispose runs after each one.
        /// </summary>
        private readonly WorkFolder _work = new WorkFolder();
        private readonly Form1 _form = new Form1();
        private readonly main_loop_class _loop;

        public RegistrationTests()
        {
            // The handle is made on this thread, so the jobs' Invoke calls run in place.
            IntPtr handle = _form.Handle;
            // A second loop object, separate from the form's own, which button1 still uses; the
            // tests call this one's start methods directly.
            _loop = new main_loop_class(_form);
        }

        public void Dispose()
        {
            _form.Dispose();
            _work.Dispose();
        }

        private static byte[] Pdf(string text)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            // Builds an in-memory, one-page A4 PDF holding the text in 12 point Helvetica.
            builder.AddPage(UglyToad.PdfPig.Content.PageSize.A4).AddText(text, 12, new PdfPoint(25, 700), font);
            return builder.Build();
        }

        private string Docx(string relative, string text)
        {
            // The empty file only provides the path; Create then writes the document there, and
            // disposing it saves the paragraph.
            string path = _work.Make(relative, new byte[0]);
            using (WordprocessingDocument doc = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Text(text)))));
            }
            return path;
        }

        private string Txt(string relative, string text, string encoding = "utf-8")
        {
            // GetBytes writes no byte-order mark, so the stored files can only be told apart by
            // their content.
            return _work.Make(relative, Encoding.GetEncoding(encoding).GetBytes(text));
        }

        private DataTable Rows(string db = "path.db")
        {
            // Sorted by path, so tests can compare ordered arrays; for example, big.txt comes
            // before keep.txt.
            return WorkFolder.Query(db, "select * from table1 order by path");
        }

        private string TextOf(string path, string db = "path.db")
        {
            DataRow row = Rows(db).Rows.Cast<DataRow>().SingleOrDefault(r => (string)r["path"] == path);
            // Null means there is no row for the path. SingleOrDefault throws if the path was
            // stored twice.
            return row == null ? null : (string)row["text"];
        }

        private string Log()
        {
            return WorkFolder.Text(_form, "textBox2");
        }

        [Fact]
        public void FolderSingle_StoresTextOfEachEncodingPdfAndDocx_EvenUnderAFolderNamedDocs()
        {
            string utf8 = Txt("docs/utf8.txt", "これはUTF-8の日本語テキストです。");
            string sjis = Txt("docs/sjis.txt", "これはシフトJISの日本語テキストです。", "shift_jis");
            string euc = Txt("docs/euc.txt", "これはEUC-JPの日本語テキストです。", "euc-jp");
            string cafe = Txt("docs/cafe.txt", "café");
            // The only file given no row: seven files are made but six rows are expected, so
            // TextOf returns null for it.
            string bin = _work.Make("docs/bin.dat", new byte[] { 1, 0, 0, 0, 0, 2 });
            string pdf = _work.Make("docs/a.pdf", Pdf("Hello cherry"));
            string docx = Docx("docs/b.docx", "Word本文banana");
            _form.Controls.Find("comboBox1", true)[0].Text = Path.Combine(_work.Path, "docs");

            _loop.bt_start();

            Assert.Equal(6, Rows().Rows.Count);
            Assert.Equal("これはUTF-8の日本語テキストです。", TextOf(utf8));
            Assert.Equal("これはシフトJISの日本語テキストです。", TextOf(sjis));
            Assert.Equal("これはEUC-JPの日本語テキストです。", TextOf(euc));
            Assert.Equal("café", TextOf(cafe));
            Assert.Null(TextOf(bin));
            Assert.Contains("Hello cherry", TextOf(pdf));
            Assert.Equal("Word本文banana", TextOf(docx));
            // The UTF-8 size: three kana of 3 bytes (9), "UTF-8" (5) and eleven more characters of
            // 3 bytes (33) give 47, with no byte-order mark.
            Assert.Equal(47L, Rows().Rows.Cast<DataRow>().Single(r => (string)r["path"] == utf8)["size"]);
            Assert.True(_form.end_flag);
        }

        [Fact]
        public void FolderBatch_RegistersEachFolderOfFolderTxt()
        {
            string a = Txt("一/a.txt", "aaa");
            string b = Txt("二/b.txt", "bbb");
            // The list is written in Shift_JIS and the folder names are Japanese, so the run has
            // to read it in that encoding to find both folders.
            File.WriteAllLines("folder.txt", new[] { Path.Combine(_work.Path, "一"), Path.Combine(_work.Path, "二") }, Encoding.GetEncoding("shift_jis"));
            _form.radioButton8.Checked = true;

            _loop.bt_start();

            Assert.Equal("aaa", TextOf(a));
            Assert.Equal("bbb", TextOf(b));
        }

        [Fact]
        public void FolderSingle_WithFolderTxtOutput_AddsTheFolderOnce()
        {
            Txt("x/a.txt", "aaa");
            string folder = Path.Combine(_work.Path, "x");
            _form.Controls.Find("comboBox1", true)[0].Text = folder;
            _form.checkBox1.Checked = true;

            _loop.bt_start();
            // Running twice checks that a folder already in folder.txt is not added again.
            _loop.bt_start();

            Assert.Equal(new[] { folder }, File.ReadAllLines("folder.txt", Encoding.GetEncoding("shift_jis")));
        }

        [Fact]
        public void Open_RegistersTheChosenFolder()
        {
            string a = Txt("x/a.txt", "opened");

            _loop.open_start(Path.Combine(_work.Path, "x"));

            Assert.Equal("opened", TextOf(a));
            // Opening the file with no sharing throws if the job still holds it open.
            File.Open(a, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        [Fact]
        public void Drop_RegistersDroppedFilesAndFolders()
        {
            string a = Txt("a.txt", "file");
            string b = Txt("x/b.txt", "in folder");
            // Mixes a file and a folder, so both a direct file and a file found inside a folder
            // must be stored.
            _form.strFileName = new[] { a, Path.Combine(_work.Path, "x") };

            _loop.d_d_start();

            Assert.Equal("file", TextOf(a));
            Assert.Equal("in folder", TextOf(b));
        }

        [Fact]
        public void DeleteFirst_EmptiesTheDbOfTextBox5_AndTheRunFillsThatDb()
        {
            string old = Txt("old/old.txt", "old");
            _loop.open_start(Path.Combine(_work.Path, "old"));
            // other.db now holds the old row, so the test can show that this run empties it.
            File.Copy("path.db", "other.db");
            string a = Txt("x/a.txt", "new");
            _form.textBox5.Text = "other.db";
            _form.checkBox6.Checked = true;

            _loop.open_start(Path.Combine(_work.Path, "x"));

            Assert.Equal(new[] { a }, Rows("other.db").Rows.Cast<DataRow>().Select(r => (string)r["path"]));
            // path.db keeps its old row, showing that only the database named in textBox5 was
            // emptied.
            Assert.Equal(new[] { old }, Rows().Rows.Cast<DataRow>().Select(r => (string)r["path"]));
            Assert.Contains("other.dbを初期化します。", Log());
        }

        [Fact]
        public void Options_PatternRegexSizeDateAndGetFiles_FilterWhatIsStored()
        {
            string txt = Txt("x/keep.txt", "keep");
            string log = Txt("x/skip.log", "skip");
            string big = Txt("x/big.txt", new string('b', 3000));
            string written = new DateTime(2002, 3, 4).ToString();
            File.SetLastWriteTime(txt, new DateTime(2002, 3, 4));
            string folder = Path.Combine(_work.Path, "x");
            // Emptying first on every run means each block below sees only the rows of its own
            // run.
            _form.checkBox6.Checked = true;

            _form.radioButton6.Checked = true;
            _form.checkBox7.Checked = true;
            _form.textBox1.Text = "*.txt";
            _loop.open_start(folder);
            // skip.log is dropped by the *.txt pattern, while the 3000-byte file is kept.
            Assert.Equal(new[] { big, txt }, Rows().Rows.Cast<DataRow>().Select(r => (string)r["path"]));
            Assert.Equal(written, Rows().Rows[1]["date"]);

            _form.checkBox7.Checked = false;
            _form.checkBox4.Checked = true;
            _form.textBox3.Text = "(keep|skip)";
            _loop.open_start(folder);
            // The regex matches by name: big.txt has neither word and is left out.
            Assert.Equal(new[] { txt, log }, Rows().Rows.Cast<DataRow>().Select(r => (string)r["path"]));

            _form.checkBox4.Checked = false;
            _form.checkBox8.Checked = true;
            _form.textBox4.Text = "2";
            _form.radioButton2.Checked = true;
            _loop.open_start(folder);
            // With the size option and threshold "2", the 3000-byte file is left out while the
            // small ones are kept.
            Assert.Equal(new[] { txt, log }, Rows().Rows.Cast<DataRow>().Select(r => (string)r["path"]));
            Assert.NotEqual(written, Rows().Rows[0]["date"]);

            _form.checkBox8.Checked = false;
            _form.checkBox4.Checked = true;
            _form.textBox3.Text = "*.txt";
            // "*.txt" is not a valid regex because the quantifier follows nothing; the run is
            // expected to store nothing yet still finish.
            _loop.open_start(folder);
            Assert.Empty(Rows().Rows);
            Assert.True(_form.end_flag);
        }

        [Fact]
        public void Stop_EndsARunningJob_AndTheFormCloses()
        {
            // Enough files that the job is still running when stop is pressed.
            for (int i = 0; i < 3000; i++)
            {
                Txt("many/" + i + ".txt", "text " + i);
            }
            _form.Controls.Find("comboBox1", true)[0].Text = Path.Combine(_work.Path, "many");
            TextBox log = (TextBox)_form.Controls.Find("textBox2", true)[0];
            _form.Show();

            ((Button)_form.Controls.Find("button1", true)[0]).PerformClick();
            // Pumps messages until the log shows the job has started, so the stop click lands
            // mid-run.
            while (!log.Text.Contains("を取得します"))
            {
                Application.DoEvents();
            }
            ((Button)_form.Controls.Find("button2", true)[0]).PerformClick();
            _form.Close();

            Assert.True(_form.end_flag);
            Assert.Contains("終わりました。", log.Text);
            Assert.True(Rows().Rows.Count < 3000);
        }

        [Fact]
        public void Stop_DuringTheInserts_KeepsTheRowsStoredBefore()
        {
            Txt("x/a.txt", "aaa");
            Txt("x/b.txt", "bbb");
            _form.checkBox8.Checked = true;
            _form.textBox4.Text = "x";
            // On every log change this sets the stop flag while the size message has not yet
            // appeared and clears it once it has; the test then expects exactly one of the two
            // rows.
            _form.Controls.Find("textBox2", true)[0].TextChanged += (s, e) => _form.stop_flag = !Log().Contains("指定サイズ以上");

            _loop.open_start(Path.Combine(_work.Path, "x"));

            Assert.Single(Rows().Rows);
        }

        [Fact]
        public void DriveAndCmd_FailUnderMono_WithTheErrorInTheLog()
        {
            _form.radioButton7.Checked = true;
            _form.TextBox17.Text = "12";
            _loop.bt_start();
            // "12" is rejected as a drive name before any work starts.
            Assert.Contains("12 入力されたドライブ名が不正です。", Log());

            _form.TextBox17.Text = "C";
            _loop.bt_start();
            Assert.Contains("Cドライブ：開始します。", Log());
            // The C run starts but is expected not to finish, while end_flag is still set.
            Assert.DoesNotContain("Cドライブ：終わりました", Log());
            Assert.True(_form.end_flag);

            Txt("x/a.txt", "aaa");
            _form.radioButton9.Checked = true;
            _form.radioButton5.Checked = true;
            _form.Controls.Find("comboBox1", true)[0].Text = Path.Combine(_work.Path, "x");
            _loop.bt_start();
            Assert.Empty(Rows().Rows);
            Assert.Contains("終わりました。", Log());
        }

        [Fact]
        public void Settings_AreKeptInTheIniFromCloseToNextLoad()
        {
            // Show raises Load, which reads the ini; Close below raises FormClosing, which writes
            // it. The second form then reads what the first wrote.
            _form.Show();
            Assert.True(_form.radioButton9.Checked);
            Assert.Equal("path.db", _form.textBox5.Text);
            _form.checkBox6.Checked = true;
            _form.radioButton6.Checked = true;
            _form.radioButton8.Checked = true;
            _form.textBox5.Text = "other.db";
            _form.Controls.Find("comboBox1", true)[0].Text = "/フォルダ";
            _form.Close();

            using (Form1 again = new Form1())
            {
                again.Show();
                Assert.True(again.checkBox6.Checked);
                Assert.False(again.checkBox1.Checked);
                Assert.True(again.radioButton6.Checked);
                Assert.False(again.radioButton4.Checked);
                Assert.True(again.radioButton8.Checked);
                Assert.Equal("other.db", again.textBox5.Text);
                Assert.Equal("/フォルダ", WorkFolder.Text(again, "comboBox1"));
                // Never changed in this test, so it checks that a field left alone keeps its value
                // of 10000.
                Assert.Equal("10000", again.textBox7.Text);
            }
        }

        [Fact]
        public void GetCode_TellsTheEncodings()
        {
            Assert.Equal(Encoding.ASCII, main_loop_class.GetCode(Encoding.ASCII.GetBytes("abc")));
            Assert.Equal(Encoding.UTF8, main_loop_class.GetCode(Encoding.UTF8.GetBytes("日本語です")));
            // Code pages 932, 51932 and 50220 are Shift_JIS, EUC-JP and ISO-2022-JP.
            Assert.Equal(932, main_loop_class.GetCode(Encoding.GetEncoding(932).GetBytes("日本語です")).CodePage);
            Assert.Equal(51932, main_loop_class.GetCode(Encoding.GetEncoding(51932).GetBytes("日本語です")).CodePage);
            Assert.Equal(50220, main_loop_class.GetCode(Encoding.GetEncoding(50220).GetBytes("日本語です")).CodePage);
            Assert.Equal(Encoding.Unicode, main_loop_class.GetCode(Encoding.Unicode.GetBytes("abc")));
            // Bytes that fit none of the encodings give null.
            Assert.Null(main_loop_class.GetCode(new byte[] { 0x80, 0x7F, 0x01 }));
        }
    }
}
