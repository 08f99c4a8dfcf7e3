/*
 * Tests the personal details screen, opened from the menu after login. The details load from the
 * service and saved changes come back on reopening. Invalid fields are refused, an expired session
 * sends the user back to log in, and an unreachable service reports that nothing was saved.
 */
using Xunit;

namespace LoyaltyApp.Tests;

public class PersonalTests : DeviceTest
{
    string OpenPersonal()
    {
        LogIn();
        // txt2 is the personal details entry in the main menu.
        return Do("tap btnMenu", "tap txt2");
    }

    [Fact]
    public void Personal_details_are_loaded_and_saved()
    {
        var screen = OpenPersonal();
        Assert.Contains("etFirstName EditText: Dijk", screen);
        Assert.Contains("spinner1 Spinner: Nederland", screen);
        Assert.Contains("etBitrhDateMonth EditText: 05", screen);

        screen = Do("type etCity Groningen", "select spinner1 0", "tap SwGender", "tap btnApplyChanges");
        Assert.Contains("Gegevens zijn succesvol opgeslagen.", screen);

        // Leaving and reopening the screen loads the details from the service again, so the saved
        // values must come from it.
        screen = Do("press Sluiten", "back", "tap btnMenu", "tap txt2");
        Assert.Contains("etCity EditText: Groningen", screen);
        Assert.Contains("spinner1 Spinner: België", screen);
        Assert.Contains("SwGender Switch: [x]", screen);
    }

    [Fact]
    public void Missing_or_wrong_fields_are_not_saved()
    {
        OpenPersonal();
        Assert.Contains("E-mail is een verplicht veld.", Do("type etEmail", "tap btnApplyChanges"));
        Assert.Contains("Ongeldige geboortedatum ingevoerd.", Do("press Sluiten", "type etEmail jan@example.nl", "type etBitrhDateMonth 13", "tap btnApplyChanges"));
    }

    [Fact]
    public void An_expired_session_on_save_sends_the_user_to_log_in()
    {
        OpenPersonal();
        // The replaced service forgets every session, so the save below meets an unknown session.
        StartService();
        var screen = Do("tap btnApplyChanges");
        Assert.Contains("Je sessie is verlopen", screen);
        Assert.StartsWith("[LoginActivity]", Do("press Sluiten"));
    }

    [Fact]
    public void A_service_out_of_reach_on_save_asks_to_check_the_connection()
    {
        OpenPersonal();
        // With the service gone the save fails, so the connection message shows.
        StopService();
        Assert.Contains("Gegevens zijn NIET opgeslagen", Do("tap btnApplyChanges"));
    }
}
