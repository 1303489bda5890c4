/*
 * Copies a texture's pixels once at construction and reads colors by coordinate, clamping outside
 * coordinates to the nearest edge.
 */
using UnityEngine;

public class BitmapData
{
    public int width;
    public int height;

    Color[] pixels;

    public BitmapData(Texture2D texture)
    {
        height = texture.height;
        width = texture.width;
        pixels = texture.GetPixels();
    }

    public Color getPixelColor(int x, int y)
    {
        if (x >= width) x = width - 1;
        if (y >= height) y = height - 1;

        if (x < 0) x = 0;
        if (y < 0) y = 0;

        // Row-major lookup: with width 4, (5,-1) clamps to (3,0), giving index 3.
        return pixels[y * width + x];
    }
}
