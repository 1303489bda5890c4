using Xunit;

public class TelecomInAppTests
{
	[Fact]
	public void GetGiftAsksTheGiftPlugin()
	{
		string request = TestConsole.Capture(TelecomInApp.Instance.getGift);

		Assert.Contains("getGift GAMECODE=3, TELECOM=GMT", request);
	}
}
