// Stand-in for Unity's Java player (com.unity3d.player.UnityPlayer) and the game's activity behind it.
using System;
using UnityEngine;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();

		/// <summary>
		/// Java's way to hand a reply to a handler: finds the GameObject and sends it the message.
		/// </summary>
		public static void UnitySendMessage(string gameObject, string methodName, string message)
		{
			GameObject go = GameObject.Find(gameObject);
			if (go != null)
				go.SendMessage(methodName, message);
		}
	}

	/// <summary>
	/// The device shows the dialog on screen; here its texts go to the console.
	/// </summary>
	public class UnityPlayerActivity
	{
		public void showAlertDialog(string title, string message, string positiveBtn)
		{
			Console.WriteLine("[dialog] " + title + ": " + message + " [" + positiveBtn + "]");
		}

		public void showAlertDialog(string title, string message, string positiveBtn, string negative)
		{
			Console.WriteLine("[dialog] " + title + ": " + message + " [" + positiveBtn + "] [" + negative + "]");
		}
	}
}
