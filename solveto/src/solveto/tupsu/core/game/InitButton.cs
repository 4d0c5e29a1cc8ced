namespace solveto.tupsu.core.game
{
	/// <summary>
	/// The start button, shown at the bottom middle of the level until the start is skipped.
	/// </summary>
	internal sealed class InitButton : GameButton
	{
		internal InitButton(GameUINew owner)
			: base(owner.view.tupsu, new RelativePosition((int)Global.width / 2 - 96, (int)Global.height - 240), 6, 0, 0, null, 0, null, null, null, "images/button_start.png", false)
		{
			Owner = owner;
		}

		/// <summary>
		/// Skips with true, while the selection timeout skips with false.
		/// </summary>
		public override void click()
		{
			Owner.skip(true);
		}

		internal GameUINew Owner;
	}
}
