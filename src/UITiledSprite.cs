using UnityEngine;

/// <summary>
/// Tiled Sprite is able to draw itself with the specified tileSize. Tiled Sprite respects atlas borders.
/// </summary>

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
	/// <summary>
	/// Only the reported type changes; all other behaviour comes from UISlicedSprite.
	/// </summary>
	public override Type type { get { return Type.Tiled; } }
}
