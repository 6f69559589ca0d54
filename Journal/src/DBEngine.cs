using SQLite;
using SQLiteNetExtensions.Attributes;
using System;

namespace Journal
{
    /// <summary>
    /// Holds one shared async connection for the whole app; InitDatabase must run before any use of
    /// DB.
    /// </summary>
    public static class DBEngine
    {
        public static SQLiteAsyncConnection DB;
        public static void InitDatabase()
        {
            // The database file sits in the app's private storage under the Personal folder.
            string docpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string path= System.IO.Path.Combine(docpath, "entryDB.db3");
            DB = new SQLiteAsyncConnection(path,true);
            // The table creations are waited for, so a query issued right after InitDatabase finds
            // the tables.
            DB.CreateTableAsync<Models.Entry>().Wait();
            DB.CreateTableAsync<Models.Photo>().Wait();
        }
    }
}
