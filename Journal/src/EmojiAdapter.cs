/*
 * Backs a spinner of emoji choices, with each row showing an image and a name taken from an
 * EmojiItem. Both the closed spinner and its dropdown rows go through InitView, so the two look
 * the same.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;


namespace Journal
{
    public class EmojiAdapter : ArrayAdapter<EmojiItem>
    {
        /// <summary>
        /// Resource 0 is passed because InitView inflates its own layout rather than letting the
        /// base class do it.
        /// </summary>
        public EmojiAdapter(Context context, List<EmojiItem> emojis)
            : base(context, 0, emojis)
        { }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return InitView(position, convertView, parent);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return InitView(position, convertView, parent);
        }

        private View InitView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused as it is, and a new one is inflated only when none is
            // offered.
            if (convertView == null)
            {
                convertView = LayoutInflater.From(Context).Inflate(Resource.Layout.emoji_spinner_item, parent, false);
            }

            ImageView imageViewEmoji = convertView.FindViewById<ImageView>(Resource.Id.image_view_emoji);
            TextView textViewEmoji = convertView.FindViewById<TextView>(Resource.Id.text_view_emoji);

            EmojiItem emojiItem = GetItem(position);

            // A null item leaves whatever the recycled row showed before.
            if (emojiItem != null)
            {
                imageViewEmoji.SetImageResource(emojiItem.EmojiImg);
                textViewEmoji.Text = emojiItem.EmojiName;
            }

            return convertView;
        }
    }
    /// <summary>
    /// Pairs a display name with a drawable resource id that InitView passes to SetImageResource.
    /// </summary>
    public class EmojiItem
    {
        public EmojiItem(string emojiName, int emojiImg)
        {
            EmojiName = emojiName;
            EmojiImg = emojiImg;
        }

        public string EmojiName
        { get; set; }
        public int EmojiImg
        { get; set; }
    }
}
