/*
 * Converts between bool values and the text flags "1" and "0", reading a flag with to_bool and
 * writing one with to_st.
 */
using System.Windows.Forms;

using System.Data.SQLite;
using Xceed.Words.NET;

namespace file_touroku
{
    public class bool_to_text
    {
        public bool to_bool(string uketori)
        {   
            // Any input other than "1", such as null or "true", returns false.
            bool d=false;
            if(uketori=="1"){
                d=true;
            }
            if (uketori == "0")
            {
                d = false;
            }
            return d;
        }
        public string to_st(bool uketori)
        {
            // The result is always "1" or "0", never empty.
            string d = "";
            if (uketori==true)
            {
                d = "1";
            }
            if (uketori == false)
            {
                d = "0";
            }
            return d;
        }
    }
}
