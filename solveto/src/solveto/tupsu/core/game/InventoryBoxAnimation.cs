/*
 * Easing for a newly added inventory box: every update hides both its own box and the inventory's
 * current boxLayer, and the end step shows both again.
 */
using global::solveto.tupsu.core;

using playn.core;

namespace solveto.tupsu.core.game
{
	internal sealed class InventoryBoxAnimation : global::java.lang.Object, EasingUtils.EasingFunction
	{
		internal GameInventory inventory;

		private ImageLayer box;

		internal InventoryBoxAnimation(GameInventory gi, ImageLayer il)
		{
			this.inventory = gi;
			this.box = il;
		}

		public void function()
		{
			this.box.setVisible(true);
			this.inventory.boxLayer.setVisible(true);
		}

		public void update(float ease)
		{
			this.box.setVisible(false);
			this.inventory.boxLayer.setVisible(false);
		}
	}
}
