/*
 * Asks to put an item into a stock view slot within a transaction. write emits id -9769, a zero
 * version and the base part. It then writes the view index rotated right by 2 and the item id
 * rotated left by 9. read consumes its version, drops one Int16 and lets the base read. It then
 * reverses both rotations in the same field order.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.core.network.transaction;

namespace net.zenlevel.batman.core.network.stock.view {
	[System.Serializable]
	public class AddStockViewItemRequestModule : TransactionModule {
		[System.NonSerialized]
		private short _version;
		public int viewIndex;
		public int itemId;
		public AddStockViewItemRequestModule() {
		}
		public AddStockViewItemRequestModule(int transactionId, int viewIndex, int itemId) : base(transactionId) {
			this.viewIndex = viewIndex;
			this.itemId = itemId;
		}
		public override short getId() {
			return -9769;
		}
		public override short getVersion() {
			return 0;
		}
		public override short getRemoteVersion() {
			return this._version;
		}
		public override short getEstimatedLength() {
			// 8 is the two four-byte ints.
			return 8;
		}
		public override void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) << 14 | (65535 & (int)this._version) >> 2);
			input.ReadInt16();
			base.read(input);
			this.viewIndex = input.ReadInt32();
			// Rotates left by 2. Example: viewIndex 4 goes out as 1 and returns as 1 << 2 = 4.
			this.viewIndex = (int)((uint)this.viewIndex << 2 | (uint)this.viewIndex >> 30);
			this.itemId = input.ReadInt32();
			// Rotates right by 9, undoing the left rotation in write. Example: itemId 1 is sent as
			// 512, and 512 >> 9 gives 1.
			this.itemId = (int)((uint)this.itemId >> 9 | (uint)this.itemId << 23);
		}
		public override void write(BinaryWriter output) {
			output.Write((short)-9769);
			output.Write((short)0);
			base.write(output);
			output.Write((int)((uint)this.viewIndex >> 2 | (uint)this.viewIndex << 30));
			output.Write((int)((uint)this.itemId << 9 | (uint)this.itemId >> 23));
		}
	}
}
