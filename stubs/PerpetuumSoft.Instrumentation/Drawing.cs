// STAND-IN for the drawing types of the PerpetuumSoft gauge library (see Model.cs): fonts and fills
// of the model's elements, with only the members the instrument forms use.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PerpetuumSoft.Framework.Drawing
{
    public enum FontStyleMode
    {
        Off,
        On
    }

    public sealed class FontDescriptor
    {
        private readonly string name;
        private readonly float size;

        public FontDescriptor(string name, float size)
        {
            this.name = name;
            this.size = size;
        }

        public FontDescriptor(Font font) : this(font.Name, font.Size)
        {
            Bold = font.Bold ? FontStyleMode.On : FontStyleMode.Off;
            Italic = font.Italic ? FontStyleMode.On : FontStyleMode.Off;
        }

        public FontStyleMode Bold { get; set; }
        public FontStyleMode Italic { get; set; }

        internal Font ToFont()
        {
            FontStyle style = (Bold == FontStyleMode.On ? FontStyle.Bold : FontStyle.Regular) |
                              (Italic == FontStyleMode.On ? FontStyle.Italic : FontStyle.Regular);
            return new Font(name, size, style);
        }
    }

    /// <summary>How an element's area or text is painted.</summary>
    public abstract class Fill
    {
        internal abstract Color MainColor { get; }
        internal abstract Brush CreateBrush(RectangleF area);
    }

    public sealed class SolidFill : Fill
    {
        private readonly Color color;

        public SolidFill(Color color)
        {
            this.color = color;
        }

        internal override Color MainColor { get { return color; } }

        internal override Brush CreateBrush(RectangleF area)
        {
            return new SolidBrush(color);
        }
    }

    /// <summary>A lit sphere: the centre colour fading into the edge colour.</summary>
    public sealed class SphericalFill : Fill
    {
        private readonly Color edge, centre;

        public SphericalFill(Color edge, Color centre, float angle)
        {
            this.edge = edge;
            this.centre = centre;
        }

        internal override Color MainColor { get { return centre; } }

        internal override Brush CreateBrush(RectangleF area)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(area);
            return new PathGradientBrush(path) { CenterColor = centre, SurroundColors = new[] { edge } };
        }
    }
}
