/*
 * BitString pairs an integer length with an integer value. BitmapData copies a texture's pixels
 * once and then looks colors up by x and y.
 */
using UnityEngine;

struct BitString
{
    private int _lenVal;
    public int len
    {
        get { return _lenVal; }
        set { _lenVal = value; }
    }
    private int _valVal;
    public int val
    {
        get { return _valVal; }
        set
        {
            _valVal = value;
        }
    }
}



class BitmapData
{


    public int height;
    public int width;
	Color[] pixels;



	  public BitmapData(Texture2D texture)
      {
         height = texture.height;
          width = texture.width;
		Color[] pix=texture.GetPixels();
          pixels = pix;
      }
 

	public Color getPixelColor(int x, int y) 
	{
		// Out-of-range coordinates clamp to the nearest edge. The array runs row by row, so (2, 1)
		// in a 4-wide texture is index 6.
		if (x >= width) x = width - 1;
		if (y >= height) y = height - 1;
		if (x < 0) x = 0;
		if (y < 0) y = 0;
		return pixels[y * width + x];
	}



}
