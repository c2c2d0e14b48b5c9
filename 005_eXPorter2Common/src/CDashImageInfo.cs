using System;

using System.Runtime.Serialization;                // for DataMember
using System.Web.UI.WebControls;

namespace eXPorter2Common
{
    /// <summary>
    /// An image URL with its natural size in pixels. A null dimension means the size is unknown.
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class CDashImageInfo_data
    {
        public string url;
        public int? width;
        public int? height;

        public CDashImageInfo_data(string url, int? width, int? height)
        {
            this.url = url;
            this.width = width;
            this.height = height;
        }
    }


    [System.Serializable]
    public class CDashImageInfo
    {
        public CDashImageInfo_data data;

        public CDashImageInfo(string url, int? width, int? height)
        {
            data = new CDashImageInfo_data(url, width, height);
        }

        /// <summary>
        /// Applies the stored image data to img, using the same rules as the static overload.
        /// </summary>
        public void ApplyTo(System.Web.UI.WebControls.Image img, int? dstWidth, int? dstHeight)
        {
            ApplyTo(data, img, dstWidth, dstHeight);
        }

        /// <summary>
        /// The URL is always set. The size is set only when both natural dimensions are known and
        /// at least one limit is given; otherwise the control keeps whatever Width and Height it
        /// already had.
        /// </summary>
        public static void ApplyTo(CDashImageInfo_data data, System.Web.UI.WebControls.Image img, int? dstWidth, int? dstHeight)
        {
            img.ImageUrl = data.url;

            if (data.width.HasValue && data.height.HasValue)
            {
                if (dstWidth.HasValue || dstHeight.HasValue)
                {
                    int srcWidth = data.width.Value;
                    int srcHeight = data.height.Value;

                    // fit to the available space

                    int imgLength; // actual image dimensions, as they will be drawn
                    int imgWidth;
                    int imgHeight;

                    // With both limits, the image is fitted inside the box. With one limit, only
                    // that side is constrained and the other side follows the aspect ratio.
                    if (dstWidth.HasValue && dstHeight.HasValue)
                    {
                        imgLength = dstWidth.Value;
                        imgHeight = dstHeight.Value;
                        FitBoth(srcWidth, srcHeight, ref imgLength, ref imgHeight);
                    }
                    else if (dstWidth.HasValue)
                    {
                        imgLength = dstWidth.Value;
                        FitWidth(srcWidth, srcHeight, ref imgLength, out imgHeight);
                    }
                    else
                    {
                        imgHeight = dstHeight.Value;
                        FitHeight(srcWidth, srcHeight, out imgLength, ref imgHeight);
                    }

                    imgWidth = imgLength;

                    img.Width = new Unit(imgWidth, UnitType.Pixel);
                    img.Height = new Unit(imgHeight, UnitType.Pixel);// Unit is always 'px'
                }
            }
        }


        // logo_width  -- max width of the image
        // logo_height -- max height of the image
        // width       -- actual image natural width
        // height      -- actual image natural height
        // draw_width  -- width  of the image after adjusting it to fit inside logo
        // draw_height -- height of the image after adjusting it to fit inside logo

        #region FitXYZ

        static private void FitWidth(int srcWidth, int srcHeight, ref int draw_width, out int draw_height)
        {
            // Images that are already narrow enough are kept at natural size and never scaled up.
            // Example: 800x600 fitted to width 400 gives 400x300.
            if (srcWidth <= draw_width)
            {
                draw_height = srcHeight;
                draw_width = srcWidth;
            }
            else
            {
                double ratio = (double)srcWidth / (double)srcHeight;

                int new_draw_width = draw_width;
                int new_draw_height = (int)(new_draw_width / ratio);

                draw_width = new_draw_width;
                draw_height = new_draw_height;
            }
        }

        static private void FitHeight(int srcWidth, int srcHeight, out int draw_width, ref int draw_height)
        {
            // Images that are already short enough are kept at natural size. Example: 800x600
            // fitted to height 300 gives 400x300.
            if (srcHeight <= draw_height)
            {
                draw_height = srcHeight;
                draw_width = srcWidth;
            }
            else
            {
                double ratio = (double)srcWidth / (double)srcHeight;

                int new_draw_height = draw_height;
                int new_draw_width = (int)(new_draw_height * ratio);

                draw_width = new_draw_width;
                draw_height = new_draw_height;
            }
        }

        /// <summary>
        /// Scales the image down to fit inside draw_width by draw_height, keeping its aspect ratio.
        /// Images that already fit are never enlarged.
        /// </summary>
        static private void FitBoth(int srcWidth, int srcHeight, ref int draw_width, ref int draw_height)
        {
            //get map width and height and adjust to logo if it is larger
            if (srcWidth <= draw_width && srcHeight <= draw_height)
            {
                draw_height = srcHeight;
                draw_width = srcWidth;
            }
            else
            {
                double ratio = (double)srcWidth / (double)srcHeight;

                // When both sides are too large, the image is first fitted to the width. If the
                // height still overflows, it is refitted to the height. Example: 1000x1000 in a
                // 400x200 box gives 400x400 by width, which is too tall, so the result is 200x200.
                if (srcHeight > draw_height && srcWidth > draw_width)//if image's width and height are larger than logo's return with width
                {
                    int new_draw_width = draw_width;
                    int new_draw_height = (int)(new_draw_width / ratio);

                    if (new_draw_height > draw_height)
                    {
                        int old1 = draw_height;
                        draw_width = (int)(old1 * ratio);
                        draw_height = old1;
                    }
                    else
                    {
                        draw_width = new_draw_width;
                        draw_height = new_draw_height;
                    }
                    //at this point, logo's image sizes is smaller than the size of the logo file, so it can be returned
                }
                else if (srcWidth > draw_width)//adjust the draw
                {
                    //image is too wide for logo
                    int old1 = draw_width;
                    // Only the width overflows, so scaling to the width keeps the height within
                    // its limit as well.
                    int old2 = (int)(old1 / ratio);

                    draw_width = old1;
                    draw_height = old2;
                }
                else if (srcHeight > draw_height)
                {
                    int old1 = draw_height;
                    // Only the height overflows, so scaling to the height keeps the width within
                    // its limit as well.
                    int old2 = (int)(old1 * ratio);

                    draw_width = old2;
                    draw_height = old1;
                }
            }
        }

        #endregion
    }
}
