/*
 * Extends the transaction failure message with a reason for a failed add-item request. write emits
 * id 6817, a zero version, the base part and then the reason as an Int16. read mirrors that order.
 * It consumes its version and one more Int16 before the base part.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.core.network.transaction;

namespace net.zenlevel.batman.core.network.stock {
	[System.Serializable]
	public class AddItemFailureModule : TransactionFailureModule {
		public enum Reason {
			UNKNOWN,
			UNKNOWN_ITEM_ID,
			INVALID_STACK_COUNT,
			NOT_OR_NOT_COMPLETELY_BOOKED
		}
		[System.NonSerialized]
		private short _version;
		public AddItemFailureModule.Reason reason;
		public AddItemFailureModule() {
		}
		public AddItemFailureModule(AddItemFailureModule.Reason reason) {
			this.reason = reason;
		}
		public override short getId() {
			return 6817;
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
			this._version = (short)((65535 & (int)this._version) >> 10 | (65535 & (int)this._version) << 6);
			// Drops the Int16 in front of the base part, so base.read starts past it, just as
			// every read here starts after an id.
			input.ReadInt16();
			base.read(input);
			// An unknown reason number is stored unchecked as an undefined enum value.
			this.reason = (AddItemFailureModule.Reason)input.ReadInt16();
		}
		public override void write(BinaryWriter output) {
			output.Write((short)6817);
			output.Write((short)0);
			base.write(output);
			output.Write((short)this.reason);
		}
	}
}
