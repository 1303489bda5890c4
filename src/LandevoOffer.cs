/*
 * Models an ad offer and its reward currencies as read-only objects. Both constructors are
 * private, so instances come only from this class's static factories. ParseOffersFromList checks
 * each JSON-like dictionary field by field. For every offer it keeps, it passes the "Currencies"
 * array to ParseCurrencyFromList. CreateDummyOffers and CreateDummyCurrencies build fixed sample
 * data instead. Each offer also holds a Texture2D whose setter calls the handlers registered
 * through AddTextureChangedHandler, and LandevoComparer treats offers with the same Id as equal.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System;

[Serializable]
public class LandevoOffer
{
	/// <summary>
	/// Fields start at sentinel values: null strings, -1 for the id and amount, and IsDefault true.
	/// These stay in place for any key the parser does not find.
	/// </summary>
	[Serializable]
	public class LandevoCurrency
	{
		private string _externalCurrencyId = null;
		private string _displayName = null;
		private int _id = -1;
		/// <summary>
		/// ParseCurrencyFromList drops any entry without a numeric DevicePayoutAmount, so a parsed
		/// currency always has this overwritten.
		/// </summary>
		private double _payoutAmount = -1;
		/// <summary>
		/// Stays true when the IsDefault key is absent. It becomes false when the key is present
		/// but its text is not a boolean, because bool.TryParse sets its out value to false on
		/// failure.
		/// </summary>
		private bool _isDefault = true;

		private LandevoCurrency ()
		{
		}

		public override string ToString ()
		{
			// The DevicePayoutAmount label shows _payoutAmount.
			return string.Format ("[LandevoCurrency: DisplayName={0}, ExternalCurrencyId={1}, Id={2}, IsDefault={3}, DevicePayoutAmount={4}]", DisplayName, ExternalCurrencyId, Id, IsDefault, DevicePayoutAmount);
		}

		public string DisplayName {
			get {
				return this._displayName;
			}
		}

		public string ExternalCurrencyId {
			get {
				return this._externalCurrencyId;
			}
		}

		public int Id {
			get {
				return this._id;
			}
		}

		public bool IsDefault {
			get {
				return this._isDefault;
			}
		}

		public double DevicePayoutAmount {
			get {
				return this._payoutAmount;
			}
		}


		/// <summary>
		/// Builds a new one-item list on each call. CreateDummyOffers passes that single list to
		/// all three of its offers.
		/// </summary>
		public static List<LandevoCurrency> CreateDummyCurrencies ()
		{
			List<LandevoCurrency> l_dummyCurrencyList = new List<LandevoCurrency> ();
		
			LandevoCurrency l_dummyCurrency = new LandevoCurrency ();
			l_dummyCurrency._id = 123;
			l_dummyCurrency._externalCurrencyId = "cash";
			l_dummyCurrency._displayName = "Cash";
			l_dummyCurrency._payoutAmount = 400;
			l_dummyCurrency._isDefault = true;
		
			l_dummyCurrencyList.Add (l_dummyCurrency);
		
			return l_dummyCurrencyList;
		}

		/// <summary>
		/// Returns null only for a null argument; otherwise returns a list, possibly empty, in
		/// input order. Items that are not Dictionary&lt;string, object&gt; are skipped. An entry
		/// is dropped when Id or DevicePayoutAmount is missing or fails to parse, while
		/// ExternalCurrencyId, DisplayName and IsDefault are optional.
		/// </summary>
		public static List<LandevoCurrency> ParseCurrencyFromList (List<object> currenciesObject)
		{
			List<LandevoCurrency> l_currencyList = null;
		
			if (currenciesObject != null) {
				l_currencyList = new List<LandevoCurrency> ();
			
				foreach (object o_currencyAsObject in currenciesObject) {
					if (o_currencyAsObject is Dictionary<string, object>) {
						LandevoCurrency l_currency = new LandevoCurrency ();
						Dictionary<string, object> l_currencyinfo = o_currencyAsObject as Dictionary<string, object>;
					
						if (l_currencyinfo.ContainsKey ("Id")) {
							int l_tryparse_id;
							// Convert.ToString followed by int.TryParse accepts both numbers and
							// numeric strings. For example, 123L or "123" gives 123, while 12.5
							// fails and the entry is skipped.
							bool l_parse_result = int.TryParse (Convert.ToString (l_currencyinfo ["Id"]), out l_tryparse_id);
							if (l_parse_result) {
								l_currency._id = l_tryparse_id;
							} else {
								continue;
							}
						} else {
							continue;
						}
					
						if (l_currencyinfo.ContainsKey ("ExternalCurrencyId")) {
							string l_currencyid = (string)l_currencyinfo ["ExternalCurrencyId"];
							l_currency._externalCurrencyId = l_currencyid;
						}
					
						if (l_currencyinfo.ContainsKey ("DisplayName")) {
							String l_displayName = (String)l_currencyinfo ["DisplayName"];
							l_currency._displayName = l_displayName;
						}
					
						if (l_currencyinfo.ContainsKey ("DevicePayoutAmount")) {
							double l_tryparse_payoutAmount = 0;
							// The same round trip through text turns 400 or "400" into 400.0. A
							// value that does not parse drops the whole currency.
							bool l_parse_result = double.TryParse (Convert.ToString (l_currencyinfo ["DevicePayoutAmount"]), out l_tryparse_payoutAmount);
							if (l_parse_result) {
								l_currency._payoutAmount = l_tryparse_payoutAmount;
							} 
							else {
								continue;
							}
						}
						else {
							continue;
						}
					
						if (l_currencyinfo.ContainsKey ("IsDefault")) {
							bool l_tryparse_isDefault;
							bool.TryParse (Convert.ToString (l_currencyinfo ["IsDefault"]), out l_tryparse_isDefault);
							l_currency._isDefault = l_tryparse_isDefault;
						}
					
						// Reached only after the Id and payout checks pass, so every listed
						// currency has both set from the payload.
						l_currencyList.Add (l_currency);
					}
				
				}
			}
		
			return l_currencyList;
		}
	
	}

	/// <summary>
	/// Equality and hash both use only Id, so Distinct or a HashSet with this comparer keeps the
	/// first offer for each Id.
	/// </summary>
	public class LandevoComparer : IEqualityComparer<LandevoOffer>
	{
		public LandevoComparer ()
		{
		}
	
		public bool Equals (LandevoOffer o1, LandevoOffer o2)
		{
			return o1.Id.Equals (o2.Id);
		}

		public int GetHashCode (LandevoOffer o)
		{
			return o.Id;
		}
	}
	
	/// <summary>
	/// Values start at 1. The parser casts any integer to this type, so an input like 7 becomes an
	/// unnamed value instead of being rejected.
	/// </summary>
	[Serializable]
	public enum PayoutConversion
	{
		CostPerInstall = 1,
		CostPerClick = 2,
		CostPerAction = 3
	}
	
	private int _id;
	private string _displayName = null;
	private bool _isFeatured;
	private string _smallIconUrl;
	private string _shortMessage;
	private string _fullMessage;
	private string _saveOfferUrl;
	
	/// <summary>
	/// PurchasePrice is required by the parser, so parsed offers always replace this -1.
	/// </summary>
	private double _purchasePrice = -1;
	/// <summary>
	/// Optional in parsing. If the key is present but its value is not numeric, this becomes 0,
	/// because double.TryParse writes 0 on failure.
	/// </summary>
	private double _publisherPayoutAmount = -1;
	
	/// <summary>
	/// Starts empty so Currencies is non-null even when the payload has no usable "Currencies"
	/// array.
	/// </summary>
	private List<LandevoCurrency> _currencies = new List<LandevoCurrency> ();
	private PayoutConversion _payoutConversionType = PayoutConversion.CostPerInstall;
	
	//Asset
	private Texture2D _texture;
	/// <summary>
	/// Multicast delegate holding every handler added and not yet removed. It is invoked only from
	/// the texture setter.
	/// </summary>
	private Action _textureChanged;

	public bool shouldDownloadTexture = true;

	private LandevoOffer ()
	{

	}
	
	public override string ToString ()
	{
		return string.Format ("[LandevoOffer: Id={0}, DisplayName={1}, IsFeatured={2}, SmallIconUrl={3}, PurchasePrice={4}, PublisherPayoutAmount={5}, ShortConversionActionMessage={6}, FullConversionActionMessage={7}, SaveOfferClickUrl={8}, Currencies={9}, PayoutConversionType={10}]", Id, DisplayName, IsFeatured, SmallIconUrl, PurchasePrice, PublisherPayoutAmount, ShortConversionActionMessage, FullConversionActionMessage, SaveOfferClickUrl, GetListCurrenciesAsString (), PayoutConversionType);
	}

	/// <summary>
	/// A leading newline and one line per currency place the list below the offer's label in
	/// ToString output.
	/// </summary>
	private string GetListCurrenciesAsString ()
	{
		StringBuilder l_currencyText = new StringBuilder ();
	
		l_currencyText.AppendLine ();
		foreach (LandevoCurrency l_currency in _currencies) {
			l_currencyText.Append (l_currency.ToString ());
			l_currencyText.AppendLine ();
		}
	
		return l_currencyText.ToString ();
	}

	public Texture2D texture {
		get {
			return _texture;
		}
			
		// Uses UnityEngine.Object's overloaded != operator, so assigning the same texture again
		// raises nothing. Handlers run synchronously after the field is updated, so they can read
		// the new value.
		set {
			if (_texture != value) {
				_texture = value;
				if (_textureChanged != null) {
					_textureChanged ();
				}
			}
		}
	}

	/// <summary>
	/// Null is ignored. Adding the same handler twice makes it run twice per change.
	/// </summary>
	public void AddTextureChangedHandler (Action handler)
	{
		if (handler != null) {
			_textureChanged += handler;
		}
	}

	/// <summary>
	/// Each call removes one registration of the handler; null is ignored.
	/// </summary>
	public void RemoveTextureChagedHandler (Action handler)
	{
		if (handler != null) {
			_textureChanged -= handler;
		}
	}

	public int Id {
		get {
			return this._id;	
		}
	}

	public string DisplayName {
		get {
			return this._displayName;
		}

	}

	public bool IsFeatured {
		get {
			return this._isFeatured;
		}
	}

	public string SmallIconUrl {
		get {
			return this._smallIconUrl;
		}
		
	}

	public double PurchasePrice {
		get {
			return this._purchasePrice;
		}
	}

	public double PublisherPayoutAmount {
		get {
			return this._publisherPayoutAmount;
		}
	}

	public string ShortConversionActionMessage {
		get {
			return this._shortMessage;
		}
	}

	public string FullConversionActionMessage {
		get {	
			return this._fullMessage;
		}
	}

	public string SaveOfferClickUrl {
		get {
			return this._saveOfferUrl;
		}
	}

	/// <summary>
	/// Returns the live list, not a copy, so edits by callers change the offer itself.
	/// </summary>
	public List<LandevoCurrency> Currencies {
		get {
			return this._currencies;
		}
	}

	public PayoutConversion PayoutConversionType {
		get {
			return this._payoutConversionType;
		}
	}


	/// <summary>
	/// Returns three offers with fixed values, all sharing the one currency list from
	/// CreateDummyCurrencies. Mutating that list through one offer's Currencies shows up on the
	/// other two.
	/// </summary>
	public static List<LandevoOffer> CreateDummyOffers ()
	{



		List<LandevoOffer.LandevoCurrency> l_currencyList = LandevoOffer.LandevoCurrency.CreateDummyCurrencies ();
		
		List<LandevoOffer> l_offerList = new List<LandevoOffer> ();
		
		LandevoOffer l_offer1 = new LandevoOffer ();
		l_offer1._id = 2345;
		l_offer1._displayName = "Zynga Poker";
		l_offer1._isFeatured = false;
		l_offer1._smallIconUrl = "http://img2.freeze.com/mobile/appicons/zyngapoker.jpg";
		// Float literals are widened to double, so PurchasePrice reads about 0.100000001490116
		// rather than exactly 0.1.
		l_offer1._purchasePrice = 0.1f;
		l_offer1._publisherPayoutAmount = 0.75f;
		l_offer1._shortMessage = "New heads-up Poker!";
		l_offer1._fullMessage = "Full message of New heads-up Poker!";
		l_offer1._saveOfferUrl = string.Empty;
		l_offer1._currencies = l_currencyList;
		l_offer1._payoutConversionType = PayoutConversion.CostPerInstall;
		l_offerList.Add (l_offer1);
		
		LandevoOffer l_offer2 = new LandevoOffer ();
		l_offer2._id = 345234;
		l_offer2._displayName = "Frisbee forever 2";
		l_offer2._isFeatured = true;
		l_offer2._smallIconUrl = "http://lh3.ggpht.com/Lm4qcPnAOm5vRHSl6CUKnWfCGFuY7ga-QHzYKqw1pqkiSZg6sW2nyPHKQq4o0rqcgBVIzJc2uDHQOei5Kv25lBg=s96";
		l_offer2._purchasePrice = 0.2f;
		l_offer2._publisherPayoutAmount = 0.45f; 
		l_offer2._shortMessage = "New Frisbee Forever!";
		l_offer2._fullMessage = "Explore new worlds in Frisbee Forever 2!";
		l_offer2._saveOfferUrl = string.Empty;
		l_offer2._currencies = l_currencyList;
		l_offer2._payoutConversionType = PayoutConversion.CostPerInstall;
		l_offerList.Add (l_offer2);
		
		LandevoOffer l_offer3 = new LandevoOffer ();
		l_offer3._id = 21352;
		l_offer3._displayName = "Bullettime";
		l_offer3._isFeatured = true;
		l_offer3._smallIconUrl = "http://lh6.googleusercontent.com/-sL1rdjFYVEM/AAAAAAAAAAI/AAAAAAAAAAA/-5jrdwHdJPA/s70-c-k/photo.jpg";
		l_offer3._purchasePrice = 0.2f;
		l_offer3._publisherPayoutAmount = 0.45f;
		l_offer3._shortMessage = "Not bullet time!";
		l_offer3._fullMessage = "Explore new worlds in Bycicle land!";
		l_offer3._saveOfferUrl = string.Empty;
		l_offer3._currencies = l_currencyList;
		l_offer3._payoutConversionType = PayoutConversion.CostPerInstall;
		l_offerList.Add (l_offer3);
		
		
		
		return l_offerList;

	}

	/// <summary>
	/// Returns null for a null list. Otherwise it keeps, in order, only objects with an integer Id,
	/// a non-empty DisplayName, a numeric PurchasePrice, a non-empty ShortConversionActionMessage
	/// and an integer PayoutConversionType. Any other entry is dropped without notice. Duplicate
	/// Ids are kept; LandevoComparer can remove them.
	/// </summary>
	public static List<LandevoOffer> ParseOffersFromList (List<object> resultObject)
	{
		List<LandevoOffer> l_offerList = null;
		
		if (resultObject != null) {
			l_offerList = new List<LandevoOffer> ();
			
			foreach (object o_offerAsObject in resultObject) {
				// Items that are not Dictionary<string, object> are skipped and do not affect the
				// rest.
				if (o_offerAsObject is Dictionary<string, object>) {
					LandevoOffer l_offer = new LandevoOffer ();
					Dictionary<string, object> l_offerdata = o_offerAsObject as Dictionary<string, object>;
					
					if (l_offerdata != null) {
						if (l_offerdata.ContainsKey ("Id")) {
							int l_tryparse_id;
							bool l_parse_result = int.TryParse (Convert.ToString (l_offerdata ["Id"]), out l_tryparse_id);
							if (l_parse_result) {
								l_offer._id = l_tryparse_id;
							}
							else {
								continue;
							}
						}
						else {
							continue;
						}
						
						if (l_offerdata.ContainsKey ("DisplayName")) {
							// A present but null or empty DisplayName drops the offer, the same as
							// a missing key.
							string l_displayname = (string)l_offerdata ["DisplayName"];
							if (!string.IsNullOrEmpty (l_displayname)) {
								l_offer._displayName = l_displayname;
							}
							else {
								continue;
							}
						}
						else {
							continue;
						}
						
						if (l_offerdata.ContainsKey ("IsFeatured")) {
							bool l_tryparse_isfeatured;
							// Optional; a present but unparsable value makes IsFeatured false.
							bool.TryParse (Convert.ToString (l_offerdata ["IsFeatured"]), out l_tryparse_isfeatured);
							l_offer._isFeatured = l_tryparse_isfeatured;
						}
						
						// SmallIconUrl, FullConversionActionMessage and SaveOfferClickUrl are
						// optional and taken as given, so they may be null or empty.
						if (l_offerdata.ContainsKey ("SmallIconUrl")) {
							string l_smallIconUrl = (string)l_offerdata ["SmallIconUrl"];
							l_offer._smallIconUrl = l_smallIconUrl;
						}
						
						if (l_offerdata.ContainsKey ("PurchasePrice")) {
							double l_tryparse_purchasePrice;
							bool l_parse_result = double.TryParse (Convert.ToString (l_offerdata ["PurchasePrice"]), out l_tryparse_purchasePrice);
							if (l_parse_result) {
								l_offer._purchasePrice = l_tryparse_purchasePrice;
							} else {
								continue;
							}
						} else {
							continue;
						}
						
						if (l_offerdata.ContainsKey ("PublisherPayoutAmount")) {
							double l_tryparse_publisherPayoutAmount;
							double.TryParse (Convert.ToString (l_offerdata ["PublisherPayoutAmount"]), out l_tryparse_publisherPayoutAmount);
							l_offer._publisherPayoutAmount = l_tryparse_publisherPayoutAmount;
						}
						
						if (l_offerdata.ContainsKey ("ShortConversionActionMessage")) {
							string l_shortMessage = (string)l_offerdata ["ShortConversionActionMessage"];	
							if (!string.IsNullOrEmpty (l_shortMessage)) {
								l_offer._shortMessage = l_shortMessage;
							} else {
								continue;
							}
						} else {
							continue;
						}
						
						if (l_offerdata.ContainsKey ("FullConversionActionMessage")) {
							string l_fullMessage = (string)l_offerdata ["FullConversionActionMessage"];
							l_offer._fullMessage = l_fullMessage;
						}
							
						if (l_offerdata.ContainsKey ("SaveOfferClickUrl")) {
							string l_saveOfferUrl = (string)l_offerdata ["SaveOfferClickUrl"];
							l_offer._saveOfferUrl = l_saveOfferUrl;
						}
						
						if (l_offerdata.ContainsKey ("PayoutConversionType")) {
							int l_tryparse_payoutConversionType;
							// The number is cast without a range check. For example, 2 gives
							// CostPerClick.
							bool l_parse_result = int.TryParse (Convert.ToString (l_offerdata ["PayoutConversionType"]), out l_tryparse_payoutConversionType);
							if (l_parse_result) {
								l_offer._payoutConversionType = (PayoutConversion)l_tryparse_payoutConversionType;
							} else {
								continue;
							}
						} else {
							continue;
						}
						
						object l_currenciesAsObject;
						
						// When the key is missing or is not an array, the offer keeps its empty
						// currency list. An array whose entries all fail validation yields an
						// empty list, and the offer is still kept.
						if (l_offerdata.TryGetValue ("Currencies", out l_currenciesAsObject)) {
							if (l_currenciesAsObject is List<object>) {
								List<LandevoOffer.LandevoCurrency> l_currencyList = LandevoOffer.LandevoCurrency.ParseCurrencyFromList ((List<object>)l_currenciesAsObject);
							
								if (l_currencyList != null) {
									l_offer._currencies = l_currencyList;
								} else {//error parsing currencies
									continue;
								}
							}
						}
						
						// Added only after every required field has passed, so any duplicate Ids
						// in the input stay in the result.
						l_offerList.Add (l_offer);
					
					}
				} else {
					continue;
				}
			}
		}
		return l_offerList;
	}
}
