// Stand-in of ModernHttpClient, which is not served here: the native message handler sends every request
// through the device's network (its host map), so the names the app calls reach this machine only.
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            try
            {
                request.RequestUri = Android.Net.HostMap.Resolve(request.RequestUri);
            }
            catch (Java.IO.IOException e)
            {
                throw new HttpRequestException(e.Message);
            }
            return base.SendAsync(request, cancellationToken);
        }
    }
}
