// Stand-in for the device under test, which is not here. It connects to the station program as a
// TCP client (again and again: until the program listens, and after each run's disconnect), and
// answers each command frame [checksum 2][code 4][length 2][data] with a frame of the same code
// whose data starts with the result "00". What is written (serial number, trace comment, the
// three signature blocks of each key, the complete notice) is kept and read back. Verification
// checks the written signature of each sign body with RSA-SHA256 against the public half of key1
// and key2. Its values come from a "name=value" file and "name=value" arguments:
//     mono Device.exe Device.txt [name=value ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Device
{
    public static class Device
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private static readonly RSACryptoServiceProvider[] publicKeys = new RSACryptoServiceProvider[2];
        private static readonly string[,] signatureBlocks = new string[2, 3];

        public static void Main(string[] args)
        {
            string dir = ".";
            foreach (string arg in args)
            {
                if (arg.Contains("="))
                {
                    Set(arg);
                    continue;
                }
                dir = Path.GetDirectoryName(Path.GetFullPath(arg));
                foreach (string line in File.ReadAllLines(arg))
                {
                    if (line.Contains("=") && !line.StartsWith("#")) Set(line);
                }
            }
            for (int i = 0; i < publicKeys.Length; i++)
            {
                RSACryptoServiceProvider key = new RSACryptoServiceProvider();
                key.FromXmlString(File.ReadAllText(Path.Combine(dir, values["key" + (i + 1)])));
                publicKeys[i] = new RSACryptoServiceProvider();
                publicKeys[i].ImportParameters(key.ExportParameters(false));
            }

            while (true)
            {
                try
                {
                    using (TcpClient client = new TcpClient(values["host"], int.Parse(values["port"])))
                    {
                        Console.WriteLine("connected");
                        Serve(client.GetStream());
                    }
                    Console.WriteLine("disconnected");
                }
                catch (SocketException)
                {
                }
                catch (IOException)
                {
                    Console.WriteLine("disconnected");
                }
                Thread.Sleep(500);
            }
        }

        private static void Set(string line)
        {
            int i = line.IndexOf('=');
            values[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
        }

        private static void Serve(NetworkStream stream)
        {
            string header;
            while ((header = Read(stream, 8)) != null)
            {
                string data = Read(stream, Convert.ToInt32(header.Substring(6, 2), 16));
                if (data == null) return;
                string code = header.Substring(2, 4).ToUpper();
                Console.WriteLine("> " + code + " " + data);
                string result = Sum(header.Substring(2) + data) == header.Substring(0, 2).ToUpper() ? Answer(code, data) : null;
                string body = code + ((result ?? "01").Length).ToString("X2") + (result ?? "01");
                byte[] frame = Encoding.ASCII.GetBytes(Sum(body) + body);
                stream.Write(frame, 0, frame.Length);
            }
        }

        private static string Read(NetworkStream stream, int length)
        {
            byte[] buffer = new byte[length];
            for (int n = 0, got; n < length; n += got)
            {
                if ((got = stream.Read(buffer, n, length - n)) == 0) return null;
            }
            return Encoding.ASCII.GetString(buffer);
        }

        private static string Sum(string text)
        {
            int sum = 0;
            foreach (byte b in Encoding.ASCII.GetBytes(text)) sum += b;
            return (sum & 0xFF).ToString("X2");
        }

        /// <summary>
        /// The result "00" and the payload of one command, or null when the device refuses it.
        /// </summary>
        private static string Answer(string code, string data)
        {
            string[] apps = values["apps"].Split(';');
            string[] modules = values["modules"].Split(';');
            switch (code)
            {
                case "0101": return "00" + values["platform"];
                case "0102": return "00" + values["preInstallVersion"];
                case "0103": return "00" + values["mac"];
                case "0104": return "00" + values["deviceId"];
                case "0105": return "00" + values["firmVersion"];
                case "0106": return "00" + values["region"];
                case "0107": return "00" + values["nup"];
                case "0108": return "00" + values["cup"];
                case "0109": return "00" + apps.Length.ToString("X2");
                case "010A": return "00" + apps[Convert.ToInt32(data, 16)];
                case "010B": return "00" + modules.Length.ToString("X2");
                case "010C": return "00" + modules[Convert.ToInt32(data, 16)];
                case "0201": return "00" + values["serial"];
                case "0202": return Store("serial", data);
                case "0203": return Store("comment", data);
                case "0204": return "00" + values["comment"];
                case "0301": return "00" + values["body1"];
                case "0302": return "00" + values["body2"];
                case "0303":
                case "0304":
                    int key = code == "0303" ? 0 : 1;
                    signatureBlocks[key, int.Parse(data.Substring(0, 4)) - 1] = data.Substring(5);
                    Console.WriteLine("signature" + (key + 1) + " block " + data.Substring(0, 4));
                    return "00";
                case "0305":
                case "0306":
                    return Verify(code == "0305" ? 0 : 1) ? "00" : "01";
                case "0401": return Store("notice", data);
                default: return null;
            }
        }

        private static string Store(string name, string data)
        {
            values[name] = data;
            Console.WriteLine(name + "=" + data);
            return "00";
        }

        private static bool Verify(int key)
        {
            string hex = signatureBlocks[key, 0] + signatureBlocks[key, 1] + signatureBlocks[key, 2];
            bool ok = publicKeys[key].VerifyData(Bytes(values["body" + (key + 1)]), "SHA256", Bytes(hex));
            Console.WriteLine("verify" + (key + 1) + "=" + (ok ? "OK" : "NG"));
            return ok;
        }

        private static byte[] Bytes(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }
    }
}
