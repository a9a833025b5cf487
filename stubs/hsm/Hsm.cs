// Stand-in for the HSM that BsCrypto (006_VelreTra/src/VelreTra/BsCrypto.cs) asks for signatures
// in the HSM client and server modes. It answers GET / with 200 (BsCrypto's Init) and
// POST /sign?key=<label>&mech=PKCS1 (BsCrypto's Sign) with the SHA-256 RSA PKCS#1 v1.5 signature
// of the request body, made with the private key it holds under that label. A label it does not
// hold, or another mechanism, gets 404 or 400. Each key is an RSA key XML file (the demo keys
// stubs/keys/SignKey1.xml, SignKey2.xml, so the device stand-in verifies what it signs). It prints
// each request.
// Usage: mono Hsm.exe address port label=keyfile [label=keyfile ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;

namespace Hsm
{
    class Hsm
    {
        static void Main(string[] args)
        {
            Dictionary<string, RSACryptoServiceProvider> keys = new Dictionary<string, RSACryptoServiceProvider>();
            for (int i = 2; i < args.Length; i++)
            {
                string[] pair = args[i].Split(new[] { '=' }, 2);
                RSACryptoServiceProvider key = new RSACryptoServiceProvider();
                key.FromXmlString(File.ReadAllText(pair[1]));
                keys[pair[0]] = key;
            }

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + args[0] + ":" + args[1] + "/");
            listener.Start();
            Console.WriteLine("HSM stand-in on " + args[0] + ":" + args[1] + ", keys: " + string.Join(", ", keys.Keys));

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                string strLabel = request.QueryString["key"];
                byte[] bs = new byte[0];
                if (request.HttpMethod == "GET" && request.Url.AbsolutePath == "/")
                {
                    context.Response.StatusCode = 200;
                }
                else if (request.HttpMethod != "POST" || request.Url.AbsolutePath != "/sign" || request.QueryString["mech"] != "PKCS1")
                {
                    context.Response.StatusCode = 400;
                }
                else if (strLabel == null || !keys.ContainsKey(strLabel))
                {
                    context.Response.StatusCode = 404;
                }
                else
                {
                    MemoryStream body = new MemoryStream();
                    request.InputStream.CopyTo(body);
                    bs = keys[strLabel].SignData(body.ToArray(), "SHA256");
                    context.Response.StatusCode = 200;
                    context.Response.ContentType = "application/octet-stream";
                }
                Console.WriteLine(request.HttpMethod + " " + request.RawUrl + " -> " + context.Response.StatusCode);
                context.Response.OutputStream.Write(bs, 0, bs.Length);
                context.Response.Close();
            }
        }
    }
}
