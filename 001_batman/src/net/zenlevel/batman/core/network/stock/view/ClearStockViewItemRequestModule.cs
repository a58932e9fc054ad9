/*
 * Asks to clear one stock view slot within a transaction. write emits id -217, a zero version, the
 * base part and the view index rotated right by 7. read consumes its version, drops one Int16 and
 * lets the base read. It then rotates the index back left by 7.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.core.network.transaction;

namespace net.zenlevel.batman.core.network.stock.view {
	[System.Serializable]
	public class ClearStockViewItemRequestModule : TransactionModule {
		[System.NonSerialized]
		private short _version;
		public int viewIndex;
		public ClearStockViewItemRequestModule() {
		}
		public ClearStockViewItemRequestModule(int transactionId, int viewIndex) : base(transactionId) {
			this.viewIndex = viewIndex;
		}
		public override short getId() {
			return -217;
		}
		public override short getVersion() {
			return 0;
		}
		public override short getRemoteVersion() {
			return this._version;
		}
		public override short getEstimatedLength() {
			// 4 is the one rotated int.
			return 4;
		}
		public override void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) << 10 | (65535 & (int)this._version) >> 6);
			input.ReadInt16();
			base.read(input);
			this.viewIndex = input.ReadInt32();
			// Example: viewIndex 128 is sent as 1, since 128 >> 7 is 1, and is restored as 1 << 7
			// = 128.
			this.viewIndex = (int)((uint)this.viewIndex << 7 | (uint)this.viewIndex >> 25);
		}
		public override void write(BinaryWriter output) {
			output.Write((short)-217);
			output.Write((short)0);
			base.write(output);
			output.Write((int)((uint)this.viewIndex >> 7 | (uint)this.viewIndex << 25));
		}
	}
}
