// Stand-in for the Google billing plugin (com.ixvarel.runningman.g.GOOGLEAndroidPlugin); the billing
// service is not rebuilt, so every purchase is shown on the console and answered unpaid.
using System;

namespace com.ixvarel.runningman.g
{
	public class GOOGLEAndroidPlugin
	{
		public bool init()
		{
			return true;
		}

		static void Request(string method, string pid, string gameCode, string telecom)
		{
			Console.WriteLine("[billing] " + method + " PID=" + pid + ", GAMECODE=" + gameCode + ", TELECOM=" + telecom + ": unpaid");
		}

		public void PurchaseItem(string pid, string gameCode, string telecom)
		{
			Request("PurchaseItem", pid, gameCode, telecom);
		}

		public void CharacterPurchaseItem(string pid, string gameCode, string telecom)
		{
			Request("CharacterPurchaseItem", pid, gameCode, telecom);
		}

		public void PouplarItemPurchaseItem(string pid, string gameCode, string telecom)
		{
			Request("PouplarItemPurchaseItem", pid, gameCode, telecom);
		}

		public void EDGiftItemPurchase(string pid, string gameCode, string telecom)
		{
			Request("EDGiftItemPurchase", pid, gameCode, telecom);
		}

		public void BigGiftItemPurchase(string pid, string gameCode, string telecom)
		{
			Request("BigGiftItemPurchase", pid, gameCode, telecom);
		}

		public void ToolItemPurchase(string pid, string gameCode, string telecom)
		{
			Request("ToolItemPurchase", pid, gameCode, telecom);
		}

		public void FullLevelUpPurchase(string pid, string gameCode, string telecom)
		{
			Request("FullLevelUpPurchase", pid, gameCode, telecom);
		}

		public void FeverUpgradePurchase(string pid, string gameCode, string telecom)
		{
			Request("FeverUpgradePurchase", pid, gameCode, telecom);
		}

		public void ExpUpgradePurchase(string pid, string gameCode, string telecom)
		{
			Request("ExpUpgradePurchase", pid, gameCode, telecom);
		}

		public void CoinUpgradePurchase(string pid, string gameCode, string telecom)
		{
			Request("CoinUpgradePurchase", pid, gameCode, telecom);
		}

		public void RevivePurchase(string pid, string gameCode, string telecom)
		{
			Request("RevivePurchase", pid, gameCode, telecom);
		}

		public void Moregame()
		{
			Console.WriteLine("[billing] Moregame");
		}

		public void GameExit()
		{
			Console.WriteLine("[billing] GameExit");
		}

		public void MusicEnableCheck(string value, string gameCode, string telecom)
		{
			Console.WriteLine("[billing] MusicEnableCheck " + value + ", GAMECODE=" + gameCode + ", TELECOM=" + telecom);
		}
	}
}
