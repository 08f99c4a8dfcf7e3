/*
 * Drives the app through beacon sightings on the console device after logging in and checks each
 * result on the printed screen. A sighting can play a sound, raise the message badge, store a
 * message that outlives a restart, open a browser dialog, post a notification, or report an
 * expired session.
 */
using Xunit;

namespace LoyaltyApp.Tests;

public class BeaconTests : DeviceTest
{
    [Fact]
    public void A_beacon_message_is_stored_counted_and_shown()
    {
        LogIn();
        // Badge 1 means this first sighting stored exactly one message.
        var screen = Do("beacon 1 1 -60 near");
        Assert.Contains("sound: message.wav", screen);
        Assert.Contains("BadgeText TextView: 1", screen);

        screen = Do("tap MessageButton");
        Assert.StartsWith("[MessageActivity]", screen);
        Assert.Contains("text TextView: Welkom bij van Westen! Je krijgt een extra spaarpunt.", screen);

        // A second beacon's message is read here while the message screen is already open.
        Assert.Contains("text TextView: Deze week 20% korting op alle jeans.", Do("beacon 1 3 -80 far"));
        // Restart keeps the same data folder and service, so both stored messages are still there
        // and the badge on the next main screen reads 2.
        Restart();
        Assert.Contains("BadgeText TextView: 2", LogIn());
    }

    [Fact]
    public void A_beacon_after_viewing_an_order_still_stores_its_message()
    {
        LogIn();
        // Opening an order first must not break the later sighting: the screen after the beacon
        // must hold no error.
        var screen = Do("tap btnMenu", "tap txt3", "row orderlist 0", "beacon 1 1 -60 near");
        Assert.DoesNotContain("error", screen);
        Assert.Contains("text TextView: Welkom bij van Westen!", Do("back", "back", "tap MessageButton"));
    }

    [Fact]
    public void The_same_beacon_at_the_same_distance_acts_once()
    {
        LogIn();
        Do("beacon 1 1 -60 near");
        // Same beacon and the same "near" distance with a slightly different signal value: no
        // sound this time, and the badge stays at 1.
        var screen = Do("beacon 1 1 -62 near");
        Assert.DoesNotContain("sound", screen);
        Assert.Contains("BadgeText TextView: 1", screen);
    }

    [Fact]
    public void Action_two_offers_its_url_and_ok_hands_it_to_the_browser()
    {
        LogIn();
        var screen = Do("beacon 1 2 -60 immediate");
        Assert.Contains("dialog \"van lorronor\": Bekijk de nieuwe wintercollectie online. [Annuleren][Ok]", screen);
        Assert.Contains("intent: android.intent.action.VIEW https://www.shop.example/wintercollectie", Do("press Ok"));
    }

    [Fact]
    public void Entering_the_shop_notifies_only_while_the_main_screen_is_paused()
    {
        LogIn();
        // Opening the service screen (txt7) leaves the main screen paused behind it.
        Do("tap btnMenu", "tap txt7");
        Assert.Contains("notification: van westen: Welkom in de winkel! Open de app voor je berichten.", Do("beacon 1 3 -70 far"));
    }

    [Fact]
    public void Entering_the_shop_with_the_main_screen_in_front_does_not_notify()
    {
        LogIn();
        // The back key brings the main screen to the front again before the beacon is seen.
        Do("tap btnMenu", "tap txt7", "back");
        Assert.DoesNotContain("notification", Do("beacon 1 3 -70 far"));
    }

    [Fact]
    public void A_beacon_after_the_session_expired_asks_to_log_in_again()
    {
        LogIn();
        StartService();
        Assert.Contains("Je sessie is verlopen", Do("beacon 1 1 -60 near"));
    }
}
