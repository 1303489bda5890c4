/*
 * Checks the three Landevo JSON readers, which give null for input they reject. Also checks
 * de-duplication of offers by Id and the notice sent when an offer's texture changes.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LandevoTests
{
	/// <summary>
	/// Offer 12 gives its Id as a string and offer 13 lacks DisplayName. Offer 11's second currency
	/// carries only an Id. The tests expect offer 12 to be kept, while offer 13 and that currency
	/// are dropped.
	/// </summary>
	const string OffersJson = @"{""TotalOfferCount"": 5, ""Offers"": [
		{""Id"": 11, ""DisplayName"": ""First"", ""PurchasePrice"": 0.5, ""ShortConversionActionMessage"": ""Install"", ""PayoutConversionType"": 2,
			""Currencies"": [{""Id"": 7, ""DisplayName"": ""Gold"", ""DevicePayoutAmount"": 40, ""IsDefault"": false}, {""Id"": 8}]},
		{""Id"": ""12"", ""DisplayName"": ""Second"", ""PurchasePrice"": 1, ""ShortConversionActionMessage"": ""Play"", ""PayoutConversionType"": 1},
		{""Id"": 13, ""PurchasePrice"": 1, ""ShortConversionActionMessage"": ""No name"", ""PayoutConversionType"": 1}]}";

	[Fact]
	public void SessionIdComesFromSessionAndDeviceIdFromTheTopLevel()
	{
		// The device id inside Session (9) is expected to lose to the top-level string "456". The
		// missing offerwall flag is expected to read as true.
		LandevoSessionResponse session = LandevoSessionResponse.DeserializeJsonSession(@"{""Session"": {""SessionId"": 123, ""LandevoDeviceId"": 9}, ""LandevoDeviceId"": ""456""}");

		Assert.Equal(123, session.SessionId);
		Assert.Equal(456, session.LandevoDeviceId);
		Assert.True(session.IsAfppOfferwallEnabled);
		Assert.Null(LandevoSessionResponse.DeserializeJsonSession(@"{""Session"": {}, ""LandevoDeviceId"": 456}"));
		Assert.Null(LandevoSessionResponse.DeserializeJsonSession("not json"));
	}

	[Fact]
	public void OffersLackingARequiredFieldAreDropped()
	{
		LandevoQualifiedOffersResponse response = LandevoQualifiedOffersResponse.DeserializeJsonOffers(OffersJson);

		// TotalOfferCount is taken as sent (5), not as the count of the 2 offers kept.
		Assert.Equal(5, response.TotalOfferCount);
		Assert.Equal(new[] { 11, 12 }, response.Offers.Select(o => o.Id));
		LandevoOffer first = response.Offers[0];
		Assert.Equal(0.5, first.PurchasePrice);
		Assert.Equal(LandevoOffer.PayoutConversion.CostPerClick, first.PayoutConversionType);
		LandevoOffer.LandevoCurrency gold = Assert.Single(first.Currencies);
		Assert.Equal(7, gold.Id);
		Assert.Equal("Gold", gold.DisplayName);
		Assert.Equal(40, gold.DevicePayoutAmount);
		Assert.False(gold.IsDefault);
		Assert.Empty(response.Offers[1].Currencies);
	}

	[Fact]
	public void ComparerRemovesARepeatedId()
	{
		List<LandevoOffer> offers = LandevoQualifiedOffersResponse.DeserializeJsonOffers(OffersJson).Offers;
		offers.AddRange(LandevoQualifiedOffersResponse.DeserializeJsonOffers(OffersJson).Offers);

		// Distinct keeps the first offer for each Id, so the doubled list shrinks back to 11, 12.
		Assert.Equal(new[] { 11, 12 }, offers.Distinct(new LandevoOffer.LandevoComparer()).Select(o => o.Id));
	}

	[Fact]
	public void RedeemBalanceNeedsAReceiptId()
	{
		Assert.Equal("r-1", LandevoRedeemBalanceResponse.DeserializeJsonRedeemBalance(@"{""ReceiptId"": ""r-1""}").ReceiptId);
		// An empty ReceiptId counts as missing.
		Assert.Null(LandevoRedeemBalanceResponse.DeserializeJsonRedeemBalance(@"{""ReceiptId"": """"}"));
		Assert.Null(LandevoRedeemBalanceResponse.DeserializeJsonRedeemBalance("{}"));
	}

	[Fact]
	public void TextureChangedHandlersRunOnlyOnANewTexture()
	{
		LandevoOffer offer = LandevoOffer.CreateDummyOffers()[0];
		int changes = 0;
		offer.AddTextureChangedHandler(() => changes++);
		Texture2D texture = new Texture2D(1, 1);

		offer.texture = texture;
		// Assigning the same texture again is expected not to run the handler a second time.
		offer.texture = texture;

		Assert.Equal(1, changes);
		Assert.Same(texture, offer.texture);
	}
}
