using System;
using System.IO;
using System.Text;

namespace VelreTra
{
    /// <summary>
    /// Error codes of the sequence and their messages, read from the message file
    /// (one "code,message" per line).
    /// </summary>
    public class BsErrorCode
    {
        public static string MESSAGE_FILE = "";

        /// <summary>
        /// 分類 + 行(2桁) + 列(1桁) + エラーコード : "95", 2, 0, "212" => "95020212"
        /// </summary>
        public static string GetErrorCode(string category, int row, int col, string code)
        {
            return category + row.ToString("00") + col.ToString("0") + code;
        }

        /// <summary>
        /// "[95020212] message of 212"
        /// </summary>
        public static string GetErrorMessage(string category, int row, int col, string code)
        {
            string message = "Undefined error.";
            try
            {
                foreach (string line in File.ReadAllLines(MESSAGE_FILE, Encoding.UTF8))
                {
                    int pos = line.IndexOf(',');
                    if (pos > 0 && line.Substring(0, pos).Trim() == code)
                    {
                        message = line.Substring(pos + 1).Trim();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            return "[" + GetErrorCode(category, row, col, code) + "] " + message;
        }
    }
}
