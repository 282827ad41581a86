/*
 * Holds a colour as four public bytes and converts it to and from System.Drawing.Color, implicitly
 * towards Color and explicitly from it. FromHSL and FromHSLA build a colour from hue, saturation
 * and lightness given as fractions from 0 to 1. The H, S and L properties read those values back
 * through Color, with hue scaled from degrees to the same range.
 */
using System.Drawing;

namespace BelneRio.Utilities.ColorUtilities
{
    public class ColorRGB
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        /// <summary>
        /// Defaults to opaque white, with all four channels at 255.
        /// </summary>
        public ColorRGB()
        {
            this.R = 0xff;
            this.G = 0xff;
            this.B = 0xff;
            this.A = 0xff;
        }

        public ColorRGB(Color value)
        {
            this.R = value.R;
            this.G = value.G;
            this.B = value.B;
            this.A = value.A;
        }

        public static implicit operator Color(ColorRGB rgb)
        {
            Color c = Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
            return c;
        }
        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);
        }

        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1.0);
        }

        /// <summary>
        /// Standard HSL-to-RGB conversion: v is the largest channel and m = 2L − v the smallest. H
        /// × 6 picks one of six hue sectors, and its fraction sets the rising or falling middle
        /// channel. Example with H 0, S 1, L 0.5: v = 1, m = 0, and sector 0 with fraction 0 gives
        /// R 255, G 0, B 0.
        /// </summary>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            // Alpha is clamped only from above. A negative A, or any scaled channel that rounds
            // outside 0..255, makes Convert.ToByte throw OverflowException.
            if (A > 1)
            {
                A = 1;
            }

            double v;
            double r, g, b;
            r = L;   // default to gray
            g = L;
            b = L;
            v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);

            // When v is not positive, as for L = 0, the grey default stays and the division by v
            // is skipped. With S = 0, v = m = L, so all three channels come out equal to L.
            if (v > 0)
            {
                double m;
                double sv;
                int mid;
                m = L + L - v;
                sv = (v - m) / v;
                H *= 6.0;
                mid = (int)H;
                double fract = H - mid;

                double vsf = v * sv * fract;
                double mid1 = m + vsf;
                double mid2 = v - vsf;

                // H = 1.0 gives mid 6, a full turn, so it takes sector 0 like H = 0; a negative H
                // matches no case, so the colour stays grey at L.
                switch (mid)
                {
                    case 6:
                    case 0:
                        {
                            r = v;
                            g = mid1;
                            b = m;
                            break;
                        }
                    case 1:
                        {
                            r = mid2;
                            g = v;
                            b = m;
                            break;
                        }
                    case 2:
                        {
                            r = m;
                            g = v;
                            b = mid1;
                            break;
                        }

                    case 3:
                        {
                            r = m;
                            g = mid2;
                            b = v;
                            break;
                        }

                    case 4:
                        {
                            r = mid1;
                            g = m;
                            b = v;
                            break;
                        }
                    case 5:
                        {
                            r = v;
                            g = m;
                            b = mid2;
                            break;
                        }
                }
            }

            // Convert.ToByte rounds to the nearest integer with halves going to even, so 0.5 × 255
            // = 127.5 becomes 128.
            ColorRGB color = new ColorRGB
            {
                R = System.Convert.ToByte(r * 255.0f),
                G = System.Convert.ToByte(g * 255.0f),
                B = System.Convert.ToByte(b * 255.0f),
                A = System.Convert.ToByte(A * 255.0f)
            };

            return color;
        }

        /// <summary>
        /// Hue as a fraction of Color.GetHue's 0–360 degrees, so 180° reads as 0.5, the same scale
        /// FromHSLA takes.
        /// </summary>
        public float H
        {
            get { return ((Color)this).GetHue() / 360f; }
        }
        public float S
        {
            get { return ((Color)this).GetSaturation(); }
        }
        /// <summary>
        /// GetBrightness returns HSL lightness, (max + min) / 2, so L matches the lightness passed
        /// to FromHSL up to byte rounding.
        /// </summary>
        public float L
        {
            get { return ((Color)this).GetBrightness(); }
        }
    }
}
