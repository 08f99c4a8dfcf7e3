/*
 * Turns the beacon library's ranging callback into a .NET event: DidRangeBeaconsInRegion forwards
 * each result to subscribers of DidRangeBeaconsInRegionComplete, packing the beacons and region
 * into a RangeEventArgs.
 */
using System;
using System.Collections.Generic;
using Android.Util;
using RadiusNetworks.IBeaconAndroid;

namespace LoyaltyApp.Droid
{
    /// <summary>
    /// Derives from Java.Lang.Object so the Java-side library can hold it and call it as an
    /// IRangeNotifier.
    /// </summary>
    public class RangeNotifier : Java.Lang.Object, IRangeNotifier
    {
        public event EventHandler<RangeEventArgs> DidRangeBeaconsInRegionComplete;
        public void DidRangeBeaconsInRegion(ICollection<IBeacon> beacons, Region region)
        {
            OnDidRangeBeaconsInRegion(beacons, region);
        }

        void OnDidRangeBeaconsInRegion(ICollection<IBeacon> beacons, Region region)
        {
            // With no subscribers, the callback does nothing.
            if (DidRangeBeaconsInRegionComplete != null)
                DidRangeBeaconsInRegionComplete(this, new RangeEventArgs() { Beacons = beacons, Region = region });
        }
    }

    public class RangeEventArgs : EventArgs
    {
        public Region Region { get; set; }
        public ICollection<IBeacon> Beacons { get; set; }
    }
}
