/*
 * Exercises the search form end to end against a fresh copy of path.db for each test. The
 * constructor seeds three rows into table1. Each test then sets text boxes or clicks menu items,
 * and calls Names to run one search and read back the file names shown in the grid. xUnit builds a
 * new instance per test and calls Dispose afterwards, so every test starts from its own folder
 * holding only these three rows.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using file_search;
using Xunit;

namespace tests
{
    public class SearchTests : IDisposable
    {
        /// <summary>
        /// Fields initialize in the order written, so the current folder has already moved to the
        /// fresh copy before Form1 is built and before the constructor inserts into path.db.
        /// </summary>
        private readonly WorkFolder _work = new WorkFolder();
        private readonly Form1 _form = new Form1();
        private readonly main_loop_class _loop;

        public SearchTests()
        {
            using (SQLiteConnection con = new SQLiteConnection("Data Source=path.db"))
            {
                con.Open();
                SQLiteCommand cmd = con.CreateCommand();
                // Dates, sizes, paths and names order differently from each other, so each sort
                // can be told apart; banana sits in two rows and りんご in one, which the keyword
                // tests count on.
                cmd.CommandText = "INSERT INTO table1 (path, name, date, size, text) VALUES"
                    + " ('/y/alpha.txt', 'alpha.txt', '2001/01/01', 40, 'apple banana'),"
                    + " ('/z/beta.txt', 'beta.txt', '2003/01/01', 300, 'banana'),"
                    + " ('/x/gamma.txt', 'gamma.txt', '2002/01/01', 5, 'りんご')";
                cmd.ExecuteNonQuery();
            }
            // The handle is made on this thread, so main_loop's Invoke calls run in place.
            IntPtr handle = _form.Handle;
            _loop = new main_loop_class(_form);
        }

        public void Dispose()
        {
            _form.Dispose();
            _work.Dispose();
        }

        /// <summary>
        /// Returns names in grid order, so the sort and offset assertions check the order the form
        /// shows; the empty default keyword lists every row, as the second assertion of the first
        /// test shows.
        /// </summary>
        private string[] Names(string keyword = "")
        {
            _form.TextBox17.Text = keyword;
            _loop.main_loop();
            return _form.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ファイル名"].Value).ToArray();
        }

        /// <summary>
        /// Picks items by position: in the top menu 0, item 0 toggles the loading animation and
        /// item 1 toggles the text column; menu 1 holds the sorts.
        /// </summary>
        private ToolStripMenuItem Menu(int menu, int item)
        {
            return (ToolStripMenuItem)((ToolStripMenuItem)_form.MainMenuStrip.Items[menu]).DropDownItems[item];
        }

        [Fact]
        public void Search_ShowsTheRowsHoldingTheKeyword_OrAllForNone()
        {
            Assert.Equal(new[] { "alpha.txt", "beta.txt" }, Names("banana"));
            Assert.Equal(new[] { "フルパス", "ファイル名", "日付", "サイズ" }, _form.dataGridView1.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal("件数:2", WorkFolder.Text(_form, "label_count"));
            Assert.Contains("select * from table1 where text LIKE @keyword", WorkFolder.Text(_form, "textBox2"));
            Assert.EndsWith("秒", WorkFolder.Text(_form, "textBox5"));

            Assert.Equal(3, Names().Length);
        }

        [Fact]
        public void ShowText_AddsTheTextColumn()
        {
            Menu(0, 1).PerformClick();

            Names("りんご");

            Assert.Equal("りんご", _form.dataGridView1.Rows[0].Cells["本文"].Value);
        }

        [Fact]
        public void EachSortOfTheMenu_OrdersTheRows()
        {
            string[][] orders =
            {
                new[] { "beta.txt", "alpha.txt", "gamma.txt" },
                new[] { "gamma.txt", "alpha.txt", "beta.txt" },
                new[] { "beta.txt", "gamma.txt", "alpha.txt" },
                new[] { "alpha.txt", "gamma.txt", "beta.txt" },
                new[] { "alpha.txt", "beta.txt", "gamma.txt" },
                new[] { "gamma.txt", "beta.txt", "alpha.txt" },
                new[] { "gamma.txt", "alpha.txt", "beta.txt" },
                new[] { "beta.txt", "alpha.txt", "gamma.txt" },
            };
            // Clicking sort item i makes sort_read return i + 1; for example item 0 gives 1 and
            // the order beta, alpha, gamma.
            for (int i = 0; i < 8; i++)
            {
                Menu(1, i).PerformClick();
                Assert.Equal(i + 1, _form.sort_read());
                Assert.Equal(orders[i], Names());
            }
        }

        [Fact]
        public void LimitAndOffset_CutTheRows_AndAnOffsetAloneSkips()
        {
            // With only the offset set to 1, the default order alpha, beta, gamma loses alpha;
            // adding a limit of 1 then leaves only beta.
            _form.textBox3.Text = "1";
            Assert.Equal(new[] { "beta.txt", "gamma.txt" }, Names());

            _form.textBox1.Text = "1";
            Assert.Equal(new[] { "beta.txt" }, Names());
        }

        [Fact]
        public void LoadingAnime_AddsEachKeywordOnceToKeywordTxt()
        {
            Menu(0, 0).PerformClick();

            Names("りんご");
            Names("banana");
            Names("りんご");

            // The file is read as Shift JIS; searching りんご a second time adds no second line.
            Assert.Equal(new[] { "りんご", "banana" }, File.ReadAllLines("キーワード.txt", Encoding.GetEncoding("shift_jis")));
        }

        [Fact]
        public void Settings_AreKeptInTheIniFromCloseToNextLoad()
        {
            // Showing the form loads the ini, where sort_read starts at 0; Close stores the
            // settings, and the new form reads them back when shown.
            _form.Show();
            Assert.Equal(0, _form.sort_read());
            _form.textBox6.Text = "other.db";
            _form.textBox1.Text = "5";
            _form.textBox3.Text = "2";
            Menu(0, 1).PerformClick();
            Menu(1, 6).PerformClick();
            _form.Close();

            using (Form1 again = new Form1())
            {
                again.Show();
                Assert.Equal("other.db", again.textBox6.Text);
                Assert.Equal("5", again.textBox1.Text);
                Assert.Equal("2", again.textBox3.Text);
                Assert.False(again.ローディングアニメToolStripMenuItem.Checked);
                Assert.True(again.本文を表示するToolStripMenuItem.Checked);
                Assert.Equal(7, again.sort_read());
            }
        }

        [Fact]
        public void MissingDb_IsReported()
        {
            _form.textBox6.Text = "nope.db";

            // A missing database gives an empty grid, and the message names the file.
            Assert.Empty(Names());

            Assert.Contains("nope.dbがないです。", WorkFolder.Text(_form, "textBox2"));
        }
    }
}
