/*
 * Enumerations for tween play direction, enable and disable conditions, and the input events that
 * can trigger a tween.
 */
namespace AnimationOrTween
{
    public enum Direction
    {
        /// <summary>
        /// Direction and DisableCondition share the values -1, 0 and 1, so reverse pairs with -1
        /// and forward with 1 in both.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
    }

    public enum Trigger
    {
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse,
    }
}
