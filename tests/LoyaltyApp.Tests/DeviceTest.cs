using System.Reflection;
using LoyaltyApp.AppSettings.talreDex;
using LoyaltyApp.Droid;
using LoyaltyService;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LoyaltyApp.Tests;

/// <summary>
/// A fresh phone with an empty data folder and a fresh service stand-in for each test; the app's
/// static settings start empty, as after a restart of the process.
/// </summary>
public abstract class DeviceTest : IDisposable
{
    readonly string home = Directory.CreateTempSubdirectory("loyalty-test").FullName;
    LoyaltyServer service;

    protected DeviceTest()
    {
        // HOME and the service URL are process-wide environment variables, which is why parallel
        // test runs are disabled above.
        Environment.SetEnvironmentVariable("HOME", home);
        StartService();
        // Resets every public static setting of Item (0 or false for value types, null for the
        // rest) so a login from an earlier test does not leak in.
        foreach (var setting in typeof(Item).GetProperties(BindingFlags.Public | BindingFlags.Static))
            setting.SetValue(null, setting.PropertyType.IsValueType ? Activator.CreateInstance(setting.PropertyType) : null);
        // The phone starts only after the data folder and the service URL are set.
        FirstScreen = Restart();
    }

    protected string FirstScreen { get; }

    protected Phone Phone { get; private set; }

    /// <summary>Starts the app again on the same data folder; returns its first screen.</summary>
    protected string Restart()
    {
        Phone = new Phone(typeof(MainActivity).Assembly);
        return Phone.Start();
    }

    /// <summary>A new service stand-in: the sessions of the old one are gone.</summary>
    protected void StartService()
    {
        // The old listener is closed first; the new one takes a fresh port, so the URL is set
        // again.
        service?.Dispose();
        service = new LoyaltyServer();
        Environment.SetEnvironmentVariable("LOYALTY_WEBSERVICE_URL", service.Url);
    }

    /// <summary>
    /// Leaves the URL pointing at a closed listener, so the app's next call cannot reach the
    /// service.
    /// </summary>
    protected void StopService() => service.Dispose();

    /// <summary>Runs the device's commands in order; returns the last screen.</summary>
    protected string Do(params string[] commands)
    {
        // With no commands the result is an empty string.
        var screen = "";
        foreach (var command in commands)
            screen = Phone.Do(command);
        return screen;
    }

    protected string LogIn(string username = "jan@example.nl", string password = "welkom01") =>
        Do($"type etUsername {username}", $"type etPassword {password}", "tap btnLogin");

    public void Dispose()
    {
        service.Dispose();
        Directory.Delete(home, true);
    }
}
