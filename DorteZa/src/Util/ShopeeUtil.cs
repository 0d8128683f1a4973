/*
 * Static helpers that turn request parameters and a secret into hex digest strings, plus a hook
 * for TLS certificate checks. Each signer builds a different input. Signature sorts key-plus-value
 * strings and takes an uppercase HMAC-SHA1. SignRequest and the two-argument getSignature sort by
 * key and take MD5: the first wraps the pairs in the secret and returns uppercase, the second
 * appends the key and returns lowercase. The login getSignature hashes nonce, key and timestamp
 * with SHA1. No state is kept between calls apart from the callback that SetCertificatePolicy
 * registers process-wide.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace DorteZa.Util
{
    public class ShopeeUtil
    {
        public static string Signature(IDictionary<string, string> parameters, string secret)
        {
            string result = string.Empty;
            List<string> lstr = new List<string>();

            foreach (KeyValuePair<string, string> item in parameters)
            {
                // Key and value are joined before sorting, so the order follows the combined text:
                // key "ab" with value "1" gives "ab1", which sorts before "az" from key "a" with
                // value "z". A null value adds just the key.
                lstr.Add(item.Key + item.Value);
            }

            // List.Sort on strings uses the default culture-aware comparer, unlike the ordinal
            // comparer SignRequest uses.
            lstr.Sort();

            string source = string.Empty;

            foreach (string str in lstr)
            {
                // Pairs are joined with no separator: {a:"1", b:"2"} yields "a1b2".
                source += str;
            }



            // A null secret makes GetBytes throw ArgumentNullException.
            byte[] bKey = Encoding.UTF8.GetBytes(secret);
            HMACSHA1 hmac = new HMACSHA1(bKey);
            hmac.ComputeHash(Encoding.UTF8.GetBytes(source));

            byte[] bytes = hmac.Hash;
            // BitConverter gives uppercase pairs split by dashes, such as 0A-1B; dropping the
            // dashes leaves 40 hex characters for the 20-byte SHA1 hash.
            result = BitConverter.ToString(bytes).Replace("-", string.Empty).ToUpper();
            return result;
        }

        /// <summary>
        /// 进行签名
        /// </summary>
        public static string SignRequest(IDictionary<string, string> parameters, string secret, bool qhs)
        {
            // Ordinal order compares character codes, so uppercase keys come before lowercase
            // ones: "Z" sorts ahead of "a".
            IDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters, StringComparer.Ordinal);
            IEnumerator<KeyValuePair<string, string>> dem = sortedParams.GetEnumerator();
            // The secret opens the string, and with qhs it also closes it. Example: secret "s"
            // with {b:"2", a:"1", c:""} gives "sa1b2", or "sa1b2s" with qhs.
            StringBuilder query = new StringBuilder(secret);
            while (dem.MoveNext())
            {
                var temp = dem.Current;
                string name = temp.Key;
                string value = dem.Current.Value;
                // A pair whose key or value is null or empty adds nothing, which is why c is
                // absent in the example above.
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
                {
                    query.Append(name).Append(value);
                }
            }
            if (qhs)
            {
                query.Append(secret);
            }
            var md5 = MD5.Create();
            var bs = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bs.Length; i++)
            {
                // X2 gives two uppercase digits per byte, 32 characters for MD5's 16 bytes.
                sb.Append(bs[i].ToString("X2"));
            }
            return sb.ToString();

        }

        public static string getSignature(IDictionary<string, string> parameters, string userEncryptKey)
        {
            // No comparer is passed, so keys sort in the default culture-aware order, which can
            // differ from SignRequest's ordinal order for mixed-case keys.
            IDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters);
            IEnumerator<KeyValuePair<string, string>> dem = sortedParams.GetEnumerator();
            StringBuilder query = new StringBuilder();
            while (dem.MoveNext())
            {
                var temp = dem.Current;
                string name = temp.Key;
                string value = dem.Current.Value;
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
                {
                    query.Append(name).Append(value);
                }
            }
            // Unlike SignRequest, the key only follows the pairs: {a:"1"} with key "k" hashes
            // "a1k".
            query.Append(userEncryptKey);

            var md5 = MD5.Create();
            var bs = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bs.Length; i++)
            {
                // 16为小写，X2为大写
                string temp = bs[i].ToString("x");
                // Padding single digits keeps two characters per byte: 0x0A formats as "a" and
                // becomes "0a", for 32 lowercase characters in all.
                if (temp.Length == 1)
                {
                    sb.Append("0");
                }
                sb.Append(temp);
            }

            return sb.ToString();
        }

        #region -------登录签名-------

        /// <summary>
        /// 创建签名
        /// </summary>
        public static string getSignature(string nonce, string timestamp, string userEncryptKey)
        {
            // Order is nonce, key, timestamp with no separators: "n", "k", "t" hash "nkt". A null
            // argument appends nothing.
            StringBuilder sb = new StringBuilder();
            sb.Append(nonce);
            sb.Append(userEncryptKey);
            sb.Append(timestamp);
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            byte[] result = sha1.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString()));
            StringBuilder sb2 = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                // 16为小写，X2为大写  
                string temp = result[i].ToString("x");
                // Same padding as above, giving 40 lowercase characters for the 20-byte SHA1
                // digest.
                if (temp.Length == 1)
                {
                    sb2.Append("0");
                }
                sb2.Append(temp);
            }
            return sb2.ToString();
        }
        #endregion

        public static void SetCertificatePolicy()
        {
            // += adds to any callback already set on the process-wide ServicePointManager, and
            // each call adds another copy.
            ServicePointManager.ServerCertificateValidationCallback += RemoteCertificateValidate;

        }

        /// <summary>
        /// 远程证书验证
        /// </summary>
        private static bool RemoteCertificateValidate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
        {
            // Accepts a certificate only when the platform reported no SSL policy errors.
            return error == SslPolicyErrors.None;
        }

        public static string ConvertMD5(string str)
        {
            string result = string.Empty;
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            result = BytesTohexString(bytes);
            // X2 already yields uppercase, so ToUpper leaves the 32-character result unchanged.
            result = result.ToUpper();
            return result;
        }

        private static string BytesTohexString(byte[] bytes)
        {
            string result = string.Empty;
            // A null array gives an empty string rather than an exception.
            if (bytes != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    sb.Append(bytes[i].ToString("X2"));
                }
                result = sb.ToString();
            }
            return result;
        }
    }
}
