/*
 * A Panel that hosts Visual objects directly rather than UIElement children. It keeps them in a
 * list that backs the visual-children overrides, and offers hit tests that return DrawingVisual
 * hits at a point or inside a geometry.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace XHelpers
{
	public class XDrawingSurfice : Panel
	{
		/// <summary>
		/// VisualChildrenCount and GetVisualChild read only this list, so every visual attached as
		/// a child must be listed here.
		/// </summary>
		private List<Visual> _Visuals_;
		public List<Visual> Visuals
		{
			get => _Visuals_;
		}

		public XDrawingSurfice() : base()
		{
			_Visuals_ = new List<Visual>();
		}

		public void AddVisual(Visual visual)
		{
			_Visuals_.Add(visual);

			AddVisualChild(visual);
			AddLogicalChild(visual);
		}

		public void RemoveVisual(Visual visual)
		{
			RemoveLogicalChild(visual);
			RemoveVisualChild(visual);

			_Visuals_.Remove(visual);
		}

		public DrawingVisual GetVisual(Point point)
		{
			HitTestResult result = VisualTreeHelper.HitTest(this, point);
			// Returns null if nothing is hit or if the topmost hit is a Visual that is not a
			// DrawingVisual.
			return (result != null) ? result.VisualHit as DrawingVisual : null;
		}

		public DrawingVisual GetVisual(System.Windows.Input.MouseEventArgs e)
		{
			return GetVisual(e.GetPosition(this));
		}

		public List<DrawingVisual> GetVisuals(Geometry region)
		{
			// By default a visual counts only when the region wholly contains it.
			return GetVisuals(
				region, IntersectionDetail.FullyContains);
		}

		public List<DrawingVisual> GetVisuals(Geometry region, IntersectionDetail intersection)
		{
		    GeometryHitTestParameters hitFilter = new GeometryHitTestParameters(region);
			List<DrawingVisual> hits = new List<DrawingVisual>();

			HitTestResultCallback hitCallback = delegate(HitTestResult hitResult)
            {
				//
				// Retrieve the results of the hit test.
				//
				GeometryHitTestResult ghResult = (GeometryHitTestResult)hitResult;

				DrawingVisual visualHit = hitResult.VisualHit as DrawingVisual;
				// The detail must equal the requested value exactly. With FullyContains, a visual
				// lying half inside the region is skipped.
				if (    visualHit != null
				     && ghResult.IntersectionDetail == intersection)
				{
					hits.Add(visualHit);
				}

                // Continue keeps the walk going, so every matching visual is collected, not just
                // the topmost one.
                return HitTestResultBehavior.Continue;

            };

			// Perform the hit test against a given portion of the visual object tree.
			VisualTreeHelper.HitTest(this, null, hitCallback, hitFilter);

			return hits;
		}

		//
		// Overrides
		//

		protected override int VisualChildrenCount
		{
			get => _Visuals_.Count;
		}

		protected override Visual GetVisualChild(int index)
		{
			// Indexes outside 0 to Count-1 throw ArgumentOutOfRangeException.
			if (index >= 0 && index < _Visuals_.Count)
				return _Visuals_[index];
			else
				throw new ArgumentOutOfRangeException();
		}

		static XDrawingSurfice()
		{
			Library.Access();
		}
	}
}
