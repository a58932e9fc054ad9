/*
 * Checks the wire format of the network modules. Each module is written to a memory stream and
 * read back as a receiver does. The copy must be the same type, equal field by field including
 * nested lists and modules, and must have used up every byte. The cases use negative numbers,
 * int.MinValue and MaxValue, longs beyond int range, empty strings and lists, and non-ASCII text.
 * Further tests pin the factory's id table and the exact bytes of a few messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using net.zenlevel.com.module;
using net.zenlevel.batman.core.network;
using net.zenlevel.batman.core.network.login;
using net.zenlevel.batman.core.network.payment;
using net.zenlevel.batman.core.network.stock;
using net.zenlevel.batman.core.network.stock.view;
using net.zenlevel.batman.core.network.transaction;
using net.zenlevel.batman.hog.com.module;
using net.zenlevel.batman.hog.com.module.inventory;
using net.zenlevel.batman.hog.com.module.notification;
using net.zenlevel.batman.hog.com.module.ranking;
using net.zenlevel.batman.hog.com.module.time;
using Xunit;

namespace Tests {
	public class ModuleTests {
		/// <summary>
		/// ToArray copies just the written length, so the array holds exactly one message.
		/// </summary>
		static byte[] Send(IModule module) {
			MemoryStream stream = new MemoryStream();
			module.write(new BinaryWriter(stream));
			return stream.ToArray();
		}

		// Reads as a receiver does: the id picks the module, which reads the rest.
		static void AssertRoundTrip(params IModule[] sent) {
			foreach (IModule module in sent) {
				MemoryStream stream = new MemoryStream(Send(module));
				BinaryReader reader = new BinaryReader(stream);
				IModule received = ModuleFactory.get().createInstance(reader.ReadInt16());
				received.read(reader);
				Assert.IsType(module.GetType(), received);
				// Strict equivalence compares public members recursively, so nested lists and
				// modules must match item by item in count and value.
				Assert.Equivalent(module, received, true);
				// A module that reads fewer bytes than it wrote fails here even if its fields
				// match, and one that reads more runs off the end of the stream.
				Assert.Equal(stream.Length, stream.Position);
			}
		}

		static ItemModule Item(int uuid, int itemId, List<ItemModule> children) {
			// The long 2^53 − 1 is far outside int range. The same position and numbers repeat at
			// every level of a tree.
			return new ItemModule(uuid, new ItemPosition(-3, 1200), itemId, 9007199254740991L, -7, children);
		}

		static List<InventoryItem> Inventory(int itemId, int count) {
			// Makes count items with consecutive ids starting at itemId, each paired with id times
			// -1000. For example, Inventory(-20, 2) gives ids -20 and -19 with values 20000 and
			// 19000.
			return Enumerable.Range(itemId, count).Select(id => new InventoryItem(id, id * -1000L)).ToList();
		}

		[Fact]
		public void LogIn() {
			AssertRoundTrip(
				new LoginModule("zen-42", "tökén", "avatar-é", -5),
				new LoginModule("zen-43", "", "a", 14),
				new LoginResponseModule(-123456789012L, LoginResponseModule.LoginState.Enqueued, "config-é", 1765700000000L, 3000000));
		}

		[Fact]
		public void KeepTheConnection() {
			AssertRoundTrip(
				new PingPongModule(PingPongModule.Type.PONG),
				new DisconnectModule(DisconnectModule.DisconnectReason.Error));
		}

		[Fact]
		public void VerifyAPurchase() {
			AssertRoundTrip(
				new GooglePlayPaymentVerificationModule("key==", "signature=", "{\"order\":\"é\"}"),
				new ITunesPaymentVerificationModule("receipt-é"),
				new PaymentVerificationResponseModule("checked", true));
		}

		[Fact]
		public void AddItemsToStock() {
			AssertRoundTrip(
				new AddItemModule(77, -123456789, 5000000000L),
				new AddItemSuccessModule(77, int.MinValue + 5, -12L),
				new AddItemFailureModule(AddItemFailureModule.Reason.NOT_OR_NOT_COMPLETELY_BOOKED) { transactionId = 77 });
		}

		[Fact]
		public void FetchTheInventory() {
			// The three-level tree has root 1 holding 2, which holds 3, and also 4. It checks that
			// nested item lists round-trip, and the response list then carries this whole tree
			// after a leaf.
			ItemModule root = Item(1, 100, new List<ItemModule> { Item(2, 200, new List<ItemModule> { Item(3, -300, new List<ItemModule>()) }), Item(4, int.MaxValue, new List<ItemModule>()) });
			AssertRoundTrip(
				new GetInventoryRequestModule(8),
				new GetInventoryResponseModule(8, root),
				new GetItemByConfigIdRequestModule(8, 123456789),
				new GetItemByConfigIdResponseModule(8, new List<ItemModule> { Item(5, 500, new List<ItemModule>()), root }));
		}

		[Fact]
		public void EditStockViews() {
			List<StockViewContainer> views = new List<StockViewContainer> {
				new StockViewContainer(new List<StockViewItem> { new StockViewItem(1), new StockViewItem(-2), new StockViewItem(int.MaxValue) }),
				new StockViewContainer(new List<StockViewItem>()),
			};
			AssertRoundTrip(
				new GetStockViewsRequestModule(9),
				new GetStockViewsResponseModule(9, views),
				new AddStockViewItemRequestModule(9, 3, -70000),
				new AddStockViewItemResponseModule(9, AddStockViewItemResponseModule.Status.Failure),
				new SetStockViewItemRequestModule(9, 4, 5, -80000),
				new SetStockViewItemResponseModule(9, SetStockViewItemResponseModule.Status.Failure),
				new ReplaceStockViewItemRequestModule(9, 6, 90000, -90001),
				new ReplaceStockViewItemResponseModule(9, ReplaceStockViewItemResponseModule.Status.Failure),
				new ClearStockViewItemRequestModule(9, 200),
				new ClearStockViewItemResponseModule(9, ClearStockViewItemResponseModule.Status.Failure));
		}

		[Fact]
		public void InventoryOperations() {
			AssertRoundTrip(
				new HogGetInventoryModule(10),
				new HogClearInventoryModule(),
				new HogOverrideInventoryModule(10, Inventory(1, 3), Inventory(-20, 2), Inventory(300000, 1)),
				new HogOverrideInventoryModuleResponse(10, 1765700000123L),
				new HogInventoryTransactionModule(-123456, 99L, 0x12345678, int.MinValue + 1, 555L),
				new HogInventoryTransactionModuleResponse(1765700000456L, 556L),
				new HogInventoryTimestampModule(),
				new HogInventoryTimestampModuleResponse(1765700000789L),
				new HogInventoryModuleResponse(10, Inventory(40, 2), Inventory(-50, 3), Inventory(60, 1), 1765700000999L));
		}

		[Fact]
		public void Rankings() {
			AssertRoundTrip(
				new PublishRankingModule(4L, 123456L),
				new PublishRankingModuleResponse(true),
				new RequestRankingModule(new List<long> { 11L, -12L, 13L }, 7, 100000, -1),
				new RankingModule(RankingUnit.POINTS, new List<RankingEntryStub> { new RankingEntryStub(21L, 1, 900L), new RankingEntryStub(22L, -2, 800L) }));
		}

		[Fact]
		public void ServerTimeAndNotifications() {
			AssertRoundTrip(
				new HogServerTimeModule(),
				new HogServerTimeModuleResponse(1765700001000L),
				new NotificationModule(424242L));
		}

		[Fact]
		public void Transactions() {
			AssertRoundTrip(
				new TransactionModule(-2147483000),
				new TransactionFailureModule(31));
		}

		[Fact]
		public void FactoryGivesTheModuleOfEveryIdAModuleWrites() {
			// Every class in the factory's assembly that implements IModule is created through its
			// parameterless constructor, so each module type needs one. The count below changes
			// whenever a module class is added or removed.
			List<IModule> modules = typeof(ModuleFactory).Assembly.GetTypes()
				.Where(type => typeof(IModule).IsAssignableFrom(type) && type.IsClass)
				.Select(type => (IModule)Activator.CreateInstance(type)).ToList();
			Assert.Equal(48, modules.Count);
			foreach (IModule module in modules) {
				// The first two bytes of any message are its id.
				Assert.Equal(module.getId(), BitConverter.ToInt16(Send(module), 0));
				IModule made = ModuleFactory.get().createInstance(module.getId());
				Assert.IsType(module.GetType(), made);
				Assert.Equal(module.getId(), made.getId());
			}
			// An id that no module uses, such as 0, gives null.
			Assert.Null(ModuleFactory.get().createInstance(0));
			Assert.Equal(13920, ModuleFactory.get().getVersion());
		}

		[Fact]
		public void WireBytesFollowTheProtocol() {
			// +2 hours travels as the byte 0x80, after the id and version shorts.
			Assert.Equal(0x80, Send(new LoginModule("", "", "", 2))[4]);
			// AddItemModule writes its own id and version, then a nested TransactionModule header
			// and its field, then its own fields. The long 3 comes back as the double 3.0, so that
			// field travels as a double.
			BinaryReader addItem = new BinaryReader(new MemoryStream(Send(new AddItemModule(1, 2, 3L))));
			Assert.Equal(22817, addItem.ReadInt16());
			Assert.Equal(0, addItem.ReadInt16());
			// The TransactionModule header follows with its own id, and transactionId 1 sent as 2.
			Assert.Equal(-18319, addItem.ReadInt16());
			Assert.Equal(0, addItem.ReadInt16());
			Assert.Equal(2, addItem.ReadInt32());
			Assert.Equal(3.0, addItem.ReadDouble());
			// itemId 2 is sent as 1.
			Assert.Equal(1, addItem.ReadInt32());
		}

		[Fact]
		public void ListsCarryACountAndNestedModulesTheirOwnIds() {
			BinaryReader container = new BinaryReader(new MemoryStream(Send(new StockViewContainer(new List<StockViewItem> { new StockViewItem(1), new StockViewItem(2) }))));
			Assert.Equal(-2698, container.ReadInt16());
			Assert.Equal(0, container.ReadInt16());
			// The item count is a single byte, so it holds 0 to 255. Each item then follows with
			// its own id and version.
			Assert.Equal(2, container.ReadByte());
			for (int itemId = 1; itemId <= 2; itemId++) {
				Assert.Equal(-22013, container.ReadInt16());
				Assert.Equal(0, container.ReadInt16());
				// itemId 1 is sent as 8.
				Assert.Equal(itemId * 8, container.ReadInt32());
			}
			BinaryReader position = new BinaryReader(new MemoryStream(Send(new ItemPosition(1, 1))));
			// Skips the id and version shorts in one four-byte read.
			position.ReadInt32();
			// x = 1 is sent as 512; y turns by 5, so 1 is sent as 2048.
			Assert.Equal(512, position.ReadInt16());
			Assert.Equal(2048, position.ReadInt16());
		}
	}
}
