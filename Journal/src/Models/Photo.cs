/*
 * Maps a stored picture path to the Photos table, linked to its owning entry by EntryId.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace Journal.Models
{
    [Table("Photos")]
    public class Photo
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string PicturePath { get; set; }

        [ForeignKey(typeof(Entry))]
        public int EntryId { get; set; }


    }
}
