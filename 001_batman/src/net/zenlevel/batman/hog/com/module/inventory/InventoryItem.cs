/*
 * One inventory entry, an item id and an amount. It is written after its id -4592 and a version of
 * 0, so a reader can create it from the id; read expects that id to be consumed already.
 */
using System.IO;
using System;

namespace net.zenlevel.batman.hog.com.module.inventory
{
	[Serializable]
	public class InventoryItem : net.zenlevel.com.module.IModule
	{
		[NonSerialized] private short _version;
		public int itemId;
		public long value;

		public InventoryItem() 
		{
		}

		public InventoryItem(int itemId, long value) 
		{
			this.itemId = itemId;
			this.value = value;
		}

		public virtual short getId()
		{
			return -4592;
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
			return 12;
		}

		public virtual void read(BinaryReader input) 
		{
			_version = input.ReadInt16();
			_version = (short)((0xffff & _version) >> 10 | (0xffff & _version) << 6);
			itemId = input.ReadInt32();
			// Rotates left by 14, undoing write's right rotation: 1 is sent as 262144 and read
			// back as 1.
			itemId = itemId << 14 | Convert.ToInt32((itemId & 0xffffffff) >> 18);
			value = (long)input.ReadDouble();
		}

		public virtual void write(BinaryWriter output)
		{
			output.Write((short)(-4592));
			output.Write((short)0);

			output.Write((int)((itemId & 0xffffffff) >> 14 | itemId << 18));
			output.Write((double)value);
		}
	}
}
