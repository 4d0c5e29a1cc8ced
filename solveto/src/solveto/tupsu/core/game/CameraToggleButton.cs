namespace solveto.tupsu.core.game
{
	/// <summary>
	/// The camera toggle at the top left, under the drapes: each tap switches between the cover
	/// view of the whole level and the camera that follows the player.
	/// </summary>
	internal sealed class CameraToggleButton : GameButton
	{
		internal CameraToggleButton(GameUINew owner)
			: base(owner.view.tupsu, new RelativePosition(16, 56), 4, 0, 0, null, 0, null, null, null, "images/icon_camera.png", false)
		{
			Owner = owner;
		}

		public override void click()
		{
			// covered tells whether the cover view shows; each tap flips it.
			covered = !covered;
			if (covered)
			{
				Owner.showCoverView(new ShowUIElementsCallback(Owner));
			}
			else
			{
				Owner.skipCoverView(new ShowUIElementsDoneCallback(Owner));
			}
		}

		internal GameUINew Owner;

		private bool covered;
	}
}
