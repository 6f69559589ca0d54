// Stand-in for AndroidX Core: ContextCompat, FileProvider, ResourcesCompat and NotificationCompat.
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static Drawable GetDrawable(Context context, int id) => new Drawable(id);

        // Granted only once the user allowed it on the device.
        public static Permission CheckSelfPermission(Context context, string permission) =>
            Device.Phone.Granted.Contains(permission) ? Permission.Granted : Permission.Denied;
    }

    public class FileProvider : Java.Lang.Object
    {
        // The authority must be a <provider> of the manifest.
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) => Device.Phone.ContentUri(authority, file.AbsolutePath);
    }
}

namespace AndroidX.Core.Content.Resources
{
    public static class ResourcesCompat
    {
        public static Drawable GetDrawable(global::Android.Content.Res.Resources res, int id, global::Android.Content.Res.Resources.Theme theme) => new Drawable(id);

        // The font file must exist; the typeface is known by the font's resource name.
        public static Typeface GetFont(Context context, int id)
        {
            global::Android.Content.Res.Resources.PathOf(id);
            return new Typeface(global::Android.Content.Res.Resources.NameOf(id).Name);
        }
    }
}

namespace AndroidX.Core.App
{
    public static class NotificationCompat
    {
        public const int PriorityDefault = 0;

        public const int DefaultAll = -1;

        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId)
            {
                notification.ChannelId = channelId;
            }

            public Builder SetSmallIcon(int icon)
            {
                // The icon's drawable must exist but is not stored in the notification, unlike
                // Android.
                new Drawable(icon);
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Text = text;
                return this;
            }

            /// <summary>
            /// Priority is dropped here, unlike Android, which stores it in the notification.
            /// </summary>
            public Builder SetPriority(int priority) => this;

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                notification.AutoCancel = autoCancel;
                return this;
            }

            public Builder SetDefaults(int defaults) => this;

            public Notification Build() => notification;
        }
    }
}
