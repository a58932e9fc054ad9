/*
 * Reports whether an add-to-stock-view request succeeded, inside a transaction. write emits id
 * -2151, a zero version, the base part and the status as an Int16. read consumes its version and
 * drops one Int16, so base.read begins past it. It reads the status last.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.core.network.transaction;

namespace net.zenlevel.batman.core.network.stock.view {
	[System.Serializable]
	public class AddStockViewItemResponseModule : TransactionModule {
		public enum Status {
			Success,
			Failure
		}
		[System.NonSerialized]
		private short _version;
		public AddStockViewItemResponseModule.Status status;
		public AddStockViewItemResponseModule() {
		}
		public AddStockViewItemResponseModule(int transactionId, AddStockViewItemResponseModule.Status status) : base(transactionId) {
			this.status = status;
		}
		public override short getId() {
			return -2151;
		}
		public override short getVersion() {
			return 0;
		}
		public override short getRemoteVersion() {
			return this._version;
		}
		public override short getEstimatedLength() {
			return 0;
		}
		public override void read(BinaryReader input) {
			this._version = input.ReadInt16();
			this._version = (short)((65535 & (int)this._version) << 5 | (65535 & (int)this._version) >> 11);
			input.ReadInt16();
			base.read(input);
			// Success is 0 and Failure is 1; other numbers pass through as undefined enum values.
			this.status = (AddStockViewItemResponseModule.Status)input.ReadInt16();
		}
		public override void write(BinaryWriter output) {
			output.Write((short)-2151);
			output.Write((short)0);
			base.write(output);
			output.Write((short)this.status);
		}
	}
}
