/*
 * Keeps a single persistent AdmobManager component, created on first access through Instance. It
 * records whether an interstitial loaded, shows alert dialogs through the current Android
 * activity, and passes a positive-button name to every subscriber of the static
 * OnPositiveBtnCallback event.
 */
using UnityEngine;
using System;

public class AdmobManager : MonoBehaviour
{
	private AndroidJavaObject _javaObject;

	private static AdmobManager _Instance = null;

	public bool _Initilized = false;
    public bool isLoad = false;

	public static event Action<string> OnPositiveBtnCallback;

	/// <summary>
	/// The event is static, so this drops every subscriber, not just this instance's.
	/// </summary>
	public void clearCallback(){
		Debug.Log("clear callback");
		OnPositiveBtnCallback = null;
	}

	public static AdmobManager Instance
	{
		get
		{
			// Init runs first, so the getter is not null once a component exists; Awake assigns
			// _Instance during AddComponent.
			Init ();
			return _Instance;
		}
	}

	void Awake()
	{
		if (_Instance != null)
		{
			// Removes only the duplicate component; its GameObject stays.
			Destroy (this);
		} else
		{
			_Instance = this;
		}
	}

	public static void Init()
	{
		if (_Instance == null)
		{
			GameObject obj = new GameObject ("AdmobManager");
			DontDestroyOnLoad (obj);
			obj.AddComponent<AdmobManager> ();
		}
	}

	public void InitAdmob(){
		if (this._Initilized) {
			return;
		}

		Debug.Log("AdmobManager Init");
	}

	public void interstitialLoadComplete(String success){
		// Any string other than exactly "success" clears isLoad; null throws.
		if(success.Equals("success")){
			this.isLoad = true;
		}else{
			this.isLoad = false;
		}
	}
	
	public void showInterstialAd(){
        Debug.Log("call InterstialAd");
	}

	public void showBannerAD() {
	}
	
	public void hideBannerAD() {
	}

	public void InitBannerAD() {
	}

	public void showAlertDialog(string title, string message, string positiveBtn){
		// The current activity must define showAlertDialog taking these three strings.
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
       	AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
       	jo.Call("showAlertDialog", new object[]{title, message, positiveBtn});
	}

	public void showAlertDialog(string title, string message, string positiveBtn, string negative){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
       	AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
       	jo.Call("showAlertDialog", new object[]{title, message, positiveBtn, negative});
	}

	public void positiveCallback(string btnName){
		Debug.Log("positive callback");
		// With no subscribers, the button name is only logged.
		if(OnPositiveBtnCallback != null){
			Debug.Log("positive callback not null");
			OnPositiveBtnCallback(btnName);
		}else{
			Debug.Log("positive callback is null");
		}
	}

}
