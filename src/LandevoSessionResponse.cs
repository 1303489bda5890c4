/*
 * Holds the session id, device id and offerwall flag from a session reply. DeserializeJsonSession
 * parses the text with MiniJSON and reads SessionId from the nested "Session" object.
 * CreateDummySessionResponse sets a fixed session id.
 */
using System;
using System.Collections.Generic;
using MiniJSON;

[Serializable]
public class LandevoSessionResponse
{
	/// <summary>
	/// -1 marks an id that the payload did not supply.
	/// </summary>
	private long _sessionId = -1;
	private long _landevoDeviceId = -1;
	
	/// <summary>
	/// Stays true when the flag is absent from the payload.
	/// </summary>
	private bool _isAfppOfferwallEnabled = true;
	
	
	private LandevoSessionResponse ()
	{
	}
	
	public override string ToString ()
	{
		return string.Format ("[LandevoSessionResponse: SessionId={0}, LandevoDeviceId={1}, IsAfppOfferwallEnabled={2}]", SessionId, LandevoDeviceId, IsAfppOfferwallEnabled);
	}
	
	
	public long SessionId {
		get {
			return this._sessionId;
		}
	}
	
	public long LandevoDeviceId {
		get {
			return this._landevoDeviceId;
		}
	}
	
	public bool IsAfppOfferwallEnabled {
		get {
			return this._isAfppOfferwallEnabled;
		}
	}
	
	
	
	/// <summary>
	/// Returns null when the text is not a JSON object, or when "Session" is an object without
	/// SessionId. If "Session" is missing or not an object, a response is still returned with
	/// SessionId -1.
	/// </summary>
	public static LandevoSessionResponse DeserializeJsonSession (string jsonstring)
	{
		LandevoSessionResponse l_session = null;
		
		Dictionary<string, object> l_sessioninfo = Json.Deserialize (jsonstring) as Dictionary<string, object>;
		
		if (l_sessioninfo != null) {
			l_session = new LandevoSessionResponse ();
			
			object o_sessionAsObject;
			if (l_sessioninfo.TryGetValue ("Session", out o_sessionAsObject)) {
				if (o_sessionAsObject is Dictionary<string, object>) {
					Dictionary<string, object> l_session_obj = (Dictionary<string, object>)o_sessionAsObject;
					
					if (l_session_obj.ContainsKey ("SessionId")) {
						long l_tryparse_sessionId;
						// A SessionId that is present but not an integer becomes 0, because
						// long.TryParse writes 0 on failure.
						long.TryParse (Convert.ToString (l_session_obj ["SessionId"]), out l_tryparse_sessionId);
						l_session._sessionId = l_tryparse_sessionId;
					} else {//did not contain SessionId
						return null;
					}
				}
			}
			
			// LandevoDeviceId and IsAfppOfferwallEnabled are read from the top level, not from
			// inside Session.
			if (l_sessioninfo.ContainsKey ("LandevoDeviceId")) {
				long l_tryparse_landevoDeviceId;
				long.TryParse (Convert.ToString (l_sessioninfo ["LandevoDeviceId"]), out l_tryparse_landevoDeviceId);
				l_session._landevoDeviceId = l_tryparse_landevoDeviceId;
			}
			
			if (l_sessioninfo.ContainsKey ("IsAfppOfferwallEnabled")) {
				bool l_tryparse_isAfppOfferwallEnabled;
				// A present but unparsable flag becomes false, even though the default is true.
				bool.TryParse (Convert.ToString (l_sessioninfo ["IsAfppOfferwallEnabled"]), out l_tryparse_isAfppOfferwallEnabled);
				l_session._isAfppOfferwallEnabled = l_tryparse_isAfppOfferwallEnabled;
			}
		}
		
		return l_session;
	}
	
	/// <summary>
	/// Sets only the session id. LandevoDeviceId stays -1 and IsAfppOfferwallEnabled stays true.
	/// </summary>
	public static LandevoSessionResponse CreateDummySessionResponse ()
	{
		LandevoSessionResponse session = new LandevoSessionResponse ();
		// 837274836543 is larger than int.MaxValue (2147483647), which is why the id fields are
		// long.
		session._sessionId = 837274836543;
		return session;
	}
}
