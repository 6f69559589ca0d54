// Stand-in for Android.App: activities (their lifecycle is run by Device.Phone), receivers,
// alarms, pending intents and notifications.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public Type ParentActivity { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    public class Activity : Context
    {
        Window window;
        internal readonly Menu OptionsMenu = new Menu();
        internal bool Finishing, Resumed, Stopped;
        internal View Content;

        public Intent Intent { get; set; }

        public Window Window => window ??= new Window();

        public MenuInflater MenuInflater => new MenuInflater();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        // The device's lifecycle calls.
        internal void Create() => OnCreate(null);
        internal void Resume() => OnResume();
        internal void Restart() => OnRestart();
        internal void Stop() => OnStop();
        internal void Destroy() => OnDestroy();
        internal void Result(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public void SetContentView(int layoutResID) => Content = LayoutInflater.From(this).Inflate(layoutResID, null, false);

        public T FindViewById<T>(int id) where T : View => Content?.FindViewById<T>(id);

        public void Finish()
        {
            Finishing = true;
            Device.Phone.Finish(this);
        }

        public void RunOnUiThread(Action action) => Device.Phone.Post(action);

        public void StartActivityForResult(Intent intent, int requestCode) => Device.Phone.StartActivity(intent, this, requestCode);

        public void RequestPermissions(string[] permissions, int requestCode) => Device.Phone.RequestPermissions(this, permissions, requestCode);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x8000000
    }

    public class PendingIntent : Java.Lang.Object
    {
        internal readonly bool Broadcast;
        internal readonly int RequestCode;
        internal Intent Intent;

        PendingIntent(bool broadcast, int requestCode, Intent intent)
        {
            Broadcast = broadcast;
            RequestCode = requestCode;
            Intent = intent;
        }

        /// <summary>
        /// The flags are ignored by both factories here, so UpdateCurrent does not swap new extras
        /// into a matching pending intent as it does on Android.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(true, requestCode, intent);

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(false, requestCode, intent);

        // Two pending intents are the same when their kind, request code and target are.
        internal bool Matches(PendingIntent other) =>
            other.Broadcast == Broadcast && other.RequestCode == RequestCode && other.Intent.Component == Intent.Component;

        // A broadcast reaches only a receiver that carries [BroadcastReceiver].
        internal void Send()
        {
            if (!Broadcast)
            {
                Device.Phone.StartActivity(Intent, null, -1);
                return;
            }
            var type = Intent.Component;
            if (type == null || !Attribute.IsDefined(type, typeof(BroadcastReceiverAttribute)))
                return;
            ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(Device.Phone.AppContext, Intent);
        }
    }

    public enum AlarmType
    {
        ElapsedRealtimeWakeup = 2
    }

    public class AlarmManager : Java.Lang.Object
    {
        public const long IntervalDay = 86400000L;

        // An alarm with the same pending intent replaces the one set before.
        public void SetInexactRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            // The alarm type, trigger time and interval are ignored: this stub only records the
            // pending intent in Device.Phone.Alarms, while Android schedules the alarm by them.
            Cancel(operation);
            Device.Phone.Alarms.Add(operation);
        }

        public void Cancel(PendingIntent operation) => Device.Phone.Alarms.RemoveAll(p => p.Matches(operation));
    }

    public enum NotificationImportance
    {
        High = 4
    }

    public enum NotificationVisibility
    {
        Public = 1
    }

    public class NotificationChannel : Java.Lang.Object
    {
        internal readonly string Id;

        /// <summary>
        /// The name and importance are dropped and only the id is kept, whereas Android stores both
        /// and shows the name in the app's notification settings.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
        }

        public int LightColor { get; set; }
        public string Description { get; set; }
        public NotificationVisibility LockscreenVisibility { get; set; }

        /// <summary>
        /// EnableVibration and EnableLights have empty bodies here; on Android they set the
        /// channel's vibration and light behaviour.
        /// </summary>
        public void EnableVibration(bool vibration)
        {
        }

        public void EnableLights(bool lights)
        {
        }
    }

    public class Notification : Java.Lang.Object
    {
        internal string ChannelId, Title, Text;
        internal PendingIntent ContentIntent;
        internal bool AutoCancel;
        internal int Id;
    }

    public class NotificationManager : Java.Lang.Object
    {
        public void CreateNotificationChannel(NotificationChannel channel) => Device.Phone.Channels.Add(channel.Id);

        // A notification with the id of a shown one replaces it; on API 26+ its channel must exist.
        public void Notify(int id, Notification notification)
        {
            if (!Device.Phone.Channels.Contains(notification.ChannelId))
                return;
            notification.Id = id;
            Device.Phone.Notifications.RemoveAll(n => n.Id == id);
            Device.Phone.Notifications.Add(notification);
        }
    }
}
