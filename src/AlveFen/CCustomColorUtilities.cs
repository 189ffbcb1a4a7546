/*
 * Recolours an image so that its tinted parts follow the current theme's selected border colour.
 * Pixels whose channels are all nonzero are scaled per channel; the others are copied unchanged.
 */
using MetroFramework;
using System.Drawing;

namespace AlveFen
{
    public static class CCustomColorUtilities
    {
        public static Bitmap ResourceToCurrentSyle(Image oImage)
        {
            // Works on a new Bitmap copy, so the caller's image is not modified.
            Bitmap bmp = new Bitmap(oImage);
            for (int i = 0; i < bmp.Width; i++)
            {
                for (int j = 0; j < bmp.Height; j++)
                {
                    Color pixelColorOrig = bmp.GetPixel(i, j);
                    // A zero in any channel skips the pixel, which also keeps the divisions below
                    // from dividing by zero.
                    if (pixelColorOrig.R != 0 && pixelColorOrig.G != 0 && pixelColorOrig.B != 0)
                    {
                        Color colorByTheme = CustomTheme.Element_BorderColor_Selected;
                        // Each channel is rescaled by reference over pixel value. A pixel of
                        // exactly (51,204,255) becomes the theme colour itself, and a red of 102
                        // gives half the theme red.
                        double rr = 51d / pixelColorOrig.R;
                        double gg = 204d / pixelColorOrig.G;
                        double bb = 255d / pixelColorOrig.B;
                        int rInt = (int)(rr * colorByTheme.R);
                        int gInt = (int)(gg * colorByTheme.G);
                        int bInt = (int)(bb * colorByTheme.B);

                        // Results are never negative, so only the upper bound needs clamping.
                        if (rInt > 255) rInt = 255;
                        if (gInt > 255) gInt = 255;
                        if (bInt > 255) bInt = 255;

                        Color newColor = Color.FromArgb(pixelColorOrig.A, rInt, gInt, bInt);
                        bmp.SetPixel(i, j, newColor);
                    }
                }
            }
            return bmp;
        }
    }
}
