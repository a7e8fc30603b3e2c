/*
 * Turns on multi-touch input at Start; a click closes the quest card and returns to the quest.
 */
using UnityEngine;
using DebugUtility;

public class eQuestCardCloseClick : MonoBehaviour
{
    private pQuestReferences refs;

    void Start()
    {
        Input.multiTouchEnabled = true;
    }

    void OnClick()
    {
        cQuestCard.CloseCardGoBackToQuest(false);
    }
}
