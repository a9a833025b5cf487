/*
 * Validates barcodes, checks that listed paths exist, formats MAC addresses and prunes old files
 * from a folder. IsCorrectBarcode checks the barcode's shape and passes its nine digits to M10W31,
 * then consults IsBarcodeInCountryList only when the master file exists. IsFileInListExists
 * records missing paths in the shared static UnexistsFiles for callers to read afterwards.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using ZenneLin;
using VelreTra;

namespace VelreTra
{
	public class LordeFen : BrileVia
	{
		public static string[] UnexistsFiles;

		public bool IsCorrectBarcode(string barcode, string masterFile)
		{
			bool result = false;
			Regex regex = new Regex("^[a-zA-Z]{2,3}(\\d{9})$");
			Match match = regex.Match(barcode);
			if (match.Success)
			{
				// Group 1 holds only the nine digits; the two or three leading letters are not
				// passed to M10W31.
				if (BrileVia.M10W31(match.Groups[1].ToString()) == true)
				{
					if (File.Exists(masterFile) == true)
					{
						if (IsBarcodeInCountryList(barcode, masterFile) == true)
						{
							result = true;
						}
						else
						{
							result = false;
						}
					}
					else
					{
						// A missing master file accepts any barcode that passes the format and
						// M10W31 checks.
						result = true;
					}
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		private bool IsBarcodeInCountryList(string barcode, string masterFile)
		{
			string countryId = "";
			int number = 0;

			// CountryID を取り、検査桁を除いた 8 桁の string を number に変換
			Regex regex = new Regex("^([a-zA-Z]{2,3})(\\d{8})\\d$");
			Match match = regex.Match(barcode);
			if (match.Success)
			{
				countryId = match.Groups[1].ToString();
				// For "AB123456785", countryId is "AB" and number is 12345678; the last digit is
				// dropped.
				number = int.Parse(match.Groups[2].ToString());
			}
			else
			{
				return false;
			}
			TextFieldParser parser = new TextFieldParser(masterFile, Encoding.GetEncoding("Shift_JIS"));
			parser.TextFieldType = FieldType.Delimited;
			parser.SetDelimiters(new String[] {","});
			bool isIn = false;
			try
			{
				while (parser.EndOfData == false)
				{
					string[] line = parser.ReadFields();
					if (line[0] == countryId)
					{
						// The range is inclusive on both ends, and the first matching row ends the
						// scan.
						if (number >= int.Parse(line[1]) && number <= int.Parse(line[2]))
						{
							isIn = true;
							break;
						}
					}
				}
			}
			finally
			{
				parser.Close();
			}
			return isIn;
		}

		public static bool IsFileInListExists(string file)
		{
			bool result = true;
			string dir = "";
			ArrayList list = new ArrayList();

			using (StreamReader reader = new StreamReader(file, Encoding.GetEncoding("UTF-8")))
			{
				while ((dir = reader.ReadLine()) != null)
				{
					if (File.Exists(dir) == false && Directory.Exists(dir) == false)
					{
						list.Add(dir);
						result = false;
					}
				}
			}
			// ファイル配置の確認が終わったら、存在しないファイル名が入った配列を実体化
			if (result == false)
			{
				// If every path exists, UnexistsFiles keeps whatever it held before this call.
				UnexistsFiles = ((string[])list.ToArray(typeof(String)));
			}
			return result;
		}

		public static string ModifyMacAddress(string macAddress)
		{
			string result = "";
			// Expects at least 12 characters, so "001122AABBCC" becomes "00:11:22:AA:BB:CC";
			// shorter input throws ArgumentOutOfRangeException.
			result =
				macAddress.Substring(0,2) + ":" +
				macAddress.Substring(2,2) + ":" +
				macAddress.Substring(4,2) + ":" +
				macAddress.Substring(6,2) + ":" +
				macAddress.Substring(8,2) + ":" +
				macAddress.Substring(10,2);
			return result;
		}

		// ログファイルを削除する
		public static void DeleteExpirationFiles(string dirName, int expires)
		{
			if (Directory.Exists(dirName))
			{
				DateTime dt = DateTime.Now;

				// 捜査対象のログフォルダ内のすべてのファイルのパスが格納された配列を返す
				Debug.WriteLine(dt.ToString());
				string[] fileName = Directory.GetFiles(dirName);
				foreach (string n in fileName)
				{
					// 更新日時を取得し、本日と比較
					if ((dt - File.GetLastWriteTime(n)).Days > expires)
					{
						Debug.WriteLine("Delete Log file : " + n
							+ " : "
							+ File.GetLastWriteTime(n));
						try
						{
							File.Delete(n);
						}
						catch (Exception e)
						{
							// A failed delete is logged and the loop moves on to the next file.
							Debug.WriteLine(e.Message);
						}
					}
				}
			}
		}
	}
}
