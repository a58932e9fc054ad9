/*
 * Returns the inventory as a single root ItemModule tree inside a transaction. write emits id
 * 4563, a zero version, the base part and then the root, which writes its own id first. read
 * rebuilds the root: it reads that id, asks ModuleFactory for a matching instance and lets it read
 * the rest.
 */
using net.zenlevel.com.module;
using System;
using System.IO;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.core.network.transaction;

namespace net.zenlevel.batman.core.network.stock {
	[System.Serializable]
	public class GetInventoryResponseModule : TransactionModule {
		[System.NonSerialized]
		private short _version;
		/// <summary>
		/// Defaults to an empty item, so write has something to emit before a root is set.
		/// </summary>
		public ItemModule root = new ItemModule();
		public GetInventoryResponseModule() {
		}
		public GetInventoryResponseModule(int transactionId, ItemModule root) : base(transactionId) {
			this.root = root;
		}
		public override short getId() {
			return 4563;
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
			this._version = (short)((65535 & (int)this._version) << 1 | (65535 & (int)this._version) >> 15);
			input.ReadInt16();
			base.read(input);
			// The instance built here replaces the default root. The cast needs the factory to
			// return an ItemModule for this id.
			this.root = (ItemModule)ModuleFactory.get().createInstance(input.ReadInt16());
			this.root.read(input);
		}
		public override void write(BinaryWriter output) {
			output.Write((short)4563);
			output.Write((short)0);
			base.write(output);
			this.root.write(output);
		}
	}
}
