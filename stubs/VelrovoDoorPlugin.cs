// Stand-in for the door plugin (com.ixvarel.unityplugins.VelrovoDoorPlugin); its server can't be had here.
using System;
using com.unity3d.player;

namespace com.ixvarel.unityplugins
{
	public class VelrovoDoorPlugin
	{
		/// <summary>
		/// What the door server would send for GetVersion, set by the caller. While it is null the
		/// server has no message and the cancel handler is called.
		/// </summary>
		public static string serverReply;

		string gameObject;
		string successMethod;
		string cancelMethod;

		public bool init(string gameObject, string successMethod, string cancelMethod)
		{
			this.gameObject = gameObject;
			this.successMethod = successMethod;
			this.cancelMethod = cancelMethod;
			return true;
		}

		public void GetVersion()
		{
			if (serverReply != null)
				UnityPlayer.UnitySendMessage(gameObject, successMethod, serverReply);
			else
				UnityPlayer.UnitySendMessage(gameObject, cancelMethod, "no message");
		}

		/// <summary>
		/// The device opens the store page; here that goes to the console.
		/// </summary>
		public void CallShopKT()
		{
			Console.WriteLine("[door] store page opened");
		}
	}
}
