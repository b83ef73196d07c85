using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using file_search;

namespace file_touroku
{
    public partial class Form1 : Form
    {
        //処理中はtrue、停止ボタンでfalse
        public bool stop_flag = false;
        //待機中はtrue、処理中はfalse
        public bool end_flag = true;
        //ドロップされたファイルとフォルダ
        public string[] strFileName;

        main_loop_class main_loop;

        //設定ファイル（APIにはフルパスで渡す）
        string ini_path = Path.GetFullPath("file_touroku.ini");
        const string ini_section = "setting";

        delegate string del_combo();

        public Form1()
        {
            InitializeComponent();
            main_loop = new main_loop_class(this);
        }

        //メッセージ表示
        public void mes1_kansu(string mes, int select)
        {
            if (select == 2)
            {
                textBox2.AppendText(mes + Environment.NewLine);
            }
        }

        //プログレスバー 1:値のリセット 2:最大値 3:値
        public void prog(int value, int mode)
        {
            if (mode == 1)
            {
                progressBar1.Value = value;
            }
            if (mode == 2)
            {
                progressBar1.Maximum = value;
            }
            if (mode == 3)
            {
                progressBar1.Value = Math.Min(value, progressBar1.Maximum);
            }
        }

        //アニメーション開始
        public void gif_anime_start()
        {
            pictureBox1.Visible = true;
        }

        //アニメーション停止
        public void gif_anime_stop()
        {
            pictureBox1.Visible = false;
        }

        //コンボボックスの文字列をUIスレッドで読む
        public string combo_text_read()
        {
            if (InvokeRequired)
            {
                return (string)Invoke(new del_combo(combo_text_read));
            }
            return comboBox1.Text;
        }

        //処理をバックグラウンドのスレッドで実行
        private void thread_start(ThreadStart job)
        {
            Thread thread = new Thread(job);
            thread.IsBackground = true;
            thread.Start();
        }

        //開始
        private void button1_Click(object sender, EventArgs e)
        {
            thread_start(main_loop.bt_start);
        }

        //停止
        private void button2_Click(object sender, EventArgs e)
        {
            stop_flag = false;
        }

        //開く
        private void button3_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                string folder = fbd.SelectedPath;
                thread_start(() => main_loop.open_start(folder));
            }
        }

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            strFileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            thread_start(main_loop.d_d_start);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            ini_load();
        }

        //処理の終了を待ってから閉じる
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            stop_flag = false;
            while (end_flag == false)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            ini_save();
        }

        #region 設定ファイル
        private CheckBox[] ini_checkBoxes()
        {
            return new CheckBox[] { checkBox1, checkBox3, checkBox4, checkBox5, checkBox6, checkBox7, checkBox8, checkBox9 };
        }

        private RadioButton[] ini_radioButtons()
        {
            return new RadioButton[] { radioButton1, radioButton2, radioButton3, radioButton4, radioButton5, radioButton6, radioButton7, radioButton8, radioButton9 };
        }

        private Control[] ini_texts()
        {
            return new Control[] { textBox1, textBox3, textBox4, textBox5, textBox6, textBox7, TextBox17, comboBox1 };
        }

        //無いキーは今の値のまま
        private string ini_read(string key, string def)
        {
            StringBuilder sb = new StringBuilder(1024);
            IniFileHandler.GetPrivateProfileString(ini_section, key, def, sb, sb.Capacity, ini_path);
            return sb.ToString();
        }

        private void ini_load()
        {
            bool_to_text bt = new bool_to_text();
            foreach (CheckBox c in ini_checkBoxes())
            {
                c.Checked = bt.to_bool(ini_read(c.Name, bt.to_st(c.Checked)));
            }
            foreach (RadioButton r in ini_radioButtons())
            {
                r.Checked = bt.to_bool(ini_read(r.Name, bt.to_st(r.Checked)));
            }
            foreach (Control t in ini_texts())
            {
                t.Text = ini_read(t.Name, t.Text);
            }
        }

        private void ini_save()
        {
            bool_to_text bt = new bool_to_text();
            foreach (CheckBox c in ini_checkBoxes())
            {
                IniFileHandler.WritePrivateProfileString(ini_section, c.Name, bt.to_st(c.Checked), ini_path);
            }
            foreach (RadioButton r in ini_radioButtons())
            {
                IniFileHandler.WritePrivateProfileString(ini_section, r.Name, bt.to_st(r.Checked), ini_path);
            }
            foreach (Control t in ini_texts())
            {
                IniFileHandler.WritePrivateProfileString(ini_section, t.Name, t.Text, ini_path);
            }
        }
        #endregion
    }
}
