// Stand-in for Firebase messaging and instance id: no push service is reached; the instance id is
// made on the device, and subscribing to a topic sends nothing.
using System;

namespace Firebase.Iid
{
    public class FirebaseInstanceId
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        public string Token { get; } = Guid.NewGuid().ToString("N");
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessaging
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public void SubscribeToTopic(string topic) { }
    }
}
