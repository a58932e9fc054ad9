/*
 * Reports whether a stock view replace succeeded, inside a transaction. write emits id -25864, a
 * zero version, the base part and the status as an Int16. read takes its version, drops the Int16
 * in front of the base part and lets base.read continue. It reads the status last.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.core.network.transaction;

namespace net.zenlevel.batman.core.network.stock.view {
	[System.Serializable]
	public class ReplaceStockViewItemResponseModule : TransactionModule {
		public enum Status {
			Success,
			Failure
		}
		[System.NonSerialized]
		private short _version;
		public ReplaceStockViewItemResponseModule.Status status;
		public ReplaceStockViewItemResponseModule() {
		}
		public ReplaceStockViewItemResponseModule(int transactionId, ReplaceStockViewItemResponseModule.Status status) : base(transactionId) {
			this.status = status;
		}
		public override short getId() {
			return -25864;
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
			this._version = (short)((65535 & (int)this._version) << 4 | (65535 & (int)this._version) >> 12);
			input.ReadInt16();
			base.read(input);
			// Success is 0 and Failure is 1; any other number is kept unchecked.
			this.status = (ReplaceStockViewItemResponseModule.Status)input.ReadInt16();
		}
		public override void write(BinaryWriter output) {
			output.Write((short)-25864);
			output.Write((short)0);
			base.write(output);
			output.Write((short)this.status);
		}
	}
}
