/*
 * Ignores clicks for 0.3 s after each enable; after that, a click closes the quest card and
 * returns to the quest.
 */
using UnityEngine;
using DebugUtility;

public class eLockIconTap : MonoBehaviour
{
    private bool waitForAnim = true;

    void OnEnable()
    {
        waitForAnim = true;

        Invoke("AnimFinished", 0.3f);
    }

    private void AnimFinished()
    {
        waitForAnim = false;
    }

    void OnClick()
    {
        if (waitForAnim)
        {
            return;
        }

        cQuestCard.CloseCardGoBackToQuest(false);
    }
}
