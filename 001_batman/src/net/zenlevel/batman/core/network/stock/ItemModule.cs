/*
 * Describes one inventory item that can hold child items, forming a tree. write emits id 12489, a
 * zero version, a one-byte child count and then each child recursively with its own id. It then
 * writes the level, stack count, item id, position and uuid. read consumes the same sequence after
 * its id and builds the children and the position through ModuleFactory. level, itemId and uuid
 * are bit-rotated on the wire, each by its own amount.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using System.Collections.Generic;
using net.zenlevel.batman.hog.com.module;

namespace net.zenlevel.batman.core.network.stock {
	[System.Serializable]
	public class ItemModule : net.zenlevel.com.module.IModule {
		[System.NonSerialized]
		private short _version;
		public int level;
		public long stackCount;
		public int itemId;
		public int uuid;
		/// <summary>
		/// Each child is written and read in full before this item's own scalar fields.
		/// </summary>
		public List<ItemModule> items = new List<ItemModule>();
		public ItemPosition position = new ItemPosition();
		public ItemModule() {
		}
		public ItemModule(int uuid, ItemPosition position, int itemId, long stackCount, int level, List<ItemModule> items) {
			this.items = items;
			this.level = level;
			this.stackCount = stackCount;
			this.itemId = itemId;
			this.position = position;
			this.uuid = uuid;
		}
		public virtual short getId() {
			return 12489;
		}
		public virtual short getVersion() {
			return 0;
		}
		public virtual short getRemoteVersion() {
			return this._version;
		}
		public virtual short getEstimatedLength() {
			return 24;
		}
		public virtual void read(BinaryReader input) {
			this._version = input.ReadInt16();
			// Rotates the version right by 12, the same as left by 4, and 0 stays 0.
			this._version = (short)((65535 & (int)this._version) >> 12 | (65535 & (int)this._version) << 4);
			// Reset before the loop, so a reused item does not keep the children of an earlier
			// read.
			this.items.Clear();
			// The child count is one byte, so 0 to 255 children.
			int count = input.ReadByte();
			for (int i = 0; i < count; i++) {
				// Each child reads its own count and children in turn, so the depth of the tree
				// comes from the data.
				ItemModule itemModule = (ItemModule)ModuleFactory.get().createInstance(input.ReadInt16());
				itemModule.read(input);
				this.items.Add(itemModule);
			}
			this.level = input.ReadInt32();
			// Rotates left by 6, reversing write. Example: level 1 is sent as 1 << 26 = 67108864,
			// and 67108864 >> 26 gives 1 back.
			this.level = (int)((uint)this.level << 6 | (uint)this.level >> 26);
			this.stackCount = (long)input.ReadDouble();
			this.itemId = input.ReadInt32();
			// Rotates right by 6, the opposite direction to level. Example: itemId 1 is sent as
			// 64, and 64 >> 6 returns 1.
			this.itemId = (int)((uint)this.itemId >> 6 | (uint)this.itemId << 26);
			// The position comes from the factory by its id and replaces the default instance.
			this.position = (ItemPosition)ModuleFactory.get().createInstance(input.ReadInt16());
			this.position.read(input);
			this.uuid = input.ReadInt32();
			this.uuid = (int)((uint)this.uuid << 4 | (uint)this.uuid >> 28);
		}
		public virtual void write(BinaryWriter output) {
			output.Write((short)12489);
			output.Write((short)0);
			// The cast to byte keeps only the low 8 bits of the child count.
			output.Write((byte)this.items.Count);
			foreach (ItemModule item in this.items) {
				item.write(output);
			}
			output.Write((int)((uint)this.level >> 6 | (uint)this.level << 26));
			output.Write((double)this.stackCount);
			output.Write((int)((uint)this.itemId << 6 | (uint)this.itemId >> 26));
			this.position.write(output);
			output.Write((int)((uint)this.uuid >> 4 | (uint)this.uuid << 28));
		}
	}
}
