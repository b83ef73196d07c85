/*
 * Declares P/Invoke bindings to the ANSI Win32 private-profile functions in kernel32, which read
 * and write INI-style files. The class holds no state, and each call passes the section, key and
 * file path straight to the native function. Strings are marshalled as ANSI, so text goes through
 * the system code page.
 */
using System;
using System.Windows.Forms;

using System.Text;
using System.Runtime.InteropServices;

namespace file_search
{
    class IniFileHandler
    {
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            StringBuilder lpReturnedString,
            int nSize,
            string lpFileName);

        /// <summary>
        /// A byte buffer is needed when the section or key is null, because the function then
        /// returns a list of names separated by nulls, and a StringBuilder would stop at the first
        /// null.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int GetPrivateProfileStringByByteArray(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            byte[] lpReturnedString,
            int nSize,
            string lpFileName);

        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileIntA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern Int32 GetPrivateProfileInt(
            string lpAppName,
            string lpKeyName,
            Int32 nDefault,
            string lpFileName);

        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int WritePrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpString,
            string lpFileName);

    }
}
