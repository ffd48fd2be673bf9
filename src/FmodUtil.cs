/*
 * Mutes or unmutes FMOD sound effects and music by setting each VCA's volume to 1 or 0.
 */
using FMODUnity;
using UnityEngine;

public class FmodUtil
{
	public static void EnableSound(bool shouldEnable)
	{
		RuntimeManager.GetVCA(Sounds.SFX_VCA).setVolume(shouldEnable ? 1f : 0f);
	}

	public static void EnableMusic(bool shouldEnable)
	{
		RuntimeManager.GetVCA(Sounds.MUSIC_VCA).setVolume(shouldEnable ? 1f : 0f);
	}
}
