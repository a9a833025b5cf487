// Stand-in for the access point that ApStatus (001_TALDENO/src/BSL_W.cs) asks for its SSID and
// channel. It serves the two status pages over HTTP with Basic authentication, in EUC-JP: the
// sysinfo page with the frame line named "frm" that holds the link, and the linked page with the
// SSID and 無線チャンネル rows, built from the SSID and channel it is started with.
// Usage: mono AccessPoint.exe address port ssid channel [user [password]] (defaults: root, empty)
using System;
using System.Net;
using System.Text;

namespace AccessPoint
{
    class AccessPoint
    {
        static void Main(string[] args)
        {
            string strUser = (args.Length > 4) ? args[4] : "root";
            string strPassword = (args.Length > 5) ? args[5] : "";
            Encoding ec = Encoding.GetEncoding("euc-jp");
            string strHead = "<html>\n<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=EUC-JP\"><title>システム情報</title></head>\n";

            HttpListener listener = new HttpListener();
            listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
            listener.Realm = "access point";
            listener.Prefixes.Add("http://" + args[0] + ":" + args[1] + "/");
            listener.Start();
            Console.WriteLine("Access point stand-in on " + args[0] + ":" + args[1]);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerBasicIdentity identity = (HttpListenerBasicIdentity)context.User.Identity;
                string strPage = null;
                if (identity.Name != strUser || identity.Password != strPassword)
                {
                    context.Response.StatusCode = 401;
                    context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"" + listener.Realm + "\"");
                }
                else if (context.Request.RawUrl == "/cgi-bin/cgi?req=tfr&tag=sysinfo")
                {
                    // ApStatus takes the link from after the first 25 characters of this line
                    // up to the 2 characters that close it
                    strPage = strHead + "<body>\n"
                        + "  <iframe name=\"frm\" src=\"/cgi-bin/cgi?req=frm&frm=sysinfo.html\">\n"
                        + "  </iframe>\n</body>\n</html>\n";
                }
                else if (context.Request.RawUrl == "/cgi-bin/cgi?req=frm&frm=sysinfo.html")
                {
                    strPage = strHead + "<body>\n<table>\n"
                        + "<tr><th>SSID</th><td>" + args[2] + "</td></tr>\n"
                        + "<tr><th>無線チャンネル</th><td>" + args[3] + "</td></tr>\n"
                        + "</table>\n</body>\n</html>\n";
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                if (strPage != null)
                {
                    byte[] bs = ec.GetBytes(strPage);
                    context.Response.ContentType = "text/html; charset=EUC-JP";
                    context.Response.OutputStream.Write(bs, 0, bs.Length);
                }
                context.Response.Close();
            }
        }
    }
}
