/*
 * Stores beacon messages in a named SQLite file under the user-profile folder. Every operation
 * opens its own connection through Open, which creates the MessageModel table if it is missing, so
 * no call depends on CreateDatabase having run first. Each connection is disposed after use.
 * InsertMessageWithSound stamps the message with the local time, can play the message sound, and
 * then recounts unread messages into Item.MessageCount and the badge.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Media;
using LoyaltyApp.AppSettings.talreDex;
using LoyaltyApp.Droid.Utils;
using SQLite;
using TalteZa.Common.Models.Models;

namespace LoyaltyApp.Common.Database.Droid
{
    /// <summary>
    /// The messages the shop's beacons send, in an SQLite file in the app's personal folder.
    /// </summary>
    public static class Database
    {
        static string FileOf(string name) => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), name);

        static SQLiteConnection Open(string name)
        {
            var connection = new SQLiteConnection(FileOf(name));
            connection.CreateTable<MessageModel>();
            return connection;
        }

        public static void CreateDatabase(bool recreate, string name)
        {
            if (recreate)
                File.Delete(FileOf(name));
            // Opening the connection creates the file and the table, and the connection is closed
            // straight away.
            Open(name).Dispose();
        }

        public static void InsertMessageWithSound(Context context, string name, string title, string text, int type, bool playSound, Activity activity)
        {
            using (var connection = Open(name))
                connection.Insert(new MessageModel { Title = title, Text = text, Type = type, Date = DateTime.Now });
            var player = playSound ? MediaPlayer.Create(context, LoyaltyApp.Droid.Resource.Raw.message) : null;
            if (player != null)
            {
                player.Completion += (sender, e) => player.Release();
                player.Start();
            }
            // The count is recomputed from the table rather than incremented, so it stays correct
            // after messages are marked read.
            Item.MessageCount = CountUnreadMessages(name);
            Util.Updatebadges(Item.MessageCount);
        }

        public static int CountUnreadMessages(string name)
        {
            using (var connection = Open(name))
                return connection.Table<MessageModel>().Count(m => !m.Read);
        }

        public static List<MessageModel> GetAllMessages(string name)
        {
            using (var connection = Open(name))
                return connection.Table<MessageModel>().OrderByDescending(m => m.Id).ToList();
        }
    }
}
