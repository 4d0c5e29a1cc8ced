namespace solveto.tupsu.core.game
{
	internal sealed class CameraToggleButton : GameButton
	{
		public override void click()
		{
			// camera is never set in this class, so it stays false unless changed elsewhere.
			if (camera)
			{
				Owner.showCoverView(new ShowUIElementsCallback(Owner));
			}
			else
			{
				Owner.skipCoverView(new ShowUIElementsDoneCallback(Owner));
			}
		}

		internal GameUINew Owner;

		private bool camera;
	}
}
