// SceneCoinLab: the coin lab's screen, which no script of the game opens yet; it holds its links.
public static class SceneCoinLab
{
	public static void Build()
	{
		Host.Fill<pUICoinLabReferences>(null, "UICoinLabReferences");
	}
}
