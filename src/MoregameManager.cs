/*
 * Keeps one component that persists across scene loads. Reading Instance calls Init, which creates
 * it on a new GameObject.
 */
using UnityEngine;

public class MoregameManager : MonoBehaviour {
	
	private static MoregameManager _Instance = null;
	public static MoregameManager Instance
	{
		get
		{
			// After the first call, Init returns at once because _Instance is set.
			Init();
			return _Instance;
		}
	}

	private AndroidJavaObject _javaObject;		
	
	public bool _Initilized = false;

	public bool isDownload = false;

	void Awake()
	{
		if(_Instance != null)
		{//이미 존재한다면 생성취소.
			// Destroy(this) removes only the duplicate component; its GameObject stays.
			Destroy(this);
		}else
		{
			_Instance = this;
		}
	}

	public static void Init()
	{
		if(_Instance == null)
		{
			GameObject obj = new GameObject("MoregameManager");
            GameObject.DontDestroyOnLoad (obj);
            obj.AddComponent<MoregameManager>();
		}
	}
	
	public void InitMoregame()
	{ 
	}
	
	public void getMoregameDataComplete(string data)
	{
	}
	
	public void getMoregamesData()
	{
	}
	
	public void callMoregameScreen(int index)	
	{
	}

	public void callVelrovoScreen()	
	{
	}
}
