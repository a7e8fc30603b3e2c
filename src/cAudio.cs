using UnityEngine;

/// <summary>
/// Plays the game's sounds and music through the scene's pAudioReferences.
/// </summary>
public static class cAudio
{
	public enum Sound
	{
		coinBuyComplete,
		tutorialProgress
	}

	public static void PlaySound(Sound sound)
	{
		pAudioReferences refs = References();
		if (refs == null)
			return;

		AudioSource source = refs.GetComponent<AudioSource>() ?? refs.gameObject.AddComponent<AudioSource>();
		source.PlayOneShot(sound == Sound.coinBuyComplete ? refs.coinBuyComplete : refs.tutorialProgress);
	}

	/// <summary>
	/// On entering the quest its music plays and the table's stops; on leaving, the other way round.
	/// </summary>
	public static void UpdateMusicOnQuestScene(bool isEntering)
	{
		pAudioReferences refs = References();
		if (refs == null)
			return;

		AudioSource tableMusic = cMasterPrefs.Instance.TableId == gConstants.TableIdJungle ? refs.BGMusicJungle : refs.BGMusicOcean;
		Switch(refs.BGMusicQuest, isEntering);
		Switch(tableMusic, !isEntering);
	}

	private static void Switch(AudioSource music, bool on)
	{
		if (music == null)
			return;
		if (on)
			music.Play();
		else
			music.Stop();
	}

	private static pAudioReferences References()
	{
		return Object.FindObjectOfType(typeof(pAudioReferences)) as pAudioReferences;
	}
}
