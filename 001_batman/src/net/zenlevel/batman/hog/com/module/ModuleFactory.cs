/*
 * Turns a short numeric id into a newly built module object. createInstance switches on the id and
 * returns a fresh instance of the matching module type, or null when no case matches. A single
 * shared factory is held in a static readonly field and handed out by get(), and getVersion
 * reports a fixed number, 13920.
 */
using net.zenlevel.com.module;using System;using net.zenlevel.batman.hog.com.module.inventory;using net.zenlevel.batman.hog.com.module.notification;using net.zenlevel.batman.hog.com.module.ranking;using net.zenlevel.batman.hog.com.module.time;using net.zenlevel.batman.core.network.payment;using net.zenlevel.batman.core.network.stock;using net.zenlevel.batman.core.network.stock.view;using net.zenlevel.batman.core.network.transaction;using net.zenlevel.batman.core.network.login;using net.zenlevel.batman.core.network;using net.zenlevel;
namespace net.zenlevel.batman.hog.com.module{public class ModuleFactory : IModuleFactory {private static readonly IModuleFactory fac=new ModuleFactory() ;public IModule createInstance(short id){switch(id){case -29922:
return new HogInventoryTimestampModuleResponse();
// Each call builds a new object, so two lookups of the same id never return the same instance.
case -28267:
return new TransactionFailureModule();
case -25864:
return new ReplaceStockViewItemResponseModule();
case -25717:
return new PaymentVerificationResponseModule();
// Types here without a Module suffix are still returned as IModule, so the compiler requires each
// of them to implement it.
case -25259:
return new ItemPosition();
case -22761:
return new NotificationModule();
case -22189:
return new ITunesPaymentVerificationModule();
case -22013:
return new StockViewItem();
case -21358:
return new HogInventoryModuleResponse();
case -20942:
return new HogInventoryTransactionModuleResponse();
case -18319:
return new TransactionModule();
case -14671:
return new PublishRankingModuleResponse();
case -13582:
return new PingPongModule();
case -13200:
return new GooglePlayPaymentVerificationModule();
case -10516:
return new HogInventoryTimestampModule();
case -9769:
return new AddStockViewItemRequestModule();
case -9445:
return new RequestRankingModule();
case -8352:
return new RankingModule();
case -6431:
return new HogOverrideInventoryModuleResponse();
case -4592:
return new InventoryItem();
case -4508:
return new LoginModule();
case -3900:
return new DisconnectModule();
case -2698:
return new StockViewContainer();
case -2151:
return new AddStockViewItemResponseModule();
case -608:
return new ReplaceStockViewItemRequestModule();
case -551:
return new AddItemSuccessModule();
case -217:
return new ClearStockViewItemRequestModule();
// Cases run in ascending id order, from negative to positive; a new id can go where its value
// fits, and C# rejects a repeated case label, so two types can't share an id.
case 104:
return new GetStockViewsRequestModule();
case 820:
return new SetStockViewItemResponseModule();
case 1705:
return new PublishRankingModule();
case 3939:
return new SetStockViewItemRequestModule();
case 4563:
return new GetInventoryResponseModule();
case 6817:
return new AddItemFailureModule();
case 11173:
return new GetItemByConfigIdRequestModule();
case 12489:
return new ItemModule();
case 12570:
return new HogInventoryTransactionModule();
case 13230:
return new ClearStockViewItemResponseModule();
case 13318:
return new HogClearInventoryModule();
case 13485:
return new GetItemByConfigIdResponseModule();
case 14675:
return new RankingEntryStub();
case 16257:
return new HogGetInventoryModule();
case 18643:
return new HogOverrideInventoryModule();
case 21347:
return new GetStockViewsResponseModule();
case 22817:
return new AddItemModule();
case 23748:
return new LoginResponseModule();
case 31343:
return new HogServerTimeModule();
case 31368:
return new GetInventoryRequestModule();
// This is the highest id; any id not listed here falls out of the switch to the null return, so
// callers must check for null.
case 31502:
return new HogServerTimeModuleResponse();
}return null;}public static IModuleFactory get(){return ModuleFactory.fac;}public short getVersion(){return 13920;}}}
