/*
 * Reads and writes one INI file through the Windows kernel32 profile functions. The constructor
 * creates the file with a single comment line if it is missing and keeps its full path, which
 * every later read and write uses. Reads fall back to the caller's default, and the return values
 * of the native calls are ignored.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace VeldeTor
{
    public class OperateINIFile
    {
        private FileInfo mFileInfo;
        private string mFileName;

        [DllImport("kernel32")]
        private static extern Int32 GetPrivateProfileInt(string lpAppName, string lpKeyName,int nDefault,string  lpFileName);

        [DllImport("kernel32")]
        private static extern Int32 GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault,System.Text.StringBuilder lpReturnedString,  Int32 nSize, string lpFileName);


        [DllImport("kernel32")]
        private static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        public OperateINIFile(string fileName)
        {
            mFileInfo = new FileInfo(fileName);
            if (!mFileInfo.Exists)
            {
                // Writes with the system default ANSI encoding; a failure in this constructor call
                // is not caught by the try below.
                StreamWriter sw = new StreamWriter(fileName,false,System.Text.Encoding.Default);
                try
                {
                    sw.Write("#程序配置");
                    sw.Close();
                }
                catch
                {
                    // Only a failed Write or Close lands here, and it surfaces as an
                    // ApplicationException.
                    throw (new ApplicationException("Ini文件不存在"));
                }

            }
            // The full path matters because the profile functions look in the Windows directory
            // when given a bare file name.
            mFileName = mFileInfo.FullName;
        }
        public int ReadInt(string section, string name, int def)
        {
            // Returns def when the section or key is absent.
            return GetPrivateProfileInt(section,name, def,mFileName);
        }
        public string ReadString(string section, string name, string def)
        {
            // The buffer holds 2048 characters including the terminator, so longer values come
            // back cut short.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(2048);
            GetPrivateProfileString(section, name,def,sb,2048,mFileName);
            return sb.ToString();
        }
        public void WriteInt(string section, string name, int val)
        {
            WritePrivateProfileString(section, name, val.ToString(), mFileName);
        }
        public void WriteString(string section, string name, string val)
        {
            WritePrivateProfileString(section, name, val, mFileName);
        }
        public void DeleteSection(string section)
        {
            // A null key removes the whole section.
            WritePrivateProfileString(section, null, null, mFileName);
        }
        public void DeleteAllSection()
        {
            // The file is left holding only the comment line it is created with.
            File.WriteAllText(mFileName, "#程序配置", System.Text.Encoding.Default);
        }
    }
}
