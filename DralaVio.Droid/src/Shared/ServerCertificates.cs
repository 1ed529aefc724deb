using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using DralaVio.Core;

namespace DralaVio.Shared
{
    /// <summary>
    /// Validates server certificates and logs their details
    /// </summary>
    public static class ServerCertificates
    {
        /// <summary>
        /// Certificate validation callback
        /// </summary>
        /// <returns>true when the certificate has no policy errors</returns>
        public static bool Callback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            Log.Debug("Certificate Callback enabled.");
            // certificate is dereferenced, so a null certificate throws here.
            Log.Info("Cert: " + certificate.Subject);
            Log.Info($"Cert Errors: {sslPolicyErrors}");
            // Only a chain with no policy errors is accepted. Everything before this line only
            // logs.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
