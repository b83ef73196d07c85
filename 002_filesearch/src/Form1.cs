/*
 * Main window of a file search tool. The search button, or Enter in TextBox17, runs
 * main_loop_class's main_loop on a background thread, and the public methods here show log lines,
 * elapsed time, a result table and a count, and stop the loading animation. The sort menu works as
 * a single choice whose checked item is read as a number from 1 to 8, or 0 when none is checked.
 * Settings are read from an ini file when the form loads and written back when it closes.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using file_touroku;

namespace file_search
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Built with this form in the constructor; search_start runs its main_loop method on a new
        /// thread for each search.
        /// </summary>
        main_loop_class main_loop;

        //設定ファイル（APIにはフルパスで渡す）
        string ini_path = Path.GetFullPath("file_search.ini");
        /// <summary>
        /// Every key, read or written, lives in this one section.
        /// </summary>
        const string ini_section = "setting";

        public Form1()
        {
            InitializeComponent();
            // InitializeComponent runs first, so every control exists before the form is handed to
            // the loop object.
            main_loop = new main_loop_class(this);
        }

        //メッセージ表示 2:ログ 5:経過時間
        public void mes1_kansu(string mes, int select)
        {
            // Any other select value does nothing: 2 adds a line to the log and 5 replaces the
            // time box's text.
            if (select == 2)
            {
                textBox2.AppendText(mes + Environment.NewLine);
            }
            if (select == 5)
            {
                textBox5.Text = mes;
            }
        }

        public void dataGridView_add(DataTable dataTable)
        {
            // Replaces the grid's binding, so each call shows only the table it is given.
            dataGridView1.DataSource = dataTable;
        }

        public void label_count_view(string mes)
        {
            label_count.Text = mes;
        }

        //ローディングアニメを止める
        public void gif_anime_func()
        {
            pictureBox1.Visible = false;
        }

        //並び順 main_loopの番号1～8の順
        private ToolStripMenuItem[] sort_items()
        {
            // The position in this array is the sort number: index 0 is number 1 and index 7 is
            // number 8. Reordering it changes what a number saved in the ini means.
            return new ToolStripMenuItem[] { サイズ大きい順ToolStripMenuItem, サイズ小さい順ToolStripMenuItem, 日付新しい順ToolStripMenuItem, 日付古い順ToolStripMenuItem,
                ファイル名昇順ToolStripMenuItem, ファイル名降順ToolStripMenuItem, パス昇順ToolStripMenuItem, パス降順ToolStripMenuItem };
        }

        //チェックされた並び順の番号、無ければ0
        public int sort_read()
        {
            ToolStripMenuItem[] items = sort_items();
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].Checked == true)
                {
                    // The first checked item wins. For example, a check on 日付新しい順 (index 2) gives
                    // 3.
                    return i + 1;
                }
            }
            return 0;
        }

        //チェックは一つだけ
        private void sort_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem clicked = (ToolStripMenuItem)sender;
            // The state is read before the loop below clears every item, including the clicked
            // one. Clicking the checked item leaves none checked, so sort_read gives 0; clicking
            // another item checks only that one.
            bool check = !clicked.Checked;
            foreach (ToolStripMenuItem item in sort_items())
            {
                item.Checked = false;
            }
            clicked.Checked = check;
        }

        //検索をバックグラウンドのスレッドで実行
        private void search_start()
        {
            if (ローディングアニメToolStripMenuItem.Checked == true)
            {
                // The picture is only shown when that menu item is checked; gif_anime_func hides
                // it again.
                pictureBox1.Visible = true;
            }
            Thread thread = new Thread(main_loop.main_loop);
            // A background thread does not keep the process running after the form has closed.
            thread.IsBackground = true;
            thread.Start();
        }

        //検索
        private void button1_Click(object sender, EventArgs e)
        {
            search_start();
        }

        private void TextBox17_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops the Enter key from going on to the text box after the search starts.
                e.SuppressKeyPress = true;
                search_start();
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            ini_load();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            ini_save();
        }

        #region 設定ファイル
        private TextBox[] ini_texts()
        {
            // The control's Name is its ini key, so renaming a control makes its saved value
            // unreachable.
            return new TextBox[] { textBox6, textBox1, textBox3 };
        }

        private ToolStripMenuItem[] ini_checks()
        {
            return new ToolStripMenuItem[] { ローディングアニメToolStripMenuItem, 本文を表示するToolStripMenuItem };
        }

        //無いキーは今の値のまま
        private string ini_read(string key, string def)
        {
            StringBuilder sb = new StringBuilder(1024);
            // The current value is passed as the default, and the buffer's capacity of 1024 is
            // given as the size the call may fill.
            IniFileHandler.GetPrivateProfileString(ini_section, key, def, sb, sb.Capacity, ini_path);
            return sb.ToString();
        }

        private void ini_load()
        {
            bool_to_text bt = new bool_to_text();
            foreach (TextBox t in ini_texts())
            {
                t.Text = ini_read(t.Name, t.Text);
            }
            foreach (ToolStripMenuItem m in ini_checks())
            {
                // Check states are stored as text through bool_to_text, so the default is the
                // current state turned into that text.
                m.Checked = bt.to_bool(ini_read(m.Name, bt.to_st(m.Checked)));
            }
            int sort = IniFileHandler.GetPrivateProfileInt(ini_section, "sort", sort_read(), ini_path);
            ToolStripMenuItem[] items = sort_items();
            for (int i = 0; i < items.Length; i++)
            {
                // Exactly one item is checked for a saved value from 1 to 8; 0, or any number
                // outside that range, leaves them all unchecked. For example, a saved 3 checks
                // 日付新しい順.
                items[i].Checked = (i + 1 == sort);
            }
        }

        private void ini_save()
        {
            bool_to_text bt = new bool_to_text();
            foreach (TextBox t in ini_texts())
            {
                IniFileHandler.WritePrivateProfileString(ini_section, t.Name, t.Text, ini_path);
            }
            foreach (ToolStripMenuItem m in ini_checks())
            {
                IniFileHandler.WritePrivateProfileString(ini_section, m.Name, bt.to_st(m.Checked), ini_path);
            }
            // Saved as a number from 0 to 8, which ini_load reads back with GetPrivateProfileInt.
            IniFileHandler.WritePrivateProfileString(ini_section, "sort", sort_read().ToString(), ini_path);
        }
        #endregion
    }
}
