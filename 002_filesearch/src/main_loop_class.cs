/*
 * Runs one search against a SQLite database file named on the form and hands the rows back to the
 * form's grid. main_loop reads the sort choice, search text and limit/offset boxes from the Form1
 * given to the constructor. It builds a SELECT over table1, fills the public dataTable through a
 * data adapter, and then reports the row count and elapsed time. Every message, grid and label
 * update goes through _Form1.Invoke. Exceptions in each step are caught and passed to mes1_kansu.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
namespace file_search
{
    public class main_loop_class
    {
        /// <summary>
        /// Supplies every input that main_loop reads and receives all of its output; it is set once
        /// by the constructor.
        /// </summary>
        private Form1 _Form1;
        public main_loop_class(Form1 form1)
        {
            this._Form1 = form1;
        }

        /// <summary>
        /// Appends keyword as a line to a shift_jis file in the working directory, unless a line
        /// already equals it (ordinal, case-sensitive), so repeated searches are recorded once. A
        /// missing file is created by the append. If reading fails, text1 stays null and the
        /// keyword is appended anyway.
        /// </summary>
        void write_text_sub(string keyword)
        {
            string fpath = "キーワード.txt";
            string[] text1=null;
            if (File.Exists(fpath)==true)
            {
                try
                {
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");
                    text1 = File.ReadAllLines(fpath, enc);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }
            bool found = false;
            if (text1!=null)
            {
                try
                {
                    if (text1.Length > 0)
                    {
                        foreach (var val in text1)
                        {
                            if (keyword.Equals(val))
                            {
                                found=true;
                            }

                        }
                    }
                }
                catch(Exception e5)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), e5.Message, 2);
                }
            }

            if (found==false)
            {
                System.IO.StreamWriter sr=null;
                try
                {
                    sr
                    = new System.IO.StreamWriter(fpath, true, System.Text.Encoding.GetEncoding("shift_jis"));
                    //とりあえず書き込む
                    sr.WriteLine(keyword);	//ファイル書き込み
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
                finally
                {
                    //閉じる
                    if (sr != null)
                    {
                        try
                        {
                            sr.Close();
                        }
                        catch (Exception ex2)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex2.Message, 2);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// The steps run in this order: choose the ORDER BY text, build the WHERE and limit/offset
        /// text, query only if the database file exists, then set the count label, call
        /// gif_anime_func when enabled, and report the time.
        /// </summary>
        public void main_loop()
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            ////////並び順
            int sort_code = _Form1.sort_read();
            string sort_order = "";
            if (sort_code == 1)
            {
                //サイズ大きい順
                sort_order = " ORDER BY size DESC";
            }
            if (sort_code == 2)
            {
                //サイズ小さい順
                sort_order = " ORDER BY size ASC";
            }
            if (sort_code == 3)
            {
                //日付新しい順
                sort_order = " ORDER BY date DESC";
            }
            if (sort_code == 4)
            {
                //日付古い順
                sort_order = " ORDER BY date ASC";
            }
            if (sort_code == 5)
            {
                //ファイル名昇順
                sort_order = " ORDER BY name ASC";
            }
            if (sort_code == 6)
            {
                //ファイル名降順
                sort_order = " ORDER BY name DESC";
            }
            if (sort_code == 7)
            {
                //パス昇順
                sort_order = " ORDER BY path ASC";
            }
            if (sort_code == 8)
            {
                //パス降順
                sort_order = " ORDER BY path DESC";
            }

            ////////検索条件
            string m_search = _Form1.TextBox17.Text;
            string m_where = "";
            string m_where1 = "";
            if (!String.IsNullOrEmpty(m_search))
            {
                m_where1 = " where";
            }
            string search_column = "text";
            if (!String.IsNullOrEmpty(m_search))
            {
                // The search text is bound as a parameter, not spliced into the SQL. The % added
                // on both sides below makes it a substring match, so "abc" matches any text
                // containing abc, and a % or _ typed by the user also acts as a wildcard.
                m_where = " " + search_column + " LIKE @keyword";
                if (_Form1.ローディングアニメToolStripMenuItem.Checked == true)
                {
                    write_text_sub(m_search);
                }
            }
            ////////必要な件数欄の処理
            #region 件数欄処理
            string m_limit = "";
            string m_offset = "";
            // The default of 100 matters only when a box holds text that fails to parse: its
            // clause stays on and the text becomes 100 below, so "abc" in the limit box gives
            // "limit 100". If the first parse throws, the second is skipped and keeps 100 too.
            Int32 kensu1_num = 100;
            Int32 kensu2_num = 100;
            string kensu1 = _Form1.textBox1.Text;
            string kensu2 = _Form1.textBox3.Text;
            if (!String.IsNullOrEmpty(kensu1))
            {
                m_limit = " limit ";
            }
            if (!String.IsNullOrEmpty(kensu2))
            {
                m_offset = " offset ";
            }
            try
            {
                if (!String.IsNullOrEmpty(kensu1))
                {
                    kensu1_num = Int32.Parse(kensu1);
                }
                if (!String.IsNullOrEmpty(kensu2))
                {
                    kensu2_num = Int32.Parse(kensu2);
                }
            }
            catch (Exception e5)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), e5.Message, 2);
            }
            // A value of 0 drops its clause entirely, so a limit of 0 means no limit rather than
            // zero rows. A negative limit such as -5 stays in the SQL, where SQLite treats it as
            // no upper bound.
            if (kensu1_num == 0)
            {
                kensu1 = "";
                m_limit = "";
            }
            if (kensu2_num == 0)
            {
                kensu2 = "";
                m_offset = "";
            }
            if (m_limit.Length > 0)
            {
                kensu1 = kensu1_num.ToString();
            }
            if (m_offset.Length > 0)
            {
                kensu2 = kensu2_num.ToString();
            }
            // SQLite takes an offset only after a limit: an offset alone gets "limit -1", no limit.
            if (m_limit.Length == 0 && m_offset.Length > 0)
            {
                m_limit = " limit ";
                kensu1 = "-1";
            }
            #endregion
            ////////
            string fpath = _Form1.textBox6.Text;
            // The query is skipped when the file is missing, because opening a connection to a
            // path that does not exist would create an empty database.
            if (!System.IO.File.Exists(fpath))
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), fpath + "がないです。", 2);
            }
            if (System.IO.File.Exists(fpath))
            {
                SQLiteConnection con = null;
                SQLiteCommand cmd = null;
                try
                {


                    con = new SQLiteConnection("Data Source=" + fpath);
                    con.Open();

                    // Example with search set, sort 3, limit 50, offset 10: "select * from table1
                    // where text LIKE @keyword ORDER BY date DESC limit 50 offset 10". An offset
                    // with no limit yields "limit -1 offset N".
                    string sql = "select * from table1" + m_where1 + m_where + sort_order + m_limit + kensu1 + m_offset + kensu2;
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), sql, 2);
                    // A new table replaces the public field on each run that gets this far. If the
                    // file is missing or Open throws, dataTable keeps the previous result.
                    dataTable = new DataTable("table1");
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(sql, con);
                    // The finally block disposes the adapter's command.
                    cmd = sda.SelectCommand;
                    if (!String.IsNullOrEmpty(m_search))
                    {
                        sda.SelectCommand.Parameters.AddWithValue("@keyword", "%" + m_search + "%");
                    }
                    // The adapter finds this mapping through the DataTable's name, table1, so the
                    // renames apply. The columns path, name, date, size, and text when
                    // 本文を表示するToolStripMenuItem is checked, take the captions given here.
                    var tableMapping = sda.TableMappings.Add("table1", "table1");
                    tableMapping.ColumnMappings.Add("path", "フルパス");
                    tableMapping.ColumnMappings.Add("name", "ファイル名");
                    tableMapping.ColumnMappings.Add("date", "日付");
                    tableMapping.ColumnMappings.Add("size", "サイズ");
                    if (_Form1.本文を表示するToolStripMenuItem.Checked == true)
                    {
                        tableMapping.ColumnMappings.Add("text", "本文");
                    }

                    // With Ignore, a column that has no mapping is left out of the DataTable
                    // rather than added under its own name, so text is loaded only when that menu
                    // item is checked.
                    sda.MissingMappingAction = MissingMappingAction.Ignore;
                    sda.Fill(dataTable);
                    _Form1.Invoke(new del_dataGridView(_Form1.dataGridView_add), dataTable);

                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
                finally
                {
                    //Connection、Commandを解放する
                    try
                    {
                        if (con != null)
                            con.Close();
                        if (cmd != null)
                            cmd.Dispose();
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                }
            }

            // The count is read from the grid rows, not from dataTable, so when the query was
            // skipped or failed it shows whatever the grid already held.
            _Form1.Invoke(new del_label(_Form1.label_count_view), "件数:" + _Form1.dataGridView1.Rows.Count.ToString());
            if (_Form1.ローディングアニメToolStripMenuItem.Checked == true)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_func));
            }

            sw.Stop();
            TimeSpan ts = sw.Elapsed;
            Console.WriteLine(ts.Minutes.ToString() + "分" + ts.Seconds.ToString());
            // Minutes and Seconds are components of the elapsed time, not totals. For example, 75
            // s gives 1 and 15 and is shown as "1分15" with no seconds unit, and any whole hours do
            // not appear.
            if (ts.Minutes == 0)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ts.Seconds.ToString() + "秒", 5);

            }
            else
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ts.Minutes.ToString() + "分" + ts.Seconds.ToString(), 5);
            }


        }

        delegate void del_dataGridView(DataTable dataTable);
        delegate void del_label(string mes_del);
        delegate void del_gif_anime();
        /// <summary>
        /// Matches mes1_kansu, through which this class sends every status and error report with 2
        /// or 5 as the second argument.
        /// </summary>
        delegate void del_mes(string mes_del, int select);
        delegate void del_grid_add(string name, string path, string size, string type, string date);


        delegate void progDelegate(int del1, int del2);
        delegate void del_exit();

        /// <summary>
        /// Holds the table built by the latest run that reached the query. It is public so that
        /// other code can read it after main_loop returns.
        /// </summary>
        public DataTable dataTable;
    }
}
