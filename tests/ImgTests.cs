/*
 * Checks CxImgClass editing by drawing small solid-colour PNGs into a per-instance temp folder,
 * mixing them, and reading each result back through SaveAs as a System.Drawing bitmap. Every step
 * of EditsThePicture works on the picture left by the step before, so the expected pixels depend
 * on that order.
 */
namespace CalneDor.Tests
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using Xunit;

	public class ImgTests : RegisteredTests
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

		public ImgTests()
		{
			Directory.CreateDirectory(folder);
		}

		private string Png(string name, int width, int height, Color color)
		{
			string path = Path.Combine(folder, name);
			using (var bitmap = new Bitmap(width, height))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
					graphics.Clear(color);
				bitmap.Save(path, ImageFormat.Png);
			}
			return path;
		}

		private CxImgClass Mixed()
		{
			var img = new CxImgClass();
			// The 2x2 blue picture is drawn onto the 4x4 red one at (1,1), so blue covers pixels 1
			// to 2 in each direction. Pixel (0,0) stays red and (2,2) is blue.
			img.MixImg(Png("red.png", 4, 4, Color.Red), Png("blue.png", 2, 2, Color.Blue), 1, 1);
			return img;
		}

		private Bitmap Saved(CxImg img)
		{
			string path = Path.Combine(folder, Guid.NewGuid() + ".png");
			img.SaveAs(path, EWrlImgFormat.IMGFORMAT_PNG);
			// Loading from a copy of the bytes leaves the saved file unlocked. The MemoryStream is
			// not disposed because the Bitmap keeps reading from it.
			return new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
		}

		[Fact]
		public void EditsThePicture()
		{
			CxImgClass img = Mixed();
			Bitmap mixed = Saved(img);
			Assert.Equal(Color.Red.ToArgb(), mixed.GetPixel(0, 0).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), mixed.GetPixel(2, 2).ToArgb());

			img.GrayScale();
			// 255 × 0.299 ≈ 76, which is red's weight in the usual luma formula.
			Assert.Equal(Color.FromArgb(76, 76, 76).ToArgb(), Saved(img).GetPixel(0, 0).ToArgb());
			// Threshold 50 turns red's gray of 76 into white. Blue's gray, about 255 × 0.114 ≈ 29,
			// falls below it and turns black.
			img.Threshold(50);
			Bitmap binary = Saved(img);
			Assert.Equal(Color.White.ToArgb(), binary.GetPixel(0, 0).ToArgb());
			Assert.Equal(Color.Black.ToArgb(), binary.GetPixel(2, 2).ToArgb());

			// A 4x3 crop taken at (2,2) from a 4x4 picture overhangs its edge. Pixel (0,0) comes
			// from the black (2,2); pixel (3,2) lies outside the source, so it gets the fill
			// colour 0x0000FF00, which reads back as Lime.
			img.Crop(2, 2, 4, 3, 0x0000FF00, false);
			Bitmap cropped = Saved(img);
			Assert.Equal(new Size(4, 3), cropped.Size);
			Assert.Equal(Color.Black.ToArgb(), cropped.GetPixel(0, 0).ToArgb());
			Assert.Equal(Color.Lime.ToArgb(), cropped.GetPixel(3, 2).ToArgb());

			img.ReSample(8, 6);
			Assert.Equal(new Size(8, 6), Saved(img).Size);
			img.Close();
			// Once the picture is closed, any further edit must throw.
			Assert.ThrowsAny<Exception>(() => img.GrayScale());
		}

		[Fact]
		public void RotatesIntoANewPictureThatFits()
		{
			var img = new CxImgClass();
			img.MixImg(Png("wide.png", 6, 2, Color.Red), Png("dot.png", 1, 1, Color.Blue), 0, 0);
			// Rotate returns a new picture sized to fit the turned image, 6x2 becoming 2x6, and
			// leaves the original unchanged.
			CxImg turned = img.Rotate(90, "");
			Assert.Equal(new Size(2, 6), Saved(turned).Size);
			Assert.Equal(new Size(6, 2), Saved(img).Size);
		}

		[Fact]
		public void GivesBase64PngAndBitmapHandles()
		{
			CxImgClass img = Mixed();
			// GetBase64Code resizes the picture to the given 10x5 and encodes it as PNG.
			var png = new Bitmap(new MemoryStream(Convert.FromBase64String(img.GetBase64Code(10, 5))));
			Assert.Equal(new Size(10, 5), png.Size);
			Assert.Equal(ImageFormat.Png, png.RawFormat);

			var copy = new CxImgClass();
			// The handle from MakeBitmap is passed as a uint. The copy's pixel (1,1) is blue from
			// the mix, while uint.MaxValue is refused.
			copy.CreateFromBitmap((uint)img.MakeBitmap(0, false), false);
			Assert.Equal(Color.Blue.ToArgb(), Saved(copy).GetPixel(1, 1).ToArgb());
			Assert.ThrowsAny<Exception>(() => copy.CreateFromBitmap(uint.MaxValue, false));
		}
	}
}
