/*
 * Requests an inventory within a transaction. Write emits id 16257, a version of 0 and the base
 * transaction fields. Read starts after the id: it decodes the sender's version, discards one
 * 16-bit value and hands the rest to the base class.
 */
using System.IO;
using net.zenlevel.batman.core.network.transaction;
using System;

namespace net.zenlevel.batman.hog.com.module.inventory
{
	[Serializable]
	public class HogGetInventoryModule : TransactionModule
	{
		[NonSerialized] private short _version;

		public HogGetInventoryModule() 
		{
		}

		public HogGetInventoryModule(int transactionId) : base(transactionId)
		{
		}

		override public short getId()
		{
			return 16257;
		}

		override public short getVersion() 
		{
			return 0;
		}

		override public short getRemoteVersion() 
		{
			return _version;
		}

		override public short getEstimatedLength() 
		{
			return 0;
		}

		override public void read(BinaryReader input) 
		{
			_version = input.ReadInt16();
			// Rotates the version left by 2 within 16 bits, so 1 is kept as 4.
			_version = (short)((0xffff & _version) >> 14 | (0xffff & _version) << 2);
			input.ReadInt16();
			base.read(input);
		}

		override public void write(BinaryWriter output)
		{
			output.Write((short)16257);
			output.Write((short)0);

			base.write(output);
		}
	}
}
