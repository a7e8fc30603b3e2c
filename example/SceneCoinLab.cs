// SceneCoinLab: the coin lab's screen, where a quest card's upgrade link leads; it holds its links.
public static class SceneCoinLab
{
	public static void Build()
	{
		Host.Fill<pUICoinLabReferences>(null, "UICoinLabReferences");
	}
}
