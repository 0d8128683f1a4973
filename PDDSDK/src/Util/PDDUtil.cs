/*
 * Installs a process-wide certificate callback on ServicePointManager that passes a server
 * certificate only when the TLS check reports no policy errors.
 */
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace PDDSDK.Util
{
    public static class PDDUtil
    {
        /// <summary>
        /// 只接受没有策略错误的证书。
        /// </summary>
        public static void SetCertificatePolicy()
        {
            // Replaces any callback already set, for every later connection in the process.
            ServicePointManager.ServerCertificateValidationCallback = RemoteCertificateValidate;
        }

        private static bool RemoteCertificateValidate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
        {
            return error == SslPolicyErrors.None;
        }
    }
}
