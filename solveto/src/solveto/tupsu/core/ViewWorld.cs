using pythagoras.f;
using playn.core;
using solveto.tupsu.core.game;
using solveto.tupsu.core.game.entities;

namespace solveto.tupsu.core {
	/// <summary>
	/// Base class for views holding atoms; add, remove and registerRoundedBlock do nothing unless
	/// overridden.
	/// </summary>
	public class ViewWorld : View {

		public Rectangle worldRect;
		public Rectangle cameraRect;


		public ViewWorld () : base() {}

		public virtual void add (Atom obj) {}
		public virtual void remove (Atom obj) {}
		public virtual void registerRoundedBlock (RoundedBlock roundedBlock) {}
		/// <summary>The loaded level of a game world; other worlds have none.</summary>
		public virtual LevelDocument levelData () { return null; }

	}

}
