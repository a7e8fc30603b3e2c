// Stand-in for the NGUI kit: the widgets, tweens and helpers that the game's scripts use. A tween
// jumps to its end value when played, then, once the frame's action is done, sends
// callWhenFinished to eventReceiver, as NGUI does when a tween ends.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled }

	public string spriteName = "";

	public virtual Type type { get { return Type.Simple; } }
}

public class UISlicedSprite : UISprite
{
	public override Type type { get { return Type.Sliced; } }
}

public class UIFilledSprite : UISprite
{
	public override Type type { get { return Type.Filled; } }
}

public class UISlider : MonoBehaviour { }

public class UIPanel : MonoBehaviour { }

public class UICamera : MonoBehaviour
{
	public int eventReceiverMask = -1;
}

public class UIImageButton : MonoBehaviour { }

public class UISpriteAnimation : MonoBehaviour { }

public class UIDraggableCamera : MonoBehaviour { }

/// <summary>The drag component that scrolls the shop's tabs.</summary>
public class UIDragObject : MonoBehaviour { }

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static void SetActiveSelf(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;

	public void Reset() { }

	/// <summary>Jumps to the end value; after the frame's action, tells eventReceiver that the tween has finished.</summary>
	public void Play(bool forward)
	{
		Apply(forward);
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) Runtime.Later(() => eventReceiver.SendMessage(callWhenFinished, this));
	}

	protected abstract void Apply(bool forward);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Apply(bool forward) { transform.localPosition = forward ? to : from; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void Apply(bool forward) { transform.localScale = forward ? to : from; }
}

public class SpringPosition : MonoBehaviour
{
	public bool ignoreTimeScale;
	public bool worldSpace;

	/// <summary>Moves the object to pos at once.</summary>
	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>() ?? go.AddComponent<SpringPosition>();
		go.transform.localPosition = pos;
		return sp;
	}
}
