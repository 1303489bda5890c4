/*
 * Wraps an Android Java billing plugin chosen by class name. Instance lazily creates one
 * TelecomInApp and calls TELCOM_Init. TELCOM_Init builds the Java object from
 * BillingCONST.PLUGIN_PKG and CHOICE_TELECOM and records whether its init call returned true. Each
 * purchase method logs, then forwards the product ID with GAMECODE and TELECOM to a differently
 * named Java method, and does nothing more when init failed.
 */
using UnityEngine;

public class BillingCONST
{	
	/// <summary>
	/// Java package prefix; TELCOM_Init appends "." and the class name held in CHOICE_TELECOM.
	/// </summary>
	public static string PLUGIN_PKG = "com.ixvarel.runningman.g";
}


public class TelecomInApp
{
	/// <summary>
	/// Java class names, one per billing plugin; CHOICE_TELECOM selects which one is loaded.
	/// </summary>
	public const string SKT = "SKTAndroidPlugin";
	public const string LG 	= "LGUAndroidPlugin";
	public const string KT 	= "KTAndroidPlugin";
	public const string GOOGLE 	= "GOOGLEAndroidPlugin";
	public const string NAVER 	= "NAVERAndroidPlugin";

	/// <summary>
	/// Read only when the Java object is built, so it must be set before Instance is first read;
	/// GAMECODE and TELECOM are read on every call, so a change applies to the next purchase.
	/// </summary>
	public static string CHOICE_TELECOM = GOOGLE;
	public static string TELECOM = "GMT";
	public static string GAMECODE = "3";

	public static bool isFreeApp = true;
	
	private AndroidJavaObject _inAppJavaObject;
	
	private static TelecomInApp _Instance;
	
	private bool _Initilized;
	
	public static TelecomInApp Instance
	{
		get
		{
			if(_Instance == null)
			{
				_Instance = new TelecomInApp();	
				// A failed init is not retried by this getter, because _Instance is already set;
				// calling TELCOM_Init again does retry, since it only returns early after success.
				_Instance.TELCOM_Init();
			}
			return _Instance;
		}
	}
	
	public bool IsSuccessInApp()
	{
		// An object made with new instead of through Instance reports false here until Instance
		// has been read.
		if(_Instance != null)
			return _Initilized;
		else
			return false;
	}
	
	
	public void TELCOM_Init()
	{
		if (_Initilized)
			return ;
		
		
		Debug.Log("TELCOM_Init");
		
		_inAppJavaObject = new AndroidJavaObject(BillingCONST.PLUGIN_PKG + "." + CHOICE_TELECOM);
		_Initilized = _inAppJavaObject.Call<bool>("init");
		
		if(!_Initilized)
		{
			Debug.Log("TELCOM_Init is failed");
			return; 
		}
	}
	
	// 구매
	public void TELECOM_Purchase(string PID)
	{
		Debug.Log("TELCOM_Purchase");
		
		if (_Initilized)
			_inAppJavaObject.Call("PurchaseItem", PID, GAMECODE, TELECOM);
	}
	
	public void TELECOM_CharacterPurchase(string PID)
	{
		Debug.Log("TELCOM_CharacterPurchase");
		
		if (_Initilized)
			_inAppJavaObject.Call("CharacterPurchaseItem", PID, GAMECODE, TELECOM);
	}

	public void TELECOM_PouplarItemPurchase(string PID)
	{
		Debug.Log("TELECOM_PouplarItemPurchase");
		
		if (_Initilized)
			_inAppJavaObject.Call("PouplarItemPurchaseItem", PID, GAMECODE, TELECOM);
	}

	
	public void TELECOM_EDGiftItemPurchase(string PID)
	{
		Debug.Log("TELECOM_EDGiftItemPurchase");
		
		if (_Initilized)
			_inAppJavaObject.Call("EDGiftItemPurchase", PID, GAMECODE, TELECOM);
	}
	
	public void TELECOM_BigGiftItemPurchase(string PID)
	{
		Debug.Log("TELECOM_BigGiftItemPurchase");
		
		if (_Initilized)
			_inAppJavaObject.Call("BigGiftItemPurchase", PID, GAMECODE, TELECOM);
	}
	
	public void TELECOM_ToolItemPurchase(string PID)
	{
		Debug.Log("TELECOM_ToolItemPurchase");
		
		if (_Initilized)
			_inAppJavaObject.Call("ToolItemPurchase", PID, GAMECODE, TELECOM);
	}

	public void TELECOM_FullLevelUpPurchase(string PID)
	{
		Debug.Log("TELECOM_TELECOM_FullLevelUpPurchase");
		
		if (_Initilized)
			_inAppJavaObject.Call("FullLevelUpPurchase", PID, GAMECODE, TELECOM);
	}

	public void TELECOM_FeverUpgradePurchase(string PID)
	{
		Debug.Log("TELECOM_FeverUpgradePurchase");
		
		if (_Initilized)
			_inAppJavaObject.Call("FeverUpgradePurchase", PID, GAMECODE, TELECOM);
	}

	public void TELECOM_ExpUpgradePurchase(string PID)
	{
		Debug.Log("TELECOM_ExpUpgradePurchase");
		
		if (_Initilized)
			_inAppJavaObject.Call("ExpUpgradePurchase", PID, GAMECODE, TELECOM);
	}

	public void TELECOM_CoinUpgradePurchase(string PID)
	{
		Debug.Log("TELECOM_CoinUpgradePurchase");
		
		if (_Initilized)
			_inAppJavaObject.Call("CoinUpgradePurchase", PID, GAMECODE, TELECOM);
	}

	public void TELECOM_RevivePurchase(string PID)
	{
		Debug.Log("TELECOM_RevivePurchase");
		
		if (_Initilized)
			_inAppJavaObject.Call("RevivePurchase", PID, GAMECODE, TELECOM);
	}

	public void TELECOM_Moregame()
	{
		Debug.Log("TELCOM_Moregame");
		
		if (_Initilized)
			_inAppJavaObject.Call("Moregame");
	}

	public void TELECOM_GameExit()
	{
		Debug.Log("TELCOM_GameExit");
		
		if (_Initilized)
			_inAppJavaObject.Call("GameExit");
	}

	public void TELECOM_MusicEnableCheck()
	{
		Debug.Log("TELECOM_MusicEnableCheck");
		
		if (_Initilized)
			_inAppJavaObject.Call("MusicEnableCheck", "0",GAMECODE, TELECOM);
	}

	public void getGift()
	{
		// Uses a separate plugin object built fresh on every call instead of _inAppJavaObject, and
		// _Initilized does not gate it.
		string PLUGIN_PKG = "kr.co.m2m.giftandroidplugin.GiftPlugin";
		AndroidJavaObject _inAppJavaObject = new AndroidJavaObject(PLUGIN_PKG);
	
		_inAppJavaObject.Call("getGift",GAMECODE, TELECOM);
	}
}
