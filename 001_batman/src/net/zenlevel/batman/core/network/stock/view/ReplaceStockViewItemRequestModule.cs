/*
 * Asks to swap one item for another in a stock view slot within a transaction. write emits id
 * -608, a zero version, the base part and three ints, each rotated by its own amount. read
 * consumes its version, drops one Int16 and lets the base read. It then reads the view index, the
 * old id and the new id in that order and undoes each rotation.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.core.network.transaction;

namespace net.zenlevel.batman.core.network.stock.view {
	[System.Serializable]
	public class ReplaceStockViewItemRequestModule : TransactionModule {
		[System.NonSerialized]
		private short _version;
		public int viewIndex;
		public int oldItemId;
		public int newItemId;
		public ReplaceStockViewItemRequestModule() {
		}
		public ReplaceStockViewItemRequestModule(int transactionId, int viewIndex, int oldItemId, int newItemId) : base(transactionId) {
			this.viewIndex = viewIndex;
			this.oldItemId = oldItemId;
			this.newItemId = newItemId;
		}
		public override short getId() {
			return -608;
		}
		public override short getVersion() {
			return 0;
		}
		public override short getRemoteVersion() {
			return this._version;
		}
		public override short getEstimatedLength() {
			// 12 is the three four-byte ints.
			return 12;
		}
		public override void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) >> 1 | (65535 & (int)this._version) << 15);
			input.ReadInt16();
			base.read(input);
			this.viewIndex = input.ReadInt32();
			// Each field has its own direction and amount. The view index is rotated right by 14
			// on write and left by 14 here, the old id the other way round, and the new id right
			// by 2 and then left by 2.
			this.viewIndex = (int)((uint)this.viewIndex << 14 | (uint)this.viewIndex >> 18);
			this.oldItemId = input.ReadInt32();
			this.oldItemId = (int)((uint)this.oldItemId >> 14 | (uint)this.oldItemId << 18);
			this.newItemId = input.ReadInt32();
			// Example: newItemId 4 is sent as 1, since 4 >> 2 is 1, and is restored as 1 << 2 = 4.
			this.newItemId = (int)((uint)this.newItemId << 2 | (uint)this.newItemId >> 30);
		}
		public override void write(BinaryWriter output) {
			output.Write((short)-608);
			output.Write((short)0);
			base.write(output);
			output.Write((int)((uint)this.viewIndex >> 14 | (uint)this.viewIndex << 18));
			output.Write((int)((uint)this.oldItemId << 14 | (uint)this.oldItemId >> 18));
			output.Write((int)((uint)this.newItemId >> 2 | (uint)this.newItemId << 30));
		}
	}
}
