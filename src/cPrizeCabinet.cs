/*
 * Drives the prize cabinet screen. OnOpen must run first: it fetches pcRefs from the opened kit,
 * and every other method dereferences pcRefs until OnClose sets it back to null. On open it fills
 * each slot's yellow, blue and red counts and shows the details of the first carousel prize.
 * Selling goes through SetSelectedPrizeInfo or SellPrize into SellSelectedPrize, which consumes
 * one prize, credits its coin and bucks value and refreshes that prize's slot. SwipeLeft and
 * SwipeRight move a ten-page carousel and lock input through DisableButtons until EnableButtons is
 * called after the tween, which also refreshes the prize details.
 */
using UnityEngine;
using System.Collections;

/// The main UI controller for the prize cabinet
public static class cPrizeCabinet
{
    /// <summary>
    /// Sprite swapped onto a sell button whose color count is zero or below.
    /// </summary>
    public const string kSellDisableBtnSpriteName = "Sell_Button_Disable";

    /// The PrizeCabinet references, ideally cloned from the prefab.
    public static pUIPrizeCabinetReferences pcRefs = null;

    /// <summary>
    /// Not read anywhere; ten entries, one per prize position, with the last two equal.
    /// </summary>
    static float[] cameraPositions = new float[] {2000.0f,1755.0f,1505.0f,1255.0f,1005.0f,755.0f,505.0f,255.0f,195.0f,195.0f};

    /// <summary>
    /// Set by ShowSellConfirmationDialog. These are separate from the private selected* fields that
    /// SellSelectedPrize reads.
    /// </summary>
    public static int currentPrizeColor = 0;
    public static int currentTableId = 0;
    public static int currentPrizeId = 0;
    /// <summary>
    /// 1-based carousel page, kept between 1 and 10 by the swipe guards; UpdatePrizeDetails
    /// subtracts one to index the arrays and bulbs.
    /// </summary>
    public static int currentScrollPrizeId = 0;
    /// <summary>
    /// Start local position for both floating icons in FloatCoinsAndBucks; this class reads it but
    /// never assigns it.
    /// </summary>
    public static Vector3 sellbuttonPos ;
    /// <summary>
    /// Gate for both swipe methods; false while a carousel tween is running.
    /// </summary>
    public static bool isScrollEnabled;

    /// <summary>
    /// Indexed by currentScrollPrizeId - 1 in the same order as Prizedesc, so page 1 shows the
    /// first name and description.
    /// </summary>
    public static string[] PrizeNames = {"Dilophosaurus","Apatosaur","Ptero","Spinosaurus","Edaphosaurus","Parasaurolophus","Plesiosaurus","Ankylosaurus","Stegosaurus","Trex"};
    public static string[] Prizedesc = { "Dilophosaurus are thought to be about 23ft long.\nThey had acrocodile like appearance.  They were\nthe largest carnivores of their time.",
                                         "Apatosaur lived around 150 million years ago. They \nare considered to be one of the largest animals ever\nto have walked on earth with over 75ft in length.",
                                         "Ptero had wings, but they could not fly. They are \nconsidered to be more close to birds than reptiles.",
                                         "Spinosaurus were the largest carnivorous dinosaurs,\nlying between 41-47ft.They lived in North Africa.",
                                         "Edaphosaurus walked on earth around 260 million\nyears ago.They were about 8ft long and were active\nduring the day.",
                                         "Parasaurolophus were herbivores.  They were\n able to walk on either two legs or four. Their\nEstimated height is 31ft.",
                                         "Plesiosaurus were excellent fish catchers and\nused flippers towade across the waters. ",
                                         "Ankylosaurus may measure up to 20 feet in length.\nThey had wide bodies and had 5 toes on each foot.",
                                         "Stegosaurus had a spiked tail. The spikes were\nmostly used for defense.They were present in\nNorth America and Europe as well.",
                                         "Trex are considered as the largest carnivores\n of all time. They were over 40ft long and\nhad feathers on their bodies."};

    public static void OnOpen(GameObject activeKit)
    {
        // The kit must have a direct child named "UIPrizeCabinetReferences", or GetComponent is
        // called on null and OnOpen throws before anything else is set.
        pcRefs = activeKit.transform.FindChild("UIPrizeCabinetReferences").GetComponent<pUIPrizeCabinetReferences>();
        
        isScrollEnabled = true;
        // Opening always starts on page 1, which is why the left scroll button is hidden just
        // below.
        currentScrollPrizeId = 1;
        UpdatePrizeDetails();

        //disable left btn
        pcRefs.leftScrollBtn.SetActive(false);

        for (int index = 0; index < pcRefs.slots.Length;index++)
        {
            // Every slot is filled from the jungle table; slot index i shows prize i + 1.
            UpdateCellPrizeCounts(gConstants.TableIdJungle,index);
        }

        Resources.UnloadUnusedAssets();

        // Plays the coin sound as a side effect, then writes the current coin and bucks totals.
        RefreshCountLables();
        cLoadingView.Hide();
    }

    #region prize cabinet specific functions, self loading of counts and the selling prizes

    /// <summary>
    /// Updates the cell prize counts, when a cell has a zero count, automatically disables the button so the player cannot sell it.
    /// </summary>
    /// <param name='tableId'>
    /// Table identifier.
    /// </param>
    /// <param name='slotId'>
    /// Index of the slot; the cell's id is one higher.
    /// </param>
    public static void UpdateCellPrizeCounts (int tableId,int slotId)
    {
        // Cell ids and prize ids are 1-based while slot indexes are 0-based: slot 0 shows prize
        // "1".
        //+1 uses cos the index is passed in
        int idOfCell = slotId+1;
        // The slot index is converted to its 1-based cell id before the lookup, e.g. slot 2 reads
        // prize 3.
        mPrizeSet prizeCounter = cPrizeData.GetPrizeForTable(tableId, idOfCell);
        
        pUIPrizeCabinetSlotReferences slotRefs = pcRefs.slots[slotId].GetComponent<pUIPrizeCabinetSlotReferences>();
        string prizeIdString = (slotId+1).ToString();
        mPrizeValues prizeValue = gEconomy.prizeValuesJungle[prizeIdString];

        // A count of zero or less swaps in the disabled sprite and turns off the collider so taps
        // stop reaching the button. A positive count leaves the button as it is.
        if (prizeCounter.yellowCount <= 0)
        {
            slotRefs.btnSellYellow.GetComponent<UISprite>().spriteName = kSellDisableBtnSpriteName;
            slotRefs.btnSellYellow.GetComponent<BoxCollider> ().enabled = false;
        }

        if (prizeCounter.blueCount <= 0)
        {
            slotRefs.btnSellBlue.GetComponent<UISprite>().spriteName = kSellDisableBtnSpriteName;
            slotRefs.btnSellBlue.GetComponent<BoxCollider> ().enabled = false;
        }
            
        if (prizeCounter.redCount <= 0)
        {
            slotRefs.btnSellRed.GetComponent<UISprite>().spriteName = kSellDisableBtnSpriteName;
            slotRefs.btnSellRed.GetComponent<BoxCollider> ().enabled = false;
        }
        
        
        // Labels read like "x 3" for three yellow prizes.
        slotRefs.countYellow.text = "x " + prizeCounter.yellowCount;      
        slotRefs.countBlue.text = "x " + prizeCounter.blueCount;      
        slotRefs.countRed.text = "x " + prizeCounter.redCount;
    }

    //These are used to handle the dialog when confirming selling a prize

    // selected prize ID
    private static int selectedPrizeId = 0;

    // selected color ID
    private static int selectedColorId = 0;

    // selected table ID
    private static int selectedTableId = 0;

    /// <summary>
    /// Sets the selected prize info.
    /// </summary>
    /// <param name="prizeId_">
    /// Prize_id.
    /// </param>
    /// <param name="colorId_">
    /// Color_id.
    /// </param>
    /// <param name="table_">
    /// Table_.
    /// </param>
    public static void SetSelectedPrizeInfo(int prizeId_, int colorId_, int table_)
    {
        // Storing the choice lets a confirmation dialog call SellSelectedPrize later without
        // passing the ids again.
        selectedPrizeId = prizeId_;
        selectedColorId = colorId_;
        selectedTableId = table_;
    }

    /// <summary>
    /// Sells the prize.
    /// </summary>
    /// <param name="prizeId_">
    /// Prize_id.
    /// </param>
    /// <param name="colorId_">
    /// Color_id.
    /// </param>
    /// <param name="table_">
    /// Table_.
    /// </param>
    public static void SellPrize(int prizeId_, int colorId_, int table_)
    {
        // The immediate path with no dialog: store the ids, then sell one unit at once.
        SetSelectedPrizeInfo(prizeId_,colorId_,table_);
        SellSelectedPrize();
    }

    /// <summary>
    /// Sells the selected prize.
    /// </summary>
    public static void SellSelectedPrize()
    {
        // The sale is reported before the prize is consumed. Exactly one unit is removed per call.
        cAnalyticsInterface.PrizeSold(selectedPrizeId);
        cPrizeData.ConsumePrizeWithAmount(selectedTableId, selectedPrizeId, selectedColorId, 1);

        string prizeIdString = selectedPrizeId.ToString();
        mPrizeValues pV = null;

        // The value table is chosen by table id, and prize ids are string keys there, e.g. prize 3
        // reads entry "3".
        if(selectedTableId == gConstants.TableIdOcean)
            pV = gEconomy.prizeValuesOcean[prizeIdString];
        else if(selectedTableId == gConstants.TableIdJungle)
            pV = gEconomy.prizeValuesJungle[prizeIdString];

        // Both currencies are credited from the same entry, so one sale can give coins and bucks
        // together.
        cData.AddCoins(pV.Coins);
        cData.AddDollars(pV.Bucks);
		
        // Converts the 1-based prize id back to a slot index, e.g. prize 4 refreshes slot 3, so a
        // count that reaches zero disables its button.
        UpdateCellPrizeCounts(selectedTableId,selectedPrizeId-1);
        cLeaderboards.ValidateSellPrizeAchievement();
    }
    #endregion

    /// <summary>
    /// Handles when the prize cabinent closes.
    /// We do additional handling when the page closes to clean up things
    /// </summary>
    public static void OnClose()
    {
        // Until the next OnOpen, any method here that touches pcRefs throws a
        // NullReferenceException.
        pcRefs = null;
    }

    public static void RefreshCountLables()
    {
        // The coin sound plays on every refresh, including the one at open and the delayed one
        // after a sale.
        cAudio.PlaySound (cAudio.Sound.coinBuyComplete);
        pcRefs.coinsLabel.text = cMasterPrefs.Instance.Coins.ToString();
        pcRefs.bucksLabel.text = cMasterPrefs.Instance.Dollars.ToString();
        // Hiding both floating icons here ends the float effect started by FloatCoinsAndBucks.
        pcRefs.floatingBucks.SetActive (false);
        pcRefs.floatingCoins.SetActive (false);
    }

    public static void ShowSellConfirmationDialog(int prizeId, int colorId, int tableId)
    {
        DebugUtility.Debug.Log ("Show Dialog");
        NGUITools.SetActiveSelf (pcRefs.dialogBlocker, true);
        NGUITools.SetActiveSelf (pcRefs.sellDialog, true);

        // Remembered so the dialog's confirm handler can find the prize being shown.
        currentPrizeId = prizeId;
        currentPrizeColor = colorId;
        currentTableId = tableId;

        // Only yellow and blue are tested; every other color id gives a red glow.
        if(colorId == gConstants.PRIZE_COLOR_YELLOW)
            pcRefs.glowTint.color = Color.yellow;
        else if(colorId == gConstants.PRIZE_COLOR_BLUE)
            pcRefs.glowTint.color = Color.blue;
        else
            pcRefs.glowTint.color = Color.red;

        // For example, prize 3 in color 2 uses "prize_jungle_3_2" on the jungle table and
        // "prize_3_2" on any other.
        if(currentTableId == gConstants.TableIdJungle)
       	 	pcRefs.dlgPrizeImg.spriteName = "prize_jungle_" + prizeId + "_" + colorId; 
	    else
        	pcRefs.dlgPrizeImg.spriteName = "prize_" + prizeId + "_" + colorId;
    }
    
    public static void HideDialog()
    {
        NGUITools.SetActiveSelf (pcRefs.dialogBlocker, false);
        NGUITools.SetActiveSelf (pcRefs.sellDialog, false);
    }

    public static void FloatCoinsAndBucks()
    {
        DebugUtility.Debug.Log ("Flaot away");
        // iTween.Stop with no arguments stops every running iTween, so a new sale restarts the
        // animation from the button.
        iTween.Stop ();
        pcRefs.floatingBucks.SetActive (true);
        pcRefs.floatingCoins.SetActive (true);
        pcRefs.floatingBucks.transform.localPosition = cPrizeCabinet.sellbuttonPos;
        pcRefs.floatingCoins.transform.localPosition = cPrizeCabinet.sellbuttonPos;
        
        Hashtable newHash = new Hashtable();

        Vector3[] path1 = new Vector3[2];
        // Both paths start from the bucks icon's world position, taken after its local position is
        // moved to sellbuttonPos. They end at fixed points one unit apart.
        path1[0] = pcRefs.floatingBucks.gameObject.transform.position;
        path1[1] = new Vector3(1004.22f , -209.0f , 0);

        Vector3[] path2 = new Vector3[2];
        path2[0] = pcRefs.floatingBucks.gameObject.transform.position;
        path2[1] = new Vector3(1004.1f , -208.0f , 0);
        
        newHash.Add ("time", 0.75f);
        newHash.Add( "easetype", iTween.EaseType.easeOutCubic );
        newHash.Add( "looptype", iTween.LoopType.none );
        newHash.Add( "path" , path1 );
        iTween.MoveTo(pcRefs.floatingBucks, newHash);

        // The same hashtable is cleared and refilled with identical timing, so the coins icon
        // moves like the bucks icon along its own path.
        newHash.Clear();
        newHash.Add ("time", 0.75f);
        newHash.Add ("easetype", iTween.EaseType.easeOutCubic);
        newHash.Add ("looptype", iTween.LoopType.none);
        newHash.Add ("path", path2);
        iTween.MoveTo (pcRefs.floatingCoins, newHash); 

        // The coroutine runs on the references MonoBehaviour. Its 0.35 s delay is shorter than the
        // 0.75 s move, so the icons are hidden partway through their flight.
        pcRefs.StartCoroutine (RefreshLables ());
    }
    public static IEnumerator RefreshLables()
    {
        yield return new WaitForSeconds (0.35f);
        RefreshCountLables ();
    }

    public static void SwipeLeft()
    {
        // The upper bound stops the carousel at page 10.
        if(isScrollEnabled && currentScrollPrizeId<10)
        {
            TweenPosition tp = pcRefs.scrollParent.GetComponent<TweenPosition>();
            tp.from = pcRefs.scrollParent.transform.localPosition;
            // A shift of 660 units moves one page. The two-argument Vector3 sets z to 0.
            tp.to = new Vector3(pcRefs.scrollParent.transform.localPosition.x - 660,pcRefs.scrollParent.transform.localPosition.y);
            tp.Reset();
            tp.Play(true);
            // Input stays locked until the tween ends and eSwipeController calls EnableButtons,
            // preventing a second swipe from reading a mid-tween position.
            DisableButtons();
            // The page counter moves at once, but name, bulb and price refresh only when
            // EnableButtons runs.
            currentScrollPrizeId++;
        }
    }

    public static void SwipeRight()
    {
        // Mirror of SwipeLeft, bounded below by page 1.
        if(isScrollEnabled && currentScrollPrizeId>1)
        {
            TweenPosition tp = pcRefs.scrollParent.GetComponent<TweenPosition>();
            tp.from = pcRefs.scrollParent.transform.localPosition;
            tp.to = new Vector3(pcRefs.scrollParent.transform.localPosition.x + 660,pcRefs.scrollParent.transform.localPosition.y);
            tp.Reset();
            tp.Play(true);
            DisableButtons();
            currentScrollPrizeId--;
        }
    }

    /// <summary>
    /// Both arrows are shown and then the end ones hidden, e.g. on page 10 only the left arrow
    /// stays visible.
    /// </summary>
    public static void EnableButtons()
    {
        pcRefs.rightScrollBtn.SetActive(true);
        pcRefs.leftScrollBtn.SetActive(true);
        if(currentScrollPrizeId == 1)   pcRefs.leftScrollBtn.SetActive(false);
        if(currentScrollPrizeId == 10)  pcRefs.rightScrollBtn.SetActive(false);
        isScrollEnabled = true;
        pcRefs.scrollBtnLeft.GetComponent<BoxCollider>().enabled =true;
        pcRefs.scrollBtnRight.GetComponent<BoxCollider>().enabled =true;
        UpdatePrizeDetails();
    }

    /// <summary>
    /// This clears only the gate and the colliders; the arrow objects stay visible during the
    /// tween.
    /// </summary>
    public static void DisableButtons()
    {
        isScrollEnabled = false;
        pcRefs.scrollBtnLeft.GetComponent<BoxCollider>().enabled =false;
        pcRefs.scrollBtnRight.GetComponent<BoxCollider>().enabled =false;
    }

    public static void UpdatePrizeDetails()
    {
        // Every bulb is cleared first so exactly one is lit. scrollbulbs needs at least
        // currentScrollPrizeId entries.
        for(int i = 0; i < pcRefs.scrollbulbs.Length; i++)
        {
		NGUITools.SetActive(pcRefs.scrollbulbs[i],false);
        }

        NGUITools.SetActive(pcRefs.scrollbulbs[currentScrollPrizeId-1],true);

        pcRefs.prizeName.text = PrizeNames[currentScrollPrizeId - 1];
        pcRefs.prizeDescription.text = Prizedesc[currentScrollPrizeId - 1];

        string prizeIdString = currentScrollPrizeId.ToString();
        // Sell prices always come from the jungle value table, keyed by the page number as a
        // string.
        mPrizeValues pV = gEconomy.prizeValuesJungle[prizeIdString];
         
        pcRefs.sellForBucks.text = pV.Bucks.ToString();
        pcRefs.sellForCoins.text = pV.Coins.ToString();

    }
}
