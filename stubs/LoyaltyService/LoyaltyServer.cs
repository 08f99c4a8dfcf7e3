// Stand-in for the shop's SOAP loyalty service: SOAP 1.1 over HTTP on 127.0.0.1 only, answering from
// the data file it ships (LoyaltyData.xml). It checks the app's customer key, passwords and sessions
// (kept in memory: a restart ends them), and saves updates and password changes in memory.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;

namespace LoyaltyService;

public sealed class LoyaltyServer : IDisposable
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly string[] Locked = { "session_id", "Username", "Password", "PasswordFlag", "UserId", "CustomerId", "AddressId", "Miles" };

    readonly HttpListener listener = new();
    readonly XElement data = XElement.Load(Path.Combine(AppContext.BaseDirectory, "LoyaltyData.xml"));
    readonly Dictionary<string, XElement> sessions = new();

    public LoyaltyServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
        probe.Stop();
        listener.Prefixes.Add(Url);
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public string Url { get; }

    public void Dispose() => listener.Close();

    void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (HttpListenerException) { return; }
            catch (ObjectDisposedException) { return; }
            var call = XDocument.Load(context.Request.InputStream).Descendants(Soap + "Body").Single().Elements().Single();
            var arguments = call.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
            XElement reply;
            lock (sessions)
                reply = new XElement(call.Name.LocalName + "Response", Answer(call.Name.LocalName, arguments));
            var body = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", reply)).ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(body);
            context.Response.Close();
        }
    }

    object[] Answer(string call, Dictionary<string, string> a)
    {
        if (call == "Authenticate")
            return Authenticate(a);
        if (!sessions.TryGetValue(a.GetValueOrDefault("session_id") ?? "", out var customer))
            return Reply("NO_SESSION", 401);
        switch (call)
        {
            case "GetUser":
                return Reply("SUCCESS", 0, customer.Elements().Where(e => e.Name != "Password" && e.Name != "Transaction"));
            case "UpdateUser":
                if (a.GetValueOrDefault("AddressId") != (string)customer.Element("AddressId"))
                    return Reply("UNKNOWN_ADDRESS");
                foreach (var (name, value) in a.Where(field => !Locked.Contains(field.Key)))
                    customer.SetElementValue(name, value);
                return Reply("SUCCESS");
            case "ChangePassword":
                if (a["old_password"] != (string)customer.Element("Password"))
                    return Reply("WRONG_PASSWORD");
                customer.SetElementValue("Password", a["new_password"]);
                customer.SetElementValue("PasswordFlag", "0");
                return Reply("SUCCESS");
            case "GetBarcode":
                return Found(data.Elements("Product").FirstOrDefault(p => (string)p.Element("Barcode") == a["barcode"])?.Elements());
            case "GetBeacon":
                return Found(data.Elements("Beacon").FirstOrDefault(b => string.Equals((string)b.Element("Uuid"), a["uuid"], StringComparison.OrdinalIgnoreCase)
                    && (string)b.Element("Major") == a["major"] && (string)b.Element("Minor") == a["minor"])?.Elements());
            case "GetAllTransactions":
                return Reply("SUCCESS", 0, customer.Elements("Transaction").Select(t => new XElement("Transaction", t.Elements().Where(e => e.Name != "TransactionDetail"))));
            case "GetTransactionDetail":
                return Found(customer.Elements("Transaction").FirstOrDefault(t => (string)t.Element("Id") == a["transaction_id"]
                    && ((string)t.Element("Cashier")).Contains("web", StringComparison.OrdinalIgnoreCase) == bool.Parse(a["webshop"]))?.Elements("TransactionDetail"));
            default:
                return Reply("UNKNOWN_CALL");
        }
    }

    object[] Authenticate(Dictionary<string, string> a)
    {
        if (a["customer_key"] != (string)data.Attribute("CustomerKey") || a["customer_secret"] != (string)data.Attribute("CustomerSecret"))
            return Reply("UNKNOWN_CUSTOMER_KEY");
        var customer = data.Elements("Customer").FirstOrDefault(c => (string)c.Element("Username") == a["username"] && (string)c.Element("Password") == a["password"]);
        if (customer == null)
            return Reply("WRONG_LOGIN");
        var session = Guid.NewGuid().ToString("N");
        sessions[session] = customer;
        return Reply("SUCCESS", 0, new XElement("ReturnDetails", "Ingelogd"), new XElement("SessionId", session), customer.Element("UserId"), customer.Element("PasswordFlag"));
    }

    static object[] Found(IEnumerable<XElement> fields) => fields == null ? Reply("NOT_FOUND") : Reply("SUCCESS", 0, fields);

    static object[] Reply(string status, int faultCode = 0, params object[] fields) =>
        new object[] { new XElement("status", status), new XElement("fault_code", faultCode) }.Concat(fields).ToArray();
}
