/*
 * Returns the messages that Database.GetAllMessages reads from a local database file, and declares
 * a plain data class holding an id, a name and an image address.
 */
using System.Collections.Generic;
using LoyaltyApp.Common.Database.Droid;
using TalteZa.Common.Models.Models;

namespace LoyaltyApp.Droid
{
    public static class Dogs
    {
        public static IEnumerable<MessageModel> GetDogData()
        {
            return Database.GetAllMessages("westenmessages.db");

        }
    }

    public class Dog
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ImageUrl { get; set; }
    }
}
