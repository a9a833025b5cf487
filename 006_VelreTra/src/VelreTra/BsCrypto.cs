/*
 * Signs data with RSA and SHA-256 along two paths that share no state. Init() loads two local keys
 * for Sign(data, keyIndex); Init(uri, certificate) checks an HSM endpoint and stores its base URI
 * and optional client certificate for Sign(data, keyName, mode). Each Sign needs its own Init to
 * have succeeded first, since otherwise the keys or URI are null and the call answers false.
 * GetCertificate lists matching subjects from the current user's store; one of them, passed whole
 * to Init, selects the client certificate.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace VelreTra
{
    /// <summary>
    /// SHA-256 with RSA signing of the sign bodies: locally with the two private keys that
    /// App.config names (SIGN_KEY_FILE1, SIGN_KEY_FILE2, RSA key XML), or by the HSM at the
    /// given URI over HTTP. Failures answer false and never throw.
    /// </summary>
    public class BsCrypto
    {
        public enum EnumMechSha256RsaMode
        {
            PKCS1
        }

        /// <summary>
        /// Milliseconds, so each HSM request waits up to 10 seconds.
        /// </summary>
        private const int HSM_TIMEOUT = 10000;

        /// <summary>
        /// Null until Init() succeeds, and set back to null when it fails.
        /// </summary>
        private RSACryptoServiceProvider[] localKeys;
        private string hsmUri;
        private X509Certificate2 clientCertificate;

        #region ローカル署名
        /// <summary>
        /// 署名鍵ファイル(1,2)を読み込む
        /// </summary>
        public bool Init()
        {
            try
            {
                // Both keys load or neither: a missing App.config entry, a missing file or bad key
                // XML throws, and the catch drops the partly filled array.
                localKeys = new RSACryptoServiceProvider[2];
                for (int i = 0; i < localKeys.Length; i++)
                {
                    localKeys[i] = new RSACryptoServiceProvider();
                    localKeys[i].FromXmlString(File.ReadAllText(ConfigurationSettings.AppSettings["SIGN_KEY_FILE" + (i + 1)]));
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                localKeys = null;
                return false;
            }
        }

        /// <summary>
        /// 鍵番号(1,2)の秘密鍵で署名する
        /// </summary>
        public bool Sign(byte[] data, int keyIndex, out byte[] signature)
        {
            signature = null;
            try
            {
                // keyIndex 1 or 2 picks element 0 or 1; any other index throws and answers false.
                // SignData with "SHA256" uses PKCS#1 v1.5 padding.
                signature = localKeys[keyIndex - 1].SignData(data, "SHA256");
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return false;
            }
        }
        #endregion

        #region HSM署名
        /// <summary>
        /// HSMへ接続する。certificate はクライアント証明書のサブジェクト(空ならサーバーモード)
        /// </summary>
        public bool Init(string uri, string certificate)
        {
            try
            {
                hsmUri = uri.TrimEnd('/');
                // Reset so a certificate from an earlier Init is not sent in server mode.
                clientCertificate = null;
                if (certificate != null && certificate.Length > 0)
                {
                    // Needs the exact subject, unlike the substring search of GetCertificate; no
                    // match answers false before any request.
                    clientCertificate = FindCertificate(certificate);
                    if (clientCertificate == null)
                    {
                        return false;
                    }
                }
                // A GET to the base URI as a reachability check. GetResponse throws on error
                // statuses, and any success status other than 200 answers false.
                using (HttpWebResponse response = (HttpWebResponse)CreateRequest(hsmUri, "GET").GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// HSMの鍵 keyName で署名する
        /// </summary>
        public bool Sign(byte[] data, string keyName, EnumMechSha256RsaMode mode, out byte[] signature)
        {
            signature = null;
            try
            {
                // mode appears by name: key "k 1" with PKCS1 gives "/sign?key=k%201&mech=PKCS1".
                HttpWebRequest request = CreateRequest(hsmUri + "/sign?key=" + Uri.EscapeDataString(keyName) + "&mech=" + mode, "POST");
                request.ContentType = "application/octet-stream";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (MemoryStream body = new MemoryStream())
                {
                    // The body is copied into signature before the status is checked, so a non-200
                    // success status leaves it filled while the call answers false.
                    response.GetResponseStream().CopyTo(body);
                    signature = body.ToArray();
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 現在のユーザーの証明書から search を含むサブジェクトを探す
        /// </summary>
        public bool GetCertificate(string search, out string[] subjects)
        {
            List<string> list = new List<string>();
            try
            {
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 cert in store.Certificates)
                {
                    // A null or empty search matches nothing; Contains is case-sensitive.
                    if (search != null && search.Length > 0 && cert.Subject.Contains(search))
                    {
                        list.Add(cert.Subject);
                    }
                }
                store.Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            // Subjects found before an exception are still returned.
            subjects = list.ToArray();
            return subjects.Length > 0;
        }

        private X509Certificate2 FindCertificate(string subject)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2 found = null;
            foreach (X509Certificate2 cert in store.Certificates)
            {
                // There is no break, so when several certificates share the subject, the last one
                // in store order is kept.
                if (cert.Subject == subject)
                {
                    found = cert;
                }
            }
            store.Close();
            return found;
        }

        private HttpWebRequest CreateRequest(string uri, string method)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Timeout = HSM_TIMEOUT;
            // Set by Init(uri, certificate), so every later request carries it.
            if (clientCertificate != null)
            {
                request.ClientCertificates.Add(clientCertificate);
            }
            return request;
        }
        #endregion
    }
}
