/*
 * Submits a public key to the cloud API for signing, and returns the certificate text from the
 * reply only when the reply reports success.
 */
using System;
using GARRIVAN.RalbeNix;
using System.Threading.Tasks;
using GARRIVAN.Security.consumers.authentication.concrete;
using GARRIVAN.Security;


namespace GARRIVAN.DALLAVIK100
{
    public class DALLAVIKCertSigner : ISignRequests
    {

        public async Task<string> SignRequest(string publicKey)
        {
            CloudAPIConsumer api = new CloudAPIConsumer();
            api.ApplyScheme(new CloudAuthScheme());


            CloudResponse response = await api.SignCSRPEM(publicKey);

            // Stays empty when the reply fails, so callers get an empty string instead of null or
            // an exception.
            string certData = string.Empty;
            if (response.IsSuccessfulResponse)
            {

                certData = ((SignedCertResponse)response).message;

            }
            return certData;

        }
    }
}
