// Stand-in for Android.Graphics, Android.Graphics.Drawables, Android.Media (ExifInterface) and
// Android.Content.Res.ColorStateList: colours, paints and bitmaps as plain data. A Bitmap keeps its
// encoded bytes and its size; PNG and JPEG sizes are read from the file header.
using System;
using System.Globalization;
using System.IO;

namespace Android.Graphics
{
	public struct Color
	{
		public byte A, R, G, B;

		public Color(int r, int g, int b) : this(r, g, b, 255) { }
		public Color(int r, int g, int b, int a) { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }
		public Color(int argb) : this((argb >> 16) & 0xff, (argb >> 8) & 0xff, argb & 0xff, (argb >> 24) & 0xff) { }

		public static Color Black => new Color(0, 0, 0);
		public static Color White => new Color(255, 255, 255);

		public static implicit operator int(Color c) => (c.A << 24) | (c.R << 16) | (c.G << 8) | c.B;

		/// <summary>Parses #RRGGBB or #AARRGGBB; anything else throws, as Android does.</summary>
		public static Color ParseColor(string colorString)
		{
			// Only the hex forms are read here; Android also accepts colour names such as red or
			// gray.
			if (colorString == null || colorString.Length < 7 || colorString[0] != '#'
				|| !uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v))
				throw new ArgumentException("Unknown color");
			if (colorString.Length == 7)
				v |= 0xff000000;
			else if (colorString.Length != 9)
				throw new ArgumentException("Unknown color");
			return new Color(unchecked((int)v));
		}

		public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
	}

	public class Point : Java.Lang.Object
	{
		public Point() { }
		public Point(int x, int y) { X = x; Y = y; }
		public int X { get; set; }
		public int Y { get; set; }
	}

	public class Rect : Java.Lang.Object { }

	public class Typeface : Java.Lang.Object
	{
		internal string Name;
		public static Typeface DefaultBold { get; } = new Typeface { Name = "default-bold" };

		/// <summary>The named font from the app's assets; fonts themselves are not drawn here.</summary>
		public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface { Name = path };
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

	public class Paint : Java.Lang.Object
	{
		public sealed class Style
		{
			public static readonly Style Fill = new Style(), Stroke = new Style(), FillAndStroke = new Style();
		}

		internal Style PaintStyle = Style.Fill;
		internal Typeface Typeface;
		public Color Color { get; set; }
		public bool AntiAlias { get; set; }
		public void SetStyle(Style style) => PaintStyle = style;
		public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;
	}

	public class Matrix : Java.Lang.Object
	{
		internal float Rotation;
		public bool PostRotate(float degrees) { Rotation = (Rotation + degrees) % 360; return true; }
	}

	public class Bitmap : Java.Lang.Object
	{
		public sealed class CompressFormat
		{
			public static readonly CompressFormat Png = new CompressFormat(), Jpeg = new CompressFormat();
		}

		internal byte[] Data;
		public int Width { get; internal set; }
		public int Height { get; internal set; }
		public bool IsRecycled { get; private set; }

		/// <summary>Writes the image to the stream (the bytes it was decoded from).</summary>
		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			if (IsRecycled || Data == null)
				return false;
			stream.Write(Data, 0, Data.Length);
			return true;
		}

		/// <summary>A new bitmap of the given part of source, turned by the matrix (quarter turns swap width and height).</summary>
		public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
		{
			if (x < 0 || y < 0 || x + width > source.Width || y + height > source.Height)
				throw new ArgumentException("x + width must be <= bitmap.width()");
			bool turned = m != null && Math.Abs(m.Rotation % 180) == 90;
			// No pixels are cut or turned here: the result shares the source's bytes, so Compress
			// writes the whole original image, unlike Android.
			return new Bitmap { Data = source.Data, Width = turned ? height : width, Height = turned ? width : height };
		}

		protected override void Dispose(bool disposing) { IsRecycled = true; Data = null; }
	}

	public class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public int InSampleSize { get; set; }
		}

		public static Bitmap DecodeFileDescriptor(Java.IO.FileDescriptor fd, Rect outPadding, Options opts)
			=> DecodeByteArray(File.ReadAllBytes(fd.Path), 0, (int)new FileInfo(fd.Path).Length, opts);

		public static Bitmap DecodeStream(Stream stream)
		{
			var ms = new MemoryStream();
			stream.CopyTo(ms);
			return DecodeByteArray(ms.ToArray(), 0, (int)ms.Length);
		}

		/// <summary>Null when the bytes are not a PNG or JPEG image, as on Android.</summary>
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts = null)
		{
			var bytes = new byte[length];
			Array.Copy(data, offset, bytes, 0, length);
			// Only PNG and JPEG headers are read here, so GIF, WebP or BMP bytes give null, though
			// Android decodes them.
			if (!ReadSize(bytes, out int w, out int h))
				return null;
			// Any sample size divides the size as given, e.g. a width of 4000 with 3 gives 1333,
			// whereas Android rounds the sample down to a power of 2 (here 2, giving 2000).
			int sample = Math.Max(1, opts?.InSampleSize ?? 1);
			return new Bitmap { Data = bytes, Width = Math.Max(1, w / sample), Height = Math.Max(1, h / sample) };
		}

		static bool ReadSize(byte[] b, out int w, out int h)
		{
			w = h = 0;
			if (b.Length > 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
			{
				w = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
				h = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
				return true;
			}
			if (b.Length > 4 && b[0] == 0xFF && b[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < b.Length && b[i] == 0xFF)
				{
					int marker = b[i + 1], len = (b[i + 2] << 8) | b[i + 3];
					if (marker >= 0xC0 && marker <= 0xC3)
					{
						h = (b[i + 5] << 8) | b[i + 6];
						w = (b[i + 7] << 8) | b[i + 8];
						return true;
					}
					i += 2 + len;
				}
			}
			return false;
		}
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object { }

	public class GradientDrawable : Drawable
	{
		internal int Color;
		internal float CornerRadius;
		public void SetColor(int argb) => Color = argb;
		public void SetCornerRadius(float radius) => CornerRadius = radius;
	}
}

namespace Android.Content.Res
{
	public class ColorStateList : Java.Lang.Object
	{
		public int DefaultColor { get; private set; }
		public static ColorStateList ValueOf(int color) => new ColorStateList { DefaultColor = color };
	}

	public class AssetManager : Java.Lang.Object { }

	public class AssetFileDescriptor : Java.Lang.Object
	{
		public Java.IO.FileDescriptor FileDescriptor { get; internal set; }
		public void Close() { }
	}
}

namespace Android.Media
{
	public enum Orientation { Undefined = 0, Normal = 1, Rotate180 = 3, Rotate90 = 6, Rotate270 = 8 }

	/// <summary>Reads the orientation tag of a JPEG's EXIF block.</summary>
	public class ExifInterface : Java.Lang.Object
	{
		public const string TagOrientation = "Orientation";
		readonly int m_orientation = -1;

		public ExifInterface(Stream stream)
		{
			var ms = new MemoryStream();
			stream.CopyTo(ms);
			byte[] b = ms.ToArray();
			// Find the APP1 "Exif" block, then the IFD0 entry with tag 0x0112.
			for (int i = 2; i + 10 < b.Length && b[i] == 0xFF; i += 2 + ((b[i + 2] << 8) | b[i + 3]))
			{
				if (b[i + 1] != 0xE1 || b[i + 4] != 'E' || b[i + 5] != 'x')
					continue;
				int t = i + 10;
				bool le = b[t] == 'I';
				Func<int, int> u16 = p => le ? b[p] | (b[p + 1] << 8) : (b[p] << 8) | b[p + 1];
				Func<int, int> u32 = p => le ? u16(p) | (u16(p + 2) << 16) : (u16(p) << 16) | u16(p + 2);
				int ifd = t + u32(t + 4), n = u16(ifd);
				for (int e = 0; e < n; e++)
					if (u16(ifd + 2 + e * 12) == 0x0112)
						m_orientation = u16(ifd + 2 + e * 12 + 8);
				break;
			}
		}

		/// <summary>
		/// Only the orientation tag is kept; any other tag gives defaultValue here, while Android
		/// returns the stored value.
		/// </summary>
		public int GetAttributeInt(string tag, int defaultValue)
			=> tag == TagOrientation && m_orientation >= 0 ? m_orientation : defaultValue;
	}
}
