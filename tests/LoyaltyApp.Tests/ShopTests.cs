/*
 * Covers the orders list with each order's lines, an expired session on opening the orders, and
 * product scanning. A scan shows a known product's prices, a dialog for an unknown code, and
 * nothing when the camera is left.
 */
using Xunit;

namespace LoyaltyApp.Tests;

public class ShopTests : DeviceTest
{
    [Fact]
    public void Orders_list_each_transaction_and_a_tap_shows_its_lines()
    {
        LogIn();
        // "screen" lays the rows out again, as scrolling does; a tap must still open one order, with its own lines.
        var screen = Do("tap btnMenu", "tap txt3", "screen");
        Assert.Contains("row 0: line LinearLayout | txtType TextView: Aankoop in winkel | txtDate TextView: Datum: 02-11-2026 | txtPrijs TextView: € 79,85", screen);
        Assert.Contains("row 1: line LinearLayout | txtType TextView: Aankoop via webshop | txtDate TextView: Datum: 20-11-2026 | txtPrijs TextView: € 44,90", screen);

        // "row orderlist 0" taps the first row of the list as it stands after the relayout.
        screen = Do("row orderlist 0");
        Assert.StartsWith("[OrderDetailActivity]", screen);
        Assert.Contains("txtNaam TextView:  Levi's Jeans kleur: blauw maat: 32/34 | txtPrijs TextView: Bedrag: € 59,95 | txtKorting TextView: Korting: € 10,00", screen);
        // The trailing newline checks that the shirt's line ends after its amount, so it has no
        // discount field.
        Assert.Contains("txtNaam TextView:  Olymp Overhemd kleur: wit maat: M | txtPrijs TextView: Bedrag: € 29,90\n", screen);

        // Back returns to the orders list, where the second row must open its own order and not
        // the first one again.
        Assert.StartsWith("[OrderActivity]", Do("back"));
        screen = Do("row orderlist 1");
        Assert.Contains("txtNaam TextView:  Verzendkosten | txtPrijs TextView: Bedrag: € 4,95", screen);
    }

    [Fact]
    public void Orders_after_the_session_expired_send_the_user_to_log_in()
    {
        LogIn();
        StartService();
        Assert.Contains("Je sessie is verlopen", Do("tap btnMenu", "tap txt3"));
        Assert.StartsWith("[LoginActivity]", Do("press Sluiten"));
    }

    [Fact]
    public void Scanning_a_product_shows_its_prices_and_an_unknown_code_none()
    {
        LogIn();
        // The scan button leaves the camera waiting until the device's scan command completes it.
        Assert.Contains("camera: waiting", Do("tap cardscanButton"));
        var screen = Do("scan 8712345678906");
        Assert.Contains("Levi's 511 jeans blauw", screen);
        // The prices are interpolated with the current culture, as the app is expected to format
        // them.
        Assert.Contains($"verkoopprijs: {59.95m} /  speciale prijs: {49.95m}", screen);

        Assert.Contains("Geen product gevonden.", Do("press OK", "tap cardscanButton", "scan 4000000000000"));
        // Back on the waiting camera gives no result, and the app shows no dialog for that.
        Assert.DoesNotContain("dialog", Do("press OK", "tap cardscanButton", "back"));
    }
}
