/*
 * Turns the qualified-offers JSON into one response object holding the parsed offers and a total
 * count. DeserializeJsonOffers parses the text with MiniJSON and requires a top-level "Offers"
 * array. It passes that array to LandevoOffer.ParseOffersFromList.
 * CreateDummyQualifiedOffersResponse wraps the sample offers instead.
 */
using System.Collections.Generic;
using MiniJSON;
using System.Text;
using System;

[Serializable]
public class LandevoQualifiedOffersResponse
{
	/// <summary>
	/// Stays -1 when the TotalOfferCount key is absent, and becomes 0 when the key is present but
	/// not an integer. The count is read as given and never compared with Offers.Count.
	/// </summary>
	private int _totalOfferCount = -1;
	private List<LandevoOffer> _offers = new List<LandevoOffer> ();

	private LandevoQualifiedOffersResponse ()
	{
	}
	
	public override string ToString ()
	{
		return string.Format ("[LandevoQualifiedOffersResponse: Offers={0}, TotalOfferCount={1}]", GetOffersToString (), TotalOfferCount);
	}

	/// <summary>
	/// Each offer's text is followed by a blank line to separate entries.
	/// </summary>
	private string GetOffersToString ()
	{
		StringBuilder l_offerText = new StringBuilder ();
		
		
		l_offerText.AppendLine ();
		foreach (LandevoOffer l_offer in _offers) {
			l_offerText.Append (l_offer.ToString ());
			l_offerText.AppendLine ();
			l_offerText.AppendLine ();
		}
		
		return l_offerText.ToString ();
	}
	
	public List<LandevoOffer> Offers {
		get {
			return this._offers;
		}
	}

	public int TotalOfferCount {
		get {
			return this._totalOfferCount;
		}
	}



	
	public static LandevoQualifiedOffersResponse CreateDummyQualifiedOffersResponse ()
	{
		
		LandevoQualifiedOffersResponse l_qualifiedOffers = new LandevoQualifiedOffersResponse ();
		
		List<LandevoOffer> l_offerList = LandevoOffer.CreateDummyOffers ();
		
		l_qualifiedOffers._offers = l_offerList;
		
		return l_qualifiedOffers;
		
	}
	
	

	
	/// <summary>
	/// Returns null when the text is not a JSON object, or when "Offers" is missing or not an
	/// array. An empty array gives an empty Offers list and a valid response.
	/// </summary>
	public static LandevoQualifiedOffersResponse DeserializeJsonOffers (string jsonstring)
	{
		LandevoQualifiedOffersResponse l_qualifiedOffers = null;
		
		Dictionary<string, object> l_offerinfo = Json.Deserialize (jsonstring) as Dictionary<string, object>;
		
		if (l_offerinfo != null) {
			l_qualifiedOffers = new LandevoQualifiedOffersResponse ();
			
			object o_offersAsObject;
			if (l_offerinfo.TryGetValue ("Offers", out o_offersAsObject)) {
				if (o_offersAsObject is List<object>) {
					List<LandevoOffer> l_offerList = LandevoOffer.ParseOffersFromList ((List<object>)o_offersAsObject);
					// The argument is a non-null list, so ParseOffersFromList returns a list and
					// Offers never becomes null here.
					l_qualifiedOffers._offers = l_offerList;
				} else {//did not parse (List<object>)o_offersAsObject
					return null;
				}
			} else {//could not find "Offers" in deserialized JSON
				return null;
			}
			
			
			if (l_offerinfo.ContainsKey ("TotalOfferCount")) {
				int l_tryparse_totalOfferCount;
				// For example, 42 or "42" gives 42.
				int.TryParse (Convert.ToString (l_offerinfo ["TotalOfferCount"]), out l_tryparse_totalOfferCount);
				l_qualifiedOffers._totalOfferCount = l_tryparse_totalOfferCount;
			}
		}
		
		return l_qualifiedOffers;
	}
}
