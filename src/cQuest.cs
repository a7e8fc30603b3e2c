/*
 * Controls the quest map scene. OnOpen looks up three reference components by object name, then
 * sets the progress arrow, quest music, the lock and tick icons from quest cards 5 to 8, and the
 * unlock particle effect. When a redirect flag is set, OnOpen also loads the matching quest card
 * at once. Achievements are validated once per run through a static flag. OnClose restores normal
 * music and multi-touch input.
 */
using UnityEngine;
using System.Collections;

public static class cQuest
{
    /// <summary>
    /// Kept in a static field so the camera lookup in DeactivateMainCamera happens only once per
    /// run.
    /// </summary>
    private static bool mainCamDisabled = false;
    private static pAudioReferences audioReferences = null;

    public static pQuestReferences refs = null;
    public static pQuestDialogReferences dlgRefs = null;

    /// <summary>
    /// Static, so it stays true across later openings for the rest of the run.
    /// </summary>
    private static bool achievementsCheckedPerSession = false;

    public static void OnOpen()
    {
        // GameObject.Find only finds active objects; if any of these three is missing or inactive,
        // GetComponent is called on null and OnOpen throws.
        audioReferences = GameObject.Find("AudioReferences").GetComponent<pAudioReferences>();        
        refs = GameObject.Find("quest_references").GetComponent<pQuestReferences>();
        dlgRefs = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();

        // Update click arrows
        UpdateClickArrows();
	
        // Enter quest scene
        cAudio.UpdateMusicOnQuestScene(true);

        //Directly open the card quest when redirected here
        if(gSimulation.isRedirectedToQuest)
        {
            // OpenCard clears the redirect flag, so reopening the scene later does not load the
            // card again.
            OpenCard();
        }

        // Party icon
        NGUITools.SetActiveSelf(refs.miniFireWorks,false);

        // Angry monkey
        if(!cQuestData.IsCardRevealed(5))
        {
            // Card 5 still hidden keeps the next island locked and the Pigme tick off. When it is
            // revealed, the lock opens and the tick shows.
            NGUITools.SetActiveSelf(refs.angryMonkeyLock,true);
            NGUITools.SetActiveSelf(refs.pigmeTick.gameObject,false);
        }
        else
        {
            NGUITools.SetActiveSelf(refs.angryMonkeyLock,false);
            NGUITools.SetActiveSelf(refs.pigmeTick.gameObject,true);
        }

        // Fence island
        if(!cQuestData.IsCardRevealed(6))
        {
            NGUITools.SetActiveSelf(refs.fenceLock,true);
            // Card n revealed unlocks the next island and ticks the previous one; 6 opens the
            // fence and ticks the angry monkey, 7 opens the spirit island and ticks the fence.
            NGUITools.SetActiveSelf(refs.angryMonkeyTick.gameObject,false);
        }
        else
        {
            NGUITools.SetActiveSelf(refs.fenceLock,false);
            NGUITools.SetActiveSelf(refs.angryMonkeyTick.gameObject,true);
        }

        // Spirt island
        if(!cQuestData.IsCardRevealed(7))
        {
            NGUITools.SetActiveSelf(refs.spirtLock,true);
            NGUITools.SetActiveSelf(refs.fenceTick.gameObject,false);
        }
        else
        {
            NGUITools.SetActiveSelf(refs.spirtLock,false);
            NGUITools.SetActiveSelf(refs.fenceTick.gameObject,true);
        }

        // Last quest card
        if(!cQuestData.IsCardRevealed(8))
        {
            // Card 8 has no lock to clear, only the spirit tick.
            NGUITools.SetActiveSelf(refs.spirtTick.gameObject,false);
        }
        else
        {
            NGUITools.SetActiveSelf(refs.spirtTick.gameObject,true);
        }

        // Check whether to unlock jungle table
        CheckAndUlockJungleTable ();

        Resources.UnloadUnusedAssets ();

        //we only check once to not overload the android plugin
	    if(!achievementsCheckedPerSession)
	    {
            cLeaderboards.ValidateQuestCardsAchievement();
            // Set only after validation, so the check runs on the first opening of each run.
            achievementsCheckedPerSession = true;
	    }
	    cLoadingView.Hide();
    }

    private static void UpdateClickArrows()
    {
        refs.arrowJungle_Pigmy.SetActive(false);
        refs.arrowJungle_JungleDozer.SetActive(false);
        refs.arrowJungle_Fence.SetActive(false);
        refs.arrowJungle_Spirit.SetActive(false);
        refs.arrowJungle.SetActive(false);

        // Cards 5 to 8 each point an arrow at their island; any other value shows the general
        // jungle arrow.
        int currentIslandInProgress = cQuestData.GetCurrentCardInProgressId(gConstants.TableIdJungle);
        switch(currentIslandInProgress)
        {
            case 5:
                refs.arrowJungle_Pigmy.SetActive(true);
                break;
            case 6:
                refs.arrowJungle_JungleDozer.SetActive(true);
                break;
            case 7:
                refs.arrowJungle_Fence.SetActive(true);
                break;
            case 8:
                refs.arrowJungle_Spirit.SetActive(true);
                break;
            default:
                refs.arrowJungle.SetActive(true);
                break;
        }
    }


    /// <summary>
    /// Updates the tween position. No longer does anything.
    /// </summary>
    private static void UpdateTweenPosition()
    {
    }

    private static void UpdateBackBtnTexture()
    {
        string backBtnTexture = string.Empty;
        switch (cMasterPrefs.Instance.TableId)
        {
            // Ocean returns early and leaves the sprite as it is; any table id besides ocean and
            // jungle writes an empty sprite name.
            case gConstants.TableIdOcean:
                return;
            case gConstants.TableIdJungle:
                backBtnTexture = "back_button_jungle";
                break;
        }

        // Sets the first UISprite found by GetComponentsInChildren, which includes the button
        // object itself.
        refs.backBtnQuest.GetComponentsInChildren<UISprite>()[0].spriteName = backBtnTexture;
    }

    private static void CheckAndUlockJungleTable()
    {
        // Set lock
        bool activateUnlockPFX = false;
        // IsJungleTableUnlocked returns true here, so the particle effect is on exactly when the
        // current table is not jungle.
        if(IsJungleTableUnlocked() && cMasterPrefs.Instance.TableId != gConstants.TableIdJungle)
        {
            activateUnlockPFX = true;
        }

        refs.castleJungleUnlockPFX.SetActive(activateUnlockPFX);

    }

    /// <summary>
    /// Helper function to determine if jungle is unlocked. The jungle table is always unlocked.
    /// </summary>
    /// <returns>
    /// Always <c>true</c>.
    /// </returns>
    public static bool IsJungleTableUnlocked()
    {
        return true;
    }

    public static void RefreshForUnlockedCastles()
    {
        CheckAndUlockJungleTable();
        UpdateClickArrows();
    }
    
    public static IEnumerator DeactivateMainCamera()
    {
        // GameObject.Find cannot find the camera once it is inactive, so the flag stops a second
        // run from calling SetActive on null.
        yield return new WaitForSeconds(0.1f);
        if(! mainCamDisabled)
        {
            GameObject go = GameObject.Find("MainGameCamera");

            go.SetActive(false);
            mainCamDisabled = true;
        }
    }

    public static void OnClose()
    {
        cAudio.UpdateMusicOnQuestScene(false);
        
        //Reset multi-touch enabled
        Input.multiTouchEnabled = true;
    }

    /// <summary>
    /// Land the selection after the quest scene is ready.
    /// </summary>
    static void OpenCard()
    {
        // The flag is cleared before loading so the redirect fires only once.
        gSimulation.isRedirectedToQuest = false;
        // Islands 7 to 10 map to the four cards; any other value loads Pigme.
        switch (gSimulation.currentQuestIsland)
        {
        case 7:
            eQuestIslandClick.LoadCard("Pigme");
            break;
        case 8:
            eQuestIslandClick.LoadCard("AngryMonkey");
            break;
        case 9:
            eQuestIslandClick.LoadCard("Fence");

            break;
        case 10:
            eQuestIslandClick.LoadCard("Spirt");

            break;
        default:
            eQuestIslandClick.LoadCard("Pigme");
            break;
        }
    }

    public static void showISlandLockedIcons()
    {
        NGUITools.SetActive(dlgRefs.blocker, true);
        NGUITools.SetActive(dlgRefs.lockedIslandIcon, true);
    }

    public static void hideISlandLockedIcons()
    {
        NGUITools.SetActive(dlgRefs.blocker, false);
        NGUITools.SetActive(dlgRefs.lockedIslandIcon, false);
    }

    static void ActivateTween(GameObject target)
    {
        TweenScale scale = target.GetComponent<TweenScale>();
        // Objects without a TweenScale are left untouched; otherwise the 0.2 s scale tween
        // restarts from its start.
        if(scale != null)
        {
            scale.enabled  = true;
            scale.duration = 0.2f;
            scale.Reset();
            scale.Play(true);
        }
    }
    
    public static void CloseQuestDialog(GameObject closingButton)
    {
        // Hides the button's parent, which is the dialog holding it, and then the shared blocker.
        closingButton.transform.parent.gameObject.SetActive(false);
        dlgRefs.blocker.SetActive(false);
    }
}
