/*
 * Replaces an inventory wholesale within a transaction. After the base transaction fields come
 * three lists (items, timers, notifications), each a one-byte count followed by that many
 * InventoryItem entries. Each entry starts with its own id. Read and write take the lists in the
 * same order, and read clears each list first, so reusing an instance replaces its contents rather
 * than appending to them.
 */
using System.Collections.Generic;
using System.IO;
using net.zenlevel.batman.core.network.transaction;
using System;

namespace net.zenlevel.batman.hog.com.module.inventory
{
	[Serializable]
	public class HogOverrideInventoryModule : TransactionModule
	{
		[NonSerialized] private short _version;
		public List<InventoryItem> items = new List<InventoryItem>();
		public List<InventoryItem> timers = new List<InventoryItem>();
		public List<InventoryItem> notifications = new List<InventoryItem>();

		public HogOverrideInventoryModule() 
		{
		}

		/// <summary>
		/// Keeps the caller's lists by reference, so later changes to them show up in the next
		/// write.
		/// </summary>
		public HogOverrideInventoryModule(int transactionId, List<InventoryItem> items, List<InventoryItem> timers, List<InventoryItem> notifications) : base(transactionId)
		{
			this.items = items;
			this.timers = timers;
			this.notifications = notifications;
		}

		override public short getId()
		{
			return 18643;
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
			return 12;
		}

		override public void read(BinaryReader input) 
		{
			_version = input.ReadInt16();
			_version = (short)((0xffff & _version) << 10 | (0xffff & _version) >> 6);
			input.ReadInt16();
			base.read(input);

			items.Clear();
			// The count is an unsigned byte from 0 to 255. For each entry, the factory builds an
			// instance from its 16-bit id, and the item then reads its own version and fields.
			for (int itemsCount = input.ReadByte() ; itemsCount > 0; --itemsCount)
			{
				// The cast throws if the factory's instance is not an InventoryItem.
				InventoryItem item = (InventoryItem)ModuleFactory.get().createInstance(input.ReadInt16());
                item.read(input);
                items.Add(item);
			}

			timers.Clear();
			for (int timersCount = input.ReadByte() ; timersCount > 0; --timersCount)
			{
				InventoryItem item = (InventoryItem)ModuleFactory.get().createInstance(input.ReadInt16());
                item.read(input);
                timers.Add(item);
			}

			notifications.Clear();
			for (int notificationsCount = input.ReadByte() ; notificationsCount > 0; --notificationsCount)
			{
				InventoryItem item = (InventoryItem)ModuleFactory.get().createInstance(input.ReadInt16());
                item.read(input);
                notifications.Add(item);
			}
		}

		override public void write(BinaryWriter output)
		{
			output.Write((short)18643);
			output.Write((short)0);

			base.write(output);

			// The byte cast keeps only the low 8 bits, so each list must hold at most 255 entries;
			// 256 would be sent as 0.
			output.Write((byte)items.Count);
			foreach (InventoryItem item in items)
			{
                item.write(output);
            }

			output.Write((byte)timers.Count);
			foreach (InventoryItem item in timers)
			{
                item.write(output);
            }

			output.Write((byte)notifications.Count);
			foreach (InventoryItem item in notifications)
			{
                item.write(output);
            }
		}
	}
}
