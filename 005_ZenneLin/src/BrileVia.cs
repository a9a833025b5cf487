using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Media;

namespace ZenneLin
{
	public class BrileVia
	{
		#region iPHLPAPI.DLL Methods & Type Definitions
		//用API获取MAC地址        
		/// <summary>        
		/// The SendARP function sends an ARP request to obtain the physical address    
		/// (also known as media access control, or MAC, address) that corresponds to the specified destination IPv4 address.    
		/// </summary>        
		/// <param name="DestIP">Destination IP Address ( The address is an IPv4 address ).</param>       
		/// <param name="SrcIP">IP address of the sender. This parameter is optional and should be set to INADDR_ANY, which equals zero.</param>       
		/// <param name="pMacAddr">The physical address for the sender is placed in the byte/char array structure pointed to by this parameter.</param>      
		///<param name="PhyAddrLen">Pointer to the length of the memory buffer pointed to by pMacAddr.</param>        ///      
		/// <returns>The return value is NO_ERROR if the function is successful; otherwise, it returns an error code.</returns>     
		/// <remarks>
		/// 由SendARP()返回的物理地址，可以调用ToString将其转换為00-07-F3-00-41-75的形式，如用于比较的話，也要注意8-0-11-60-21-4a，和 08-00-11-60-21-4a的区别，
		/// 所以用比较時要先格式化大小均已00-00-11-60-21-4a形式区别
		/// 
		/// Headers:Declared in Iphlpapi.h; include Windows.h
		/// Namespace/Library:Use iphlpapi.dll
		/// platform:Windows 2000
		/// 
		/// 	The IpAddr type is defined as a u_long (Unsigned 32-bit integer)
		/// 	The PVOID type definition defines an untyped pointer. Any type of pointer can be assigned to a PVOID, but PVOID must have an explicit cast to any type other than untyped. 
		/// 	The PULONG type definition defines a pointer to a ULONG. A ULONG can contain values in the range 0 through 4,294,967,295. Therefore, a ULONG can contain values in the range represented by the sizes defined by the UINT_MIN and UINT_MAX manifest constants.
		/// 
		/// without gethostbyname such DNS look-up
		/// </remarks>
		[DllImport("iphlpapi.dll", ExactSpelling = true)]        
		public static extern int SendARP(int DestIP, int SrcIP, byte[] pMacAddr, ref int PhyAddrLen );
		#endregion

		public static string GetAppPath()
		{
			// This is the folder of the assembly holding this class, which is not necessarily the
			// running executable.
			return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		}

		public static string GetFileName(string pathName)
		{
			return Path.GetFileName(pathName);
		}

		/// <summary>
		/// The contents come back trimmed. Any failure returns "", so a missing file reads the same
		/// as an empty one.
		/// </summary>
		public string ReadFile(string filename)
		{
			string result="";
			try
			{
				StreamReader reader = new StreamReader(filename);
				result = reader.ReadToEnd().Trim();          
				reader.Close();
			}
			catch( Exception ex )
			{
				//相當於c++ TRACE 巨集指令，輸出偵錯訊息到（Console）視窗
				Debug.WriteLine(ex.ToString());
			}

			return result;
		}

		public void MakeFolder(string path)
		{	
			if(!Directory.Exists(path))
			{
				// CreateDirectory also creates any missing parent folders.
				DirectoryInfo scrFrmDir = Directory.CreateDirectory(path);
			}

		}

		public string ConvertNulltoString(string strTarget)
		{
			if(strTarget == null)
				return "";
			else
				return strTarget;
		}

		/// <summary>
		/// 條碼驗證 : 加權加總權重值 * 3 + 奇數位原值
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public static bool M10W31( string code )
		{
			char ch48 = '0';
			char lastCode = char.Parse(code.Substring(code.Length-1 , 1)); //最後一個檢驗碼
			code = code.Substring(0 , code.Length-1); //原碼
			int summary = 0;

			for( int i = 0; i<code.Length ; i++ )
			{
				char c = char.Parse(code.Substring(code.Length-i-1 , 1));
				if( i%2 == 0 )//偶位
				{
					summary+=(c-ch48)*3;
					Debug.WriteLine(c + " (*3) : " + c);
				}
				else
				{
					summary+=(c-ch48);
					Debug.WriteLine(c + " (*1): " + c);
				}
			}

			int weight = 10 - summary%10;
			Debug.WriteLine("summary : " + summary );
			Debug.WriteLine("weight  : " + weight );

			// When the sum is a multiple of 10 the weight is 10, and the check digit must be '0'.
			// Otherwise weight+48 is the character code of that digit.
			if( weight == 10 )
				{if( lastCode!='0') return false;}
			else
				{if( lastCode!= weight+48) return false;}	

			return true;
		}

		public static bool GetMacAddress( string strIpAddress , out string macAddressString )
		{	
			bool bRet = false;
			macAddressString = "";
			// Parse throws on text that is not an IP address. Only the first four address bytes
			// are used.
			System.Net.IPAddress DestIPAddress = System.Net.IPAddress.Parse(strIpAddress);//《TCP/IP详解 卷一:协议》P202，不用DNS解析，则应使用32位IP地址，不可用域名
			byte[] pbMacAddr = new byte [6] ;    //只有6个字节    
			int PhyAddrLen=6;
			// On a little-endian machine this int keeps the address bytes in network order in
			// memory, the form SendARP takes.
			int DestIP= System.BitConverter.ToInt32(DestIPAddress.GetAddressBytes(),0);

			//Call API
			int macrlt = SendARP(DestIP,0,pbMacAddr,ref PhyAddrLen);  
			// On failure the method returns false and the out string holds an error message, not
			// an address.
			if(macrlt != 0)  
			{   
				macAddressString = "get macAddrss error.";
			}  
			else  
			{
				// The result is twelve uppercase hex digits with no separators, such as
				// "0007F3004175".
				macAddressString = pbMacAddr[0].ToString("X2") +   
					pbMacAddr[1].ToString("X2") +   
					pbMacAddr[2].ToString("X2") +   
					pbMacAddr[3].ToString("X2") +   
					pbMacAddr[4].ToString("X2") +   
					pbMacAddr[5].ToString("X2") ;   
				bRet = true;
			}  

			return bRet;
		}

		public static void PlaySound(string waveFile)
		{	
			// Failures to load or play the sound are written to debug output and not raised.
			try{			
				SoundPlayer p = new SoundPlayer(waveFile);
				p.Play();
				p.Dispose();
				p = null;
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.Message);
			}
		}

	}
}
