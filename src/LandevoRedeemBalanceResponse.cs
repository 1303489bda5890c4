/*
 * Holds the receipt id from a balance-redemption reply. DeserializeJsonRedeemBalance returns an
 * object only when the JSON is an object with a non-empty string under "ReceiptId", and returns
 * null otherwise. CreateDummyRedeemBalance returns an object with a fixed id.
 */
using System;
using System.Collections.Generic;
using MiniJSON;

[Serializable]
public class LandevoRedeemBalanceResponse
{
	private string _receiptId = null;
	
	private LandevoRedeemBalanceResponse ()
	{
	}

	public override string ToString ()
	{
		return string.Format ("[LandevoRedeemBalanceResponse: ReceiptId={0}]", ReceiptId);
	}
	
	public string ReceiptId {
		get {
			return this._receiptId;
		}
	}
	
	
	public static LandevoRedeemBalanceResponse CreateDummyRedeemBalance ()
	{
		LandevoRedeemBalanceResponse l_redeemBalance = new LandevoRedeemBalanceResponse ();
		l_redeemBalance._receiptId = "asd3t34tnkl";
		return l_redeemBalance;
	}
	
	
	/// <summary>
	/// Returns null for text that is not a JSON object, and also for a missing, null or empty
	/// ReceiptId. A non-null result therefore always has a usable ReceiptId.
	/// </summary>
	public static LandevoRedeemBalanceResponse DeserializeJsonRedeemBalance (string jsonstring)
	{
		LandevoRedeemBalanceResponse l_redeemBalanceResponse = null;
		
		Dictionary<string, object> l_redeembalanceinfo = Json.Deserialize (jsonstring) as Dictionary<string, object>;
		
		if (l_redeembalanceinfo != null) {
			l_redeemBalanceResponse = new LandevoRedeemBalanceResponse ();
			
			if (l_redeembalanceinfo.ContainsKey ("ReceiptId")) {
				string l_receiptId = (string)l_redeembalanceinfo ["ReceiptId"];
				if (!string.IsNullOrEmpty (l_receiptId)) {
					l_redeemBalanceResponse._receiptId = l_receiptId;
				} else {//no ReceiptId in deserialized object
					return null;
				}
			} else {//no ReceiptId in deserialized object
				return null;
			}
		}

		return l_redeemBalanceResponse;
	}
}
