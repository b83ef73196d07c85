/*
 * Collects file paths from one folder, from the folder list in folder.txt, from dropped items or
 * from a whole NTFS drive, reads each file's text, and inserts name, path, text, size and date
 * rows into table1 of the SQLite file named in textBox5. Each run sets stop_flag to true and
 * end_flag to false, optionally calls sql_class.sql_del, gathers and inserts, logs the elapsed
 * time and sets end_flag back to true. The folder and drop modes list paths with folder_get and
 * pass them to sql_insert, while drive mode reads nodes through NtfsReader and inserts rows in its
 * own loop. Text comes from pdf_reader, doc_reader or a plain read whose encoding GetCode guesses,
 * and IsBinaryFile screens out other binary files. The form clears stop_flag to ask for a stop,
 * and the loops here test it and leave early.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO.Filesystem.Ntfs;
using System.Diagnostics;
using System.Data.SQLite;
using System.Security.Principal;
using Xceed.Words.NET;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;


namespace file_touroku
{
    public class main_loop_class
    {
        /// <summary>
        /// The form that supplies every option and path. This class shares its stop_flag and
        /// end_flag fields with it, and every message, progress update and animation call goes back
        /// through it.
        /// </summary>
        private Form1 _Form1;

        private delegate void del_exit();
        /// <summary>
        /// These delegate types match the form's animation, message and progress methods so that
        /// they can be handed to Control.Invoke, which runs them on the thread that owns the form
        /// and waits for them to finish.
        /// </summary>
        private delegate void del_gif_anime();
        private delegate void del_mes(string mes_del, int select);
        private delegate void progDelegate(int del1, int del2);




        /// <summary>
        /// Only the form reference is kept. Every other setting is read from the form's controls at
        /// the moment it is needed.
        /// </summary>
        public main_loop_class(Form1 form1)
        {
            this._Form1 = form1;
        }

        /// <summary>
        /// Builds the file list for folder_path with the listing method chosen by radioButton5 (a
        /// dir command), radioButton6 (GetFiles) or radioButton4 (EnumerateFiles), tested in that
        /// order. If none is checked, the list comes back empty. The checkBox7 name pattern applies
        /// only to the two Directory methods. Every entry passed File.Exists when it was listed, so
        /// folders never end up in the list.
        /// </summary>
        private List<string> folder_get(string folder_path)
        {

            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { folder_path + "を取得します", 2 });

            List<string> file_list = new List<string>();

            //-folder.txtに出力指定
            if (_Form1.checkBox1.Checked == true)
            {
                // This runs before any listing, so the folder is recorded in folder.txt even if
                // the listing later fails or is stopped.
                write_text_sub(folder_path);
            }

            //cmdコマンド実行で一括取得
            if (_Form1.radioButton5.Checked == true)
            {
                // cmd_get returns an empty string if starting the process or reading its output
                // threw an exception.
                string cmd_output = cmd_get(folder_path);

                List<string> output = new List<string>();

                var reg = new reg_chu_Array_class(_Form1);
                // The pattern starts at a drive letter, a colon and a backslash. Because '.' stops
                // only at a newline, a match can end with the carriage return of a CRLF line,
                // which the Trim below removes before File.Exists is called.
                output = reg.reg_chu_kan_Array(cmd_output, @"([a-zA-Z]:\\.*)", output);
                foreach (var cmd_path in output)
                {
                    // stop_flag stays true while a run may go on, and the form sets it to false to
                    // ask for a stop. The files found so far are still returned to the caller.
                    if (_Form1.stop_flag == false)
                    {
                        break;
                    }

                    // dir /s /b lists folders as well as files. File.Exists is false for a folder,
                    // so only files are kept. The untrimmed entry is stored, and sql_insert trims
                    // each path before it uses it.
                    if (File.Exists(cmd_path.Trim()) == true)
                    {
                        file_list.Add(cmd_path);
                    }
                }
                return file_list;
            }

            //directory.getfilesによる一括取得
            if (_Form1.radioButton6.Checked == true)
            {

                // "*" matches every file name. When checkBox7 is checked, the textBox1 text is
                // used as the Directory search pattern instead.
                string search_file_type = "*";
                if (_Form1.checkBox7.Checked == true)
                {
                    search_file_type = _Form1.textBox1.Text;
                }

                // GetFiles builds the whole array before the loop starts, so there is no stop
                // check during a long walk.
                // A subfolder that cannot be read ends the walk with its error in the log.
                try
                {
                    // The exception comes from GetFiles itself, before the loop body ever runs, so
                    // a failure here always returns an empty list.
                    foreach (string file in Directory.GetFiles(folder_path, search_file_type, System.IO.SearchOption.AllDirectories))
                    {
                        if (File.Exists(file) == true)
                        {
                            file_list.Add(file);
                        }
                    }
                }
                catch (Exception e)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                }
                return file_list;
            }

            //directory.Enumeratefilesによる一括取得
            if (_Form1.radioButton4.Checked == true)
            {
                string search_file_type = "*";
                if (_Form1.checkBox7.Checked == true)
                {
                    search_file_type = _Form1.textBox1.Text;
                }

                // EnumerateFiles yields paths as the walk proceeds instead of building the list
                // first.
                // A subfolder that cannot be read ends the walk with its error in the log.
                try
                {
                    // Unlike the GetFiles branch, an exception part-way through this walk keeps
                    // the files already added, and that partial list is returned.
                    foreach (string file in Directory.EnumerateFiles(folder_path, search_file_type, System.IO.SearchOption.AllDirectories))
                    {
                        if (File.Exists(file) == true)
                        {
                            file_list.Add(file);
                        }
                    }
                }
                catch (Exception e)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                }
                return file_list;
            }
            // This is reached only when none of the three listing options is checked.
            return file_list;
        }

        /// <summary>
        /// Appends path as a new Shift_JIS line of folder.txt in the working directory unless an
        /// equal line is already there. The comparison is ordinal and case-sensitive, so a path
        /// that differs only in case or in trailing spaces is added again. batch_start later reads
        /// this same file as its folder list.
        /// </summary>
        private void write_text_sub(string path)
        {
            string lin_file = "folder.txt";

            string[] folder_lin = null;
            if (File.Exists(lin_file) == true)
            {
                try
                {
                    Encoding enc = Encoding.GetEncoding("shift_jis");
                    folder_lin = File.ReadAllLines(lin_file, enc);
                }
                catch (Exception e)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                }
            }

            bool found = false;
            // If folder.txt is missing or could not be read, folder_lin stays null and found stays
            // false, so the path is appended.
            if (folder_lin != null)
            {
                try
                {
                    if (folder_lin.Length != 0)
                    {
                        foreach (string folder_line in folder_lin)
                        {
                            if (path.Equals(folder_line) == true)
                            {
                                found = true;
                            }
                        }
                    }
                }
                catch (Exception a)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { a.Message, 2 });
                }
            }

            if (found == false)
            {
                StreamWriter folderWriter = null;
                try
                {
                    // Passing true opens folder.txt for appending and creates the file if it does
                    // not exist yet.
                    folderWriter = new StreamWriter(lin_file, true, Encoding.GetEncoding("shift_jis"));
                    folderWriter.WriteLine(path);
                    // Returning inside try still runs the finally block, which closes the writer
                    // and so flushes the line to the file.
                    return;
                }
                catch (Exception e)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                    return;
                }
                finally
                {
                    if (folderWriter != null)
                    {
                        try
                        {
                            folderWriter.Close();
                        }
                        catch (Exception e)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                        }
                    }
                }
            }

        }


        //探索で一括登録
        public void batch_start()
        {
            // Registers every folder listed in folder.txt, one line at a time. Each line goes
            // through folder_get and then its own sql_insert call, so each folder is committed in
            // a separate transaction. Setting stop_flag to true first clears any earlier stop
            // request, and end_flag stays false until the closing message has been logged.
            _Form1.stop_flag = true;
            _Form1.end_flag = false;

            //アニメーション開始
            if (_Form1.checkBox5.Checked == true)
            {
                // The folder and drop modes tie the animation to checkBox5, while drive mode uses
                // checkBox3 instead.
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_start));
            }

            Stopwatch sw = new Stopwatch();
            sw.Start();

            //先に全削除
            if (_Form1.checkBox6.Checked == true)
            {
                sql_class sql = new sql_class(_Form1);
                // This runs once, before any folder is read, and it is not undone if the run is
                // stopped afterwards.
                sql.sql_del();
            }

            string lin_file = "folder.txt";
            string[] folder_lin = null;
            if (System.IO.File.Exists(lin_file) == true)
            {
                try
                {
                    Encoding enc = Encoding.GetEncoding("shift_jis");
                    // Each line is taken as one folder path. An empty or whitespace line reaches
                    // folder_get unchanged, where the two Directory modes throw on it, log the
                    // error and add nothing.
                    folder_lin = File.ReadAllLines(lin_file, enc);
                }
                catch (Exception e)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                }
            }
            if (folder_lin != null)
            {
                try
                {
                    if (folder_lin.Length != 0)
                    {
                        foreach (string folder_line in folder_lin)
                        {
                            // A stop is checked between folders. A folder already started ends
                            // only through the checks that folder_get and sql_insert make of the
                            // same flag.
                            if (_Form1.stop_flag == false)
                            {
                                break;
                            }

                            List<string> folder_files = folder_get(folder_line);

                            sql_insert(folder_files);
                        }
                    }
                }
                catch (Exception e)
                {
                    // An exception that escapes folder_get or sql_insert ends the whole list, not
                    // just the current folder, so the remaining lines are skipped.
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                }
            }

            try
            {
                // The elapsed-time text joins the non-zero hour, minute and second parts, and adds
                // milliseconds only when the seconds part is zero. For example, 1 h 0 min 5.2 s
                // gives 1時間5秒, 0.25 s gives 250ミリ秒, and 2 min 0.040 s gives 2分40ミリ秒.
                sw.Stop();
                var time = sw.Elapsed;
                string time_go = "";
                if (time.Hours != 0)
                {
                    time_go += time.Hours + "時間";
                }
                if (time.Minutes != 0)
                {
                    time_go += time.Minutes + "分";
                }
                if (time.Seconds != 0)
                {
                    time_go += time.Seconds + "秒";
                }
                else
                {
                    time_go += time.Milliseconds + "ミリ秒";
                }
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { time_go, 2 });

                //終了・アニメーション止める
                if (_Form1.checkBox5.Checked == true)
                {
                    _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_stop));
                }
            }
            catch (Exception e)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
            }

            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "終わりました。", 2 });
            // end_flag turns true only after the closing message has been logged.
            _Form1.end_flag = true;
        }

        //ファイルを開くで単体登録
        public void open_start(string folder)
        {
            // Registers one folder given by the caller. A null, empty or missing folder returns at
            // once without touching the flags, the animation or the database. After that the steps
            // match bt_single, which takes its folder from the form's combo box instead.
            if (string.IsNullOrEmpty(folder) == true)
            {
                return;
            }
            if (Directory.Exists(folder) == false)
            {
                return;
            }

            _Form1.stop_flag = true;
            _Form1.end_flag = false;
            //アニメーション開始
            if (_Form1.checkBox5.Checked == true)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_start));
            }

            Stopwatch sw = new Stopwatch();
            sw.Start();

            //先に全削除
            if (_Form1.checkBox6.Checked == true)
            {
                sql_class sql = new sql_class(_Form1);
                sql.sql_del();
            }


            //初期パスからファイルリストの作成
            List<string> start_folder_file_list_0 = folder_get(folder);

            //sqlに登録
            sql_insert(start_folder_file_list_0);
            try
            {
                // Same time format as in batch_start.
                sw.Stop();
                var time = sw.Elapsed;
                string time_go = "";
                if (time.Hours != 0)
                {
                    time_go += time.Hours + "時間";
                }
                if (time.Minutes != 0)
                {
                    time_go += time.Minutes + "分";
                }
                if (time.Seconds != 0)
                {
                    time_go += time.Seconds + "秒";
                }
                else
                {
                    time_go += time.Milliseconds + "ミリ秒";
                }
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { time_go, 2 });
            }
            catch (Exception e)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
            }

            //終了・アニメーション止める
            if (_Form1.checkBox5.Checked == true)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_stop));
            }

            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "終わりました。", 2 });
            _Form1.end_flag = true;
        }


        //スタートボタンが押された時の処理
        public void bt_start()
        {

            //ドライブ一括
            if (_Form1.radioButton7.Checked == true)
            {
                // The modes are tested in the order drive (radioButton7), single folder
                // (radioButton9), folder list (radioButton8). If none is checked, nothing runs and
                // the flags keep their earlier values.
                main_loop_sub();
                // A stop makes main_loop_sub return before it stops the animation and sets
                // end_flag, so both are done here for it.
                if (_Form1.end_flag == false)
                {
                    if (_Form1.checkBox3.Checked == true)
                    {
                        _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_stop));
                    }
                    _Form1.end_flag = true;
                }
                return;
            }

            //フォルダ単体
            if (_Form1.radioButton9.Checked == true)
            {
                bt_single();
                return;
            }

            //フォルダ一括
            if (_Form1.radioButton8.Checked == true)
            {
                batch_start();
            }

        }

        /// <summary>
        /// Returns true when the current Windows identity is in the built-in Administrators role.
        /// main_loop_sub refuses to start without it.
        /// </summary>
        private bool IsAdministrator()
        {
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        //ドライブ一括取得
        private void main_loop_sub()
        {
            // Drive mode reads every node that NtfsReader returns and inserts rows straight into
            // the database inside one transaction, without using folder_get or sql_insert. Its
            // filters differ from those in sql_insert: the search pattern is tried on the file
            // name only, the size limit uses the FileInfo length, and rows with empty text are not
            // written. The returns for a missing role and for an empty or bad drive letter happen
            // before stop_flag and end_flag are touched.
            string drive_name = _Form1.TextBox17.Text;

            if (this.IsAdministrator() == false)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { " 管理者権限が無いので実行できません。この機能は管理者権限で実行してください。"
                    , 2 });
                return;
            }

            if (drive_name.Equals(""))
            {
                return;
            }

            // This accepts exactly one letter, such as C or d. Input with a colon, a backslash or
            // a second character fails.
            if (Regex.IsMatch(drive_name, "^[A-Za-z]$", RegexOptions.IgnoreCase) == false)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { drive_name + " 入力されたドライブ名が不正です。"
                    , 2 });
                return;
            }

            //アニメーション開始
            if (_Form1.checkBox3.Checked == true)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_start));
            }

            // Every return on a stop below this point leaves end_flag false, and bt_start then
            // stops the animation and sets it.
            _Form1.stop_flag = true;
            _Form1.end_flag = false;

            //先に全削除
            if (_Form1.checkBox6.Checked == true)
            {
                sql_class sql = new sql_class(_Form1);
                sql.sql_del();
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { drive_name + "ドライブ：開始します。", 2 });
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "mftを取得します。", 2 });
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "しばらく時間が掛かるのでお待ち下さい。", 2 });

            Stopwatch sw = new Stopwatch();
            sw.Start();

            // Routes Trace output to Console.Out for the rest of the process.
            Trace.Listeners.Add(new TextWriterTraceListener(Console.Out));
            IEnumerable<INode> nodes = null;

            //ドライブを指定し、NTFSリーダのインスタンスを作成
            try
            {
                var driveInfo = new DriveInfo(drive_name);
                if (_Form1.stop_flag == false)
                {
                    return;
                }
                // The combined RetrieveMode flags decide which node data the reader loads. The
                // loops below use Attributes, Name, FullName, Size and the three times.
                var reader = new NtfsReader(driveInfo, RetrieveMode.StandardInformations | RetrieveMode.FileNames | RetrieveMode.Streams);
                if (_Form1.stop_flag == false)
                {
                    return;
                }
                // driveInfo.Name is the drive's root path, for example C:\ for the input C.
                nodes = reader.GetNodes(driveInfo.Name);
                if (_Form1.stop_flag == false)
                {
                    return;
                }
            }
            catch (Exception e)
            {
                // A failure anywhere in this block leaves nodes null, and the null check below
                // then ends the run with end_flag set.
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
            }

            int file_count = 0;

            if (_Form1.stop_flag == false)
            {
                return;
            }
            if (nodes == null)
            {
                _Form1.end_flag = true;
                return;
            }
            int nc = 0;
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "mftの取得終了しました。", 2 });

            // First pass over the nodes. nc counts every node, and file_count counts files only, for
            // the message. nc sets the progress maximum because the second loop steps once per
            // node, folders included.
            foreach (INode node in nodes)
            {
                if (_Form1.stop_flag == false)
                {
                    return;
                }
                nc++;
                if ((node.Attributes & NodeAttributes.Directory) == 0)
                {
                    file_count++;
                }
            }
            if (_Form1.stop_flag == false)
            {
                return;
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "ファイル数：" + file_count, 2 });
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "DBに登録開始します。", 2 });


            //プログレスバー
            if (_Form1.checkBox3.Checked == true)
            {
                // This call passes mode 2 with the node count and then mode 1 with zero.
                // sql_insert makes the same two calls in the opposite order.
                _Form1.Invoke(new progDelegate(_Form1.prog), new object[] { nc, 2 });
                _Form1.Invoke(new progDelegate(_Form1.prog), new object[] { 0, 1 });
            }

            // Drive mode writes to the database named in textBox5, as the folder modes do.
            string Out_file_db = _Form1.textBox5.Text;
            // An empty or missing database name is only logged. The File.Exists test below then
            // skips the whole insert stage, and the run still reports that it has finished.
            if (string.IsNullOrEmpty(Out_file_db) == true)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "入力DBファイル名が空です。", 2 });
            }
            if (System.IO.File.Exists(Out_file_db) == false)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { Out_file_db + ":入力DBファイルが無いです。", 2 });
            }

            // changeCount counts every node reached in the insert loop, folders included, and
            // drives both the progress value and the limit check. speed_int counts the nodes seen
            // since the last progress update.
            int changeCount = 0;
            int speed_int = 0;

            //DBに書き込む準備
            if (System.IO.File.Exists(Out_file_db) == true)
            {
                // The connection string is "Data Source=" followed by the textBox5 path. One
                // command object is reused for every row.
                using (System.Data.SQLite.SQLiteConnection cn = new System.Data.SQLite.SQLiteConnection("Data Source=" + Out_file_db))
                {
                    cn.Open();
                    using (SQLiteCommand cm = new SQLiteCommand(cn))
                    {
                        using (System.Data.SQLite.SQLiteTransaction trans = cn.BeginTransaction())
                        {
                            // This enumerates nodes a second time, because the first pass only
                            // counted them.
                            foreach (INode node in nodes)
                            {
                                if (_Form1.stop_flag == false)
                                {
                                    // This return leaves the using blocks without calling Commit,
                                    // so the transaction is disposed with this run's inserts
                                    // uncommitted. sql_insert, by contrast, breaks out of its loop
                                    // and commits.
                                    return;
                                }
                                changeCount++;
                                speed_int++;

                                //プログレスバー
                                if (_Form1.checkBox3.Checked == true)
                                {
                                    // textBox6 is parsed again for every node. With the default of
                                    // 10000, the bar moves when speed_int passes it, at
                                    // changeCount 10001, 20002 and so on, because speed_int
                                    // restarts from 0 after each update.
                                    int prog_number = 10000;
                                    string prog_str = _Form1.textBox6.Text;

                                    try
                                    {
                                        prog_number = int.Parse(prog_str);
                                    }
                                    catch (Exception e)
                                    {
                                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "プログレスバーを更新する間隔に数値以外の文字列があると思われます。"
                                            , 2 });
                                    }
                                    if (speed_int > prog_number)
                                    {
                                        try
                                        {
                                            // This keeps the reported value within the nc maximum
                                            // that was set before the loop.
                                            if (changeCount <= nc)
                                            {
                                                _Form1.Invoke(new progDelegate(_Form1.prog), new object[] { changeCount, 3 });
                                                speed_int = 0;
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                        }
                                    }
                                }

                                //ディレクトリはスルー
                                if ((node.Attributes & NodeAttributes.Directory) == 0)
                                {
                                    //一括取得リミットの処理
                                    if (_Form1.checkBox9.Checked == true)
                                    {
                                        // The limit is compared with changeCount, which counts
                                        // every node visited, folders and skipped files included,
                                        // rather than rows written. With reach set to 100, the
                                        // loop breaks at the first file node at position 101 or
                                        // later, and the rows gathered so far are committed. If
                                        // textBox7 does not parse, the limit stays 10000.
                                        int reach = 10000;
                                        string reach_str = _Form1.textBox7.Text;

                                        try
                                        {
                                            reach = int.Parse(reach_str);
                                        }
                                        catch (Exception e)
                                        {
                                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "ドライブの一括取得で取得リミット数に数値以外の文字列があるように思われます。"
                                                , 2 });
                                        }

                                        if (changeCount > reach)
                                        {
                                            break;
                                        }

                                    }

                                    //文字列の初期値
                                    DateTime date1 = System.DateTime.Now;
                                    string size_str = "";
                                    string files_path = "";
                                    string file_name = "";

                                    //情報の取得
                                    try
                                    {
                                        // If reading these throws, both values stay empty. The
                                        // FileInfo step below then fails on the empty path and
                                        // logs its own message as well.
                                        files_path = node.FullName;
                                        file_name = node.Name;
                                    }
                                    catch (Exception e)
                                    {
                                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                    }

                                    //検索
                                    if (_Form1.checkBox4.Checked == true)
                                    {
                                        string reg_fo = _Form1.textBox3.Text;
                                        try
                                        {
                                            // Drive mode tests the pattern on the file name alone,
                                            // ignoring case, whereas sql_insert tests the full
                                            // path.
                                            if (Regex.IsMatch(file_name, reg_fo, RegexOptions.IgnoreCase) == false)
                                            {
                                                continue;
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            // An invalid pattern matches no file, so the loop ends here.
                                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                            break;
                                        }
                                    }

                                    //サイズの取得
                                    long sizeget = 0;
                                    try
                                    {
                                        // This length is used only for the size limit below. The
                                        // size stored in the row is replaced by node.Size once the
                                        // file passes the binary check. If this step fails,
                                        // sizeget stays 0 and the file passes the limit.
                                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(files_path);

                                        sizeget = fileInfo.Length;
                                        size_str = sizeget.ToString();
                                    }
                                    catch (Exception e)
                                    {
                                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                    }


                                    //指定サイズ以上スルー
                                    if (_Form1.checkBox8.Checked == true)
                                    {
                                        // textBox4 holds kilobytes and is multiplied by 1024. With
                                        // 500 the limit is 512000 bytes, so a 512001-byte file is
                                        // skipped and a 512000-byte file is kept. If parsing
                                        // fails, the multiplication is skipped as well and the
                                        // limit stays at 1000 bytes.
                                        long through = 1000;

                                        try
                                        {
                                            through = long.Parse(_Form1.textBox4.Text);
                                            through = through * 1024;
                                        }
                                        catch (Exception e)
                                        {
                                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "指定サイズ以上スルーする機能の指定サイズに数字以外の文字列があると思われます。"
                                                , 2 });
                                        }

                                        if (sizeget > through)
                                        {
                                            continue;
                                        }
                                    }

                                    //テキストボックスの中身の取得
                                    bool doc_flag = false;
                                    // Only the .pdf, .doc and .docx extensions, in any case, mark
                                    // a document, and the test uses the name rather than the
                                    // content. The block below runs for a document or for any file
                                    // that IsBinaryFile does not flag, so only a binary
                                    // non-document is skipped. IsBinaryFile still reads each
                                    // document once before its reader opens it.
                                    if (Regex.IsMatch(files_path, @"\.(pdf|doc|docx)$", RegexOptions.IgnoreCase) == true)
                                    {
                                        doc_flag = true;
                                    }

                                    //文字取得対象から外れるファイルはスルー
                                    if (!((IsBinaryFile(files_path) == true) && doc_flag == false))
                                    {

                                        //日付の取得
                                        try
                                        {
                                            // If none of the three date options is checked, date1
                                            // keeps the DateTime.Now value set above.
                                            if (_Form1.radioButton1.Checked == true)
                                            {
                                                date1 = node.LastChangeTime;
                                            }
                                            if (_Form1.radioButton2.Checked == true)
                                            {
                                                date1 = node.LastAccessTime;
                                            }

                                            if (_Form1.radioButton3.Checked == true)
                                            {
                                                date1 = node.CreationTime;
                                            }

                                            size_str = node.Size.ToString();
                                        }
                                        catch (Exception e)
                                        {
                                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                        }
                                        string date_str = "";
                                        try
                                        {
                                            // DateTime.ToString uses the current culture's format,
                                            // so the stored date text depends on the machine's
                                            // regional settings.
                                            date_str = date1.ToString();
                                        }
                                        catch (Exception e)
                                        {
                                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                        }

                                        //テキストファイル読み込み
                                        string contents = "";
                                        // A .pdf goes to pdf_reader and a .doc or .docx goes to
                                        // doc_reader. The two extension tests can never both
                                        // match.
                                        if (doc_flag == true)
                                        {
                                            //pdf・doc・docxファイルの処理
                                            if (Regex.IsMatch(files_path, @"\.pdf$", RegexOptions.IgnoreCase) == true)
                                            {
                                                contents = pdf_reader(files_path);
                                            }
                                            if (Regex.IsMatch(files_path, @"\.(doc|docx)$", RegexOptions.IgnoreCase) == true)
                                            {
                                                contents = doc_reader(files_path);
                                            }
                                        }

                                        // Checked again here because the document readers do not
                                        // look at stop_flag themselves.
                                        if (_Form1.stop_flag == false)
                                        {
                                            return;
                                        }

                                        if (doc_flag == false)
                                        {
                                            if (System.IO.File.Exists(files_path) == true)
                                            {
                                                try
                                                {
                                                    // The whole file is read into memory so that GetCode
                                                    // can inspect it. It is then read a second time as
                                                    // text with the chosen encoding, and a read error
                                                    // leaves contents empty without any message.
                                                    Encoding enc = GetCode(File.ReadAllBytes(files_path));

                                                    // GetCode gives null when it cannot tell; the text is
                                                    // then read as UTF-8.
                                                    contents = File.ReadAllText(files_path, enc ?? Encoding.UTF8);
                                                }
                                                catch (Exception)
                                                {

                                                }
                                            }
                                        }

                                        // A file whose text came out empty is not inserted at all,
                                        // whether from a read error, an empty file or a failed
                                        // document reader. sql_insert, by contrast, writes a row
                                        // even then.
                                        if (contents.Equals("") == false)
                                        {
                                            //データ挿入
                                            try
                                            {
                                                // Clearing the parameters drops the previous row's
                                                // values before the five named parameters are bound
                                                // again on the shared command.
                                                cm.CommandText = "INSERT INTO table1 (name,path,text, size,date) VALUES (@name,@path,@text,@size,@date)";
                                                cm.Parameters.Clear();
                                                cm.Parameters.AddWithValue("@name", file_name);
                                                cm.Parameters.AddWithValue("@path", files_path);
                                                cm.Parameters.AddWithValue("@text", contents);
                                                cm.Parameters.AddWithValue("@size", size_str);
                                                cm.Parameters.AddWithValue("@date", date_str);
                                                cm.ExecuteNonQuery();

                                            }
                                            catch (Exception)
                                            {
                                                //エラーになっても処理自体は進む
                                            }
                                        }
                                    }
                                }
                            }
                            //トランザクションのコミット
                            try
                            {
                                // This is reached after the loop ends normally or breaks at the
                                // limit or on an invalid pattern. A failed commit is only logged,
                                // and the run still reports that it has finished.
                                trans.Commit();
                            }
                            catch (Exception e)
                            {
                                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                            }
                        }
                    }

                    //接続を閉じる
                    if (cn != null)
                    {
                        try
                        {
                            cn.Close();
                        }
                        catch (Exception e)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                        }
                    }
                }
            }

            //アニメーション止める
            if (_Form1.checkBox3.Checked == true)
            {
                // This is not reached on a stop. bt_start stops the animation in that case.
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_stop));
            }

            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { drive_name + "ドライブ：終わりました", 2 });


            // The measured time covers reading the nodes and the insert stage. It excludes the
            // checks and the delete step, which run before the stopwatch starts.
            sw.Stop();
            var time = sw.Elapsed;
            try
            {
                string time_go = "";
                if (time.Hours != 0)
                {
                    time_go += time.Hours + "時間";
                }
                if (time.Minutes != 0)
                {
                    time_go += time.Minutes + "分";
                }
                if (time.Seconds != 0)
                {
                    time_go += time.Seconds + "秒";
                }
                else
                {
                    time_go += time.Milliseconds + "ミリ秒";
                }
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { time_go, 2 });
            }
            catch (Exception e)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
            }


            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "終わりました。", 2 });

            _Form1.end_flag = true;


        }

        //ファイルを開くで登録
        public void bt_single()
        {
            // Single-folder mode follows the same steps as open_start, but it takes the folder
            // from combo_text_read on the form. A null, empty or missing folder returns before the
            // flags are touched.
            List<string> single_Folder_file_list_0 = new List<string>();

            string single_folder = _Form1.combo_text_read();
            if (String.IsNullOrEmpty(single_folder) == true)
            {
                return;
            }
            if (Directory.Exists(single_folder) == false)
            {
                return;
            }

            _Form1.stop_flag = true;
            _Form1.end_flag = false;
            //アニメーション開始
            if (_Form1.checkBox5.Checked == true)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_start));
            }

            Stopwatch sw = new Stopwatch();
            sw.Start();

            //先に全削除
            if (_Form1.checkBox6.Checked == true)
            {
                sql_class sql = new sql_class(_Form1);
                sql.sql_del();
            }

            if (Directory.Exists(single_folder) == true)
            {
                //初期パスからファイルリストの作成・一括取得
                single_Folder_file_list_0 = folder_get(single_folder);
            }

            //sqlに登録
            sql_insert(single_Folder_file_list_0);

            try
            {
                sw.Stop();
                var time = sw.Elapsed;

                string time_go = "";
                if (time.Hours != 0)
                {
                    time_go += time.Hours + "時間";
                }
                if (time.Minutes != 0)
                {
                    time_go += time.Minutes + "分";
                }
                if (time.Seconds != 0)
                {
                    time_go += time.Seconds + "秒";
                }
                else
                {
                    time_go += time.Milliseconds + "ミリ秒";
                }
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { time_go, 2 });
            }
            catch (Exception e)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
            }

            //終了・アニメーション止める
            if (_Form1.checkBox5.Checked == true)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_stop));
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "終わりました。", 2 });
            _Form1.end_flag = true;
        }


        //d&dでのリスト取得
        public void d_d_start()
        {
            // Drop mode takes each path in the form's strFileName. A file is added as it is, a
            // folder is expanded through folder_get, and the combined list then goes to one
            // sql_insert call, and so to one transaction. A dropped file skips the checkBox7 name
            // pattern, which only folder_get applies. With checkBox1 checked, each dropped folder
            // is also recorded in folder.txt. A path that is neither a file nor a folder is
            // dropped.
            List<string> d_d_Array = new List<string>();

            _Form1.stop_flag = true;
            _Form1.end_flag = false;
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "取得開始します。", 2 });

            //アニメーション開始
            if (_Form1.checkBox5.Checked == true)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_start));
            }

            Stopwatch sw = new Stopwatch();
            sw.Start();

            //先に全削除
            if (_Form1.checkBox6.Checked == true)
            {
                sql_class sql = new sql_class(_Form1);
                sql.sql_del();
            }

            // The flag is checked both before and after each entry, so a stop during a folder
            // listing skips the rest of the list. Whatever was gathered still goes to sql_insert,
            // which checks the same flag and breaks at its first item.
            foreach (string d_info in _Form1.strFileName)
            {
                if (_Form1.stop_flag == false)
                {
                    break;
                }
                if (File.Exists(d_info))
                {
                    d_d_Array.Add(d_info);
                }
                if (Directory.Exists(d_info))
                {
                    d_d_Array.AddRange(folder_get(d_info));
                }

                if (_Form1.stop_flag == false)
                {
                    break;
                }
            }

            sql_insert(d_d_Array);

            try
            {

                // Same time format as in batch_start.
                var time = sw.Elapsed;
                sw.Stop();

                string time_go = "";
                if (time.Hours != 0)
                {
                    time_go += time.Hours + "時間";
                }
                if (time.Minutes != 0)
                {
                    time_go += time.Minutes + "分";
                }
                if (time.Seconds != 0)
                {
                    time_go += time.Seconds + "秒";
                }
                else
                {
                    time_go += time.Milliseconds + "ミリ秒";
                }

                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { time_go, 2 });
            }
            catch (Exception e)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
            }



            //終了・アニメーション止める
            if (_Form1.checkBox5.Checked == true)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_stop));
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "終わりました。", 2 });
            _Form1.end_flag = true;
        }

        //コマンドcmdの処理
        private string cmd_get(string path)
        {

            // Runs the command interpreter named by the ComSpec environment variable with dir /s
            // /b on path, and returns everything it printed: one full path per line for each file
            // and folder below path. Any exception is logged and leaves the result as an empty
            // string.
            string s = "";

            try
            {

                Process cmd = new Process();

                //出力を読み取れるようにする
                cmd.StartInfo.UseShellExecute = false;
                cmd.StartInfo.RedirectStandardOutput = true;
                //ウィンドウを表示しないようにする
                cmd.StartInfo.CreateNoWindow = true;
                //コマンドラインを指定
                cmd.StartInfo.FileName = System.Environment.GetEnvironmentVariable("ComSpec");

                cmd.StartInfo.RedirectStandardInput = false;
                // The path is wrapped in double quotes so that spaces survive, and /c makes the
                // interpreter exit after this one command.
                cmd.StartInfo.Arguments = "/c dir /s /b \"" + path + "\"";

                //起動
                cmd.Start();
                //出力を読み取る
                s = cmd.StandardOutput.ReadToEnd();

                // The output is read to its end before WaitForExit is called. Waiting first could
                // block forever once the redirected output buffer filled, with the child process
                // waiting for a reader.
                cmd.WaitForExit();
                cmd.Close();
            }
            catch (Exception e)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
            }

            return s;
        }

        //doc,docxファイルの処理
        private string doc_reader(string path)
        {
            // Returns the text of a .doc or .docx file loaded through DocX, or an empty string
            // when loading or reading fails. The finally block disposes the document whether or
            // not reading succeeded.
            string str1 = "";
            DocX document = null;

            try
            {
                document = DocX.Load(path);
                str1 = document.Text;
            }
            catch (Exception)
            {
                // ここでキャッチ  
            }
            finally
            {
                if (document != null)
                {
                    try
                    {
                        document.Dispose();
                        document = null;
                    }
                    catch (Exception e)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                    }
                }
            }
            return str1;
        }

        //pdfファイルの処理
        private string pdf_reader(string path)
        {
            // Joins the text of every page, numbered from 1 as PdfReader counts them, with no
            // separator added between pages. An exception part-way keeps the pages already read,
            // so for three pages where page 2 fails, only page 1's text comes back. The reader is
            // closed in the finally block.
            string s = "";

            iTextSharp.text.pdf.PdfReader pdf = null;
            try
            {
                pdf = new iTextSharp.text.pdf.PdfReader(path);

                for (int page = 1; page <= pdf.NumberOfPages; page++)
                {
                    s += iTextSharp.text.pdf.parser.PdfTextExtractor.GetTextFromPage(pdf, page);
                }
            }
            catch (Exception)
            {
                // ここでキャッチ  
            }
            finally
            {
                if (pdf != null)
                {
                    try
                    {
                        pdf.Close();
                        pdf.Dispose();
                        pdf = null;
                    }
                    catch (Exception e)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "pdfファイル読み込みでエラー：" + e.Message, 2 });
                    }
                }
            }

            return s;
        }


        /// <summary>
        /// Inserts each listed file into table1 of the DB named in textBox5 within one transaction. If
        /// that file does not exist, nothing is written and no message is shown.
        /// </summary>
        private void sql_insert(List<string> files_Arraylists)
        {

            //doc・docxファイルを読み込むか否か
            bool doc_flag = false;

            // This reset happens before the database check, so the bar returns to zero even when
            // no file gets written.
            if (_Form1.checkBox3.Checked == true)
            {
                _Form1.Invoke(new progDelegate(_Form1.prog), new object[] { 0, 1 }); //プログレスバー
            }

            string path1 = _Form1.textBox5.Text;
            if (File.Exists(path1) == true)
            {
                // Each call opens its own connection and transaction, so batch_start, which calls
                // this method once per folder, commits folder by folder.
                using (System.Data.SQLite.SQLiteConnection cn = new System.Data.SQLite.SQLiteConnection("Data Source=" + path1))
                {
                    cn.Open();
                    using (SQLiteCommand cm = new SQLiteCommand(cn))
                    {
                        using (System.Data.SQLite.SQLiteTransaction trans = cn.BeginTransaction())
                        {
                            //プログレスバーの設定
                            if (_Form1.checkBox3.Checked == true)
                            {
                                _Form1.Invoke(new progDelegate(_Form1.prog), new object[] { files_Arraylists.Count, 2 }); //プログレスバー
                            }
                            int pro = 0;
                            foreach (var item in files_Arraylists)
                            {
                                // A stop leaves the loop. Rows inserted before it are then left
                                // to the commit step.
                                if (_Form1.stop_flag == false)
                                {
                                    break;
                                }

                                // doc_flag is reset for each entry so that the previous file's
                                // type does not carry over.
                                doc_flag = false;
                                // Trim removes surrounding whitespace, including a carriage return
                                // left on paths taken from dir output.
                                string files_path = item.Trim();
                                pro++;
                                // pro is reported for every entry, whether checkBox3 is checked or
                                // not, and before any filter can skip the entry.
                                _Form1.Invoke(new progDelegate(_Form1.prog), new object[] { pro, 3 }); //プログレスバー

                                //検索
                                if (_Form1.checkBox4.Checked == true)
                                {

                                    string reg_fo = _Form1.textBox3.Text;
                                    try
                                    {
                                        // The pattern is matched against the whole path, ignoring
                                        // case, so a folder name inside the path can also satisfy
                                        // it.
                                        if (Regex.IsMatch(files_path, reg_fo, RegexOptions.IgnoreCase) == false)
                                        {
                                            continue;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // An invalid pattern matches no file, so the loop ends here.
                                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                        break;
                                    }
                                }

                                string contents = "";
                                string date_str = "";
                                string size_str = "";
                                //サイズの取得
                                long sizeget = 0;

                                // A path that no longer exists skips the type, date and size steps
                                // but is still inserted, with empty text, size and date. Its size
                                // of 0 always passes the size limit.
                                if (System.IO.File.Exists(files_path) == true)
                                {
                                    if (Regex.IsMatch(files_path, @"\.(pdf|doc|docx)$", RegexOptions.IgnoreCase) == true)
                                    {
                                        doc_flag = true;
                                    }

                                    //バイナリかつdoc・docxファイル以外はスルー
                                    if ((IsBinaryFile(files_path) == true) && doc_flag == false)
                                    {
                                        continue;
                                    }

                                    //日付とサイズの取得
                                    try
                                    {
                                        // If no date option is checked, date_str stays empty in
                                        // the row.
                                        if (_Form1.radioButton1.Checked == true)
                                        {
                                            date_str = System.IO.File.GetLastWriteTime(files_path).ToString(); //更新日時
                                        }
                                        if (_Form1.radioButton2.Checked == true)
                                        {
                                            date_str = System.IO.File.GetLastAccessTime(files_path).ToString(); //アクセス日時
                                        }
                                        if (_Form1.radioButton3.Checked == true)
                                        {
                                            date_str = System.IO.File.GetCreationTime(files_path).ToString(); //作成日時
                                        }
                                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(files_path);

                                        sizeget = fileInfo.Length;
                                        size_str = sizeget.ToString();
                                    }
                                    catch (Exception e)
                                    {
                                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                    }
                                }

                                //指定サイズ以上スルー
                                if (_Form1.checkBox8.Checked == true)
                                {
                                    // Same kilobyte rule as in drive mode: the textBox4 value
                                    // times 1024, or 1000 bytes if it does not parse.
                                    long through = 1000;

                                    try
                                    {
                                        through = long.Parse(_Form1.textBox4.Text);
                                        through = through * 1024;

                                    }
                                    catch (Exception e)
                                    {
                                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "指定サイズ以上スルーする機能の指定サイズに数字以外の文字列があると思われます。"
                                            , 2 });
                                    }

                                    if (sizeget > through)
                                    {
                                        continue;
                                    }
                                }


                                string file_name = "";

                                try
                                {
                                    // GetFileName takes the text after the last directory
                                    // separator, so a path that ends in a separator gives an empty
                                    // name.
                                    file_name = System.IO.Path.GetFileName(files_path); //ファイル名
                                }
                                catch (Exception e)
                                {
                                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                                }

                                //テキストファイル読み込み
                                if (doc_flag == true)
                                {
                                    //pdf・doc・docxファイルの処理
                                    if (Regex.IsMatch(files_path, @"\.pdf$", RegexOptions.IgnoreCase) == true)
                                    {
                                        contents = pdf_reader(files_path);
                                    }
                                    if (Regex.IsMatch(files_path, @"\.(doc|docx)$", RegexOptions.IgnoreCase) == true)
                                    {
                                        contents = doc_reader(files_path);
                                    }

                                }

                                if (doc_flag == false)
                                {
                                    if (System.IO.File.Exists(files_path) == true)
                                    {

                                        try
                                        {
                                            // A read error here leaves contents empty, and the row
                                            // is still inserted with empty text.
                                            Encoding enc = GetCode(File.ReadAllBytes(files_path));

                                            // GetCode gives null when it cannot tell; the text is then
                                            // read as UTF-8.
                                            contents = File.ReadAllText(files_path, enc ?? Encoding.UTF8);
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                }

                                //データ挿入
                                try
                                {
                                    // Unlike drive mode, a row is inserted whatever the text, so
                                    // empty and unreadable files still get a row.
                                    cm.CommandText = "INSERT INTO table1 (name,path,text, size,date) VALUES (@name,@path,@text,@size,@date)";
                                    cm.Parameters.Clear();
                                    cm.Parameters.AddWithValue("@name", file_name);
                                    cm.Parameters.AddWithValue("@path", files_path);
                                    cm.Parameters.AddWithValue("@text", contents);
                                    cm.Parameters.AddWithValue("@size", size_str);
                                    cm.Parameters.AddWithValue("@date", date_str);
                                    cm.ExecuteNonQuery();
                                }
                                catch (Exception)
                                {
                                    //エラーになっても処理自体は進む
                                }
                            }

                            //トランザクションのコミット
                            try
                            {
                                // This is reached when the loop finishes or breaks on a stop or an
                                // invalid pattern, so the rows already inserted are committed in
                                // every one of those cases.
                                trans.Commit();
                            }
                            catch (Exception e)
                            {
                                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                            }
                        }
                    }

                    //接続を閉じる
                    if (cn != null)
                    {
                        try
                        {
                            cn.Close();
                        }
                        catch (Exception e)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
                        }
                    }
                }
            }
        }
        //バイナリファイルか否か
        private bool IsBinaryFile(string filePath)
        {

            // Treats a file as binary when it contains four zero bytes in a row anywhere. For
            // bytes 41 00 00 00 00, the count reaches 4 at the fifth byte and true is returned.
            // For 00 00 00 41 00 00, the count resets at the fourth byte and the result is false.
            // A file that cannot be opened or read is logged and reported as not binary.
            try
            {
                using (FileStream stream = File.OpenRead(filePath))
                {
                    // The whole file goes into one buffer sized from its length, and only the
                    // bytes returned by the single Read call are examined.
                    int length = (int)stream.Length;
                    int count = 0;
                    byte[] byted = new byte[length];

                    int read = stream.Read(byted, 0, length); //ファイル読んでーbyted配列に （byted:byte型の配列）

                    for (int i = 0; i < read; i++)
                    {
                        if (byted[i] == 0)
                        {
                            count++;
                            if (count == 4) //NULL文字が連続しているか調べる
                            {
                                return true;
                            }
                        }
                        else
                        {
                            count = 0;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
            }

            return false;
        }

        //ファイルのエンコードを調べる
        public static Encoding GetCode(byte[] bytes)
        {
            // Guesses a text encoding from raw bytes in stages: a UTF-16 or binary test, a pure
            // ASCII test, a search for ISO-2022-JP escape sequences, then scores for Shift_JIS,
            // EUC-JP and UTF-8. It returns null when the bytes look binary or when no score is
            // strictly highest, and both callers in this class then read the text as UTF-8. An
            // empty array passes every test and comes back as ASCII.
            int len = bytes.Length;
            byte b1, b2, b3, b4;

            bool binary = false;

            //Is it UTF-16?
            for (int i = 0; i < len; i++)
            {
                b1 = bytes[i];
                // Any byte in this set marks the data as binary, but the scan goes on, because a
                // later zero byte followed by a byte up to 0x7F returns Unicode (UTF-16
                // little-endian) at once. For 41 00 42 00, the zero at index 1 is followed by 42,
                // so Unicode is returned. For 41 00 alone, the zero is the last byte, so the
                // result is null.
                if (b1 <= 0x06 || b1 == 0x7F || b1 == 0xFF)
                {
                    //Found Binary..
                    binary = true;
                    if (b1 == 0x00 && i < len - 1 && bytes[i + 1] <= 0x7F)
                    {
                        //For little endian. but it's just a guess....
                        return Encoding.Unicode;
                    }
                }
            }

            if (binary == true)
            {
                return null;
            }

            //Is it ASCII?
            bool ascii = true;
            // Here ASCII means no 0x1B byte and no byte at or above 0x80. The bytes that the
            // binary test flags have already been ruled out.
            for (int i = 0; i < len; i++)
            {
                b1 = bytes[i];
                if (b1 == 0x1B || 0x80 <= b1)
                {
                    ascii = false;
                    break;
                }
            }

            if (ascii)
            {
                return Encoding.ASCII;
            }

            //Is it ISO-2022-JP?
            for (int i = 0; i < len - 2; i++)
            {
                // An escape byte followed by any of the listed sequences returns code page 50220.
                // The bounds checks on i keep every lookahead of one to five bytes inside the
                // array.
                b1 = bytes[i];
                b2 = bytes[i + 1];
                b3 = bytes[i + 2];

                if (b1 == 0x1B)
                {
                    if (b2 == 0x24 && b3 == 0x40)
                    {
                        return Encoding.GetEncoding(50220);
                    }
                    else if (b2 == 0x24 && b3 == 0x42)
                    {
                        return Encoding.GetEncoding(50220);
                    }
                    else if (b2 == 0x28 && (b3 == 0x42 || b3 == 0x4A))
                    {
                        return Encoding.GetEncoding(50220);
                    }
                    else if (b2 == 0x28 && b3 == 0x49)
                    {
                        return Encoding.GetEncoding(50220);
                    }
                    else if (i < len - 3)
                    {
                        b4 = bytes[i + 3];
                        if (b2 == 0x24 && b3 == 0x28 && b4 == 0x44)
                        {
                            return Encoding.GetEncoding(50220);
                        }
                        else if (i < len - 5 &&
                                 b2 == 0x26 && b3 == 0x40 && b4 == 0x1B &&
                                 bytes[i + 4] == 0x24 && bytes[i + 5] == 0x42)
                        {
                            return Encoding.GetEncoding(50220);
                        }
                    }
                }
            }

            //Shift_JIS, EUC-JP, UTF-8の判定
            int sjis = 0;
            // Each counter below is a byte total from its own pass over the data, so the same
            // bytes can score for more than one encoding.
            int euc = 0;
            int utf8 = 0;

            for (int i = 0; i < len - 1; i++)
            {
                // A lead byte in 81–9F or E0–FC followed by a trail byte in 40–7E or 80–FC scores
                // 2. The pair is then skipped as a unit, so no byte is counted in two pairs.
                b1 = bytes[i];
                b2 = bytes[i + 1];
                if (((0x81 <= b1 && b1 <= 0x9F) || (0xE0 <= b1 && b1 <= 0xFC)) &&
                    ((0x40 <= b2 && b2 <= 0x7E) || (0x80 <= b2 && b2 <= 0xFC)))
                {
                    //Maybe Shift_JIS
                    sjis += 2;
                    i++;
                }
            }

            for (int i = 0; i < len - 1; i++)
            {
                // Two bytes both in A1–FE, or 8E followed by a byte in A1–DF, score 2. 8F followed
                // by two bytes in A1–FE scores 3. The matched bytes are skipped.
                b1 = bytes[i];
                b2 = bytes[i + 1];
                if (((0xA1 <= b1 && b1 <= 0xFE) && (0xA1 <= b2 && b2 <= 0xFE)) ||
                    (b1 == 0x8E && (0xA1 <= b2 && b2 <= 0xDF)))
                {
                    //Maybe EUC
                    euc += 2;
                    i++;
                }
                else if (i < len - 2)
                {
                    b3 = bytes[i + 2];
                    if (b1 == 0x8F && (0xA1 <= b2 && b2 <= 0xFE) &&
                                      (0xA1 <= b3 && b3 <= 0xFE))
                    {
                        //Maybe EUC
                        euc += 3;
                        i += 2;
                    }
                }
            }

            for (int i = 0; i < len - 1; i++)
            {
                // A byte in C0–DF followed by one in 80–BF scores 2. A byte in E0–EF followed by
                // two in 80–BF scores 3. The matched bytes are skipped.
                b1 = bytes[i];
                b2 = bytes[i + 1];
                if ((0xC0 <= b1 && b1 <= 0xDF) && (0x80 <= b2 && b2 <= 0xBF))
                {
                    //Maybe UTF-8
                    utf8 += 2;
                    i++;
                }
                else if (i < len - 2)
                {
                    b3 = bytes[i + 2];
                    if ((0xE0 <= b1 && b1 <= 0xEF) && (0x80 <= b2 && b2 <= 0xBF) &&
                                                      (0x80 <= b3 && b3 <= 0xBF))
                    {
                        //Maybe UTF-8
                        utf8 += 3;
                        i += 2;
                    }
                }
            }

            // The winner must be strictly above both other scores, so any tie for the top gives
            // null. For E3 81 82, the Shift_JIS pass scores 2 on E3 81, the EUC pass scores 0 and
            // the UTF-8 pass scores 3 on all three bytes, so UTF-8 is returned. Had UTF-8 also
            // scored 2, the tie would give null.
            if (euc > sjis && euc > utf8)
            {
                //EUC-JP
                return Encoding.GetEncoding(51932);
            }
            else if (sjis > euc && sjis > utf8)
            {
                //Shift_JIS
                return Encoding.GetEncoding(932);
            }
            else if (utf8 > euc && utf8 > sjis)
            {
                //UTF-8
                return Encoding.UTF8;
            }

            // This is also reached when all three scores are zero, for example a single byte 0x80,
            // which fits none of the patterns.
            return null;
        }



    }
}
