/*
 * Posts a "Daily reminder" notification when its broadcast arrives, and tapping the notification
 * opens AddActivity to write a new entry.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.App;

namespace Journal
{
    [BroadcastReceiver]
    public class AlarmReceiver : BroadcastReceiver
    {
        private NotificationManager notificationManager;

        public override void OnReceive(Context context, Intent intent)
        {
            notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
            Intent addActivityIntent = new Intent(context, typeof(AddActivity));
            // NewTask is needed to start an activity from a receiver's context. ClearTask makes
            // AddActivity the only activity in that task.
            addActivityIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            // With request code 0 and UpdateCurrent, each alarm reuses the same pending intent
            // instead of adding a new one.
            PendingIntent pendingIntent = PendingIntent.GetActivity(context, 0, addActivityIntent, PendingIntentFlags.UpdateCurrent);
            NotificationCompat.Builder mBuilder = new NotificationCompat.Builder(context, MainActivity.Channel_ID);
            mBuilder.SetSmallIcon(Resource.Drawable.icon_1);
            mBuilder.SetContentTitle("Daily reminder");
            mBuilder.SetContentText("Dont forget to add entry to your diary");
            mBuilder.SetPriority(NotificationCompat.PriorityDefault);
            mBuilder.SetContentIntent(pendingIntent);
            // Tapping the notification also dismisses it.
            mBuilder.SetAutoCancel(true);
            // Default sound, vibration and lights.
            mBuilder.SetDefaults(NotificationCompat.DefaultAll);
            // The fixed id 100 makes each new reminder replace the previous one instead of
            // stacking.
            notificationManager.Notify(100, mBuilder.Build());

        }
    }
}
