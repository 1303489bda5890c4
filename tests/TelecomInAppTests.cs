/*
 * Checks that purchases and gift requests reach the plugin stubs with game code 3 and telecom GMT.
 */
using Xunit;

public class TelecomInAppTests
{
	[Fact]
	public void PurchaseReachesTheBillingPluginUnpaid()
	{
		Assert.True(TelecomInApp.Instance.IsSuccessInApp());

		string request = TestConsole.Capture(() => TelecomInApp.Instance.TELECOM_Purchase("coin_100"));

		Assert.Contains("PurchaseItem PID=coin_100, GAMECODE=3, TELECOM=GMT: unpaid", request);
	}

	[Fact]
	public void GetGiftAsksTheGiftPlugin()
	{
		string request = TestConsole.Capture(TelecomInApp.Instance.getGift);

		Assert.Contains("getGift GAMECODE=3, TELECOM=GMT", request);
	}
}
