/*
 * Holds an item's x and y as 16-bit values. write emits id -25259, a zero version, then x rotated
 * right by 7 and y rotated right by 5. read consumes the version, x and y after the caller has
 * taken the id. It rotates each value back left by the same amount.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;

namespace net.zenlevel.batman.core.network.stock {
	[System.Serializable]
	public class ItemPosition : net.zenlevel.com.module.IModule {
		[System.NonSerialized]
		private short _version;
		public short x;
		public short y;
		public ItemPosition() {
		}
		public ItemPosition(short x, short y) {
			this.x = x;
			this.y = y;
		}
		public virtual short getId() {
			return -25259;
		}
		public virtual short getVersion() {
			return 0;
		}
		public virtual short getRemoteVersion() {
			return this._version;
		}
		public virtual short getEstimatedLength() {
			return 4;
		}
		public virtual void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) >> 3 | (65535 & (int)this._version) << 13);
			this.x = input.ReadInt16();
			// Example: x 1 is written as 512. Reading gives 65536 | 1, and the short cast drops
			// bit 16, leaving 1.
			this.x = (short)((65535 & (int)this.x) << 7 | (65535 & (int)this.x) >> 9);
			this.y = input.ReadInt16();
			this.y = (short)((65535 & (int)this.y) << 5 | (65535 & (int)this.y) >> 11);
		}
		public virtual void write(BinaryWriter output) {
			output.Write((short)-25259);
			output.Write((short)0);
			// Masking with 65535 first treats a negative value as unsigned 16-bit, so the right
			// shift brings in no sign bits.
			output.Write((short)((65535 & (int)(this.x)) >> 7 | (65535 & (int)(this.x)) << 9));
			output.Write((short)((65535 & (int)(this.y)) >> 5 | (65535 & (int)(this.y)) << 11));
		}
	}
}
