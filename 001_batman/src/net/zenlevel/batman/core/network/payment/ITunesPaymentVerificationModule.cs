/*
 * Sends one UTF-8 payload string for purchase verification under id -22189. write emits the id, a
 * zero version, an Int16 byte count and the bytes. read runs after the id is consumed; it takes
 * the rotated version and the same string back.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using System.Text;
using net.zenlevel.batman.hog.com.module;

namespace net.zenlevel.batman.core.network.payment {
	[System.Serializable]
	public class ITunesPaymentVerificationModule : net.zenlevel.com.module.IModule {
		[System.NonSerialized]
		private short _version;
		public string payload = "";
		public ITunesPaymentVerificationModule() {
		}
		public ITunesPaymentVerificationModule(string payload) {
			this.payload = payload;
		}
		public virtual short getId() {
			return -22189;
		}
		public virtual short getVersion() {
			return 0;
		}
		public virtual short getRemoteVersion() {
			return this._version;
		}
		public virtual short getEstimatedLength() {
			// 2 is the payload's length prefix alone; the payload bytes add to it.
			return 2;
		}
		public virtual void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) >> 6 | (65535 & (int)this._version) << 10);
			this.payload = Encoding.UTF8.GetString(input.ReadBytes(input.ReadInt16()));
		}
		public virtual void write(BinaryWriter output) {
			output.Write((short)-22189);
			output.Write((short)0);
			byte[] bytes = Encoding.UTF8.GetBytes(this.payload);
			// The count is a short, so the payload is capped at 32767 UTF-8 bytes.
			output.Write((short)bytes.Length);
			output.Write(bytes);
		}
	}
}
