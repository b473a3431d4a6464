/*
 * Declares the native GradientFill export of coredll for managed callers, with the vertex and
 * rectangle structs it takes as arrays and the two fill-mode values. The structs are read by the
 * native call field by field, so their field order and types must not change.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace GdiInterop
{
	public sealed class GdiNativeMethods
	{
		public GdiNativeMethods()
		{
			
		}
		
		//Export function
		[DllImport("coredll.dll", EntryPoint = "GradientFill", SetLastError = true)]
		public static extern bool GradientFill(
			IntPtr hdc,
			GradientVertex[] pVertex,
			uint dwNumVertex,
			GradientRect[] pMesh,
			uint dwMesh,
			uint dwMode);
		
		//Vertex structure        
		public struct GradientVertex
		{
			public GradientVertex(int x, int y, Color color) : this(x, y, color.R, color.G, color.B, color.A){}
			public GradientVertex(int x, int y, ushort red, ushort green, ushort blue, ushort alpha)
			{
				X = x;
				Y = y;
				// Shifts the 8-bit channel into the high byte of the 16-bit field, e.g. 255
				// becomes 0xFF00 and 128 becomes 0x8000; an input above 255 loses its upper bits
				// in the cast, so 256 becomes 0.
				Red = ((ushort)(red<<8));
				Green = ((ushort)(green<<8));
				Blue = ((ushort)(blue<<8));
				Alpha = ((ushort)(alpha<<8));
			}
			
			public int X;
			public int Y;
			public ushort Red;
			public ushort Green;
			public ushort Blue;
			public ushort Alpha;
		};  
		
		//GRADIENT_RECT structure naming the upper-left and lower-right vertices
		public struct GradientRect
		{
			public GradientRect(uint ul, uint lr)
			{
				// Both fields are indices into the vertex array passed alongside, not coordinates.
				UpperLeft = ul;
				LowerRight = lr;
			}
			public uint UpperLeft;
			public uint LowerRight;
		};
		
		
		//Define fill mode for gradient fill
		public const int HorizontalFill = 0x00000000;    //Gradient filled horizontally
		/// <summary>
		/// Passed as dwMode; GradientHelper's direction enum uses the same numbers.
		/// </summary>
		public const int VerticalFill = 0x00000001;    //Gradient filled vertically
	}
}
