// Stand-in for the native server's CxImgClass, on System.Drawing (libgdiplus under Mono): one
// picture per object. There are no GDI handles here: MakeBitmap hands out a number of its own that
// names a copy of the picture, and CreateFromBitmap takes such a number. Draw (a device context),
// SaveImg (a window) and LoadResource (a module's resources) need Windows and answer E_NOTIMPL.
// Rotate does not use bstrPara. An ICO file is written as one PNG image in an icon container.
namespace CalneDorServer
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Runtime.InteropServices;
	using CalneDor;

	[ClassInterface(ClassInterfaceType.None)]
	public class CxImgServer : CxImg, ICxImg2
	{
		private static readonly List<Bitmap> handles = new List<Bitmap>();
		private Bitmap picture;
		private string path;
		private ImageFormat pathFormat;
		private int useCount = 1;

		private Bitmap Picture => picture ?? throw new InvalidOperationException("The object holds no picture.");

		private static Bitmap Canvas(int width, int height, Color background, Action<Graphics> draw)
		{
			var canvas = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			using (Graphics graphics = Graphics.FromImage(canvas))
			{
				graphics.Clear(background);
				draw(graphics);
			}
			return canvas;
		}

		private static Bitmap Scaled(Image image, int width, int height)
		{
			// Tiling the source keeps the transparent outside from bleeding into the edges.
			using (var attributes = new ImageAttributes())
			{
				attributes.SetWrapMode(WrapMode.TileFlipXY);
				return Canvas(width, height, Color.Transparent, g => g.DrawImage(image, new Rectangle(0, 0, width, height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes));
			}
		}

		private static Bitmap Copy(Image image) => Scaled(image, image.Width, image.Height);

		private void Replace(Bitmap next)
		{
			picture?.Dispose();
			picture = next;
		}

		private void MapPixels(Func<int, Color> map)
		{
			for (int y = 0; y < Picture.Height; y++)
				for (int x = 0; x < Picture.Width; x++)
				{
					Color pixel = picture.GetPixel(x, y);
					Color mapped = map((int)Math.Round(0.299 * pixel.R + 0.587 * pixel.G + 0.114 * pixel.B));
					picture.SetPixel(x, y, Color.FromArgb(pixel.A, mapped));
				}
		}

		private void Write(string filePath, ImageFormat format)
		{
			if (!format.Equals(ImageFormat.Icon))
			{
				Picture.Save(filePath, format);
				return;
			}
			var png = new MemoryStream();
			Picture.Save(png, ImageFormat.Png);
			using (var writer = new BinaryWriter(File.Create(filePath)))
			{
				// ICONDIR (reserved, type 1, one image), then its entry (a size of 0 stands for 256).
				writer.Write((short)0);
				writer.Write((short)1);
				writer.Write((short)1);
				writer.Write((byte)picture.Width);
				writer.Write((byte)picture.Height);
				writer.Write((short)0);
				writer.Write((short)1);
				writer.Write((short)32);
				writer.Write((int)png.Length);
				writer.Write(22);
				png.WriteTo(writer.BaseStream);
			}
		}

		public void CreateFromBitmap(uint hBitmap, bool bTransparency)
		{
			if (hBitmap == 0 || hBitmap > handles.Count)
				throw new ArgumentException("Unknown bitmap handle " + hBitmap + ".");
			Replace(Copy(handles[(int)hBitmap - 1]));
		}

		public void LoadResource(long hRes, EWrlImgFormat eImgFormat, long hModule) => throw new NotImplementedException();

		public void ReSample(ushort sWidth, ushort sHeight) => Replace(Scaled(Picture, sWidth, sHeight));

		public void Draw(uint ulDC, short sX, short sY, ushort sCX, ushort sCY, bool bSmooth) => throw new NotImplementedException();

		public void AddRefCount() => useCount++;

		public void ReleaseCount()
		{
			if (--useCount == 0)
				Close();
		}

		public void AddText(string bstrText, string bstrFontName, uint nColor, short nFontSize, short nX, short nY)
		{
			using (Graphics graphics = Graphics.FromImage(Picture))
			using (var font = new Font(bstrFontName, nFontSize))
			using (var brush = new SolidBrush(ColorTranslator.FromWin32((int)nColor)))
				graphics.DrawString(bstrText, font, brush, nX, nY);
		}

		public void MixImg(string bstrImgPath1, string bstrImgPath2, short nX, short nY)
		{
			using (Image first = Image.FromFile(bstrImgPath1))
			using (Image second = Image.FromFile(bstrImgPath2))
			{
				Replace(Canvas(first.Width, first.Height, Color.Transparent, g =>
				{
					g.DrawImage(first, 0, 0, first.Width, first.Height);
					g.DrawImage(second, nX, nY, second.Width, second.Height);
				}));
				pathFormat = first.RawFormat;
			}
			path = bstrImgPath1;
		}

		public long MakeBitmap(uint hDC, bool bTransparency)
		{
			handles.Add(Copy(Picture));
			return handles.Count;
		}

		public void SaveImg(string bstrImgPath, uint nWnd, short nLeft, short nTop, short nRight, short nBottom) => throw new NotImplementedException();

		public void GrayScale() => MapPixels(luminance => Color.FromArgb(luminance, luminance, luminance));

		public void Threshold(ushort nLevel) => MapPixels(luminance => luminance >= nLevel ? Color.White : Color.Black);

		public string GetBase64Code(ushort nWidth, ushort nHeight)
		{
			int width = nWidth == 0 ? Picture.Width : nWidth, height = nHeight == 0 ? Picture.Height : nHeight;
			using (Bitmap scaled = Scaled(Picture, width, height))
			using (var png = new MemoryStream())
			{
				scaled.Save(png, ImageFormat.Png);
				return Convert.ToBase64String(png.ToArray());
			}
		}

		public CxImg Rotate(float angle, string bstrPara)
		{
			double radians = angle * Math.PI / 180, cos = Math.Abs(Math.Cos(radians)), sin = Math.Abs(Math.Sin(radians));
			int width = (int)Math.Round(Picture.Width * cos + Picture.Height * sin), height = (int)Math.Round(Picture.Width * sin + Picture.Height * cos);
			return new CxImgServer
			{
				picture = Canvas(width, height, Color.Transparent, g =>
				{
					g.TranslateTransform(width / 2f, height / 2f);
					g.RotateTransform(angle);
					g.DrawImage(picture, -picture.Width / 2f, -picture.Height / 2f, picture.Width, picture.Height);
				}),
			};
		}

		public void Save() => Write(path ?? throw new InvalidOperationException("The picture has no file: MixImg gives it one."), pathFormat);

		public void SaveAs(string bstrFilePath, EWrlImgFormat eImgFormat)
		{
			ImageFormat[] formats = { null, ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Icon, ImageFormat.Tiff };
			if ((int)eImgFormat <= 0 || (int)eImgFormat >= formats.Length)
				throw new ArgumentException("No image format " + eImgFormat + " to save in.");
			Write(bstrFilePath, formats[(int)eImgFormat]);
		}

		public void Close() => Replace(null);

		public void Crop(ushort nLeft, ushort nTop, ushort nWidth, ushort nHeight, uint nBKColor, bool bTransparency)
		{
			Color background = bTransparency ? Color.Transparent : ColorTranslator.FromWin32((int)nBKColor);
			Replace(Canvas(nWidth, nHeight, background, g => g.DrawImage(Picture, -nLeft, -nTop, Picture.Width, Picture.Height)));
		}
	}
}
