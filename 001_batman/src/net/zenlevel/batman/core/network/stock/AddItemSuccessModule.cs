/*
 * Reports a successful add-item within a transaction: the new uuid and the resulting count. write
 * emits id -551, a zero version and the base part. It then writes the uuid rotated right by 14 and
 * the count as a double. read consumes the version, skips one Int16 and lets the base read its
 * part. It then restores the uuid by rotating left by 14.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.core.network.transaction;

namespace net.zenlevel.batman.core.network.stock {
	[System.Serializable]
	public class AddItemSuccessModule : TransactionModule {
		[System.NonSerialized]
		private short _version;
		public int newUuid;
		public long count;
		public AddItemSuccessModule() {
		}
		public AddItemSuccessModule(int transactionId, int newUuid, long count) : base(transactionId) {
			this.newUuid = newUuid;
			this.count = count;
		}
		public override short getId() {
			return -551;
		}
		public override short getVersion() {
			return 0;
		}
		public override short getRemoteVersion() {
			return this._version;
		}
		public override short getEstimatedLength() {
			return 12;
		}
		public override void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) >> 7 | (65535 & (int)this._version) << 9);
			input.ReadInt16();
			base.read(input);
			this.newUuid = input.ReadInt32();
			// Example: newUuid 1 is sent as 1 << 18 = 262144. Here 262144 << 14 overflows away and
			// 262144 >> 18 returns 1.
			this.newUuid = (int)((uint)this.newUuid << 14 | (uint)this.newUuid >> 18);
			// As a double, the count stays exact only up to 2^53 in magnitude.
			this.count = (long)input.ReadDouble();
		}
		public override void write(BinaryWriter output) {
			output.Write((short)-551);
			output.Write((short)0);
			base.write(output);
			output.Write((int)((uint)this.newUuid >> 14 | (uint)this.newUuid << 18));
			output.Write((double)this.count);
		}
	}
}
