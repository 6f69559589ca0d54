/*
 * Maps a journal entry to the SQLite Entries table. Its photos are a one-to-many child list that
 * SQLite-Net Extensions cascades on reads, inserts and deletes.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Net;

namespace Journal.Models
{
    [Table("Entries")]
    public class Entry
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// Not stored in the table; it is kept only in memory.
        /// </summary>
        [Ignore]
        public bool ShowMenu { get; set; }
        public string Title { get; set; }
        public string Note { get; set; }

        public byte[] Emoji { get; set; }

        public int EmojiPos { get; set; }
        public DateTime Entrydate { get; set; }

        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<Photo> Photos { get; set; }

    }
}
