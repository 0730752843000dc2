using System.Runtime.CompilerServices;


namespace Dralanix.Neuro
{
	/// <summary>
	/// Each value is the pixel count of the square, for example q4x4 = 4*4 = 16.
	/// </summary>
	public enum QStyle
	{
		q3x3 = 9,		//9 Bit
		q4x4 = 16,		//16 Bit
		q5x5 = 25,		//25 Bit
		q6x6 = 36,		//36 Bit
	    q7x7 = 49,		//49 Bit
		q8x8 = 64		//64 Bit
	}  
}
