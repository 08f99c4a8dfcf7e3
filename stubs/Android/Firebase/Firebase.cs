// Stand-in for Firebase messaging and instance id: no push service is reached; the instance id is
// made on the device and topics are only noted.
using System;
using System.Collections.Generic;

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
        readonly HashSet<string> topics = new HashSet<string>();

        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public void SubscribeToTopic(string topic) => topics.Add(topic);
    }
}
