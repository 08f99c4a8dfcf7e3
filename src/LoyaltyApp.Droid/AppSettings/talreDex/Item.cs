/*
 * Keeps the app's configuration and the state that its screens share: compile-time constants for
 * endpoints, identifiers and feature switches, and static fields and properties that any code can
 * read or overwrite. There are no instance members, so the class is used only through its type
 * name and every value is global to the process. The screens use it as a shared area: one part of
 * the code stores a value, such as a fault code, a login flag or a view reference, and another
 * part reads it later. Values other than the constants and the lists start at their type defaults.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Widget;
using FortySevenDeg.SwipeListView;
using LoyaltyApp.Droid;
using TalteZa.Common.Models.Models;

namespace LoyaltyApp.AppSettings.talreDex
{
    public class Item
    {
        /// <summary>
        /// Const values are copied into every caller when the code is compiled, so changing one
        /// only takes effect once the code that references it is compiled again.
        /// </summary>
        public const bool Debug = false;
        public const string WebserviceUrl = "https://services.vendor.example/soap_v15/";
        public const string SenderId = "YOUR_FIREBASE_SENDER_ID";
        public const string App = "sample shop";
        public const string Version = "2.4.0";
        public const string CompanyId = "2";
        public const string InfoMail = "info@shop.example";
        public const string DbName = "shopmessages.db";
        public const string BeaconId = "A4A4279F-091E-4DC7-BD3E-78DD4A0C766D";
        public const string BeaconGroup = "sampleshop";
        public const string WebShopUrl = "http://www.shop.example";
        public const string RegisterUrl = "http://app_control.vendor.example/sampleshop/";
        public const string NewsUrl = "https://content-shop.portal.example/home?id=1";
        public const string TrendsUrl = "https://content-shop.portal.example/home?id=2";
        public const string IosStore = "https://itunes.apple.com/us/app/sample-shop/id0000000000?ls=1&mt=8";
        /// <summary>
        /// This is a constant, not a property, so the switch cannot be changed while the app is
        /// running.
        /// </summary>
        public const bool Use2FactorsWebservice = true;

        /// <summary>
        /// The parts are stored out of order, and CustomerSecret below puts them together in the
        /// index order 1, 0, 3, 2.
        /// </summary>
        private static readonly string[] Secret = new string[] { "SECRET_PART_B", "SECRET_PART_A", "SECRET_PART_D", "SECRET_PART_C" };
        /// <summary>
        /// CustomerKey below puts these parts together in the index order 3, 0, 1, 2, so reordering
        /// this array changes the key that is built.
        /// </summary>
        private static readonly string[] Key = new string[] { "KEY_PART_B", "KEY_PART_C", "KEY_PART_D", "KEY_PART_A" };

        /// <summary>
        /// Both lists are created when the type is first used, so readers get an empty list rather
        /// than null before anything is loaded.
        /// </summary>
        public static List<Transaction> TransactionList = new List<Transaction>();
        public static List<TransactionDetail> TransactiondetailList = new List<TransactionDetail>();
        /// <summary>
        /// Static initializers run in the order they appear in the source, so Key and Secret must
        /// stay above these two lines. If they were moved below, they would still be null here and
        /// type initialization would fail.
        /// </summary>
        public static string CustomerKey = string.Concat(Key[3], Key[0], Key[1], Key[2]);
        public static string CustomerSecret = string.Concat(Secret[1], Secret[0], Secret[3], Secret[2]);

        /// <summary>
        /// Unset string properties are null, bools are false and ints are 0 until some code assigns
        /// them.
        /// </summary>
        public static string Uid { get; set; }
        public static string Pwd { get; set; }
        public static string NotifUrl { get; set; }
        public static bool Notifications { get; set; }
        public static string DeviceId { get; set; }
        public static string OS { get; set; }
        public static string IpAddress { get; set; }
        public static bool PlaySound { get; set; }
        public static bool Vibrate { get; set; }
        public static int MessageCount { get; set; }
        public static bool AlertOpen { get; set; }
        public static string SessionId { get; set; }
        public static string UserId { get; set; }
        public static string ReturnStatus { get; set; }
        public static string ReturnDetails { get; set; }
        public static string Miles { get; set; }
        public static string Givenname { get; set; }
        public static string Surname { get; set; }
        public static string Middlename { get; set; }
        public static string PasswordFlag { get; set; }
        public static string CustomerId { get; set; }
        public static bool InitialPwdReset { get; set; }
        public static bool UserLoggedIn { get; set; }
        public static string NotificationUrl { get; set; }
        public static string LastMajorId { get; set; }
        public static string LastMinorId { get; set; }
        public static int LastDistance { get; set; }
        /// <summary>
        /// ChangePasswordActivity reads this after a failed web service call and treats 401 as an
        /// expired session.
        /// </summary>
        public static int fault_code { get; set; }
        public static int ScrollPos { get; set; }
        public static bool WebShop { get; set; }
        public static string MinorIdTest { get; set; }
        public static string AddressId { get; set; }
        public static float WidthInDp { get; set; }
        public static float HeightInDp { get; set; }
        public static string SelectedTransactionId { get; set; }
        /// <summary>
        /// These hold live Android views, adapters, contexts and activities. They stay null until
        /// assigned, and they point to objects that belong to a particular activity instance.
        /// </summary>
        public static TextView Itemvw { get; set; }
        public static Context Appcontext { get; set; }
        public static SwipeListView GlobalswipeListView { get; set; }
        public static SwipeListView GlobalDetailswipeListView { get; set; }
        public static Activity MessageContext { get; set; }
        public static DogsAdapter GlobalDogsAdapter { get; set; }
        public static OrderAdapter GlobalOrderAdapter { get; set; }
        public static OrderDetailAdapter GlobalOrderDetailAdapter { get; set; }
        public static TextView MainBadge { get; set; }
        public static TextView MessageBadge { get; set; }
        public static TextView PersonalBadge { get; set; }
        public static TextView ServiceBadge { get; set; }
        public static TextView TrendBadge { get; set; }
        public static Activity CurrentActivity { get; set; }
    }
}
