/*
 * Calls each script once in a fixed order and prints what it returns. The door stub answers
 * GetVersion inside the call, so the door results are already set when they are printed.
 */
using System;
using com.ixvarel.unityplugins;
using com.unity3d.player;
using UnityEngine;

/// <summary>
/// Does Unity's part: calls the scripts as the game's scripts would, plays the device where the
/// device answers (through UnityPlayer.UnitySendMessage), and prints what comes back.
/// </summary>
public class Example
{
	public static void Main()
	{
		// The groups of the reply are split by "|||". A test sends a reply of the same shape and
		// expects the first group's URL as strForceURL and the second group's URL as
		// strUnForceURL. It then expects 7 as the notify id and the last text as the notice.
		VelrovoDoorPlugin.serverReply = "1|140300|http://example.com/update|||3|140208|http://example.com/later|||7|||Double coins this week";
		MDoorInfo.Instance.MDoorInfo_Init();
		MDoorInfo.Instance.MDoorInfo_GetVersion();
		Console.WriteLine("MDoorInfo: IsForceUpdate=" + MDoorInfo.Instance.IsForceUpdate() + ", strForceURL=" + MDoorInfo.strForceURL + ", GetNotify=" + MDoorInfo.Instance.GetNotify());

		AdmobManager.OnPositiveBtnCallback += btnName => Console.WriteLine("AdmobManager: the subscriber got " + btnName);
		AdmobManager.Instance.showAlertDialog("Exit", "Leave the game?", "OK");
		// Reading Instance above gives the GameObject named AdmobManager, which the test finds
		// right after. Sent before that, UnitySendMessage would find no GameObject, and nothing
		// would reach the subscriber.
		UnityPlayer.UnitySendMessage("AdmobManager", "positiveCallback", "OK");

		Console.WriteLine("TelecomInApp: IsSuccessInApp=" + TelecomInApp.Instance.IsSuccessInApp());
		TelecomInApp.Instance.TELECOM_Purchase("coin_100");
		TelecomInApp.Instance.getGift();

		Console.WriteLine(LandevoSessionResponse.DeserializeJsonSession(@"{""Session"": {""SessionId"": 5120}, ""LandevoDeviceId"": 77, ""IsAfppOfferwallEnabled"": false}"));
		Console.WriteLine(LandevoQualifiedOffersResponse.DeserializeJsonOffers(@"{""TotalOfferCount"": 1, ""Offers"": [{""Id"": 31, ""DisplayName"": ""Tower Rush"",
			""PurchasePrice"": 0.99, ""ShortConversionActionMessage"": ""Install and open"", ""PayoutConversionType"": 1,
			""Currencies"": [{""Id"": 2, ""DisplayName"": ""Coins"", ""DevicePayoutAmount"": 300}]}]}"));
		Console.WriteLine(LandevoRedeemBalanceResponse.DeserializeJsonRedeemBalance(@"{""ReceiptId"": ""rcpt-0042""}"));

		Texture2D texture = new Texture2D(2, 1);
		texture.SetPixels(new Color[] { new Color(1, 0, 0, 1), new Color(0, 0, 1, 1) });
		// x = 5 lies past the 2-pixel row, so it clamps to x = 1 and the blue pixel prints as (0,
		// 0, 1, 1).
		Color pixel = new BitmapData(texture).getPixelColor(5, 0);
		Console.WriteLine("BitmapData: getPixelColor(5, 0) = (" + pixel.r + ", " + pixel.g + ", " + pixel.b + ", " + pixel.a + ")");

		ByteArray bytes = new ByteArray();
		bytes.writeByte(0xCA);
		bytes.writeByte(0xFE);
		// BitConverter.ToString joins the bytes as hex with hyphens, printing CA-FE.
		Console.WriteLine("ByteArray: " + BitConverter.ToString(bytes.GetAllBytes()));
	}
}
