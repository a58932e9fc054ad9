/*
 * Sends a ping or pong marker as a network message with id -13582. write emits the id, a zero
 * version and the type as an Int16. read consumes only the version and the type, so the id must
 * already be off the stream.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;

namespace net.zenlevel.batman.core.network {
	[System.Serializable]
	public class PingPongModule : net.zenlevel.com.module.IModule {
		public enum Type {
			PING = 0,
			PONG = 1
		}
		[System.NonSerialized]
		private short _version;
		public PingPongModule.Type type;
		public PingPongModule() {
		}
		public PingPongModule(PingPongModule.Type type) {
			this.type = type;
		}
		public virtual short getId() {
			return -13582;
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
			// Rotates the 16-bit version left by 2, and 0 stays 0.
			this._version = (short)((65535 & (int)this._version) >> 14 | (65535 & (int)this._version) << 2);
			// PING is 0 and PONG is 1 on the wire; any other number is kept unchecked.
			this.type = (PingPongModule.Type)input.ReadInt16();
		}
		public virtual void write(BinaryWriter output) {
			output.Write((short)-13582);
			output.Write((short)0);
			output.Write((short)this.type);
		}
	}
}
