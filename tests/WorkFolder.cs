using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The programs read path.db, folder.txt, キーワード.txt and their ini from the current folder,
// so the tests run one at a time, each in a folder of its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// A new working folder holding a copy of the shipped path.db; the old one comes back on Dispose.
    /// </summary>
    public class WorkFolder : IDisposable
    {
        public readonly string Path;
        private readonly string _old = Environment.CurrentDirectory;

        public WorkFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ft_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "path.db"), System.IO.Path.Combine(Path, "path.db"));
            Environment.CurrentDirectory = Path;
        }

        public string Make(string relative, byte[] data)
        {
            string full = System.IO.Path.Combine(Path, relative);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(full));
            File.WriteAllBytes(full, data);
            return full;
        }

        public static DataTable Query(string db, string sql)
        {
            DataTable table = new DataTable();
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + db))
            {
                new SQLiteDataAdapter(sql, con).Fill(table);
            }
            return table;
        }

        public static string Text(Control form, string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _old;
            Directory.Delete(Path, true);
        }
    }
}
