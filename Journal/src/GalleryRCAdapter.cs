/*
 * Shows the picture strings of a list as RecyclerView rows loaded through Glide, and raises
 * ItemClick with the tapped row's position. It keeps the caller's list reference, so the item
 * count reflects that list's changes whenever the RecyclerView asks.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using BumpTech.GlideLib;
using Journal.Models;
using System;
using System.Collections.Generic;

namespace Journal
{
    public class GalleryRCAdapter:RecyclerView.Adapter
    {
        public event EventHandler<int> ItemClick;
        Context ctx;
        List<string> pictures;

        public override int ItemCount => pictures.Count;

        public GalleryRCAdapter(Context ctx,List<string> pictures)
        {
            this.ctx = ctx;
            this.pictures = pictures;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Glide loads the image asynchronously and places it into the holder's ImageView.
            Glide.With(ctx).Load(pictures[position]).Into(((GalleryViewHolder)holder).img);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemview = LayoutInflater.From(ctx).Inflate(Resource.Layout.rvgallery, parent, false);
            return new GalleryViewHolder(itemview, OnClick);
        }
        private void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
        private class GalleryViewHolder : RecyclerView.ViewHolder
        {
            public ImageView img;
            public GalleryViewHolder(View itemView,Action<int>listener)
                :base(itemView)
            {
                img = itemView.FindViewById<ImageView>(Resource.Id.img_gallery);
                // LayoutPosition is read at click time, so the reported index matches the row's
                // current place.
                itemView.Click += (s, e) => listener(base.LayoutPosition);
            }
        }
    }
}
