// SceneWheel: the grand wheel's screen with its links.
public static class SceneWheel
{
	public static void Build()
	{
		Host.Fill<pUIGrandWheelReferences>(null, "UIGrandWheelReferences");
	}
}
