/*
 * Each public method wraps one operation of the shop's SOAP service: it builds the argument
 * elements, most of them led by the stored session id, and hands them to Call, which posts them
 * and returns the response element or null. Results come back as a status string, as models filled
 * by Read, or through Item. Every call rewrites Item.fault_code, Authenticate stores the session
 * id that later calls send, and GetUser stores the address id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using LoyaltyApp.AppSettings.talreDex;
using TalteZa.Common.Models.Models;

namespace LoyaltyApp.Common
{
    /// <summary>
    /// The shop's SOAP service: each call posts one envelope whose body holds the call with a child per
    /// argument; the reply's {Call}Response holds status, fault_code and a child per field.
    /// </summary>
    public static class Webservice
    {
        static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// When the LOYALTY_WEBSERVICE_URL environment variable is set, it wins over
        /// Item.WebserviceUrl, and it is read again on every call.
        /// </summary>
        static string Url => Environment.GetEnvironmentVariable("LOYALTY_WEBSERVICE_URL") ?? Item.WebserviceUrl;

        public static void Authenticate(string username, string password)
        {
            var reply = Call("Authenticate", new XElement("username", username), new XElement("password", password),
                new XElement("customer_key", Item.CustomerKey), new XElement("customer_secret", Item.CustomerSecret),
                new XElement("device_id", Item.DeviceId), new XElement("os", Item.OS));
            // If the service can't be reached, reply is null, so the status becomes NO_CONNECTION
            // and the other four fields become null, which clears any earlier session id.
            Item.ReturnStatus = Status(reply);
            Item.ReturnDetails = (string)reply?.Element("ReturnDetails");
            Item.SessionId = (string)reply?.Element("SessionId");
            Item.UserId = (string)reply?.Element("UserId");
            Item.PasswordFlag = (string)reply?.Element("PasswordFlag");
        }

        public static UserModel GetUser()
        {
            var reply = Call("GetUser", Session());
            // Read turns a null reply into an all-default model, so user is never null; AddressId
            // is copied to Item only on SUCCESS.
            var user = Read<UserModel>(reply);
            user.ReturnStatus = Status(reply);
            if (user.ReturnStatus == "SUCCESS")
                Item.AddressId = user.AddressId;
            return user;
        }

        public static UserModel UpdateUser(UserModel user)
        {
            // Each public string property except ReturnStatus becomes one argument named after the
            // property, and a null value gives an empty element.
            var fields = typeof(UserModel).GetProperties()
                .Where(p => p.PropertyType == typeof(string) && p.Name != nameof(UserModel.ReturnStatus))
                .Select(p => new XElement(p.Name, p.GetValue(user)));
            var reply = Call("UpdateUser", Session(), fields);
            // Only the status and the fault code that Call just stored come back; no user fields
            // are read from the reply.
            return new UserModel { ReturnStatus = Status(reply), fault_code = Item.fault_code };
        }

        public static string ChangePassword(string oldPassword, string newPassword) =>
            Status(Call("ChangePassword", Session(), new XElement("old_password", oldPassword), new XElement("new_password", newPassword)));

        public static BarcodeModel GetBarcode(BarcodeModel barcode) =>
            Read<BarcodeModel>(Call("GetBarcode", Session(), new XElement("barcode", barcode.Barcode)));

        public static BeaconModel GetBeacon(string uuid, string majorId, string minorId, string deviceId, int distance)
        {
            var reply = Call("GetBeacon", Session(), new XElement("uuid", uuid), new XElement("major", majorId),
                new XElement("minor", minorId), new XElement("device_id", deviceId), new XElement("distance", distance));
            var beacon = Read<BeaconModel>(reply);
            // Status overwrites whatever Read put in Return_status, and NO_CONNECTION marks a
            // failed call.
            beacon.Return_status = Status(reply);
            return beacon;
        }

        /// <summary>
        /// Makes one model per Transaction child; a failed call gives an empty list, not null.
        /// </summary>
        public static List<Transaction> GetAllTransactions() =>
            Call("GetAllTransactions", Session())?.Elements("Transaction").Select(Read<Transaction>).ToList() ?? new List<Transaction>();

        public static List<TransactionDetail> GetTransactionDetail(string transactionId, bool webshop) =>
            Call("GetTransactionDetail", Session(), new XElement("transaction_id", transactionId), new XElement("webshop", webshop))
                ?.Elements("TransactionDetail").Select(Read<TransactionDetail>).ToList() ?? new List<TransactionDetail>();

        /// <summary>Posts one call and sets Item.fault_code; the reply, or null when the service can't be reached.</summary>
        static XElement Call(string name, params object[] arguments)
        {
            // Reset first, so a failed call leaves 0 rather than the previous call's code.
            Item.fault_code = 0;
            try
            {
                // XElement flattens the arguments, so the sequence that UpdateUser passes adds one
                // child per element; the call element itself has no namespace.
                var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", new XElement(name, arguments)));
                var request = new HttpRequestMessage(HttpMethod.Post, Url) { Content = new StringContent(envelope.ToString(), Encoding.UTF8, "text/xml") };
                request.Headers.Add("SOAPAction", name);
                using (var response = Http.Send(request))
                {
                    // Single throws unless exactly one {name}Response element is found, and a
                    // missing fault_code makes the int cast throw. Both end in the catch below,
                    // just as a network error or the 30-second timeout does.
                    var reply = XDocument.Load(response.Content.ReadAsStream()).Descendants(name + "Response").Single();
                    Item.fault_code = (int)reply.Element("fault_code");
                    return reply;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        static XElement Session() => new XElement("session_id", Item.SessionId);

        static string Status(XElement reply) => (string)reply?.Element("status") ?? "NO_CONNECTION";

        /// <summary>A model filled from the reply's children named as its properties.</summary>
        static T Read<T>(XElement reply) where T : new()
        {
            // Properties with no matching child keep their defaults; for example,
            // <Price>12.50</Price> sets Price to 12.50m. Text that can't be converted throws, and
            // because Read runs outside Call's catch, that exception reaches the caller.
            var model = new T();
            foreach (var property in typeof(T).GetProperties())
            {
                var field = reply?.Element(property.Name);
                if (field != null)
                    property.SetValue(model, Convert.ChangeType(field.Value, property.PropertyType, CultureInfo.InvariantCulture));
            }
            return model;
        }
    }
}
