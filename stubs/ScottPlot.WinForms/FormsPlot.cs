// Stand-in for the ScottPlot.WinForms package, which no registry here serves. A UserControl that
// paints its ScottPlot.Plot (from the served ScottPlot package) through its Multiplot, rendered at
// the control's size, so Plot.GetCoordinates maps the control's mouse pixels and the Multiplot
// knows which plot lies under the mouse, and hands mouse input to ScottPlot's own
// UserInputProcessor (pan, zoom, middle-click autoscale) while that is enabled.
using ScottPlot.Interactivity;
using ScottPlot.Interactivity.UserActions;

namespace ScottPlot.WinForms
{
    public class FormsPlot : UserControl, IPlotControl
    {
        public Plot Plot { get; private set; } = new Plot();
        public IMultiplot Multiplot { get; set; }
        public UserInputProcessor UserInputProcessor { get; }
        public IPlotMenu? Menu { get; set; }
        public SkiaSharp.GRContext? GRContext => null;
        public float DisplayScale { get; set; } = 1;

        public FormsPlot()
        {
            Multiplot = new Multiplot(Plot);
            UserInputProcessor = new UserInputProcessor(this);
            UserInputProcessor.Enable();
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width < 1 || Height < 1) return;
            Plot.ScaleFactor = DisplayScale;
            using var image = Multiplot.Render(Width, Height);
            using var stream = new MemoryStream(image.GetImageBytes(ImageFormat.Png));
            using var bitmap = new Bitmap(stream);
            e.Graphics.DrawImage(bitmap, 0, 0);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Pixel pixel = new(e.X, e.Y);
            Process(e.Button switch
            {
                MouseButtons.Left => new LeftMouseDown(pixel),
                MouseButtons.Right => new RightMouseDown(pixel),
                _ => new MiddleMouseDown(pixel),
            });
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Pixel pixel = new(e.X, e.Y);
            Process(e.Button switch
            {
                MouseButtons.Left => new LeftMouseUp(pixel),
                MouseButtons.Right => new RightMouseUp(pixel),
                _ => new MiddleMouseUp(pixel),
            });
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Process(new MouseMove(new Pixel(e.X, e.Y)));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Pixel pixel = new(e.X, e.Y);
            Process(e.Delta > 0 ? new MouseWheelUp(pixel) : new MouseWheelDown(pixel));
        }

        // The processor ignores actions while disabled, and refreshes the control itself.
        void Process(IUserAction action) => UserInputProcessor.Process(action);

        public float DetectDisplayScale() => DisplayScale;

        public void Reset() => Reset(new Plot());

        public void Reset(Plot plot)
        {
            Plot = plot;
            Multiplot = new Multiplot(plot);
        }

        public void ShowContextMenu(Pixel position) { }

        public void SetCursor(Cursor cursor) { }
    }
}
