using System;
using System.Collections;

namespace SysaVel.Writers.Flash
{
	/// <summary>
	/// Represents ordered list of bool values.
	/// The list is ordered such as the older byte values have least bit numbers that is should be written first into FlashStream.
	/// </summary>
	public class BitArrayList
	{
		private ArrayList list;

		/// <summary>
		/// Initializes a new instance of the <see cref="BitArrayList"/> class.
		/// </summary>
		public BitArrayList()
		{
			this.list	= new ArrayList(8);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BitArrayList"/> class.
		/// </summary>
		/// <param name="capacity">The capacity.</param>
		public BitArrayList(int capacity)
		{
			this.list	= new ArrayList(capacity);
		}

		/// <summary>
		/// Gets the <see cref="BitArray"/> at the specified I.
		/// </summary>
		public BitArray this[int i]
		{
			get
			{
				return (BitArray)this.list[i];
			}
		}

		/// <summary>
		/// Adds the <see cref="Boolean"/> values.
		/// </summary>
		/// <param name="values">The values.</param>
		public void Add(params bool[] values)
		{
			int j = values.Length;
			BitArray ba = new BitArray(j);
			for (int i=0; i < j; i++) 
				ba.Set(j-i-1, values[i]);
			this.list.Add(ba);
		}

		/// <summary>
		/// Adds the specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		public void Add(BitArray value)
		{
			this.list.Add(value);
		}

		/// <summary>
		/// Merges all parts into a single <see cref="BitArray"/>.
		/// </summary>
		public BitArray Merge()
		{
			int len = 0;
			int i;
			for (i=0; i < this.list.Count; i++)
				len += ((BitArray)this.list[i]).Length;
			
			BitArray bits = new BitArray(len);
			BitArray part = new BitArray(0);
			for (i=0; i < this.list.Count; i++)
			{
				part = (BitArray)this.list[i];
				// Parts fill the merged array from the top down, so the first part ends up at the
				// highest indices.
				len -= part.Length;
				for (int j=0; j < part.Length; j++) 
					bits.Set(len+j, part.Get(j));
			}
			return bits;
		}
	
		/// <summary>
		/// Packs all parts into a byte array.
		/// </summary>
		public byte[] Compound()
		{
			int len = 0;
			int i;
			for (i=0; i < this.list.Count; i++)
				len += ((BitArray)this.list[i]).Length;
			
			// Rounds up to whole bytes; for example, 13 bits need 2 bytes.
			byte[] data	= new byte[(len % 8 == 0) ? len / 8 : len / 8 + 1];
			int dt	= 0;
			int sum = 0;
			int j;
			BitArray part = new BitArray(0);
			
			for (i=0; i < this.list.Count; i++)
			{
				part = (BitArray)this.list[i];
				for (j=0; j < part.Length; j++)
				{
					data[dt] <<= 1;
					// Each part is read from its highest index down, so the first value given to
					// Add becomes the most significant bit.
					if (part.Get(part.Length-j-1)) data[dt] |= 0x01;
					sum++;
					if (sum >= 8)
					{
						sum = 0;
						dt++;
					}
				}
			}
			// Left-aligns the last partial byte, padding its low bits with zeros; 5 leftover bits
			// are shifted left by 3.
			if (sum > 0) data[dt] <<= 8-sum;

			return data;
		}
	}
}
