/*
 * Plays the basket shop scene: picking a basket shows the select, buy or locked button and a
 * message, buying spends coins and saves an unlock flag, and selecting saves choosenBasket, which
 * decides what the shop shows on its next load.
 */
using UnityEngine;
using Xunit;

public class StoreTests : Play {

	[Fact]
	public void BasketShopBuysAndSelectsABasket () {
		// 150 coins is too few for basket_B; 250 buys it and leaves 50, so it costs 200.
		PlayerPrefs.SetInt ("Coins", 150);
		Load ("Store_Baskets");
		Assert.Equal ("basket_A", PlayerPrefs.GetString ("choosenBasket"));
		Assert.True (Shown ("billy"));
		Assert.True (Shown ("selected_button"));
		Assert.True (Find ("basket_anim").GetComponent<Animator> ().GetBool ("nanga_bool"));
		Click ("basket_B");
		Assert.True (Shown ("locked_button"));
		Assert.Equal ("OOOOHHHHH!!! YOU NEED MORE COINS", Text ("text_field_basket"));
		Assert.False (Click ("buy_button"));

		PlayerPrefs.SetInt ("Coins", 250);
		Load ("Store_Baskets");
		Click ("basket_B");
		Assert.True (Shown ("buy_button"));
		Assert.True (Click ("buy_button"));
		Assert.Equal (50, PlayerPrefs.GetInt ("Coins"));
		Assert.Equal ("yes", PlayerPrefs.GetString ("isBasketB_unlocked"));
		Assert.Equal ("unlockeed_basket_boy_01", Sprite ("basket_B"));
		Assert.True (Click ("storeBtn_SelectItem_basket"));
		Assert.Equal ("basket_B", PlayerPrefs.GetString ("choosenBasket"));
		Assert.True (Shown ("selected_button"));
		Assert.Equal ("MR.STUART IS READY TO PLAY", Text ("text_field_basket"));
		// With 50 coins left, basket_C stays locked, and a buy tap is refused without spending
		// anything.
		Click ("basket_C");
		Assert.True (Shown ("locked_button"));
		Assert.False (Click ("buy_button"));
		Assert.Equal (50, PlayerPrefs.GetInt ("Coins"));

		// The menu buttons switch between the ball store and the basket store.
		Click ("menu_ballBtn_basket");
		Assert.Equal ("Store", Scene);
		Load ("Store_Baskets");
		Click ("menu_basketBtn_basket");
		Assert.Equal ("Store_Baskets", Scene);
	}

	[Fact]
	public void BasketShopTicksOnlyTheBasketInPlay () {
		PlayerPrefs.SetString ("choosenBasket", "basket_C");
		PlayerPrefs.SetString ("isBasketC_unlocked", "yes");
		Load ("Store_Baskets");
		Assert.Equal ("unlockeed_basket_girl_01", Sprite ("Ball_mainBasket"));
		Assert.True (Find ("basket_anim").GetComponent<Animator> ().GetBool ("aurat_bool"));
		Assert.False (Shown ("storeBtn_SelectItem_basket"));
		Click ("basket_A");
		// Only the basket in play gets the selected tick; any other unlocked basket shows the
		// select button instead.
		Assert.False (Shown ("selected_button"));
		Assert.True (Shown ("storeBtn_SelectItem_basket"));
		Click ("basket_C");
		Assert.True (Shown ("selected_button"));
		Assert.False (Shown ("storeBtn_SelectItem_basket"));
		Assert.Equal ("SELECT MS.TIFFY TO PLAY!", Text ("text_field_basket"));
		Assert.Equal ("unlockeed_basket_girl_01", Sprite ("Ball_mainBasket"));

		Click ("basket_A");
		Click ("storeBtn_SelectItem_basket");
		// After basket_A is selected and the shop reloads, it shows billy and its animator moves
		// from aurat_bool back to nanga_bool.
		Load ("Store_Baskets");
		Assert.True (Shown ("billy"));
		Assert.True (Find ("basket_anim").GetComponent<Animator> ().GetBool ("nanga_bool"));
		Assert.False (Find ("basket_anim").GetComponent<Animator> ().GetBool ("aurat_bool"));
	}
}
