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

	private static float musicGain;

	private static string music;

	private static playn.core.Sound tone;

	private static bool loading;

	/// <summary>
	/// Maps a sound key to its loaded playn Sound, as the generic signature above declares.
	/// </summary>
	[Signature("Ljava/util/HashMap<Ljava/lang/String;Lplayn/core/Sound;>;")]
	private static java.util.HashMap soundMap;

	private static bool paused;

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
	}

	[LineNumberTable(187), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static void ResetPlayback()
	{
	}

	[LineNumberTable(166), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static void DebugLog(string str)
	{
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
	internal static void SetMuted(bool b)
	{
		// The flag is logged in its string form, "true" or "false", through
		// java.lang.String.valueOf.
		LogMessage(java.lang.String.valueOf(b));
	}

	[LineNumberTable(316), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static void ReportError(string str)
	{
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
	private static void musicStopNative()
	{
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
	private static void musicPlayNative(string key)
	{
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
	private static void crossFadeNative(string key)
	{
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

	[LineNumberTable(17)]
	public GameMusic()
	{
	}

	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Native)]
	private static void loadHtmlSound(object obj, GameMusic gm, string str1, string str2, bool b)
	{
	}

	[LineNumberTable(new byte[] { 159, 95, 66, 127, 0, 123, 123, 103, 251, 75 })]
	private static void musicFadeinNative()
	{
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
	}

	[LineNumberTable(new byte[] { 159, 135, 66, 113, 104, 136, 104, 172 })]
	public static void toggle()
	{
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
