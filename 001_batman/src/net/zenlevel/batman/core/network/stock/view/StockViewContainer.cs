/*
 * Holds a list of stock view items as one message. write emits id -2698, a zero version, a
 * one-byte count and then each item, which writes its own id. read clears the list and rebuilds
 * each entry: it reads an id, gets an instance from ModuleFactory and lets that instance read
 * itself.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using System.Collections.Generic;
using net.zenlevel.batman.hog.com.module;

namespace net.zenlevel.batman.core.network.stock.view {
	[System.Serializable]
	public class StockViewContainer : net.zenlevel.com.module.IModule {
		[System.NonSerialized]
		private short _version;
		public List<StockViewItem> items = new List<StockViewItem>();
		public StockViewContainer() {
		}
		public StockViewContainer(List<StockViewItem> items) {
			this.items = items;
		}
		public virtual short getId() {
			return -2698;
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
			// Shifting a 16-bit value right by 16 yields 0, so the version keeps the value read.
			this._version = (short)((65535 & (int)this._version) | (65535 & (int)this._version) >> 16);
			this.items.Clear();
			// The count is one byte, so 0 to 255 items.
			int count = input.ReadByte();
			for (int i = 0; i < count; i++) {
				StockViewItem stockViewItem = (StockViewItem)ModuleFactory.get().createInstance(input.ReadInt16());
				stockViewItem.read(input);
				this.items.Add(stockViewItem);
			}
		}
		public virtual void write(BinaryWriter output) {
			output.Write((short)-2698);
			output.Write((short)0);
			// The cast keeps only the low 8 bits of the item count.
			output.Write((byte)this.items.Count);
			foreach (StockViewItem item in this.items) {
				item.write(output);
			}
		}
	}
}
