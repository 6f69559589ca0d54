// Stand-in for Plugin.Fingerprint: the sensor is the device's; a check succeeds only when a
// recognised finger was laid on it, and uses it up.
using System;
using System.Threading.Tasks;
using Android.App;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint.Abstractions
{
    public class AuthenticationRequestConfiguration
    {
        /// <summary>
        /// Title and reason are discarded here; the plugin shows them in its authentication dialog.
        /// </summary>
        public AuthenticationRequestConfiguration(string title, string reason)
        {
        }
    }

    public class FingerprintAuthenticationResult
    {
        public bool Authenticated { get; internal set; }
    }

    public interface IFingerprint
    {
        Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig);
    }
}

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        static Func<Activity> resolver;

        public static IFingerprint Current { get; } = new FingerprintImplementation();

        public static void SetCurrentActivityResolver(Func<Activity> activityResolver) => resolver = activityResolver;

        class FingerprintImplementation : IFingerprint
        {
            public Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig)
            {
                if (resolver?.Invoke() == null)
                    throw new InvalidOperationException("The current activity can not be resolved. Call SetCurrentActivityResolver first.");
                // The result comes back at once, with no prompt shown.
                return Task.FromResult(new FingerprintAuthenticationResult { Authenticated = Device.Phone.TakeFinger() });
            }
        }
    }
}
