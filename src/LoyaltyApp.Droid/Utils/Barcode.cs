/*
 * Creates a Code 39 barcode view for the customer id in AppSettings.talreDex.Item. The bars are a
 * fifth of HeightInDp tall, so 640 gives 128, and the narrow bar width is 3.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Syncfusion.Barcode;
using Com.Syncfusion.Barcode.Enums;
using Java.Lang;

namespace LoyaltyApp.Droid.Utils
{
	public static class Barcode
	{
		public static SfBarcode CreateBarCode(Context context)
		{
			var barcode = new SfBarcode(context) { Text = AppSettings.talreDex.Item.CustomerId };
			barcode.Symbology = BarcodeSymbolType.Code39;
            barcode.TextSize = 25;
            

            var code39 = new Code39Settings {NarrowBarWidth = 3,BarHeight = AppSettings.talreDex.Item.HeightInDp/5 };
			barcode.SymbologySettings = code39;

			return barcode;
		}
	}
}
