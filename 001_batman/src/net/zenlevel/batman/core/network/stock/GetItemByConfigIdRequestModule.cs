/*
 * Asks for the items matching one item id within a transaction. write emits id 11173, a zero
 * version, the base part and the item id rotated right by 6. read consumes the version, drops one
 * Int16, lets the base read and rotates the id back.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.core.network.transaction;

namespace net.zenlevel.batman.core.network.stock {
	[System.Serializable]
	public class GetItemByConfigIdRequestModule : TransactionModule {
		[System.NonSerialized]
		private short _version;
		public int itemId;
		public GetItemByConfigIdRequestModule() {
		}
		public GetItemByConfigIdRequestModule(int transactionId, int itemId) : base(transactionId) {
			this.itemId = itemId;
		}
		public override short getId() {
			return 11173;
		}
		public override short getVersion() {
			return 0;
		}
		public override short getRemoteVersion() {
			return this._version;
		}
		public override short getEstimatedLength() {
			// 4 is the one rotated item id.
			return 4;
		}
		public override void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) >> 2 | (65535 & (int)this._version) << 14);
			input.ReadInt16();
			base.read(input);
			this.itemId = input.ReadInt32();
			// Rotates left by 6, reversing write. Example: itemId 64 goes out as 1, since 64 >> 6
			// is 1, and returns as 1 << 6 = 64.
			this.itemId = (int)((uint)this.itemId << 6 | (uint)this.itemId >> 26);
		}
		public override void write(BinaryWriter output) {
			output.Write((short)11173);
			output.Write((short)0);
			base.write(output);
			output.Write((int)((uint)this.itemId >> 6 | (uint)this.itemId << 26));
		}
	}
}
