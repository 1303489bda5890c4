/*
 * Bridges to an Android Java plugin for update and notice data. init makes a GameObject kept
 * across scene loads, and that GameObject's Awake stores the singleton. MDoorInfo_Init then builds
 * the Java object, and CallShopKT and GetVersion return early until that has succeeded.
 * SuccessMessage parses a reply string into static update flags, URLs and notice fields, then sets
 * isOk for GetReadOk.
 */
using System;
using UnityEngine;

public class MDoorInfo : MonoBehaviour {
	private AndroidJavaObject _velrovoDoorJavaObject;	
	/// <summary>
	/// Version of this build; an update entry whose version is greater, such as 140301, raises its
	/// flag.
	/// </summary>
	private static  int VER_INFO = 140207;
	private static  MDoorInfo _Instance;
	private  bool _Initilized;
	private  bool _rValue;

	private static bool isNotice;
	private static bool isFree1;
	private static bool isFree2;
	private static bool isNoData1;
	private static bool isNoData2;
	private static bool isForceUpdate;
	private static bool isUnForceUpdate;
	
	private  string strMDoorResponed = string.Empty;
	private  string strMDoorMessage = string.Empty;
	
	public static string strForceURL;
	public static string strUnForceURL;
	public static int notifyID	= 0;
	public static string strNotify;
	
	private static bool isOk;	
	private static bool isNoMessage;
	
	public static MDoorInfo Instance
	{
		get
		{
			if( _Instance == null )
			{
				// AddComponent runs Awake at once, which sets _Instance, so the return below is
				// non-null.
				init();
			}
			return _Instance;
		}
	}
	
	public  bool IsInitilized()
	{
		return _Initilized;
	}
	
	public bool GetReadOk()
	{
		return isOk;
	}
	
	public string GetResponed()
	{
		return strMDoorResponed;
	}
	
	public string GetMessage()
	{
		return strMDoorMessage;
	}
		
	public static void init()
	{
		if( _Instance == null )
		{
			GameObject go = new GameObject();
			go.name = "MDoorInfo";
			GameObject.DontDestroyOnLoad(go);
			go.AddComponent<MDoorInfo>();
		}
	}
	
	public void Awake()
	{
		_Instance = this;
	}
	
	public void MDoorInfo_Init()
	{
		if (_Initilized)
			return ;
		
		Debug.Log("MDoorInfo_Init");
		
		_velrovoDoorJavaObject = new AndroidJavaObject("com.ixvarel.unityplugins.VelrovoDoorPlugin");
		// Passes this GameObject's name and the names of the two callback methods below; on false,
		// a later call retries, since the guard above only skips after success.
		_Initilized = _velrovoDoorJavaObject.Call<bool>("init","MDoorInfo","SuccessMessage","CancelMessage");
		
		if(!_Initilized)
		{
			Debug.Log("MDoorInfo_Init is failed");
			return; 
		} else {
			Debug.Log("MDoorInfo_Init is success.");
		}
	}
	
	public void MDoorInfo_CallShopKT()
	{
		if (!_Initilized)
			return ;
		
		Debug.Log("MDoorInfo_CallShopKT");
		
		_velrovoDoorJavaObject.Call("CallShopKT");
	}

	
	public void MDoorInfo_GetVersion()
	{
		if (!_Initilized)
			return ;
		
		Debug.Log("MDoorInfo_GetVersion");
		
		_velrovoDoorJavaObject.Call("GetVersion");
	}
	
	public bool IsForceUpdate()
	{
		return isForceUpdate;
	}
	
	public string GetNotify()
	{
		return strNotify;
	}

	private  void SuccessMessage( string sMessage )
	{
		Debug.Log("MDoor message received");
	    // Needs at least four fields separated by "|||", or the indexing below throws; a
	    // four-character field counts as empty only when it reads "null".
	    string[] strData = sMessage.Split( new string[]{"|||"} , StringSplitOptions.None );
	    string str1 = strData[0];
	    string str2 = strData[1];
	    string str3 = strData[2];
	    string str4 = strData[3];
		
		if(str1.Length == 4)
		{
			if(str1.Substring(0,4).Equals("null"))
			{
				isFree1 = false;
				isNoData1 = true;
			}
		}
		else
		{
		    // The field format is kind|version|URL: "1|140301|u" sets isForceUpdate and sets
		    // strForceURL to "u"; kind "3" in the next field marks the optional update.
		    string[] tempData = str1.Split( new string[]{"|"} , StringSplitOptions.None );
		    if(tempData[0] == "1")
		    {
				if(System.Convert.ToInt32(tempData[1])>VER_INFO)
				{
					isForceUpdate = true;
					strForceURL = tempData[2];
				}
		    }
		}

		if(str2.Length == 4)
		{
			if(str2.Substring(0,4).Equals("null"))
			{
				isFree2 = false;
				isNoData2 = true;
			}
		}
		else
		{
		    string[] tempData = str2.Split( new string[]{"|"} , StringSplitOptions.None );

		    if(tempData[0] == "3")
		    {
				if(System.Convert.ToInt32(tempData[1])>VER_INFO)
				{
					isUnForceUpdate = true;
					strUnForceURL = tempData[2];
				}
		    }
		}

		if(str3.Length == 4)
		{
			if(str3.Substring(0,4).Equals("null"))
			{
				isNotice = false;
			}
		}
		else
		{
			// A non-integer third field makes Convert.ToInt32 throw; the fourth field is the
			// notice text.
			notifyID = System.Convert.ToInt32(str3);
			strNotify = str4;
		}
		// Reached only if none of the parsing above threw.
		isOk = true;
	    Debug.Log("param1" + str1);
	    Debug.Log("param2" + str2);
	    Debug.Log("param3" + str3);
	    Debug.Log("param4" + str4);
	}
	
	public void CancelMessage( string message )
	{
		isNoMessage = true;
		Debug.Log("CancelMessage is " + message);
	}
}
