/*
 * Draws one filled rectangle through a single DrawingVisual child, redrawn at the element's full
 * size whenever its render size changes. RectBrush is read only then, so changing it alone does
 * not repaint.
 */
using System.Windows;
using System.Windows.Media;

namespace ZentaNia.Diagrams
{
	public class DrawingRectangle : FrameworkElement
	{
		private readonly DrawingVisual _rectVisual = new DrawingVisual();

		public Brush RectBrush { get; set; }

		public DrawingRectangle()
		{
			AddVisualChild(_rectVisual);
			AddLogicalChild(_rectVisual);
		}

		protected override int VisualChildrenCount
		{
			get { return 1; }
		}

		protected override Visual GetVisualChild(int index)
		{
			return _rectVisual;
		}

		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			using (DrawingContext rectDrawingContext = _rectVisual.RenderOpen())
				rectDrawingContext.DrawRectangle(RectBrush, null, new Rect(0, 0, ActualWidth, ActualHeight));
		}
	}
}
