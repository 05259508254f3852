// Stand-in for WPF's Color and Colors: the two named colors and the channels the extended PDF's discount cells take (OrderService).
namespace System.Windows.Media
{
    public struct Color
    {
        internal Color(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }
    }

    public sealed class Colors
    {
        private Colors()
        {
        }

        public static Color DarkGreen { get { return new Color(0, 100, 0); } }

        public static Color LightGreen { get { return new Color(144, 238, 144); } }
    }
}
