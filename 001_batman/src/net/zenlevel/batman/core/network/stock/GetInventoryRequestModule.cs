/*
 * Requests the inventory and carries nothing beyond the base transaction part. write emits id
 * 31368, a zero version and the base part. read takes the rotated version, drops one Int16 and
 * hands off to the base, so the base part must follow the header directly.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.core.network.transaction;

namespace net.zenlevel.batman.core.network.stock {
	[System.Serializable]
	public class GetInventoryRequestModule : TransactionModule {
		[System.NonSerialized]
		private short _version;
		public GetInventoryRequestModule() {
		}
		public GetInventoryRequestModule(int transactionId) : base(transactionId) {
		}
		public override short getId() {
			return 31368;
		}
		public override short getVersion() {
			return 0;
		}
		public override short getRemoteVersion() {
			return this._version;
		}
		public override short getEstimatedLength() {
			return 0;
		}
		public override void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) << 7 | (65535 & (int)this._version) >> 9);
			// Skips the Int16 in front of the base part, so base.read begins past it, where the
			// other reads begin.
			input.ReadInt16();
			base.read(input);
		}
		public override void write(BinaryWriter output) {
			output.Write((short)31368);
			output.Write((short)0);
			base.write(output);
		}
	}
}
