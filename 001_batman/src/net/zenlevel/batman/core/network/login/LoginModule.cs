/*
 * Serializes a login request: a time-zone offset in hours and three UTF-8 strings. write emits the
 * id -4508, a zero version and the offset with its bits rotated. It then writes each string as an
 * Int16 byte count followed by its bytes. read consumes the same fields in the same order after
 * the id and undoes the rotation. The string fields start empty, so a module built with the
 * parameterless constructor writes three zero-length prefixes.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using System.Text;
using net.zenlevel.batman.hog.com.module;

namespace net.zenlevel.batman.core.network.login {
	[System.Serializable]
	public class LoginModule : net.zenlevel.com.module.IModule {
		[System.NonSerialized]
		private short _version;
		/// <summary>
		/// Travels as one signed byte, so offsets range from -128 to 127, and it is bit-rotated in
		/// both directions.
		/// </summary>
		public sbyte utcTimeZoneOffsetInHours;
		public string apiToken = "";
		public string avatarId = "";
		public string zenlevelId = "";
		public LoginModule() {
		}
		public LoginModule(string zenlevelId, string apiToken, string avatarId, sbyte utcTimeZoneOffsetInHours) {
			this.utcTimeZoneOffsetInHours = utcTimeZoneOffsetInHours;
			this.apiToken = apiToken;
			this.avatarId = avatarId;
			this.zenlevelId = zenlevelId;
		}
		public virtual short getId() {
			return -4508;
		}
		public virtual short getVersion() {
			return 0;
		}
		public virtual short getRemoteVersion() {
			return this._version;
		}
		/// <summary>
		/// 7 counts the one-byte offset and the three two-byte length prefixes; the string bytes
		/// are not included.
		/// </summary>
		public virtual short getEstimatedLength() {
			return 7;
		}
		public virtual void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) >> 2 | (65535 & (int)this._version) << 14);
			this.utcTimeZoneOffsetInHours = input.ReadSByte();
			// Rotates the byte left by 2, undoing the right rotation in write. Example: an offset
			// of 1 is written as 64. Here 64 >> 6 gives 1 and 64 << 2 gives 256, and the sbyte
			// cast drops 256, leaving 1.
			this.utcTimeZoneOffsetInHours = (sbyte)((255 & (int)this.utcTimeZoneOffsetInHours) >> 6 | (255 & (int)this.utcTimeZoneOffsetInHours) << 2);
			// Each string is an Int16 byte count followed by that many UTF-8 bytes, in the same
			// order write uses.
			this.apiToken = Encoding.UTF8.GetString(input.ReadBytes(input.ReadInt16()));
			this.avatarId = Encoding.UTF8.GetString(input.ReadBytes(input.ReadInt16()));
			this.zenlevelId = Encoding.UTF8.GetString(input.ReadBytes(input.ReadInt16()));
		}
		public virtual void write(BinaryWriter output) {
			output.Write((short)-4508);
			output.Write((short)0);
			output.Write((sbyte)((255 & (int)this.utcTimeZoneOffsetInHours) << 6 | (255 & (int)this.utcTimeZoneOffsetInHours) >> 2));
			byte[] apiTokenBytes = Encoding.UTF8.GetBytes(this.apiToken);
			// The byte count is cast to short, so the prefix holds at most 32767 bytes, which can
			// be fewer characters for non-ASCII text.
			output.Write((short)apiTokenBytes.Length);
			output.Write(apiTokenBytes);
			byte[] avatarIdBytes = Encoding.UTF8.GetBytes(this.avatarId);
			output.Write((short)avatarIdBytes.Length);
			output.Write(avatarIdBytes);
			byte[] zenlevelIdBytes = Encoding.UTF8.GetBytes(this.zenlevelId);
			output.Write((short)zenlevelIdBytes.Length);
			output.Write(zenlevelIdBytes);
		}
	}
}
