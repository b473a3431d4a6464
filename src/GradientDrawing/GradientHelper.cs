/*
 * Fills a rectangle on a Graphics with a two-color gradient by calling the native GradientFill
 * through the Graphics' device context. The start color sits at the rectangle's upper-left corner
 * and the end color at its lower-right, joined by a single rectangle mesh.
 */
using System;
using System.Drawing;

namespace GradientDrawing
{
	public sealed class GradientHelper
	{
		public enum GradientDirection
		{
			Horizontal = 0,
			Vertical = 1
		}

		public GradientHelper()
		{
		}
		
		/// <summary>
		/// Returns the native call's result, false when the fill fails; the device context is taken
		/// from graphics and released before the method returns.
		/// </summary>
		public static bool DrawGradient(Graphics graphics, Rectangle bounds, Color startColor , Color endColor, GradientDirection direction){
			//Begin with filling a vertex array
			GdiInterop.GdiNativeMethods.GradientVertex[] vertices = new GdiInterop.GdiNativeMethods.GradientVertex[2];
			vertices[0] = new GdiInterop.GdiNativeMethods.GradientVertex(bounds.Left,bounds.Top,startColor);
			vertices[1] = new GdiInterop.GdiNativeMethods.GradientVertex(bounds.Right,bounds.Bottom, endColor);
			
			//Create rect array
			GdiInterop.GdiNativeMethods.GradientRect[] rects = new GdiInterop.GdiNativeMethods.GradientRect[1];
			// Vertex 0 is the upper-left and vertex 1 the lower-right corner of the one rectangle.
			rects[0] = new GdiInterop.GdiNativeMethods.GradientRect(0, 1);
			
			// Get graphics context
			IntPtr dc = graphics.GetHdc();
			
			//Fill gradient
			bool rval;
			// The enum's values 0 and 1 equal HorizontalFill and VerticalFill, so the cast yields
			// the native mode directly.
			rval = GdiInterop.GdiNativeMethods.GradientFill(dc,vertices,(uint)vertices.Length,rects, (uint)rects.Length, (uint)direction);
			
			//Release context!
			graphics.ReleaseHdc(dc);
			
			return rval;
		}
	}
}
