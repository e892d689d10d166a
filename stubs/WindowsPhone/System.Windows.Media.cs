// Stands in for the Windows Phone runtime: the brushes and colours of System.Windows.Media that the
// app sets on its text boxes. Nothing is painted with them.
namespace System.Windows.Media
{
    public record struct Color(byte A, byte R, byte G, byte B);

    public static class Colors
    {
        public static Color Black => new Color(255, 0, 0, 0);

        public static Color White => new Color(255, 255, 255, 255);
    }

    public abstract class Brush { }

    public class SolidColorBrush(Color color) : Brush
    {
        public Color Color { get; } = color;
    }
}
