/*
 * Checks the way into the app: the splash leading to login, a good login with welcome text,
 * points, portal page and card barcode, and a wrong or empty login kept on the login screen. Also
 * covers a remembered password that survives a restart and the forced change of a temporary
 * password.
 */
using Xunit;

namespace LoyaltyApp.Tests;

public class LoginTests : DeviceTest
{
    [Fact]
    public void Splash_leads_to_login()
    {
        Assert.StartsWith("[LoginActivity]", FirstScreen);
    }

    [Fact]
    public void Good_password_opens_the_main_screen_with_welcome_points_and_card()
    {
        var screen = LogIn();
        Assert.StartsWith("[MainActivity]", screen);
        Assert.Contains("bottomRow1 TextView: Welkom Jan van Dijk", screen);
        Assert.Contains("bottomRow2 TextView: Je spaartegoed: 12 punten", screen);
        Assert.Contains("webView WebView: https://portal.example/home?id=1", screen);
        Assert.DoesNotContain("dialog", screen);
        // The card screen shows the Code39 barcode built from the customer's card number.
        Assert.Contains("SfBarcode: Code39 0001001", Do("tap btnCard"));
    }

    [Fact]
    public void Wrong_password_or_empty_fields_keep_the_user_at_login()
    {
        var screen = LogIn(password: "fout");
        Assert.StartsWith("[LoginActivity]", screen);
        Assert.Contains("Wachtwoord en/of gebruikersnaam onjuist.", screen);
        // "type etPassword" with no text empties the field, giving the empty-fields message
        // instead of the wrong-login one.
        Assert.Contains("Geef a.u.b. je wachtwoord en/of gebruikersnaam in.", Do("press Sluiten", "type etPassword", "tap btnLogin"));
    }

    [Fact]
    public void Remembered_password_survives_a_restart()
    {
        // The checkbox is ticked before login, so the username and password are stored in the data
        // folder and refilled after Restart.
        Do("type etUsername jan@example.nl", "type etPassword welkom01", "tap checkBoxPassword", "tap btnLogin");
        var screen = Restart();
        Assert.Contains("etUsername EditText: jan@example.nl", screen);
        Assert.Contains("etPassword EditText: welkom01", screen);
        Assert.Contains("checkBoxPassword CheckBox: [x]", screen);
    }

    [Fact]
    public void First_login_on_the_initial_password_leads_to_changing_it()
    {
        // Eva's password is still her initial one, so a dialog stops her before the main screen.
        var screen = LogIn("eva@example.nl", "0001002");
        Assert.Contains("Je hebt nog een tijdelijk wachtwoord", screen);
        Assert.StartsWith("[ChangePasswordActivity]", Do("press Ok"));

        screen = Do("type etoldpassword fout", "type etnewpassword geheim2", "type etconfirmnewpassword geheim2", "tap btnChangePwd");
        Assert.Contains("Oud wachtwoord is onjuist.", screen);
        // The old password is still wrong here, yet the mismatch message is the one shown.
        screen = Do("press Sluiten", "type etconfirmnewpassword geheim3", "tap btnChangePwd");
        Assert.Contains("De nieuwe wachtwoorden zijn niet gelijk aan elkaar.", screen);

        // The new password keeps its earlier value; only the old and confirm fields are retyped.
        screen = Do("press Sluiten", "type etoldpassword 0001002", "type etconfirmnewpassword geheim2", "tap btnChangePwd");
        Assert.Contains("Wachtwoord is gewijzigd.", screen);
        Assert.StartsWith("[MainActivity]", Do("press Sluiten"));

        Restart();
        Assert.StartsWith("[MainActivity]", LogIn("eva@example.nl", "geheim2"));
    }
}
