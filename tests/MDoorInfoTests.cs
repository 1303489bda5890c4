/*
 * Checks how MDoorInfo turns each door reply into its flags, URLs and notice, and that the store
 * call reaches the plugin.
 */
using com.ixvarel.unityplugins;
using Xunit;

public class MDoorInfoTests
{
	[Fact]
	public void GetVersionHandsTheDoorReplyToSuccessMessage()
	{
		MDoorInfo door = MDoorInfo.Instance;
		door.MDoorInfo_Init();
		Assert.True(door.IsInitilized());

		// A null reply makes the door stub call the cancel handler, after which GetReadOk is
		// expected to be false.
		VelrovoDoorPlugin.serverReply = null;
		door.MDoorInfo_GetVersion();
		Assert.False(door.GetReadOk());

		VelrovoDoorPlugin.serverReply = "1|140207|http://old|||3|140207|http://old|||null|||Old";
		door.MDoorInfo_GetVersion();
		// Sent after a full reply, an all-null reply is expected to leave no URL, a notify id of 0
		// and no notice.
		VelrovoDoorPlugin.serverReply = "null|||null|||null|||Old";
		door.MDoorInfo_GetVersion();
		Assert.True(door.GetReadOk());
		Assert.False(door.IsForceUpdate());
		Assert.Null(MDoorInfo.strForceURL);
		Assert.Null(MDoorInfo.strUnForceURL);
		Assert.Equal(0, MDoorInfo.notifyID);
		Assert.Null(door.GetNotify());

		VelrovoDoorPlugin.serverReply = "1|140300|http://a|||3|140208|http://b|||7|||Notice";
		door.MDoorInfo_GetVersion();
		Assert.True(door.IsForceUpdate());
		Assert.Equal("http://a", MDoorInfo.strForceURL);
		Assert.Equal("http://b", MDoorInfo.strUnForceURL);
		Assert.Equal(7, MDoorInfo.notifyID);
		Assert.Equal("Notice", door.GetNotify());

		Assert.Contains("store page", TestConsole.Capture(door.MDoorInfo_CallShopKT));
	}
}
