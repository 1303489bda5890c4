/*
 * Checks that AdmobManager.Instance stays the first component of its GameObject, and that the
 * positive button reaches OnPositiveBtnCallback subscribers until clearCallback runs.
 */
using System.Collections.Generic;
using com.unity3d.player;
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
		// The stub's SendMessage calls the method on both components, yet only the first is
		// expected to record the load.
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
		// The event is static and shared by every test, so each test clears it, and the "again"
		// press then reaches nobody.
		AdmobManager.Instance.clearCallback();
		AdmobManager.Instance.positiveCallback("again");

		Assert.Equal(new[] { "OK" }, pressed);
	}

	[Fact]
	public void AlertDialogReachesTheActivityAndItsButtonTheSubscribers()
	{
		List<string> pressed = new List<string>();
		AdmobManager.OnPositiveBtnCallback += pressed.Add;

		string shown = TestConsole.Capture(() =>
		{
			AdmobManager.Instance.showAlertDialog("Quit", "Leave the game?", "Yes");
			AdmobManager.Instance.showAlertDialog("Save", "Keep it?", "Keep", "Drop");
		});
		// Plays the device answering the dialog's button.
		UnityPlayer.UnitySendMessage("AdmobManager", "positiveCallback", "Yes");
		AdmobManager.Instance.clearCallback();

		Assert.Contains("Quit: Leave the game? [Yes]", shown);
		Assert.Contains("Save: Keep it? [Keep] [Drop]", shown);
		Assert.Equal(new[] { "Yes" }, pressed);
	}
}
