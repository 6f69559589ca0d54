// Stand-in for AndroidX.Palette.Graphics.Palette: a photo's prominent colours, found as Android's Palette does.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;

namespace AndroidX.Palette.Graphics
{
    public class Palette : Java.Lang.Object
    {
        /// <summary>
        /// Population and HSL are internal here, and there are no title or body text colours;
        /// Android's Swatch exposes all of these publicly.
        /// </summary>
        public class Swatch : Java.Lang.Object
        {
            internal readonly float[] Hsl;

            // q: 5 bits per channel, widened back to 8 as Android does.
            internal Swatch(int q, int population)
            {
                Rgb = unchecked((int)0xFF000000) | (q >> 10) << 19 | (q >> 5 & 31) << 11 | (q & 31) << 3;
                Population = population;
                float r = (Rgb >> 16 & 255) / 255f, g = (Rgb >> 8 & 255) / 255f, b = (Rgb & 255) / 255f;
                float max = Math.Max(r, Math.Max(g, b)), d = max - Math.Min(r, Math.Min(g, b)), l = max - d / 2, h = 0;
                if (d > 0)
                    h = (max == r ? (g - b) / d % 6 : max == g ? (b - r) / d + 2 : (r - g) / d + 4) * 60 % 360;
                Hsl = new[] { h < 0 ? h + 360 : h, d > 0 ? Math.Min(1, d / (1 - Math.Abs(2 * l - 1))) : 0, l };
            }

            public int Rgb { get; }

            internal int Population { get; }
        }

        /// <summary>
        /// This Builder takes no options, so the 16-colour limit, the 112×112 resize area and the
        /// default filter are fixed; Android's Builder lets callers change them.
        /// </summary>
        public class Builder : Java.Lang.Object
        {
            readonly Bitmap bitmap;

            internal Builder(Bitmap bitmap)
            {
                this.bitmap = bitmap;
            }

            public Palette Generate() => new Palette(bitmap);
        }

        // Android's default targets in its order (light vibrant, vibrant, dark vibrant, light muted, muted,
        // dark muted): min, target, max saturation, then lightness.
        static readonly float[][] Targets =
        {
            new[] { .35f, 1, 1, .55f, .74f, 1 }, new[] { .35f, 1, 1, .3f, .5f, .7f }, new[] { .35f, 1, 1, 0, .26f, .45f },
            new[] { 0, .3f, .4f, .55f, .74f, 1 }, new[] { 0, .3f, .4f, .3f, .5f, .7f }, new[] { 0, .3f, .4f, 0, .26f, .45f }
        };

        readonly Swatch[] chosen = new Swatch[6];

        public static Builder From(Bitmap bitmap) => new Builder(bitmap);

        /// <summary>
        /// Of the six targets, only these three and the dominant swatch are exposed here; Android's
        /// Palette also offers the light vibrant, light muted and muted swatches.
        /// </summary>
        public Swatch VibrantSwatch => chosen[1];

        public Swatch DarkVibrantSwatch => chosen[2];

        public Swatch DarkMutedSwatch => chosen[5];

        public Swatch DominantSwatch { get; }

        Palette(Bitmap bitmap)
        {
            double k = Math.Sqrt(112 * 112 / ((double)bitmap.Width * bitmap.Height));
            if (k < 1)
                bitmap = Bitmap.CreateScaledBitmap(bitmap, (int)Math.Ceiling(bitmap.Width * k), (int)Math.Ceiling(bitmap.Height * k), false);
            var hist = new int[1 << 15];
            foreach (var c in bitmap.Pixels.Pixels)
                hist[(c.Red >> 3) << 10 | (c.Green >> 3) << 5 | c.Blue >> 3]++;
            var colors = Enumerable.Range(0, hist.Length).Where(q => hist[q] > 0 && !Ignored(q)).ToArray();
            // Up to 16 colours are swatches as they are; more go through a median cut: the box of largest
            // volume is split along its longest side at half its population.
            var boxes = colors.Length <= 16 ? colors.Select(q => new[] { q }).ToList() : new List<int[]> { colors };
            while (colors.Length > 16 && boxes.Count < 16)
            {
                var box = boxes.OrderByDescending(x => Sides(x).Aggregate((a, b) => a * b)).First();
                if (box.Length == 1)
                    break;
                boxes.Remove(box);
                var s = Sides(box);
                int d = s[0] >= s[1] && s[0] >= s[2] ? 0 : s[1] >= s[2] ? 1 : 2, half = box.Sum(q => hist[q]) / 2, at = 0;
                box = box.OrderBy(q => d == 0 ? q : d == 1 ? (q & 0x3E0) << 5 | (q >> 10) << 5 | q & 31 : (q & 31) << 10 | q & 0x3E0 | q >> 10).ToArray();
                for (int count = hist[box[0]]; count < half; count += hist[box[++at]])
                {
                }
                at = Math.Min(box.Length - 2, at) + 1;
                boxes.Add(box[at..]);
                boxes.Add(box[..at]);
            }
            var swatches = new List<Swatch>();
            foreach (var box in boxes.Where(x => x.Length > 0))
            {
                float n = box.Sum(q => hist[q]);
                int q = Enumerable.Range(0, 3).Sum(i => (int)(box.Sum(c => (c >> 5 * i & 31) * hist[c]) / n + .5f) << 5 * i);
                if (!Ignored(q))
                    swatches.Add(new Swatch(q, (int)n));
            }
            DominantSwatch = swatches.OrderByDescending(x => x.Population).FirstOrDefault();
            float most = DominantSwatch?.Population ?? 1;
            for (int t = 0; t < 6; t++)
            {
                var g = Targets[t];
                chosen[t] = swatches.Where(x => x.Hsl[1] >= g[0] && x.Hsl[1] <= g[2] && x.Hsl[2] >= g[3] && x.Hsl[2] <= g[5] && !chosen.Any(c => c?.Rgb == x.Rgb))
                    .OrderByDescending(x => .24f * (1 - Math.Abs(x.Hsl[1] - g[1])) + .52f * (1 - Math.Abs(x.Hsl[2] - g[4])) + .24f * x.Population / most)
                    .FirstOrDefault();
            }
        }

        static int[] Sides(int[] box) => new[] { 10, 5, 0 }.Select(i => box.Max(q => q >> i & 31) - box.Min(q => q >> i & 31) + 1).ToArray();

        // Near black, near white and skin tones are left out, as by Android's default filter.
        static bool Ignored(int q)
        {
            var hsl = new Swatch(q, 0).Hsl;
            return hsl[2] <= .05f || hsl[2] >= .95f || hsl[0] >= 10 && hsl[0] <= 37 && hsl[1] <= .82f;
        }
    }
}
