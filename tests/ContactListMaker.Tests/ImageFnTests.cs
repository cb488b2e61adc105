/*
 * Checks ImageFn's scaling, which keeps width and height in proportion, and its cropping of a
 * rectangle from a bitmap.
 */
using System.Drawing;
using ImageFunction;
using Xunit;

namespace ContactListMaker.Tests
{
    public class ImageFnTests
    {
        [Fact]
        public void ResizeFitsTooLargeImageKeepingItsShape()
        {
            ImageFn fn = new ImageFn();

            // For 480x560 into 240x245, height limits the scale to 245/560 = 0.4375, and 480 ×
            // 0.4375 = 210.
            Assert.Equal(new Size(210, 245), fn.Resize(new Bitmap(480, 560), new Size(240, 245)).Size);
            // 800x400 into 200x200 scales by 200/800 = 0.25, which gives 200x100. The portrait
            // case mirrors this.
            Assert.Equal(new Size(200, 100), fn.ResizeImage(new Bitmap(800, 400), 200, 200).Size);
            Assert.Equal(new Size(100, 200), fn.ResizeImage(new Bitmap(400, 800), 200, 200).Size);
        }

        [Fact]
        public void CropReturnsTheAskedArea()
        {
            Bitmap source = new Bitmap(100, 80);
            source.SetPixel(10, 20, Color.Red);

            Bitmap crop = (Bitmap)new ImageFn().Crop(source, new Rectangle(10, 20, 30, 40));

            Assert.Equal(new Size(30, 40), crop.Size);
            // The crop's pixel (0,0) is the source pixel (10,20), the rectangle's corner.
            Assert.Equal(Color.Red.ToArgb(), crop.GetPixel(0, 0).ToArgb());
        }
    }
}
