/*
 * Defines the in-app store catalogue for the Soomla store: one lifetime good, one coin currency
 * and a ten-coin pack tied to that currency. The getters hand these static objects to the store as
 * arrays.
 */
using UnityEngine;
using Soomla.Store;

public class SoomlaIAPScript : MonoBehaviour, IStoreAssets 
{
	
	/// <summary>
	/// Static initializers run in textual order, so these IDs must stay above the items that use
	/// them or those items would receive null IDs.
	/// </summary>
	public static string NO_ADS_LIFETIME_PRODUCT_ID    = "no_ads";
	public static string COINS_ID                      = "coins_id";
	public static string COINS_PACK10_ID                  = "coins10_ID";
	
	
	/// <summary>
	/// A lifetime good is bought once through the market product ID at the given price.
	/// </summary>
	public static VirtualGood NO_ADS_LTVG       = new LifetimeVG(
	"Unlock All Cars", 
	                                                          "Lets unlock everything and have more fun with this game!", 
	NO_ADS_LIFETIME_PRODUCT_ID, 
	                                                          new PurchaseWithMarket("com.united.games.bike.parkour.simulator.unlockall", 2.99
	                                                                                 ));
	
	public static VirtualCurrency COINS         = new VirtualCurrency(
	"Coins", 
	                                                                  "My Coins", 
	                                                                  COINS_ID 
	                                                                  );

	
	/// <summary>
	/// Each purchase of this pack adds 10 units of the currency whose ID is COINS_ID, so it must
	/// match the ID given to COINS.
	/// </summary>
	public static  VirtualCurrencyPack COINS10     = new VirtualCurrencyPack(
	"10 Pack",                                              
	                                                                         "10 coins",                                      
	                                                                         COINS_PACK10_ID,                              
	                                                                         10,                
	                                                                         COINS_ID,
	                                                                         new PurchaseWithMarket("com.game.pack10" , 0.99
	                                                                                                ));
	
	
	public int GetVersion() 
	{
		return 0;
	}

    //Currencies
    public VirtualCurrency[] GetCurrencies() 
	{
		return new VirtualCurrency[]{COINS};
	}

    //Virtual Goods
    public VirtualGood[] GetGoods() 
	{
		return new []{(VirtualGood)NO_ADS_LTVG};
	}

    //CurrencyPacks
    public VirtualCurrencyPack[] GetCurrencyPacks() 
	{
		return new VirtualCurrencyPack[]{COINS10};
	}

    //virtual_cat
    public VirtualCategory[] GetCategories()
    {
        // No categories are defined, so an empty array is returned instead of null.
        return new VirtualCategory[] { };
    }
}
