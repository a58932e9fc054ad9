/*
 * Answers a payment verification with a validity flag and the payload string. write emits id
 * -25717, a zero version, the flag as one byte and the payload as an Int16 byte count plus UTF-8
 * bytes. read expects the id already consumed and reads the same fields in that order.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using System.Text;
using net.zenlevel.batman.hog.com.module;

namespace net.zenlevel.batman.core.network.payment {
	[System.Serializable]
	public class PaymentVerificationResponseModule : net.zenlevel.com.module.IModule {
		[System.NonSerialized]
		private short _version;
		public bool valid;
		public string payload = "";
		public PaymentVerificationResponseModule() {
		}
		public PaymentVerificationResponseModule(string payload, bool valid) {
			this.valid = valid;
			this.payload = payload;
		}
		public virtual short getId() {
			return -25717;
		}
		public virtual short getVersion() {
			return 0;
		}
		public virtual short getRemoteVersion() {
			return this._version;
		}
		public virtual short getEstimatedLength() {
			// 3 is the one-byte flag plus the two-byte length prefix.
			return 3;
		}
		public virtual void read(BinaryReader input) {
			this._version = input.ReadInt16();
			// The shifted copy lands above bit 15, so the cast to short keeps the version exactly
			// as read.
			this._version = (short)((65535 & (int)this._version) | (65535 & (int)this._version) << 16);
			// BinaryWriter writes a bool as one byte, and ReadBoolean treats any nonzero byte as
			// true.
			this.valid = input.ReadBoolean();
			this.payload = Encoding.UTF8.GetString(input.ReadBytes(input.ReadInt16()));
		}
		public virtual void write(BinaryWriter output) {
			output.Write((short)-25717);
			output.Write((short)0);
			output.Write(this.valid);
			byte[] bytes = Encoding.UTF8.GetBytes(this.payload);
			output.Write((short)bytes.Length);
			output.Write(bytes);
		}
	}
}
