// Stand-in for the gift plugin (kr.co.m2m.giftandroidplugin.GiftPlugin); the gift service is not rebuilt.
using System;

namespace kr.co.m2m.giftandroidplugin
{
	public class GiftPlugin
	{
		/// <summary>
		/// Shows the request on the console and hands out nothing.
		/// </summary>
		public void getGift(string gameCode, string telecom)
		{
			Console.WriteLine("[gift] getGift GAMECODE=" + gameCode + ", TELECOM=" + telecom + ": no gift");
		}
	}
}
