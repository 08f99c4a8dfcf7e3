/*
 * Walks the screens reached from the main screen. Each menu entry either opens its screen or
 * passes an intent on, and a tapped entry closes the menu it sits in. Also covers the service
 * screen's call and mail buttons, the help popup, the leave-app confirmation and the no-connection
 * alert.
 */
using Xunit;

namespace LoyaltyApp.Tests;

public class ScreenTests : DeviceTest
{
    /// <summary>
    /// Each row pairs a menu entry with a line that only its target screen or intent prints. No
    /// dialog or error may appear along the way.
    /// </summary>
    [Theory]
    [InlineData("txt2", "etLastName EditText: Jan")]
    [InlineData("txt3", "[OrderActivity]")]
    [InlineData("txt4", "TrendWebview WebView: https://content.portal.example/home?id=2")]
    [InlineData("txt5", "intent: android.intent.action.VIEW http://www.talredex.com")]
    [InlineData("txt6", "[MessageActivity]")]
    [InlineData("txt7", "OpeningTime EditText: Dinsdag")]
    [InlineData("txt8", "intent: android.intent.action.SEND text/plain https://play.google.com/store/apps/details?id=com.talredex.nl&hl=nl")]
    public void Each_menu_entry_opens_its_screen_or_hands_its_intent_on(string entry, string shown)
    {
        LogIn();
        var screen = Do("tap btnMenu", "tap " + entry);
        Assert.Contains(shown, screen);
        Assert.DoesNotContain("dialog", screen);
        Assert.DoesNotContain("error", screen);
    }

    [Fact]
    public void A_menu_entry_closes_the_menu_it_sits_in()
    {
        LogIn();
        // From the trend screen its own menu opens the service screen; after back, the trend
        // screen's tray must be closed.
        Assert.DoesNotContain("RightTray", Do("tap btnMenu", "tap txt4", "tap MenuButton", "tap txt7", "back"));
        // Back to the main screen, whose tray was closed by the first tap on txt4.
        Assert.DoesNotContain("trayRight", Do("back"));
        Assert.Contains("trayRight", Do("tap btnMenu"));
        // txt1 is the home entry: tapping it on the main screen just closes the tray.
        Assert.DoesNotContain("trayRight", Do("tap txt1"));
    }

    [Fact]
    public void Service_screen_calls_and_mails_the_shop_and_its_menu_leads_home()
    {
        LogIn();
        Do("tap btnMenu", "tap txt7");
        Assert.Contains("intent: android.intent.action.DIAL tel:0101234567", Do("tap CallButton"));
        Assert.Contains("intent: android.intent.action.SEND message/rfc822 info@shop.example", Do("tap EmailButton"));
        Assert.StartsWith("[MainActivity]", Do("tap MenuButton", "tap txt1"));
    }

    [Fact]
    public void Bottom_bar_help_opens_the_popup()
    {
        LogIn();
        var screen = Do("tap bottomRow2");
        Assert.StartsWith("[PopupActivity]", screen);
        Assert.Contains("Wat kan ik met mijn app?", screen);
    }

    [Fact]
    public void Back_key_on_the_main_screen_asks_before_leaving()
    {
        LogIn();
        var screen = Do("back");
        Assert.Contains("Wilt u van lorronor App verlaten?", screen);
        Assert.StartsWith("[MainActivity]", Do("press Annuleren"));
        // Ok in the leave dialog ends the app, and the device reports it closed.
        Assert.Contains("the app is closed", Do("back", "press Ok"));
    }

    [Fact]
    public void Without_network_screens_show_the_no_connection_alert()
    {
        LogIn();
        // The network goes off while the menu is open, so the next screen opened finds no
        // connection.
        Do("tap btnMenu", "network off");
        Assert.Contains("Er is geen verbinding met internet", Do("tap txt7"));
        // The alert is dismissed and the orders screen is reached from the main menu, where the
        // alert shows again.
        Assert.Contains("Er is geen verbinding met internet", Do("press Ok", "back", "tap btnMenu", "tap txt3"));
    }
}
