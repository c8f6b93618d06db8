// Stand-in for the Soomla store (Soomla.Store), a billing service: it keeps the catalog it is
// given and answers every purchase unpaid. Only a test's own call, SetPaidForTest, marks an item paid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soomla.Store
{
    public abstract class PurchaseType
    {
    }

    public class PurchaseWithMarket : PurchaseType
    {
        /// <summary>
        /// The product id and price are dropped; Soomla's PurchaseWithMarket keeps them for the
        /// market purchase.
        /// </summary>
        public PurchaseWithMarket(string productId, double price)
        {
        }
    }

    public abstract class VirtualItem
    {
        public string ItemId;

        protected VirtualItem(string name, string description, string itemId) => ItemId = itemId;
    }

    public abstract class PurchasableVirtualItem : VirtualItem
    {
        protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId)
        {
        }
    }

    public abstract class VirtualGood : PurchasableVirtualItem
    {
        protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
        }
    }

    public class LifetimeVG : VirtualGood
    {
        public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
        }
    }

    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId)
        {
        }
    }

    public class VirtualCurrencyPack : PurchasableVirtualItem
    {
        public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
        }
    }

    public class VirtualCategory
    {
    }

    public interface IStoreAssets
    {
        int GetVersion();
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        VirtualCategory[] GetCategories();
    }

    public static class StoreEvents
    {
        public static Action OnSoomlaStoreInitialized = delegate { };
        public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
    }

    public static class SoomlaStore
    {
        internal static IStoreAssets assets;

        public static bool Initialized { get; private set; }

        public static void Initialize(IStoreAssets storeAssets)
        {
            assets = storeAssets;
            Initialized = true;
            StoreEvents.OnSoomlaStoreInitialized();
        }
    }

    public static class StoreInventory
    {
        static readonly Dictionary<string, int> balances = new Dictionary<string, int>();

        /// <summary>
        /// An unknown item gives 0 here, while Soomla throws VirtualItemNotFoundException.
        /// </summary>
        public static int GetItemBalance(string itemId) => balances.GetValueOrDefault(itemId);

        /// <summary>
        /// Nothing is charged and no event is raised, while in Soomla a completed market purchase
        /// raises StoreEvents.OnItemPurchased.
        /// </summary>
        public static void BuyItem(string itemId) => Console.WriteLine($"[store] {itemId}: purchase not completed");

        // For tests only: paid, the good's balance becomes 1 and its purchase is announced; unpaid, 0.
        public static void SetPaidForTest(string itemId, bool paid)
        {
            balances[itemId] = paid ? 1 : 0;
            if (paid) StoreEvents.OnItemPurchased(SoomlaStore.assets.GetGoods().First(g => g.ItemId == itemId), "");
        }
    }
}
