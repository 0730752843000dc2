using System;
using System.Collections;

namespace Dralanix.Neuro
{
	/// <summary>
	/// Die Muster des Netzes
	/// </summary>
	[Serializable()]
	public class DatenMusterCollection : CollectionBase
	{
		public DatenMuster this[int index]
		{
			get{ return (DatenMuster)List[index]; }
		}
		public int Add(DatenMuster dm)
		{
			return List.Add(dm);
		}
	}
}
