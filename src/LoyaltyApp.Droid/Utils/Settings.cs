/*
 * Wraps the app's default shared preferences. The save methods write one string or boolean and
 * commit it at once, returning false if any step throws. The retrieve methods read a key back and
 * return false or an empty string when the key is absent.
 */
using Android.Content;
using Android.Preferences;

namespace LoyaltyApp.Droid.Utils
{
    public class Settings
    {
        public static bool SaveSettingString(Context package, string variable, string value)
        {
            try
            {
                var editor = PreferenceManager.GetDefaultSharedPreferences(package).Edit();
                editor.PutString(variable, value);
                // Commit writes synchronously, so the value is stored before the method returns
                // true.
                editor.Commit();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static bool SaveSettingBool(Context package, string variable, bool value)
        {
            try
            {
                var editor = PreferenceManager.GetDefaultSharedPreferences(package).Edit();
                editor.PutBoolean(variable, value);
                editor.Commit();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static bool RetrieveSettingBool(Context package, string variable)
        {
            return PreferenceManager.GetDefaultSharedPreferences(package).GetBoolean(variable, false);
        }

        public static string RetrieveSettingString(Context package, string variable)
        {
            return PreferenceManager.GetDefaultSharedPreferences(package).GetString(variable, string.Empty);
        }
    }
}
