/*
 * Image helpers built on System.Drawing. They crop, scale to fit inside a box, scale so the longer
 * edge matches a target, and save as JPEG at a chosen quality. Resize is the one ReadBlobFile
 * uses; SaveJpeg finds the JPEG encoder through getEncoderInfo.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ImageFunction
{
    public class ImageFn
    {
        public System.Drawing.Image Crop(System.Drawing.Image img, Rectangle cropArea)
        {
            // The area is taken from a full copy of the image, in pixels; only the copy is
            // disposed, and the caller keeps ownership of img.
            Bitmap bmpImage = new Bitmap(img);
            Bitmap bmpCrop = bmpImage.Clone(cropArea,
            bmpImage.PixelFormat);
            bmpImage.Dispose();
            return bmpCrop;
        }


        /// <summary>
        /// Scales by the smaller of the two width and height ratios, so the result fits inside size
        /// with its aspect ratio kept. It can also enlarge an image smaller than size. The caller
        /// owns and must dispose the returned bitmap.
        /// </summary>
        public System.Drawing.Image Resize(System.Drawing.Image imgToResize, Size size) 
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            if (nPercentH < nPercentW)
              nPercent = nPercentH;
            else
              nPercent = nPercentW;

            // The int casts truncate: 333×500 into 240×245 uses 0.49, which gives 163.17 and so a
            // width of 163, and a height of 245.
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }

       
              public Bitmap ResizeImage(Bitmap mg, int width, int height)
              {

                  #region Definitions
                  Size imageSize = new Size(width, height); // declare target size

                  double ratio = 0;
                  double pH = 0.0;
                  double pW = 0.0;
                  bool Height_is_greater = false;
                  bool Width_is_greater = false;

                  Bitmap smallImage = new Bitmap(imageSize.Width, imageSize.Height); // create a bitmap at target size
                  #endregion

                  // first, determine which edge is the problem
                  if ((mg.Width / Convert.ToDouble(imageSize.Width)) > (mg.Height / Convert.ToDouble(imageSize.Height)))
                  {  // the width is the problem
                      ratio = Convert.ToDouble(mg.Width) / Convert.ToDouble(imageSize.Width);
                      Width_is_greater = true;
                  }
                  else
                  {
                      ratio = Convert.ToDouble(mg.Height) / Convert.ToDouble(imageSize.Height);
                      Height_is_greater = true;
                  }

                  // calculate new image dimensions. 
                  //        cast to int causes loss of precision and therefore distortion.
                  pH = Math.Ceiling(mg.Height / ratio);
                  // Ceiling rounds up, so the other edge is never a pixel short of the scaled
                  // size.
                  pW = Math.Ceiling(mg.Width / ratio);

                  Size workingSize = new Size((int)pW, (int)pH);

                  // The bitmap made at the target size is replaced by one sized to the scaled
                  // image.
                  smallImage.Dispose();
                  if (Width_is_greater == true)
                  {
                      smallImage = new Bitmap(imageSize.Width, workingSize.Height);
                      Width_is_greater = false;
                  }

                  if (Height_is_greater == true)
                  {
                      smallImage = new Bitmap(workingSize.Width, imageSize.Height);
                      Height_is_greater = false;
                  }

                  // get graphic context, target bitmap
                  Graphics g = Graphics.FromImage(smallImage);

                  // set graphic quality to high
                  g.SmoothingMode = SmoothingMode.HighQuality;
                  g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                  g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                  // create a rectangle representing the destination bitmap
                  Rectangle rectDestination = new Rectangle(0, 0, workingSize.Width, workingSize.Height);

                  // Draws the whole source into the working rectangle, which fills the new bitmap.
                  g.DrawImage(mg, rectDestination, 0, 0, mg.Width, mg.Height, GraphicsUnit.Pixel);
                  g.Dispose();

                  return smallImage;
              }
       
        private void SaveJpeg(string path, Bitmap img, long quality)
       {
          // Quality is the JPEG encoder's 0–100 setting.
          EncoderParameter qualityParam = new EncoderParameter(Encoder.Quality, quality);
          ImageCodecInfo jpegCodec = this.getEncoderInfo("image/jpeg");

          // Returns without saving when no JPEG encoder is installed.
          if (jpegCodec == null)
             return;

          EncoderParameters encoderParams = new EncoderParameters(1);
          encoderParams.Param[0] = qualityParam;
          img.Save(path, jpegCodec, encoderParams);
       }

   /// <summary>
   /// Returns the first installed encoder whose MIME type matches exactly, or null.
   /// </summary>
   private ImageCodecInfo getEncoderInfo(string mimeType)
       {
          ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
          for (int j = 0; j < encoders.Length; ++j)
          {
             if (encoders[j].MimeType == mimeType)
                return encoders[j];
          }
          return null;
       }
    }
}
