/*
 * Divides pixels by density and truncates the result to a whole number: 301 pixels at density 2.0
 * gives 150.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace LoyaltyApp.Droid.Utils
{
	public static class Screen
	{
		public static float ConvertPixelsToDp(float pixelValue, float density)
		{
			return  (int)(pixelValue / density);
		}
	}
}
