using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AdmobManagerTests
{
	[Fact]
	public void InstanceStaysTheFirstComponent()
	{
		AdmobManager first = AdmobManager.Instance;
		GameObject go = GameObject.Find("AdmobManager");
		AdmobManager second = go.AddComponent<AdmobManager>();

		Assert.Same(first, AdmobManager.Instance);
		go.SendMessage("interstitialLoadComplete", "success");
		Assert.True(first.isLoad);
		Assert.False(second.isLoad);
		first.interstitialLoadComplete("failed");
		Assert.False(first.isLoad);
	}

	[Fact]
	public void PositiveCallbackReachesSubscribersUntilCleared()
	{
		List<string> pressed = new List<string>();
		AdmobManager.OnPositiveBtnCallback += pressed.Add;

		AdmobManager.Instance.positiveCallback("OK");
		AdmobManager.Instance.clearCallback();
		AdmobManager.Instance.positiveCallback("again");

		Assert.Equal(new[] { "OK" }, pressed);
	}
}
