using solveto.tupsu.core;
using solveto.tupsu.core.chapter;
using solveto.tupsu.core.game.entities;
using IKVM.Attributes;
using org.jbox2d.common;
using org.jbox2d.dynamics;
using playn.core;
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core.chapter
{
	/// <summary>
	/// Chapter-selection egg: a physics-backed atom showing one chapter's state.
	/// </summary>
	public class ChapterEgg : Atom
	{
		private Vec2 _position;

		private float _radius;

		private DrawUtils _drawUtils;

		private bool _applyForce;

		private bool _animate;

		private float _life;

		private float _scaleFactor;

		private float _force;

		/// <summary>
		/// Mirrors the chapter's locked flag at construction time.
		/// </summary>
		private bool _locked;

		private Body _body;

		private Image _image;

		private float[] _points;

		/// <summary>
		/// Second body kept alongside _body.
		/// </summary>
		private Body _point;

		/// <summary>
		/// Creates the egg's bodies in the given world at (x, y) for the given chapter.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 131, 130, 233, 43, 182, 172, 140, 136, 136, 140, 140, 140, 200, 110, 159, 3, 106, 147, 209, 113, 114, 105, 168, 104, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChapterEgg(World world, float x, float y, ChapterData.ChapterInfo chapterInfo)
		{
		}
	}
}
