// STAND-IN for the widget of the commercial PerpetuumSoft Instrumentation gauge library (see
// Model.cs): a UserControl that draws its instrument scaled by ZoomScale, finds the element at a
// point, and keeps Value equal to the slider named SliderName, which a left press moves.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;

namespace PerpetuumSoft.Instrumentation.Windows.Forms
{
    public class IndicatorWidget : UserControl
    {
        private Instrument instrument = new Instrument(null);
        private string stream, sliderName;
        private Slider slider;
        private double value, zoomScale = 1;

        public IndicatorWidget()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            instrument.ElementChanged += OnElementChanged;
        }

        /// <summary>Raised when Value changes, whether set in code or by the slider.</summary>
        public event EventHandler ValueChanged;

        public bool HideFocusRectangle { get; set; }

        /// <summary>The bounds of a press on the slider: a press sets no value unless Maximum > Minimum.</summary>
        public double Minimum { get; set; }
        public double Maximum { get; set; }

        [Browsable(false)]
        public Instrument Instrument
        {
            get { return instrument; }
        }

        public string InstrumentationStream
        {
            get { return stream; }
            set
            {
                stream = value;
                instrument.ElementChanged -= OnElementChanged;
                instrument = new Instrument(value);
                instrument.ElementChanged += OnElementChanged;
                FindSlider();
            }
        }

        public string SliderName
        {
            get { return sliderName; }
            set { sliderName = value; FindSlider(); }
        }

        /// <summary>The value of the slider named SliderName; it is never clamped.</summary>
        public double Value
        {
            get { return value; }
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
                if (slider != null)
                    slider.Value = value;
                OnValueChanged(EventArgs.Empty);
            }
        }

        public double ZoomScale
        {
            get { return zoomScale; }
            set { zoomScale = value; Invalidate(); }
        }

        /// <summary>The topmost visible element at the point, or the instrument itself.</summary>
        public Element GetElementAt(int x, int y)
        {
            return instrument.HitTest(Unscaled(x, y)) ?? instrument;
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            EventHandler handler = ValueChanged;
            if (handler != null)
                handler(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.ScaleTransform((float)zoomScale, (float)zoomScale);
            instrument.Draw(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            PointF point = Unscaled(e.X, e.Y);
            if (e.Button != MouseButtons.Left || Maximum <= Minimum || slider == null || !slider.Shown || !slider.bounds.Contains(point))
                return;
            RectangleF b = slider.bounds;
            double fraction = slider.Vertical ? (b.Bottom - point.Y) / b.Height : (point.X - b.X) / b.Width;
            double pressed = Minimum + fraction * (Maximum - Minimum);
            if (slider.Step > 0)
                pressed = Minimum + Math.Round((pressed - Minimum) / slider.Step) * slider.Step;
            Value = pressed;
        }

        private PointF Unscaled(int x, int y)
        {
            return new PointF((float)(x / zoomScale), (float)(y / zoomScale));
        }

        private void FindSlider()
        {
            slider = sliderName == null ? null : instrument.GetObject(sliderName) as Slider;
            if (slider != null)
                value = slider.Value;
        }

        /// <summary>
        /// Follows the model: a slider change becomes the widget's Value, and any change redraws.
        /// </summary>
        private void OnElementChanged(Element element)
        {
            if (element == slider && slider.Value != value)
            {
                value = slider.Value;
                OnValueChanged(EventArgs.Empty);
            }
            if (!IsHandleCreated || IsDisposed)
                return;
            Invalidate();
        }
    }
}
