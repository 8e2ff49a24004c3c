/*
 * Holds an immutable snapshot of KVDT lines and renders them either as readable text or as the
 * concatenation of the byte records each line produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace BRARETIA.KBV.KVDT
{
	public class XDT : IEnumerable<Zeile>
	{
		Zeile[] _Zeilen;

		#region Indexers

		public Zeile this[int i] => _Zeilen[i];

		#endregion

		#region Properties

		public int Length => _Zeilen.Length;

		#endregion

		#region Creator

		public XDT(IEnumerable<Zeile> zeilen)
		{
			_Zeilen = zeilen.ToArray();
		}
		#endregion

		public string ToText()
		{
			// The text starts with a line break, so an empty XDT yields just Environment.NewLine.
			return Environment.NewLine + string.Join(Environment.NewLine, this.Select(z => z.ToText()).ToArray());
		}

		public byte[] ToBytes()
		{
			using (var strm = new MemoryStream())
			{
				foreach (var zeile in this)
				{
					var sub = zeile.ToBytes();

					strm.Write(sub, 0, sub.Length);
				}
				
				return strm.ToArray();
			}
		}

		/// <summary>
		/// Builds the whole byte array on each call only to measure it.
		/// </summary>
		public int GetByteLengh() => ToBytes().Length;

		#region IEnumerable


		public IEnumerator<Zeile> GetEnumerator() => ((IEnumerable<Zeile>)_Zeilen).GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()=> GetEnumerator();

		#endregion
	}
}
