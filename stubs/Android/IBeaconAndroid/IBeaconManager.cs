// Stand-in for Radius Networks' IBeaconAndroid: the manager connects its consumer on Bind, and hands
// each beacon the device sees to the monitor notifier (first sighting in a monitored region) and to
// the range notifier of each ranged region, on the beacon service's own thread, as on Android.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using StandIn;

namespace RadiusNetworks.IBeaconAndroid
{
    public enum ProximityType { Immediate, Near, Far }

    public interface IBeaconConsumer
    {
        void OnIBeaconServiceConnect();
    }

    public interface IMonitorNotifier
    {
        void DidEnterRegion(Region region);
    }

    public interface IRangeNotifier
    {
        void DidRangeBeaconsInRegion(ICollection<IBeacon> beacons, Region region);
    }

    public class Region
    {
        /// <summary>
        /// The arguments are dropped, so every seen beacon counts for every monitored and ranged
        /// region. The library matches UUID, major and minor.
        /// </summary>
        public Region(string uniqueId, string proximityUuid, int? major, int? minor) { }
    }

    public class IBeacon
    {
        public int Major { get; internal set; }
        public int Minor { get; internal set; }
        public int Rssi { get; internal set; }
        public ProximityType Proximity { get; internal set; }
        public double Accuracy { get; internal set; }
    }

    public class IBeaconManager
    {
        readonly HashSet<IBeaconConsumer> consumers = new HashSet<IBeaconConsumer>();
        readonly List<Region> monitored = new List<Region>();
        readonly List<Region> ranged = new List<Region>();
        readonly HashSet<Region> entered = new HashSet<Region>();
        IMonitorNotifier monitorNotifier;
        IRangeNotifier rangeNotifier;

        public static IBeaconManager GetInstanceForApplication(Context context) => Phone.Current.Beacons ??= new IBeaconManager();

        public void Bind(IBeaconConsumer consumer)
        {
            consumers.Add(consumer);
            consumer.OnIBeaconServiceConnect();
        }

        public void UnBind(IBeaconConsumer consumer) => consumers.Remove(consumer);
        public void SetMonitorNotifier(IMonitorNotifier notifier) => monitorNotifier = notifier;
        public void SetRangeNotifier(IRangeNotifier notifier) => rangeNotifier = notifier;
        public void StartMonitoringBeaconsInRegion(Region region) => monitored.Add(region);
        public void StartRangingBeaconsInRegion(Region region) => ranged.Add(region);
        public void StopMonitoringBeaconsInRegion(Region region) => monitored.Remove(region);
        public void StopRangingBeaconsInRegion(Region region) => ranged.Remove(region);

        internal void See(int major, int minor, int rssi, ProximityType proximity)
        {
            if (consumers.Count == 0)
                return;
            // Distance in metres from the signal, for a beacon sending -59 dBm at one metre.
            var beacon = new IBeacon { Major = major, Minor = minor, Rssi = rssi, Proximity = proximity, Accuracy = Math.Pow(10, (-59 - rssi) / 20.0) };
            // LongRunning gives it a thread of its own: Wait could otherwise run it inline on the UI thread.
            Task.Factory.StartNew(() =>
            {
                foreach (var region in monitored.ToArray())
                    if (entered.Add(region))
                        monitorNotifier?.DidEnterRegion(region);
                foreach (var region in ranged.ToArray())
                    rangeNotifier?.DidRangeBeaconsInRegion(new List<IBeacon> { beacon }, region);
            }, TaskCreationOptions.LongRunning).Wait();
        }
    }
}
