namespace solveto.tupsu.core.game
{
	internal sealed class InitButton : GameButton
	{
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
