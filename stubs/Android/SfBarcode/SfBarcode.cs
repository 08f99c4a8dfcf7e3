// Stand-in for Syncfusion's SfBarcode: a view holding its text, symbology and settings; the device
// prints the symbology and text where the barcode shows.
using Android.Content;
using Android.Views;
using Com.Syncfusion.Barcode.Enums;

namespace Com.Syncfusion.Barcode.Enums
{
    public enum BarcodeSymbolType { Code39 }
}

namespace Com.Syncfusion.Barcode
{
    public class Code39Settings
    {
        public float NarrowBarWidth { get; set; }
        public float BarHeight { get; set; }
    }

    public class SfBarcode : View
    {
        public SfBarcode(Context context) : base(context) { }

        public string Text { get; set; }
        public BarcodeSymbolType Symbology { get; set; }
        public float TextSize { get; set; }
        public Code39Settings SymbologySettings { get; set; }

        internal override string Show() => $"{Symbology} {Text}";
    }
}
