/*
 * Scales an image to fit inside a rectangle's width and height while keeping its aspect ratio.
 */
using System.Drawing;

namespace MetroFramework
{
    internal class MetroImage
    {
        public static Image ResizeImage(Image imgToResize, Rectangle maxOffset)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;
            nPercentW = ((float)maxOffset.Width / sourceWidth);
            nPercentH = ((float)maxOffset.Height / sourceHeight);

            // The smaller ratio wins so both sides fit: 200x100 into 50x50 gives 0.25 and 0.5,
            // hence 0.25 and a 50x25 result.
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            return imgToResize.GetThumbnailImage(destWidth, destHeight, null, System.IntPtr.Zero);
        }
    }
}
