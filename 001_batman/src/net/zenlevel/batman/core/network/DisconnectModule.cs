/*
 * Carries one disconnect reason as a network message. write emits the id -3900, a zero version and
 * the reason as an Int16. read expects the stream to sit just after that id, so the caller must
 * consume the id before calling it. _version is filled only by read.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;

namespace net.zenlevel.batman.core.network {
	[System.Serializable]
	public class DisconnectModule : net.zenlevel.com.module.IModule {
		public enum DisconnectReason {
			Timeout,
			Shutdown,
			DuplicateConnection,
			Error
		}
		[System.NonSerialized]
		private short _version;
		public DisconnectModule.DisconnectReason reason;
		public DisconnectModule() {
		}
		public DisconnectModule(DisconnectModule.DisconnectReason reason) {
			this.reason = reason;
		}
		public virtual short getId() {
			return -3900;
		}
		public virtual short getVersion() {
			return 0;
		}
		public virtual short getRemoteVersion() {
			return this._version;
		}
		public virtual short getEstimatedLength() {
			return 0;
		}
		public virtual void read(BinaryReader input) {
			this._version = input.ReadInt16();
			// Rotates the 16-bit version right by 5. A peer that wrote 0 gives 0, since every
			// rotation of 0 is 0.
			this._version = (short)((65535 & (int)this._version) >> 5 | (65535 & (int)this._version) << 11);
			// The reason has no range check, so an unknown number becomes an undefined enum value
			// rather than an error.
			this.reason = (DisconnectModule.DisconnectReason)input.ReadInt16();
		}
		public virtual void write(BinaryWriter output) {
			output.Write((short)-3900);
			output.Write((short)0);
			output.Write((short)this.reason);
		}
	}
}
