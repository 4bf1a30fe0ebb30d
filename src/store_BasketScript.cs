/*
 * Runs a basket store screen in Unity. OnMouseDown compares the name of the object this instance
 * sits on with objects looked up in Start, and uses that to switch scenes, preview baskets A to C,
 * buy B or C, or confirm a choice. Shared state lives in PlayerPrefs: "Coins"; "choosenBasket",
 * the confirmed basket's object name; "selectedBasket", the one currently highlighted; and
 * "isBasketB_unlocked" and "isBasketC_unlocked", which hold "yes", "no" or empty. Start restores
 * the confirmed basket's sprites, markers, character, animator flags and text, and sets each
 * lockable basket's sprite. The helper methods toggle the four action buttons, and callers hide
 * all of them before showing one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class store_BasketScript : MonoBehaviour
{
    /// <summary>
    /// Preview sprite that changes on every basket click, while basket_proto changes only when a
    /// basket is confirmed or restored in Start.
    /// </summary>
    private GameObject mainBasket;
    private GameObject basket_A;
    private GameObject basket_B;
    private GameObject basket_C;
    private GameObject basket_proto;
    /// <summary>
    /// The locked_ and unlocked_ objects are only sprite sources copied onto basket_B and basket_C;
    /// Start hides the two unlocked ones and turns off their colliders.
    /// </summary>
    private GameObject unlocked_basket_B;
    private GameObject unlocked_basket_C;
    private GameObject locked_basket_B;
    private GameObject locked_basket_C;
    /// <summary>
    /// Public and never looked up in Start, so it must be assigned in the Inspector; its three
    /// bools pick A (nanga), B (mard) or C (aurat).
    /// </summary>
    public Animator basket_anim;
    /// <summary>
    /// Character sprites paired with baskets: A shows billy, B shows stuart, C shows tiffy, and the
    /// code enables one at a time.
    /// </summary>
    private GameObject billy;
    private GameObject tiffy;
    private GameObject stuart;
    private GameObject actionButton;
    private GameObject buyButton;
    private GameObject lockedButton;
    private GameObject selectedButton;
    private GameObject text_layer_textLine;
    /// <summary>
    /// Compared by name in OnMouseDown to load "Store" or "Store_Baskets".
    /// </summary>
    private GameObject Scene_Ball;
    private GameObject Scene_Basket;
    /// <summary>
    /// Highlight marker behind the current basket and tick marker for the confirmed one, placed
    /// with the back_pos vectors below.
    /// </summary>
    private GameObject selection_ball_basket;
    private GameObject tick_Ball_basket;
    private GameObject coin_counter;
    /// <summary>
    /// Each instance keeps its own copy, so OnMouseDown rereads "Coins" before using it; a purchase
    /// made through another instance is already in PlayerPrefs.
    /// </summary>
    private int coins;
    /// <summary>
    /// Both unlock prices are 200; with 250 coins a purchase leaves 50, and with 150 the locked
    /// button is shown instead.
    /// </summary>
    private int price_basket_B = 200;
    private int price_basket_C = 200;
    /// <summary>
    /// Slots sit at x = -1.64, 0 and 1.64 on y = -2.48; the _sel and _tick vectors differ only in
    /// z, 8 for the highlight and 1 for the tick, the same z values Start uses when it places the
    /// markers on a stored basket.
    /// </summary>
    private Vector3 back_posA_sel = new Vector3(-1.64f, -2.48f, 8);
    private Vector3 back_posB_sel = new Vector3(0, -2.48f, 8);
    private Vector3 back_posC_sel = new Vector3(1.64f, -2.48f, 8);
    private Vector3 back_posA_tick = new Vector3(-1.64f, -2.48f, 1);
    private Vector3 back_posB_tick = new Vector3(0, -2.48f, 1);
    private Vector3 back_posC_tick = new Vector3(1.64f, -2.48f, 1);
    void Start()
    {
        // GetInt returns 0 when "Coins" was never saved.
        coins = PlayerPrefs.GetInt("Coins");

        // GameObject.Find returns null when no active object has the name, so a renamed or
        // inactive scene object makes the later GetComponent calls throw.
        mainBasket = GameObject.Find("Ball_mainBasket");
        basket_A = GameObject.Find("basket_A");
        basket_B = GameObject.Find("basket_B");
        basket_C = GameObject.Find("basket_C");
        basket_proto = GameObject.Find("basket_proto");
        locked_basket_B = GameObject.Find("locked_basket_B");
        locked_basket_C = GameObject.Find("locked_basket_C");
        unlocked_basket_B = GameObject.Find("unlocked_basket_B");
        unlocked_basket_C = GameObject.Find("unlocked_basket_C");

        text_layer_textLine = GameObject.Find("text_field_basket");
        actionButton = GameObject.Find("storeBtn_SelectItem_basket");
        lockedButton = GameObject.Find("locked_button");
        buyButton = GameObject.Find("buy_button");
        selectedButton = GameObject.Find("selected_button");
        Scene_Basket = GameObject.Find("menu_basketBtn_basket");
        Scene_Ball = GameObject.Find("menu_ballBtn_basket");
        selection_ball_basket = GameObject.Find("ball_store_selection");
        tick_Ball_basket = GameObject.Find("tick_Ball_basket");
        coin_counter = GameObject.Find("coin_counter_basket");
        billy = GameObject.Find("billy");
        stuart = GameObject.Find("stuart");
        tiffy = GameObject.Find("tiffy");

        // Shows the balance read above; buying later rewrites this text after each spend.
        coin_counter.GetComponent<TextMesh>().text = coins.ToString();

        // Start always shows only the tick: the highlighted basket is the one in play.
        hideAll_ActionButton();
        showTick_ActionBtn();

        // All characters and animator flags are cleared first, so the branch below can enable
        // exactly the one that matches.
        billy.GetComponent<SpriteRenderer>().enabled = false;
        stuart.GetComponent<SpriteRenderer>().enabled = false;
        tiffy.GetComponent<SpriteRenderer>().enabled = false;

        basket_anim.SetBool("nanga_bool", false);
        basket_anim.SetBool("mard_bool", false);
        basket_anim.SetBool("aurat_bool", false);

        // Hidden and non-clickable so the sprite-source objects neither show on screen nor receive
        // clicks.
        unlocked_basket_B.GetComponent<SpriteRenderer>().enabled = false;
        unlocked_basket_B.GetComponent<CircleCollider2D>().enabled = false;
        unlocked_basket_C.GetComponent<SpriteRenderer>().enabled = false;
        unlocked_basket_C.GetComponent<CircleCollider2D>().enabled = false;

        //REPLACE SPRITE
        if(PlayerPrefs.GetString("choosenBasket") == string.Empty)
        {
            // First run (no confirmed basket saved): basket A becomes both the confirmed and
            // highlighted basket, and both keys are written so later lookups find basket_A's name.
            mainBasket.GetComponent<SpriteRenderer>().sprite = basket_A.GetComponent<SpriteRenderer>().sprite;
            basket_proto.GetComponent<SpriteRenderer>().sprite = basket_A.GetComponent<SpriteRenderer>().sprite;
            selection_ball_basket.transform.position = back_posA_sel;
            tick_Ball_basket.transform.position = back_posA_tick;
            PlayerPrefs.SetString("choosenBasket", basket_A.name);
            PlayerPrefs.SetString("selectedBasket", basket_A.name);

            billy.GetComponent<SpriteRenderer>().enabled = true;
            stuart.GetComponent<SpriteRenderer>().enabled = false;
            tiffy.GetComponent<SpriteRenderer>().enabled = false;

            //ANIMATION
            basket_anim.SetBool("nanga_bool", true);
            basket_anim.SetBool("mard_bool", false);
            basket_anim.SetBool("aurat_bool", false);

        }
        else 
        {
            // Opening the screen resets the highlight to the confirmed basket, so the tick shown
            // above is correct.
            PlayerPrefs.SetString("selectedBasket", PlayerPrefs.GetString("choosenBasket"));
            // The stored value is an object name, so it must match an active scene object for this
            // Find to succeed.
            mainBasket.GetComponent<SpriteRenderer>().sprite = GameObject.Find(PlayerPrefs.GetString("choosenBasket")).GetComponent<SpriteRenderer>().sprite;
            basket_proto.GetComponent<SpriteRenderer>().sprite = GameObject.Find(PlayerPrefs.GetString("choosenBasket")).GetComponent<SpriteRenderer>().sprite;
            // Both markers take the stored basket's x and y; with basket_B at x 0 they land at (0,
            // -2.48) like back_posB_sel and back_posB_tick.
            selection_ball_basket.transform.position = new Vector3 (GameObject.Find(PlayerPrefs.GetString("choosenBasket")).transform.position.x, GameObject.Find(PlayerPrefs.GetString("choosenBasket")).transform.position.y, 8);
            tick_Ball_basket.transform.position = new Vector3 (GameObject.Find(PlayerPrefs.GetString("choosenBasket")).transform.position.x, GameObject.Find(PlayerPrefs.GetString("choosenBasket")).transform.position.y, 1);

            // Matching is by substring of the object name, tested in the order _A, _B, _C, so the
            // first match wins.
            if (PlayerPrefs.GetString("selectedBasket").Contains("_A"))
            {
                billy.GetComponent<SpriteRenderer>().enabled = true;
                stuart.GetComponent<SpriteRenderer>().enabled = false;
                tiffy.GetComponent<SpriteRenderer>().enabled = false;
                text_layer_textLine.GetComponent<TextMesh>().text = "Select Billy to play".ToUpper();

                //ANIMATION
                basket_anim.SetBool("nanga_bool", true);
                basket_anim.SetBool("mard_bool", false);
                basket_anim.SetBool("aurat_bool", false);
            }
            else if (PlayerPrefs.GetString("selectedBasket").Contains("_B"))
            {
                billy.GetComponent<SpriteRenderer>().enabled = false;
                stuart.GetComponent<SpriteRenderer>().enabled = true;
                tiffy.GetComponent<SpriteRenderer>().enabled = false;
                text_layer_textLine.GetComponent<TextMesh>().text = "Select Mr.Stuart to play".ToUpper();

                //ANIMATION
                basket_anim.SetBool("nanga_bool", false);
                basket_anim.SetBool("mard_bool", true);
                basket_anim.SetBool("aurat_bool", false);
            }
            else if (PlayerPrefs.GetString("selectedBasket").Contains("_C"))
            {
                billy.GetComponent<SpriteRenderer>().enabled = false;
                stuart.GetComponent<SpriteRenderer>().enabled = false;
                tiffy.GetComponent<SpriteRenderer>().enabled = true;
                text_layer_textLine.GetComponent<TextMesh>().text = "Select Ms.Tiffy to play".ToUpper();

                //ANIMATION
                basket_anim.SetBool("nanga_bool", false);
                basket_anim.SetBool("mard_bool", false);
                basket_anim.SetBool("aurat_bool", true);
            }
        }

        // The unlock checks run after the selection block and set the text again, so when B or C
        // is unlocked they override the text the selection block chose; the text block below then
        // restores the text for the selected basket. The animation follows only the selected basket.
        if (PlayerPrefs.GetString("isBasketB_unlocked") == "yes")
        {
            //ANIMATION
            if (PlayerPrefs.GetString("selectedBasket").Contains("_B"))
            {
                basket_anim.SetBool("nanga_bool", false);
                basket_anim.SetBool("mard_bool", true);
                basket_anim.SetBool("aurat_bool", false);
            }

            PlayerPrefs.SetString("isBasketB_unlocked", "yes");
            text_layer_textLine.GetComponent<TextMesh>().text = "SELECT mr.stuart to play!".ToUpper();
            // Changes the scene object's sprite, so later clicks that read basket_B's sprite see
            // the unlocked version.
            basket_B.GetComponent<SpriteRenderer>().sprite = unlocked_basket_B.GetComponent<SpriteRenderer>().sprite;
        }
        else if(PlayerPrefs.GetString("isBasketB_unlocked") == "no" || PlayerPrefs.GetString("isBasketB_unlocked") == string.Empty)
        {
            // Reached for "no" or a missing key (GetString returns empty); any other value matches
            // neither branch and leaves basket_B as placed. The collider keeps the locked basket
            // clickable.
            basket_B.GetComponent<SpriteRenderer>().sprite = locked_basket_B.GetComponent<SpriteRenderer>().sprite;
            basket_B.GetComponent<CircleCollider2D>().enabled = true;
        }

        // Same handling as basket B, using the C keys, sprites and the aurat flag.
        if (PlayerPrefs.GetString("isBasketC_unlocked") == "yes")
        {
             //ANIMATION
            if (PlayerPrefs.GetString("selectedBasket").Contains("_C"))
            {
                basket_anim.SetBool("nanga_bool", false);
                basket_anim.SetBool("mard_bool", false);
                basket_anim.SetBool("aurat_bool", true);
            }

            PlayerPrefs.SetString("isBasketC_unlocked", "yes");
            text_layer_textLine.GetComponent<TextMesh>().text = "SELECT ms.tiffy to play!".ToUpper();
            basket_C.GetComponent<SpriteRenderer>().sprite = unlocked_basket_C.GetComponent<SpriteRenderer>().sprite;
        }
        else if(PlayerPrefs.GetString("isBasketC_unlocked") == "no" || PlayerPrefs.GetString("isBasketC_unlocked") == string.Empty)
        {
            basket_C.GetComponent<SpriteRenderer>().sprite = locked_basket_C.GetComponent<SpriteRenderer>().sprite;
            basket_C.GetComponent<CircleCollider2D>().enabled = true;
        }

        //TEXT RENDER
        if (PlayerPrefs.GetString("selectedBasket").Contains("_A"))
        {
            text_layer_textLine.GetComponent<TextMesh>().text = "Select Billy to play".ToUpper();
        }
        else if (PlayerPrefs.GetString("selectedBasket").Contains("_B"))
        {
            text_layer_textLine.GetComponent<TextMesh>().text = "Select Mr.Stuart to play".ToUpper();
        }
        else if (PlayerPrefs.GetString("selectedBasket").Contains("_C"))
        {
            text_layer_textLine.GetComponent<TextMesh>().text = "Select Ms.Tiffy to play".ToUpper();
        }

    }


    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnMouseDown()
	{ 
        // Refreshed on every click because a purchase through another instance may have changed
        // the saved balance.
        coins = PlayerPrefs.GetInt("Coins");

        // LoadScene does not return from this method, so the name checks below still run for this
        // click.
        if(this.gameObject.name == Scene_Ball.name){
            SceneManager.LoadScene("Store");
        }
        if(this.gameObject.name == Scene_Basket.name){
            SceneManager.LoadScene("Store_Baskets");
        }
        
        //Action buttons
        if (this.gameObject.name == actionButton.name) {
            hideAll_ActionButton();
            showTick_ActionBtn();

            if (PlayerPrefs.GetString("selectedBasket").Contains("_A"))
                {
                    // The slot is picked by substring, and the markers use the fixed slot vectors,
                    // not the basket's position.
                    PlayerPrefs.SetString("choosenBasket", PlayerPrefs.GetString("selectedBasket"));
                    selection_ball_basket.transform.position = back_posA_sel;
                    tick_Ball_basket.transform.position = back_posA_tick;
                    // Both the preview and basket_proto take the confirmed basket's current
                    // sprite, found again by its stored name.
                    mainBasket.GetComponent<SpriteRenderer>().sprite = GameObject.Find(PlayerPrefs.GetString("choosenBasket")).GetComponent<SpriteRenderer>().sprite;
                    basket_proto.GetComponent<SpriteRenderer>().sprite = GameObject.Find(PlayerPrefs.GetString("choosenBasket")).GetComponent<SpriteRenderer>().sprite;
                    text_layer_textLine.GetComponent<TextMesh>().text = "Billy is ready to play".ToUpper();
                }
                else if(PlayerPrefs.GetString("selectedBasket").Contains("_B"))
                {
                    PlayerPrefs.SetString("choosenBasket", PlayerPrefs.GetString("selectedBasket"));
                    selection_ball_basket.transform.position = back_posB_sel;
                    tick_Ball_basket.transform.position = back_posB_tick;
                    mainBasket.GetComponent<SpriteRenderer>().sprite = GameObject.Find(PlayerPrefs.GetString("choosenBasket")).GetComponent<SpriteRenderer>().sprite;
                    basket_proto.GetComponent<SpriteRenderer>().sprite = GameObject.Find(PlayerPrefs.GetString("choosenBasket")).GetComponent<SpriteRenderer>().sprite;
                    text_layer_textLine.GetComponent<TextMesh>().text = "Mr.Stuart is ready to play".ToUpper();
                }
                else if(PlayerPrefs.GetString("selectedBasket").Contains("_C"))
                {
                    PlayerPrefs.SetString("choosenBasket", PlayerPrefs.GetString("selectedBasket"));
                    selection_ball_basket.transform.position = back_posC_sel;
                    tick_Ball_basket.transform.position = back_posC_tick;
                    mainBasket.GetComponent<SpriteRenderer>().sprite = GameObject.Find(PlayerPrefs.GetString("choosenBasket")).GetComponent<SpriteRenderer>().sprite;
                    basket_proto.GetComponent<SpriteRenderer>().sprite = GameObject.Find(PlayerPrefs.GetString("choosenBasket")).GetComponent<SpriteRenderer>().sprite;
                    text_layer_textLine.GetComponent<TextMesh>().text = "Ms.Tiffy is ready to play".ToUpper();
                }
        
        }
        else if (this.gameObject.name == buyButton.name)
        {
                // The balance is not compared with the price here; the buy button is enabled only
                // in the basket click branches when coins are at least the price. Example: 200
                // coins minus 200 saves 0.
                if (PlayerPrefs.GetString("selectedBasket").Contains("_B"))
                {
                    basket_B.GetComponent<SpriteRenderer>().sprite = unlocked_basket_B.GetComponent<SpriteRenderer>().sprite;
                    coins = coins - price_basket_B;
                    PlayerPrefs.SetInt("Coins", coins);
                    coin_counter.GetComponent<TextMesh>().text = coins.ToString();
                    // Saving "yes" makes Start and later clicks treat basket B as owned.
                    PlayerPrefs.SetString("isBasketB_unlocked", "yes");
                    text_layer_textLine.GetComponent<TextMesh>().text = "SELECT mr.stuart to play!".ToUpper();
                }
                    // A separate if, not else-if; with a highlight name containing "_C" only this
                    // block runs.
                    if (PlayerPrefs.GetString("selectedBasket").Contains("_C"))
                {
                    basket_C.GetComponent<SpriteRenderer>().sprite = unlocked_basket_C.GetComponent<SpriteRenderer>().sprite;
                    coins = coins - price_basket_C;
                    PlayerPrefs.SetInt("Coins", coins);
                    coin_counter.GetComponent<TextMesh>().text = coins.ToString();
                    PlayerPrefs.SetString("isBasketC_unlocked", "yes");
                    text_layer_textLine.GetComponent<TextMesh>().text = "SELECT ms.tiffy to play!".ToUpper();
                }
                    // After a purchase the confirm button is offered, so the player can then make
                    // the new basket the chosen one.
                    hideAll_ActionButton();
                    showSelect_ActionBtn();
        }

        // Read before any branch below; in the unlocked B and C paths the preview uses these
        // values.
        Sprite a = basket_A.GetComponent<SpriteRenderer>().sprite;
        Sprite b = basket_B.GetComponent<SpriteRenderer>().sprite;
        Sprite c = basket_C.GetComponent<SpriteRenderer>().sprite;
        
        //select gameobject
		if (this.gameObject.name == basket_A.name) {
            mainBasket.GetComponent<SpriteRenderer>().sprite = a;

            //ANIMATION
            basket_anim.SetBool("nanga_bool", true);
            basket_anim.SetBool("mard_bool", false);
            basket_anim.SetBool("aurat_bool", false);

            
            selection_ball_basket.transform.position = back_posA_sel;
            // Only the highlight key changes; "choosenBasket" stays until the confirm button is
            // pressed.
            PlayerPrefs.SetString("selectedBasket", basket_A.name);
            hideAll_ActionButton ();

            // Shows the tick when the confirmed basket's sprite name contains "basket_01" and
            // otherwise offers the confirm button; the name comes from the sprite's string form,
            // lowercased.
            if (GameObject.Find(PlayerPrefs.GetString("choosenBasket")).GetComponent<SpriteRenderer>().sprite.ToString().ToLower().Contains("basket_01"))
            {
                hideAll_ActionButton ();
                showTick_ActionBtn ();
            }
            else
            {
                hideAll_ActionButton ();
                showSelect_ActionBtn ();
            }

            // Overwrites any text left by the other baskets' branches.
            text_layer_textLine.GetComponent<TextMesh>().text = "select billy to play!".ToUpper();

            billy.GetComponent<SpriteRenderer>().enabled = true;
            tiffy.GetComponent<SpriteRenderer>().enabled = false;
            stuart.GetComponent<SpriteRenderer>().enabled = false;

		} else if (this.gameObject.name == basket_B.name) {
            // Basket B always gets the highlight, stuart and the mard flag, whether it is locked
            // or not.
            selection_ball_basket.transform.position = back_posB_sel;
            PlayerPrefs.SetString("selectedBasket", basket_B.name);
            hideAll_ActionButton ();

            //ANIMATION
            basket_anim.SetBool("nanga_bool", false);
            basket_anim.SetBool("mard_bool", true);
            basket_anim.SetBool("aurat_bool", false);

            billy.GetComponent<SpriteRenderer>().enabled = false;
            stuart.GetComponent<SpriteRenderer>().enabled = true;
            tiffy.GetComponent<SpriteRenderer>().enabled = false;

            // Owned basket: the sprite is set to the unlocked source again and the preview shows
            // it.
            if (PlayerPrefs.GetString("isBasketB_unlocked") == "yes")
            {
                //ANIMATION
                basket_anim.SetBool("nanga_bool", false);
                basket_anim.SetBool("mard_bool", true);
                basket_anim.SetBool("aurat_bool", false);

                PlayerPrefs.SetString("isBasketB_unlocked", "yes");
                text_layer_textLine.GetComponent<TextMesh>().text = "select mr.stuart to play!".ToUpper();
                basket_B.GetComponent<SpriteRenderer>().sprite = unlocked_basket_B.GetComponent<SpriteRenderer>().sprite;
                mainBasket.GetComponent<SpriteRenderer>().sprite = b;

                // Same tick-or-confirm choice as basket A, keyed on "unlockeed_basket_boy_01" in
                // the confirmed basket's sprite name.
                if (GameObject.Find(PlayerPrefs.GetString("choosenBasket")).GetComponent<SpriteRenderer>().sprite.ToString().ToLower().Contains("unlockeed_basket_boy_01"))
                {
                    hideAll_ActionButton ();
                    showTick_ActionBtn ();
                }
                else
                {
                    hideAll_ActionButton ();
                    showSelect_ActionBtn ();
                }
            }
            else if(PlayerPrefs.GetString("isBasketB_unlocked") == "no" || PlayerPrefs.GetString("isBasketB_unlocked") == string.Empty)
            {
                // Not owned: whether the player can afford it decides between the buy button and
                // the locked button.
                if (coins >= price_basket_B)
                {
                    // The "locked" test runs before the "unlockeed" one, so a sprite name
                    // containing both takes the buy path.
                    if (GameObject.Find(PlayerPrefs.GetString("selectedBasket")).GetComponent<SpriteRenderer>().sprite.ToString().ToLower().Contains("locked"))
                    {
                        mainBasket.GetComponent<SpriteRenderer>().sprite = locked_basket_B.GetComponent<SpriteRenderer>().sprite;
                        showBuyPack_ActionBtn();
                        text_layer_textLine.GetComponent<TextMesh>().text = "Huraaaaay!!! Buy mr.stuart Now".ToUpper();
                    }
                    else if (GameObject.Find(PlayerPrefs.GetString("selectedBasket")).GetComponent<SpriteRenderer>().sprite.ToString().ToLower().Contains("unlockeed"))
                    {
                        mainBasket.GetComponent<SpriteRenderer>().sprite = unlocked_basket_B.GetComponent<SpriteRenderer>().sprite;
                        showSelect_ActionBtn();

                        //ANIMATION
                        basket_anim.SetBool("nanga_bool", false);
                        basket_anim.SetBool("mard_bool", true);
                        basket_anim.SetBool("aurat_bool", false);

                        PlayerPrefs.SetString("isBasketB_unlocked", "yes");
                    }
                }
                else if(coins < price_basket_B)
                {
                    // Locked button and locked preview when the balance is short, for example 150
                    // coins against 200.
                    hideAll_ActionButton();
                    showLocked_ActionBtn();
                    text_layer_textLine.GetComponent<TextMesh>().text = "oooohhhhh!!! You need more coins".ToUpper();
                    mainBasket.GetComponent<SpriteRenderer>().sprite = locked_basket_B.GetComponent<SpriteRenderer>().sprite;
                }
            }
            
		} else if (this.gameObject.name == basket_C.name) {
            // Mirrors the basket B branch with the C keys, tiffy and the aurat flag.
            selection_ball_basket.transform.position = back_posC_sel;
            PlayerPrefs.SetString("selectedBasket", basket_C.name);
            hideAll_ActionButton ();

            //ANIMATION
            basket_anim.SetBool("nanga_bool", false);
            basket_anim.SetBool("mard_bool", false);
            basket_anim.SetBool("aurat_bool", true);

            billy.GetComponent<SpriteRenderer>().enabled = false;
            stuart.GetComponent<SpriteRenderer>().enabled = false;
            tiffy.GetComponent<SpriteRenderer>().enabled = true;

            if (PlayerPrefs.GetString("isBasketC_unlocked") == "yes")
            {
                //ANIMATION
                basket_anim.SetBool("nanga_bool", false);
                basket_anim.SetBool("mard_bool", false);
                basket_anim.SetBool("aurat_bool", true);

                PlayerPrefs.SetString("isBasketC_unlocked", "yes");
                text_layer_textLine.GetComponent<TextMesh>().text = "select ms.tiffy to play!".ToUpper();
                basket_C.GetComponent<SpriteRenderer>().sprite = unlocked_basket_C.GetComponent<SpriteRenderer>().sprite; 
                mainBasket.GetComponent<SpriteRenderer>().sprite = c;

                // Tick only when the confirmed basket's sprite name contains
                // "unlockeed_basket_girl_01"; otherwise the confirm button.
                if (GameObject.Find(PlayerPrefs.GetString("choosenBasket")).GetComponent<SpriteRenderer>().sprite.ToString().ToLower().Contains("unlockeed_basket_girl_01"))
                {
                    hideAll_ActionButton ();
                    showTick_ActionBtn ();
                }
                else
                {
                    hideAll_ActionButton ();
                    showSelect_ActionBtn ();
                }               
           }
           else if(PlayerPrefs.GetString("isBasketC_unlocked") == "no" || PlayerPrefs.GetString("isBasketC_unlocked") == string.Empty)
           {
                // Same affordability split as basket B, using price_basket_C.
                if (coins >= price_basket_C)
                {
                    if (GameObject.Find(PlayerPrefs.GetString("selectedBasket")).GetComponent<SpriteRenderer>().sprite.ToString().ToLower().Contains("locked"))
                    {
                        mainBasket.GetComponent<SpriteRenderer>().sprite = locked_basket_C.GetComponent<SpriteRenderer>().sprite;
                        showBuyPack_ActionBtn();
                        text_layer_textLine.GetComponent<TextMesh>().text = "Huraaaaay!!! Buy ms.tiffy Now".ToUpper();
                    }
                    else if (GameObject.Find(PlayerPrefs.GetString("selectedBasket")).GetComponent<SpriteRenderer>().sprite.ToString().ToLower().Contains("unlockeed"))
                    {
                        mainBasket.GetComponent<SpriteRenderer>().sprite = unlocked_basket_C.GetComponent<SpriteRenderer>().sprite;
                        showSelect_ActionBtn();

                        //ANIMATION
                        basket_anim.SetBool("nanga_bool", false);
                        basket_anim.SetBool("mard_bool", false);
                        basket_anim.SetBool("aurat_bool", true);

                        PlayerPrefs.SetString("isBasketC_unlocked", "yes");
                    }
                }
                else if(coins < price_basket_C)
                {
                    // hideAll_ActionButton already ran when this branch started, so only the
                    // locked button shows.
                    showLocked_ActionBtn();
                    text_layer_textLine.GetComponent<TextMesh>().text = "oooohhhhh!!! You need more coins".ToUpper();
                    mainBasket.GetComponent<SpriteRenderer>().sprite = locked_basket_C.GetComponent<SpriteRenderer>().sprite;
                }
           }
		}
		
	}

     /// <summary>
     /// Toggles only the sprite; no collider is enabled or disabled for the tick.
     /// </summary>
     public void showTick_ActionBtn ()
	{
		//en pour show
		selectedButton.GetComponent<SpriteRenderer> ().enabled = true;
	}

	public void hideTick_ActionBtn ()
	{
		//en pour hide
		selectedButton.GetComponent<SpriteRenderer> ().enabled = false;
	}
    
	/// <summary>
	/// The BoxCollider2D is toggled with the sprite because OnMouseDown needs a collider, so a
	/// hidden confirm button cannot be clicked.
	/// </summary>
	public void showSelect_ActionBtn ()
	{
		//en pour show
		actionButton.GetComponent<SpriteRenderer> ().enabled = true;
		actionButton.GetComponent<BoxCollider2D> ().enabled = true;
	}

	public void hideSelect_ActionBtn ()
	{
		//en pour hide
		actionButton.GetComponent<SpriteRenderer> ().enabled = false;
		actionButton.GetComponent<BoxCollider2D> ().enabled = false;
	}
    
    /// <summary>
    /// Sprite only, like the tick: no collider is enabled or disabled here.
    /// </summary>
    public void showLocked_ActionBtn ()
	{
		//en pour show
		lockedButton.GetComponent<SpriteRenderer> ().enabled = true;
	}

	public void hideLocked_ActionBtn ()
	{
		//en pour hide
		lockedButton.GetComponent<SpriteRenderer> ().enabled = false;
	}

	/// <summary>
	/// Enables the collider with the sprite so the buy branch in OnMouseDown can fire only while
	/// the button is shown.
	/// </summary>
	public void showBuyPack_ActionBtn ()
	{
		//en pour show
		buyButton.GetComponent<SpriteRenderer> ().enabled = true;
		buyButton.GetComponent<BoxCollider2D> ().enabled = true;
	}

	public void hideBuyPack_ActionBtn ()
	{
		//en pour hide
		buyButton.GetComponent<SpriteRenderer> ().enabled = false;
		buyButton.GetComponent<BoxCollider2D> ().enabled = false;
	}

    /// <summary>
    /// Turns off all four button sprites and the two colliders; callers run this before a show call
    /// so earlier buttons don't stay on.
    /// </summary>
    public void hideAll_ActionButton ()
    {
        selectedButton.GetComponent<SpriteRenderer> ().enabled = false;
        actionButton.GetComponent<SpriteRenderer> ().enabled = false;
		actionButton.GetComponent<BoxCollider2D> ().enabled = false;
        lockedButton.GetComponent<SpriteRenderer> ().enabled = false;
        buyButton.GetComponent<SpriteRenderer> ().enabled = false;
		buyButton.GetComponent<BoxCollider2D> ().enabled = false;
    }
}
