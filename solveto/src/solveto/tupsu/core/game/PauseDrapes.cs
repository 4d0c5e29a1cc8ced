/*
 * Drapes for pause that stop the owner's main layer taking touches before opening.
 */
namespace solveto.tupsu.core.game
{
	internal sealed class PauseDrapes : GameUIDrapes
	{
		internal PauseDrapes(GameUINew owner)
		{
			Owner = owner;
		}

		public override void resumeClick()
		{
			Owner._layer.setInteractive(false);
			base.resumeClick();
		}

		internal GameUINew Owner;
	}
}
