/*
 * Turns the beacon library's region-entry callback into the C# event EnterRegionComplete and wraps
 * the region in MonitorEventArgs; when nothing has subscribed, the callback does nothing.
 */
using System;
using RadiusNetworks.IBeaconAndroid;

namespace LoyaltyApp.Droid
{
    public class MonitorNotifier : Java.Lang.Object, IMonitorNotifier
    {
        public event EventHandler<MonitorEventArgs> EnterRegionComplete;
        public void DidEnterRegion(Region region)
        {
            OnDidEnterRegion(region);
        }

        void OnDidEnterRegion(Region region)
        {
            if (EnterRegionComplete != null)
                EnterRegionComplete(this, new MonitorEventArgs() { Region = region });
        }
    }

    public class MonitorEventArgs : EventArgs
    {
        public Region Region { get; set; }
    }
}
