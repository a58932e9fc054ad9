/*
 * Returns the list of matching items within a transaction. write emits id 13485, a zero version,
 * the base part, a one-byte count and then each item with its own id. read clears the list and
 * rebuilds each entry through ModuleFactory from the id in front of it.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using System.Collections.Generic;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.core.network.transaction;

namespace net.zenlevel.batman.core.network.stock {
	[System.Serializable]
	public class GetItemByConfigIdResponseModule : TransactionModule {
		[System.NonSerialized]
		private short _version;
		public List<ItemModule> items = new List<ItemModule>();
		public GetItemByConfigIdResponseModule() {
		}
		public GetItemByConfigIdResponseModule(int transactionId, List<ItemModule> items) : base(transactionId) {
			this.items = items;
		}
		public override short getId() {
			return 13485;
		}
		public override short getVersion() {
			return 0;
		}
		public override short getRemoteVersion() {
			return this._version;
		}
		public override short getEstimatedLength() {
			return 4;
		}
		public override void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) << 4 | (65535 & (int)this._version) >> 12);
			input.ReadInt16();
			base.read(input);
			// Clearing first keeps a reused instance from appending to the items of an earlier
			// read.
			this.items.Clear();
			// The count is one unsigned byte, so 0 to 255 items.
			int count = input.ReadByte();
			for (int i = 0; i < count; i++) {
				ItemModule itemModule = (ItemModule)ModuleFactory.get().createInstance(input.ReadInt16());
				itemModule.read(input);
				this.items.Add(itemModule);
			}
		}
		public override void write(BinaryWriter output) {
			output.Write((short)13485);
			output.Write((short)0);
			base.write(output);
			// The cast keeps only the low 8 bits of the count. With 256 items, for example, the
			// count goes out as 0 while all 256 items are still written.
			output.Write((byte)this.items.Count);
			foreach (ItemModule item in this.items) {
				item.write(output);
			}
		}
	}
}
