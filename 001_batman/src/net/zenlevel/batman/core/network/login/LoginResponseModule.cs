/*
 * Serializes the answer to a login: a state, a queue position, a config id string, a server time
 * and an entity id. write emits the id 23748, a zero version and the fields in a fixed order,
 * rotating the bits of the queue position. read takes them back in that order after the caller has
 * consumed the id. The two long fields travel as doubles.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using System.Text;
using net.zenlevel.batman.hog.com.module;

namespace net.zenlevel.batman.core.network.login {
	[System.Serializable]
	public class LoginResponseModule : net.zenlevel.com.module.IModule {
		public enum LoginState {
			Success,
			Denied,
			Acknowledged,
			Finished,
			Enqueued
		}
		[System.NonSerialized]
		private short _version;
		public LoginResponseModule.LoginState state;
		public int placeInQueue;
		public long serverTime;
		public long entityId;
		public string gameDataConfigId = "";
		public LoginResponseModule() {
		}
		public LoginResponseModule(long entityId, LoginResponseModule.LoginState state, string gameDataConfigId, long serverTime, int placeInQueue) {
			this.state = state;
			this.placeInQueue = placeInQueue;
			this.gameDataConfigId = gameDataConfigId;
			this.serverTime = serverTime;
			this.entityId = entityId;
		}
		public virtual short getId() {
			return 23748;
		}
		public virtual short getVersion() {
			return 0;
		}
		public virtual short getRemoteVersion() {
			return this._version;
		}
		public virtual short getEstimatedLength() {
			// 22 is the four-byte queue position, the string's two-byte prefix and the two
			// eight-byte doubles; the two-byte state and the string bytes are not counted.
			return 22;
		}
		public virtual void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) << 5 | (65535 & (int)this._version) >> 11);
			this.state = (LoginResponseModule.LoginState)input.ReadInt16();
			this.placeInQueue = input.ReadInt32();
			// Rotates right by 11, reversing the left rotation by 11 in write. Example:
			// placeInQueue 1 is sent as 2048, and 2048 >> 11 gives back 1.
			this.placeInQueue = (int)((uint)this.placeInQueue >> 11 | (uint)this.placeInQueue << 21);
			this.gameDataConfigId = Encoding.UTF8.GetString(input.ReadBytes(input.ReadInt16()));
			// Longs cross the wire as doubles, which hold integers exactly only up to 2^53 in
			// magnitude; larger values come back rounded.
			this.serverTime = (long)input.ReadDouble();
			this.entityId = (long)input.ReadDouble();
		}
		public virtual void write(BinaryWriter output) {
			output.Write((short)23748);
			output.Write((short)0);
			output.Write((short)this.state);
			output.Write((int)((uint)this.placeInQueue << 11 | (uint)this.placeInQueue >> 21));
			byte[] bytes = Encoding.UTF8.GetBytes(this.gameDataConfigId);
			output.Write((short)bytes.Length);
			output.Write(bytes);
			output.Write((double)this.serverTime);
			output.Write((double)this.entityId);
		}
	}
}
