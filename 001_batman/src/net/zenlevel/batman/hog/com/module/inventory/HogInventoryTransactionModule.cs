/*
 * Moves one inventory change as a fixed body after the id and version header: inventory kind,
 * item, amount, change kind and transaction id. Write rotates the bits of each int field and read
 * applies the opposite rotation, so the two must change together. The 64-bit fields travel as
 * doubles.
 */
using System.IO;
using System;

namespace net.zenlevel.batman.hog.com.module.inventory
{
	[Serializable]
	public class HogInventoryTransactionModule : net.zenlevel.com.module.IModule
	{
		[NonSerialized] private short _version;
		public int inventoryType;
		public int itemId;
		public long value;
		public int transactionType;
		public long transactionId;

		public HogInventoryTransactionModule() 
		{
		}

		public HogInventoryTransactionModule(int itemId, long value, int transactionType, int inventoryType, long transactionId) 
		{
			this.inventoryType = inventoryType;
			this.itemId = itemId;
			this.value = value;
			this.transactionType = transactionType;
			this.transactionId = transactionId;
		}

		public virtual short getId()
		{
			return 12570;
		}

		public virtual short getVersion() 
		{
			return 0;
		}

		public virtual short getRemoteVersion() 
		{
			return _version;
		}

		public virtual short getEstimatedLength() 
		{
			// 4 + 4 + 8 + 4 + 8 bytes for the five body fields; the 4-byte header is not counted.
			return 28;
		}

		public virtual void read(BinaryReader input) 
		{
			_version = input.ReadInt16();
			_version = (short)((0xffff & _version) << 12 | (0xffff & _version) >> 4);
			inventoryType = input.ReadInt32();
			// Rotates right by 4, undoing write's left rotation: 1 is sent as 16 and read back as
			// 1.
			inventoryType = Convert.ToInt32((inventoryType & 0xffffffff) >> 4 | inventoryType << 28);
			itemId = input.ReadInt32();
			itemId = itemId << 7 | Convert.ToInt32((itemId & 0xffffffff) >> 25);
			// The cast truncates toward zero, and a long of magnitude above 2^53 may not survive
			// the double round trip.
			value = (long)input.ReadDouble();
			transactionType = input.ReadInt32();
			transactionType = Convert.ToInt32((transactionType & 0xffffffff) >> 16 | transactionType << 16);
			transactionId = (long)input.ReadDouble();
		}

		public virtual void write(BinaryWriter output)
		{
			output.Write((short)12570);
			output.Write((short)0);

			output.Write((int)((inventoryType & 0xffffffff) << 4 | (inventoryType & 0xffffffff) >> 28));
			output.Write((int)((itemId & 0xffffffff) >> 7 | itemId << 25));
			output.Write((double)value);
			output.Write((int)((transactionType & 0xffffffff) << 16 | (transactionType & 0xffffffff) >> 16));
			output.Write((double)transactionId);
		}
	}
}
