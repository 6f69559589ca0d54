// Stand-in for Android.Graphics.Color, Canvas, Paint, Typeface and TypefaceStyle.
namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        // Xamarin's named colours are the web ones: Green is #FF008000.
        public static Color Transparent => new Color(0);

        public static Color Green => new Color(unchecked((int)0xFF008000));

        public static Color Azure => new Color(unchecked((int)0xFFF0FFFF));

        public static Color Beige => new Color(unchecked((int)0xFFF5F5DC));

        public int ToArgb() => argb;

        public static explicit operator int(Color color) => color.argb;
    }

    // Only handed around by the app.
    public class Canvas : Java.Lang.Object
    {
    }

    public class Paint : Java.Lang.Object
    {
        public sealed class Style : Java.Lang.Object
        {
            public static readonly Style Fill = new Style();

            Style()
            {
            }
        }

        internal Style PaintStyle = Style.Fill;

        public Color Color { get; set; } = new Color(unchecked((int)0xFF000000));

        public float TextSize { get; set; } = 12;

        public void SetStyle(Style style)
        {
            PaintStyle = style;
        }
    }

    // Keeps only the font's resource name.
    public class Typeface : Java.Lang.Object
    {
        readonly string name;

        internal Typeface(string name)
        {
            this.name = name;
        }

        public override string ToString() => name;
    }

    public enum TypefaceStyle
    {
        Normal = 0
    }
}
