/*
 * Checks BitmapData's clamping at the edges, and that ByteArray keeps appending after GetAllBytes.
 */
using UnityEngine;
using Xunit;

public class BitmapDataTests
{
	[Fact]
	public void PixelColorClampsAtTheEdges()
	{
		Texture2D texture = new Texture2D(4, 2);
		Color[] colors = new Color[8];
		for (int i = 0; i < colors.Length; i++)
			colors[i] = new Color(i, 0, 0, 1);
		texture.SetPixels(colors);
		BitmapData bitmap = new BitmapData(texture);

		// Pixel i has red i and row 1 starts at index 4. So (2,1) is 4+2=6, (5,1) clamps x to 3
		// for 7, and (9,9) clamps to the last pixel.
		Assert.Equal(6, bitmap.getPixelColor(2, 1).r);
		Assert.Equal(7, bitmap.getPixelColor(5, 1).r);
		Assert.Equal(0, bitmap.getPixelColor(-1, -3).r);
		Assert.Equal(7, bitmap.getPixelColor(9, 9).r);
	}

	[Fact]
	public void ByteArrayKeepsAppendingAfterGetAllBytes()
	{
		ByteArray bytes = new ByteArray();
		bytes.writeByte(1);
		bytes.writeByte(2);

		Assert.Equal(new byte[] { 1, 2 }, bytes.GetAllBytes());
		bytes.writeByte(3);
		Assert.Equal(new byte[] { 1, 2, 3 }, bytes.GetAllBytes());
	}
}
