/*
 * Opens SQLite databases in Android's per-app database folder. It creates that folder when it does
 * not exist yet and stores DateTime values as ticks.
 */
using System;
using System.IO;
using DralaVio.Access;
using SQLite;

namespace DralaVio.Droid.Services
{
    public class SQLiteAndroid : ISQLite
    {
        public SQLiteConnection GetConnection(String dbName)
        {
            var strPath = GetDatabasePath(dbName);

            var strPathOnly = Path.GetDirectoryName(strPath);

            // On a fresh install the folder may not exist yet, so it is created before the
            // connection opens the file.
            if (!Directory.Exists(strPathOnly))
            {
                Directory.CreateDirectory(strPathOnly);
            }

            return new SQLiteConnection(strPath, storeDateTimeAsTicks: true);
        }

        public string GetDatabasePath(string dbName)
        {
            return Android.App.Application.Context.GetDatabasePath(dbName).AbsolutePath;
        }
    }
}
