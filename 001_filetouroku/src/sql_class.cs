/*
 * Empties table1 in the SQLite file whose path is in the form's textBox5, then compacts that file
 * with VACUUM. sql_del reads the path, sends progress and error messages to the form through
 * Invoke, and runs the DELETE inside a transaction. It then calls VACUUM, which posts the final
 * message. Errors are caught and reported, not thrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;
using System.Linq.Expressions;

namespace file_touroku
{
    public class sql_class
    {
        //フォームのインスタンスを入れる変数
        Form1 _Form1;
        //form1からインスタンスを受け取り、上記の変数に入れるメソッド
        public sql_class(Form1 form1)
        {
            _Form1 = form1;
        }
        delegate void del_mes(string mes_del, int select);

        //登録したものを消すメソッド
        public void sql_del()
        {
            string db_path = _Form1.textBox5.Text;

            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), db_path + "を初期化します。", 2);

            //sqlの場所確認
            if (string.IsNullOrEmpty(db_path))
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "入力DBファイル名が空です。", 2);

            // An empty or missing path only produces a message and does not return. File.Exists is
            // false in both cases, so the delete block below is skipped.
            if (!File.Exists(db_path)) _Form1.Invoke(new del_mes(_Form1.mes1_kansu), db_path + ":入力DBファイルが無いです。", 2);

            if (File.Exists(db_path))
            {
                SQLiteConnection conn = null;
                SQLiteCommand cmd = null;

                try
                {
                    conn = new SQLiteConnection("Data Source=" + db_path);
                    conn.Open();

                    var transaction = conn.BeginTransaction();

                    //テーブルの全行を削除するSQLを実行する準備
                    cmd = conn.CreateCommand();
                    // The DELETE has no WHERE clause, so it removes every row of table1.
                    cmd.CommandText = "DELETE FROM table1";

                    cmd.ExecuteNonQuery();

                    // Commit is only reached if the DELETE succeeds. Otherwise the catch block
                    // reports the error.
                    transaction.Commit();
                }
                catch (System.Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
                finally
                {
                    if (conn != null) conn.Close();
                    if (cmd != null) cmd.Dispose();
                }
            }
            // This runs whether or not the delete happened. VACUUM checks for the file again on
            // its own.
            VACUUM(db_path);
        }

        public void VACUUM(string db_path)
        {

            if (File.Exists(db_path))
            {
                SQLiteConnection conn = null;
                SQLiteCommand cmd = null;

                try
                {
                    conn = new SQLiteConnection("Data Source=" + db_path);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    // SQLite cannot run VACUUM inside an open transaction, so it uses a fresh
                    // connection after the commit. It rebuilds the file and frees the space the
                    // deleted rows used.
                    cmd.CommandText = "VACUUM;";
                    cmd.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
                finally
                {
                    if (conn != null) conn.Close();
                    if (cmd != null) cmd.Dispose();
                }
            }
            // The completion message is posted even when the file was absent or an error was
            // reported above.
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "初期化されました。", 2);
        }
    }
}
