using System;
using Android.App;
using Android.Content;
using Android.Content.PM;

using Android.Views;
using Android.Widget;


namespace LoyaltyApp.Droid.Utils
{
	public class Util
	{
        /// <summary>
        /// Method to save SharedPreferences
        /// To be used by all derived classes
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        public static bool SaveSettingsNotification(Context package)
        {
            // Uses a preferences file named after the package, separate from the default file used
            // by Settings. Only the name comes from the package argument.
            var editor = Application.Context.GetSharedPreferences(package.PackageName, FileCreationMode.Private).Edit();
            editor.PutBoolean("notifications", AppSettings.talreDex.Item.Notifications);
            editor.Commit();

            return true;
        }

        /// <summary>
        /// Method to retrieve SharedPreferences
        /// To be used by all derived classes 
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        public static bool RetrieveSettingsNotification(Context package)
        {
            var preferences = Application.Context.GetSharedPreferences(package.PackageName, FileCreationMode.Private);
            // A missing key yields true; otherwise the stored value is used.
            AppSettings.talreDex.Item.Notifications = (!preferences.Contains("notifications")) || preferences.GetBoolean("notifications", AppSettings.talreDex.Item.Notifications);

            return true;
        }

		public static void Updatebadges(int count)
		{
		    // Looks up BadgeText on whichever activity is current, and does nothing when there is
		    // none or the layout has no badge.
		    var badge = AppSettings.talreDex.Item.CurrentActivity?.FindViewById<TextView>(Resource.Id.BadgeText);
			if (badge != null)
			{
				if (count > 0)
				{
					badge.Visibility = ViewStates.Visible;
					badge.Text = string.Format("{0}", count);
				}
				else
				{
					badge.Visibility = ViewStates.Invisible;
					badge.Text = "";
				}
			}
		}

		///<summary>
		/// This method adds an zero chars. we have x length. 
		///</summary>
		public static string AddLeadingZero(string text, int length)
		{
			// Empty text returns "0" whatever the length. Shorter text is left-padded, so "7" with
			// length 3 gives "007", and longer text is returned unchanged.
			string returnValue = text;
			var i = returnValue.Length;
			if (i == 0)
			{
				return "0";
			}
			while (i < length)
			{
				returnValue = "0" + returnValue;
				i = returnValue.Length;
			}

			return returnValue;
		}

      


	}
}
