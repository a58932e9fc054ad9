/*
 * Carries one item id for a stock view slot. write emits id -22013, a zero version and the item id
 * rotated left by 3. read runs after the id is consumed; it takes the version and rotates the item
 * id back right by 3.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;

namespace net.zenlevel.batman.core.network.stock.view {
	[System.Serializable]
	public class StockViewItem : net.zenlevel.com.module.IModule {
		[System.NonSerialized]
		private short _version;
		public int itemId;
		public StockViewItem() {
		}
		public StockViewItem(int itemId) {
			this.itemId = itemId;
		}
		public virtual short getId() {
			return -22013;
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
			this._version = (short)((65535 & (int)this._version) << 1 | (65535 & (int)this._version) >> 15);
			this.itemId = input.ReadInt32();
			// Example: itemId 1 goes out as 8, and 8 >> 3 returns 1.
			this.itemId = (int)((uint)this.itemId >> 3 | (uint)this.itemId << 29);
		}
		public virtual void write(BinaryWriter output) {
			output.Write((short)-22013);
			output.Write((short)0);
			output.Write((int)((uint)this.itemId << 3 | (uint)this.itemId >> 29));
		}
	}
}
