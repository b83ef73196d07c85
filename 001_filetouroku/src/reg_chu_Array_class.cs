/*
 * Collects the values of the first capture group from a text into a list the caller passes in,
 * adding each value only once. The form given to the constructor is used only to report errors
 * through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace file_touroku
{
    public class reg_chu_Array_class
    {
        //フォームのインスタンスを入れる変数
        Form1 _Form1;
        //form1からインスタンスを受け取り、上記の変数に入れるメソッド
        public reg_chu_Array_class(Form1 form1)
        {
            _Form1 = form1;
        }
        /// <summary>
        /// Matches the signature of the form's mes1_kansu, so Invoke can run it on the form's
        /// thread.
        /// </summary>
        delegate void del_mes(string mes_del, int select);

        #region 正規表現----------------------------   
        //正規表現------------------------------------------------------------------------------------------
        public List<string> reg_chu_kan_Array(string uketori, string uketori2, List<string> watashi)
        {
            try
            {
                Regex r = new Regex(uketori2, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Only group 1 of each match is kept. For example, the pattern "id=(\d+)" on "id=5
                // ID=5 id=7" adds "5" once and then "7", because case is ignored and duplicates
                // are skipped.
                for (Match m1 = r.Match(uketori); m1.Success; m1 = m1.NextMatch())
                {
                    //重複確認
                    if (watashi.Contains(m1.Groups[1].Value) == false)
                    {
                        watashi.Add(m1.Groups[1].Value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An invalid pattern throws here. The error goes to the form, and the list keeps
                // whatever was added before the failure.
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), uketori + ":エラー：" + ex.Message, 2);
            }
            // This is the same list instance that was passed in, now extended.
            return watashi;
        }
        #endregion
    }
}
