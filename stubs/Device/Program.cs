// The console "device" that plays the phone: it keeps the app's data in a folder (the first argument,
// else ./device-data), starts the service stand-in on loopback and points the app at it, starts the
// MainLauncher activity, then takes one command a line and prints the screen after each (see README).
using LoyaltyService;
using StandIn;

var data = Path.GetFullPath(args.Length > 0 ? args[0] : "device-data");
Directory.CreateDirectory(data);
Environment.SetEnvironmentVariable("HOME", data);

using var service = new LoyaltyServer();
Environment.SetEnvironmentVariable("LOYALTY_WEBSERVICE_URL", service.Url);
Console.WriteLine($"service stand-in on {service.Url}, data in {data}");

var phone = new Phone(typeof(LoyaltyApp.Droid.MainActivity).Assembly);
Console.Write(phone.Start());
for (var line = Console.ReadLine(); line != null && line.Trim() != "quit"; line = Console.ReadLine())
    if (line.Trim() != "")
        Console.Write(phone.Do(line));
