using System;
using IKVM.Attributes;
using Object = System.Object;

namespace solveto.tupsu.core
{

/// <summary>
/// Sound state lives in static fields, so every caller shares one current track, one loading flag,
/// one paused flag and one pair of sound maps.
/// </summary>
public class GameMusic : Object
{
	internal static bool blockAndroidSound;

	internal static float musicGain;

	internal static string music;

	internal static playn.core.Sound tone;

	internal static bool loading;

	/// <summary>
	/// The track last asked for; a track that finishes loading is faded in only if it is this one.
	/// </summary>
	internal static string next;

	/// <summary>
	/// Maps a sound key to its loaded playn Sound, as the generic signature above declares.
	/// </summary>
	[Signature("Ljava/util/HashMap<Ljava/lang/String;Lplayn/core/Sound;>;")]
	internal static java.util.HashMap soundMap;

	internal static bool paused;

	/// <summary>
	/// Maps a sound key to an AudioBuffer instead of a Sound, because the html* methods below take
	/// AudioBuffer.
	/// </summary>
	[Signature("Ljava/util/HashMap<Ljava/lang/String;Lsolveto/tupsu/core/GameMusic$AudioBuffer;>;")]
	private static java.util.HashMap soundHtmlMap;

	private static object context;

	private static playn.core.Sound androidSound;

	[LineNumberTable(19), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static void LogMessage(string str)
	{
		playn.core.PlayN.log().info(str);
	}

	[LineNumberTable(187), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static void ForgetFailedTrack()
	{
		// After a failed load of the track asked for (next): forget it, so that a later start loads
		// it again; a playing track plays on. done() follows and finds nothing to fade in.
		GameMusic.soundMap.remove(GameMusic.next);
		if (GameMusic.next.Equals(GameMusic.music))
			GameMusic.music = null;
	}

	[LineNumberTable(166), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static void DebugLog(string str)
	{
		playn.core.PlayN.log().debug(str);
	}

	[LineNumberTable(488), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static void ReleaseBuffer(AudioBuffer gmab)
	{
	}

	[LineNumberTable(492), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static void SetBufferVolume(AudioBuffer gmab, float f)
	{
	}

	[LineNumberTable(new byte[]
	{
		159,
		137,
		97,
		68
	}), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static void LogPaused(bool paused)
	{
		// The flag is logged in its string form, "true" or "false", through
		// java.lang.String.valueOf.
		LogMessage(java.lang.String.valueOf(paused));
	}

	[LineNumberTable(316), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static void ReportError(string str)
	{
		playn.core.PlayN.log().error(str);
	}

	[LineNumberTable(new byte[]
	{
		159,
		132,
		130,
		109,
		136,
		134
	})]
	public static void musicStop()
	{
		// A stopped track is forgotten: muting and unmuting does not bring it back.
		GameMusic.musicStopNative();
		GameMusic.music = null;
	}

	[LineNumberTable(new byte[]
	{
		159,
		129,
		161,
		68,
		137,
		109,
		137,
		136
	})]
	public static void musicStart(string key, bool force)
	{
		GameMusic.musicStartNative(key, force);
	}

	[LineNumberTable(new byte[]
	{
		159,
		117,
		66,
		127,
		14,
		154
	})]
	internal static void musicStopNative()
	{
		if (GameMusic.tone != null)
			GameMusic.tone.stop();
		GameMusic.tone = null;
	}

	[LineNumberTable(new byte[]
	{
		159,
		50,
		98,
		104,
		171,
		114,
		154
	})]
	private static void musicStopHtml()
	{
	}

	[LineNumberTable(new byte[]
	{
		159,
		70,
		98,
		110,
		120,
		135,
		164,
		237,
		74,
		118,
		146,
		108,
		103
	})]
	internal static void musicPlayNative(string key)
	{
		// Starts key at once at full gain, looping; a track not loaded yet starts once it is in.
		GameMusic.musicStopNative();
		playn.core.Sound sound = (playn.core.Sound)GameMusic.soundMap.get(key);
		if (sound == null)
		{
			GameMusic.loadSound(key, new MusicPlayNativeListener(key));
			return;
		}
		GameMusic.tone = sound;
		sound.setLooping(true);
		sound.setVolume(GameMusic.musicGain);
		sound.play();
	}

	[LineNumberTable(new byte[]
	{
		159,
		48,
		161,
		68,
		104,
		171,
		110,
		104,
		113,
		130,
		154,
		103,
		114,
		116,
		132,
		120
	})]
	private static void musicStartHtml(string key, bool force)
	{
	}

	[LineNumberTable(new byte[]
	{
		159,
		43,
		162,
		104,
		171,
		114,
		103,
		251,
		76
	})]
	private static void musicFadeoutHtml()
	{
	}

	[LineNumberTable(new byte[]
	{
		159,
		85,
		65,
		68,
		144,
		100,
		124,
		104,
		118,
		108,
		103,
		241,
		69,
		105,
		123,
		167,
		162,
		110,
		123,
		151,
		162,
		236,
		74,
		118,
		146,
		108,
		103
	})]
	private static void playNative(string key, bool force)
	{
		// Nothing plays while muted. An effect still playing is left alone unless forced, which
		// starts it again; one not loaded yet plays once it is in.
		if (GameMusic.paused)
			return;
		playn.core.Sound sound = (playn.core.Sound)GameMusic.soundMap.get(key);
		if (sound == null)
		{
			GameMusic.loadSound(key, new PlayNativeLoadListener(key));
			return;
		}
		if (sound.isPlaying())
		{
			if (!force)
				return;
			sound.stop();
		}
		sound.play();
	}

	[LineNumberTable(new byte[]
	{
		159,
		37,
		97,
		68,
		104,
		171,
		110,
		114,
		116,
		132,
		120
	})]
	private static void playHtml(string key, bool force)
	{
	}

	[LineNumberTable(new byte[]
	{
		159,
		101,
		162,
		236,
		78,
		103,
		125,
		123,
		103
	})]
	private static void loadMusicNativeNew(string key)
	{
		// LoadMusicListener fades key in once it is in, unless another track was asked for meanwhile.
		GameMusic.loading = true;
		GameMusic.loadSound(key, new LoadMusicListener { key = key });
	}

	[LineNumberTable(new byte[]
	{
		159,
		130,
		162,
		104
	})]
	public static void musicStart(string key)
	{
		// Shorthand for an unforced start. Callers who need the forced path must call
		// musicStart(key, true) themselves.
		GameMusic.musicStart(key, false);
	}

	[LineNumberTable(new byte[]
	{
		159,
		126,
		98,
		173,
		134
	})]
	public static void musicFadeout()
	{
		GameMusic.musicFadeoutNative();
	}

	[LineNumberTable(new byte[]
	{
		159,
		124,
		97,
		68,
		105,
		109,
		138,
		136
	})]
	public static void play(string key, bool force)
	{
		GameMusic.playNative(key, force);
	}

	[LineNumberTable(new byte[]
	{
		159,
		122,
		130,
		105,
		109,
		138,
		136
	})]
	public static void play(string key)
	{
		// Shorthand for an unforced play. Pass true explicitly to use the forced path.
		GameMusic.play(key, false);
	}

	[LineNumberTable(new byte[]
	{
		159,
		116,
		161,
		68,
		127,
		21,
		113,
		130,
		103,
		254,
		86,
		110,
		119,
		119,
		130,
		135
	})]
	private static void musicStartNative(string key, bool force)
	{
		// What is asked for becomes next, so a track loading for an earlier ask is not faded in.
		// The current track is left alone unless forced, also while it loads or waits for the
		// sound to come back on.
		GameMusic.next = key;
		if (key.Equals(GameMusic.music) && !force && (GameMusic.tone != null || GameMusic.loading || GameMusic.paused))
			return;
		if (GameMusic.paused)
			GameMusic.music = key;
		else if (GameMusic.soundMap.get(key) == null)
		{
			// Without a playing track the new one fades in once loaded; with one, it cross-fades.
			if (GameMusic.tone == null)
				GameMusic.music = key;
			GameMusic.loadMusicNativeNew(key);
		}
		else if (GameMusic.tone != null && !key.Equals(GameMusic.music))
			GameMusic.crossFadeNative(key);
		else
		{
			GameMusic.music = key;
			GameMusic.musicPlayNative(key);
		}
	}

	[LineNumberTable(new byte[]
	{
		159,
		91,
		130,
		127,
		14,
		154,
		103,
		251,
		76
	})]
	private static void musicFadeoutNative()
	{
		// The fading track stops being the current one at once, so a track started meanwhile is
		// not faded with it.
		if (GameMusic.tone == null)
			return;
		playn.core.Sound sound = GameMusic.tone;
		GameMusic.tone = null;
		GameMusic.music = null;
		EasingUtils.ease(new FadeOutEase(sound), 1000f);
	}

	[LineNumberTable(new byte[]
	{
		159,
		63,
		98,
		123,
		119,
		119,
		127,
		12,
		103,
		254,
		79,
		103,
		103,
		252,
		76
	})]
	internal static void crossFadeNative(string key)
	{
		// The current track (music) fades out while key, starting silent, fades in and becomes
		// the current track at once.
		playn.core.Sound sound = (playn.core.Sound)GameMusic.soundMap.get(key);
		if (sound == null || sound == GameMusic.tone)
			return;
		sound.setLooping(true);
		sound.setVolume(0.0f);
		sound.play();
		EasingUtils.ease(new CrossFadeOutEasing(GameMusic.music), 1000f);
		GameMusic.music = key;
		GameMusic.tone = sound;
		EasingUtils.ease(new CrossFadeInEasing(key), 1000f);
	}

	/// <summary>
	/// These native entry points take AudioBuffer, so their sounds come from soundHtmlMap and not
	/// from soundMap.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Native)]
	private static void htmlStopSound(AudioBuffer gmab)
	{
	}

	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Native)]
	private static void htmlPlaySound(object obj1, AudioBuffer gmab, object obj2, bool b1, bool b2)
	{
	}

	/// <summary>
	/// The file of a sound key: its path in the resource list, else the key itself.
	/// </summary>
	private static string pathOf(string key)
	{
		object path = Resources.soundMap.get(key);
		return path != null ? (string)path : key;
	}

	/// <summary>
	/// Starts loading the sound of key, keeps it in soundMap and tells listener once it is in.
	/// </summary>
	private static void loadSound(string key, playn.core.AssetWatcher.Listener listener)
	{
		playn.core.Sound sound = playn.core.PlayN.assets().getSound(GameMusic.pathOf(key));
		GameMusic.soundMap.put(key, sound);
		playn.core.AssetWatcher watcher = new playn.core.AssetWatcher(listener);
		watcher.add(sound);
		watcher.start();
	}

	[LineNumberTable(17)]
	public GameMusic()
	{
	}

	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Native)]
	private static void loadHtmlSound(object obj, GameMusic gm, string str1, string str2, bool b)
	{
	}

	[LineNumberTable(new byte[] { 159, 95, 66, 127, 0, 123, 123, 103, 251, 75 })]
	internal static void musicFadeinNative()
	{
		// Starts the current track (music) silent and raises it to musicGain.
		playn.core.Sound sound = GameMusic.music == null ? null : (playn.core.Sound)GameMusic.soundMap.get(GameMusic.music);
		if (sound == null || (sound == GameMusic.tone && sound.isPlaying()))
			return;
		GameMusic.tone = sound;
		sound.setLooping(true);
		sound.setVolume(0.0f);
		sound.play();
		EasingUtils.ease(new FadeInEase(), 1000f);
	}

	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Native)]
	private static void htmlsetSoundVolume(AudioBuffer gmab, float f)
	{
	}

	[LineNumberTable(new byte[]
	{
		159,
		138,
		130,
		107,
		103,
		103,
		103,
		139,
		231,
		160,
		200,
		231,
		160,
		140,
		107,
		231,
		158,
		164
	})]
	static GameMusic()
	{
		GameMusic.soundMap = new java.util.HashMap();
		GameMusic.musicGain = 1f;
		GameMusic.music = null;
		GameMusic.tone = null;
		GameMusic.loading = false;
		GameMusic.paused = false;
		GameMusic.blockAndroidSound = false;
	}

	[LineNumberTable(new byte[] { 159, 135, 66, 113, 104, 136, 104, 172 })]
	public static void toggle()
	{
		// Muting stops the music but keeps its key, so unmuting starts it again.
		GameMusic.paused = !GameMusic.paused;
		GameMusic.LogPaused(GameMusic.paused);
		if (GameMusic.paused)
		{
			string key = GameMusic.music;
			GameMusic.musicStop();
			GameMusic.music = key;
		}
		else if (GameMusic.music != null)
			GameMusic.musicStart(GameMusic.music, true);
	}

	/// <summary>
	/// This is an instance method, while the rest of the API is static. loadHtmlSound takes a
	/// GameMusic argument, which supplies the instance it runs on.
	/// </summary>
	[LineNumberTable(new byte[] { 159, 29, 129, 68, 116, 114, 100, 150, 104, 154, 103, 148 })]
	public virtual void htmlSoundLoaded(object buffer, string key, bool tone)
	{
	}

	/// <summary>
	/// Pairs a platform buffer with the GameMusic that created it. Owner is final, so a buffer
	/// never changes owner after construction.
	/// </summary>
	[InnerClass(null, Modifiers.Private), SourceFile("GameMusic.java")]
	internal sealed class AudioBuffer : Object
	{
		internal object buffer;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal GameMusic Owner;

		[LineNumberTable(new byte[] { 159, 53, 130, 48, 136, 104 })]
		public AudioBuffer(GameMusic gm, object buffer)
		{
		}
	}
}
}
