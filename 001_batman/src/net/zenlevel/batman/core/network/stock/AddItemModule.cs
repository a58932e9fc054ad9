/*
 * Requests adding a stack of an item inside a transaction. write emits id 22817, a zero version
 * and the base transaction part. It then writes the count as a double and the item id rotated
 * right by 1. read undoes this in the same order, skipping one Int16 before handing the stream to
 * the base.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.core.network.transaction;

namespace net.zenlevel.batman.core.network.stock {
	[System.Serializable]
	public class AddItemModule : TransactionModule {
		[System.NonSerialized]
		private short _version;
		public long stackCount;
		public int itemId;
		public AddItemModule() {
		}
		public AddItemModule(int transactionId, int itemId, long stackCount) : base(transactionId) {
			this.stackCount = stackCount;
			this.itemId = itemId;
		}
		public override short getId() {
			return 22817;
		}
		public override short getVersion() {
			return 0;
		}
		public override short getRemoteVersion() {
			return this._version;
		}
		public override short getEstimatedLength() {
			// 12 is the eight-byte double plus the four-byte item id.
			return 12;
		}
		public override void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) >> 2 | (65535 & (int)this._version) << 14);
			input.ReadInt16();
			base.read(input);
			// Stack counts beyond 2^53 in magnitude do not survive the double exactly.
			this.stackCount = (long)input.ReadDouble();
			this.itemId = input.ReadInt32();
			// Rotates left by 1, undoing write. Example: itemId 3 is sent as 0x80000001, since 3
			// >> 1 is 1 and 3 << 31 sets the top bit. It comes back as 2 | 1 = 3.
			this.itemId = (int)((uint)this.itemId << 1 | (uint)this.itemId >> 31);
		}
		public override void write(BinaryWriter output) {
			output.Write((short)22817);
			output.Write((short)0);
			base.write(output);
			output.Write((double)this.stackCount);
			output.Write((int)((uint)this.itemId >> 1 | (uint)this.itemId << 31));
		}
	}
}
