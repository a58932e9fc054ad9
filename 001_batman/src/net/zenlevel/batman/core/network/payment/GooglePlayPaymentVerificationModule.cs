/*
 * Carries three UTF-8 strings for verifying a purchase: a signature, a public key and a payload.
 * write emits the id -13200, a zero version and each string as an Int16 byte count plus its bytes.
 * read fills the strings in that same order once the id has been consumed. The constructor takes
 * the key before the signature, but on the wire the signature comes first.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using System.Text;
using net.zenlevel.batman.hog.com.module;

namespace net.zenlevel.batman.core.network.payment {
	[System.Serializable]
	public class GooglePlayPaymentVerificationModule : net.zenlevel.com.module.IModule {
		[System.NonSerialized]
		private short _version;
		public string signatureBase64 = "";
		public string publicKeyBase64 = "";
		public string payload = "";
		public GooglePlayPaymentVerificationModule() {
		}
		public GooglePlayPaymentVerificationModule(string publicKeyBase64, string signatureBase64, string payload) {
			this.signatureBase64 = signatureBase64;
			this.publicKeyBase64 = publicKeyBase64;
			this.payload = payload;
		}
		public virtual short getId() {
			return -13200;
		}
		public virtual short getVersion() {
			return 0;
		}
		public virtual short getRemoteVersion() {
			return this._version;
		}
		public virtual short getEstimatedLength() {
			// 6 is the three two-byte length prefixes; the string bytes are extra.
			return 6;
		}
		public virtual void read(BinaryReader input) {
			this._version = input.ReadInt16();
			// Rotates the version left by 12, the same as right by 4, and 0 stays 0.
			this._version = (short)((65535 & (int)this._version) << 12 | (65535 & (int)this._version) >> 4);
			// The Base64 strings are kept as text, and nothing here decodes them.
			this.signatureBase64 = Encoding.UTF8.GetString(input.ReadBytes(input.ReadInt16()));
			this.publicKeyBase64 = Encoding.UTF8.GetString(input.ReadBytes(input.ReadInt16()));
			this.payload = Encoding.UTF8.GetString(input.ReadBytes(input.ReadInt16()));
		}
		public virtual void write(BinaryWriter output) {
			output.Write((short)-13200);
			output.Write((short)0);
			// The prefix is cast to short, so each string is limited to 32767 encoded bytes.
			byte[] signatureBytes = Encoding.UTF8.GetBytes(this.signatureBase64);
			output.Write((short)signatureBytes.Length);
			output.Write(signatureBytes);
			byte[] publicKeyBytes = Encoding.UTF8.GetBytes(this.publicKeyBase64);
			output.Write((short)publicKeyBytes.Length);
			output.Write(publicKeyBytes);
			byte[] payloadBytes = Encoding.UTF8.GetBytes(this.payload);
			output.Write((short)payloadBytes.Length);
			output.Write(payloadBytes);
		}
	}
}
