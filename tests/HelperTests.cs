/*
 * Checks two helpers: ByteArray returns all written bytes in order on every GetAllBytes call, and
 * BitmapData reads a texture pixel by x and y, clamping coordinates that fall outside the texture.
 */
using UnityEngine;
using Xunit;

public class HelperTests
{
	[Fact]
	public void ByteArrayGivesBackEveryByteInOrderAfterEachRead()
	{
		ByteArray bytes = new ByteArray();
		bytes.writeByte(7);
		bytes.writeByte(255);
		Assert.Equal(new byte[] { 7, 255 }, bytes.GetAllBytes());
		bytes.writeByte(0);
		Assert.Equal(new byte[] { 7, 255, 0 }, bytes.GetAllBytes());
	}

	[Theory]
	[InlineData(1, 1, 1, 1)]
	[InlineData(2, 0, 2, 0)]
	[InlineData(-1, 1, 0, 1)]
	[InlineData(5, -3, 2, 0)]
	[InlineData(0, 9, 0, 1)]
	public void BitmapDataReadsPixelsByXYClampedAtTheEdges(int x, int y, int px, int py)
	{
		Texture2D texture = new Texture2D(3, 2);
		for (int i = 0; i < 3; i++)
			for (int j = 0; j < 2; j++)
				texture.SetPixel(i, j, new Color(i / 10f, j / 10f, 0, 1));
		// Each pixel's red and green hold its x and y in tenths, so the expected colour names the
		// pixel that was read. For example, (-1, 1) clamps to (0, 1) and (5, -3) clamps to (2, 0).
		Assert.Equal(new Color(px / 10f, py / 10f, 0, 1), new BitmapData(texture).getPixelColor(x, y));
	}
}
