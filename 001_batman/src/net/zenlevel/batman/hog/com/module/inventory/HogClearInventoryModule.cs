/*
 * Carries an inventory-clear message with no payload. Write emits only the 16-bit id 13318 and a
 * local version of 0. Read expects the id to be consumed already, so it takes just the sender's
 * version for getRemoteVersion.
 */
using System.IO;
using System;

namespace net.zenlevel.batman.hog.com.module.inventory
{
	[Serializable]
	public class HogClearInventoryModule : net.zenlevel.com.module.IModule
	{
		[NonSerialized] private short _version;

		public HogClearInventoryModule() 
		{
		}

		public virtual short getId()
		{
			return 13318;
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
			return 0;
		}

		public virtual void read(BinaryReader input) 
		{
			_version = input.ReadInt16();
			// Swaps the two bytes of the received version, so 0x0102 is kept as 0x0201; the 0xffff
			// mask drops the sign bits of a negative short first.
			_version = (short)((0xffff & _version) << 8 | (0xffff & _version) >> 8);
		}

		public virtual void write(BinaryWriter output)
		{
			output.Write((short)13318);
			output.Write((short)0);

		}
	}
}
