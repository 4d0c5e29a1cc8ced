/*
 * Builds the inventory strip at the bottom of the screen and turns taps on its boxes into items
 * placed in the game world. create lays out one box per inventory entry, then lock boxes up to the
 * level's maximum, each through addBox, which reads the shared boxLayer field that create sets
 * just before each call. A box tap places its item, hides the box and shows a cancel button, and
 * the cancel tap reverses the last placement. The static helpers are the entry points the listener
 * classes use.
 */
using global::solveto.tupsu.core;

using playn.core;

namespace solveto.tupsu.core.game
{
	public class GameInventory : global::java.lang.Object
	{
		/// <summary>
		/// The cancel tap: the last placed item goes back out of the world into its box.
		/// </summary>
		internal static void TakeBackItem(GameInventory gi)
		{
			gi.destroyCancelLayer();
			// placed is null after a take-back, so itemsUsed is never decremented twice for one
			// placement.
			if (gi.placed != null)
			{
				gi.view.world.removeItem(gi.placed);
				gi.view.itemsUsed--;
				gi.placedBox.setVisible(true);
				gi.placed = null;
				gi.placedBox = null;
			}
		}

		internal static void PlaceBoxItem(GameInventory gi, playn.core.Json.Object item, float x, float y, ImageLayer box)
		{
			gi.addItemToWorld(item, x, y, box);
		}

		public virtual void setVisible(bool enable)
		{
			// Does nothing before create or after shutdown, when the group layer is null.
			GroupLayer groupLayer = this.groupLayer;
			if (groupLayer == null)
			{
				return;
			}
			groupLayer.setVisible(enable);
		}

		internal static void ShowCancelLayer(GameInventory gi)
		{
			gi.showCancelLayer();
		}

		private void addBox(int i, playn.core.Json.Object item, GroupLayer inventory, int boxes)
		{
			// Boxes fill rows left to right. With boxes = 4 and i = 5, row is 1 and column is 1,
			// so x is margin + boxSize + padding and y is 2.5% of the height plus boxSize +
			// padding.
			int row = i / boxes;
			int column = i % boxes;
			float x = this.margin + column * (this.boxSize + this.padding);
			float y = Global.height * 0.025f + row * (this.boxSize + this.padding);
			// Works on the layer create stored in the boxLayer field just before this call, so
			// that field must be set first.
			ImageLayer boxLayer = this.boxLayer;
			// The origin is centred, so the translation below, which adds half a box, puts the
			// layer's centre in the middle of its cell.
			boxLayer.setOrigin(boxLayer.width() / 2f, boxLayer.height() / 2f);
			boxLayer.setTranslation(x + this.boxSize / 2f, y + this.boxSize / 2f);
			inventory.add(boxLayer);
			// Lock boxes are passed a null item and get no listener, so tapping them does nothing.
			if (item != null)
			{
				boxLayer.addListener(new BoxListener(this, item, boxLayer));
			}
			EasingUtils.easeOnce(Animate.easeOut, boxLayer, 0.5f, new InventoryBoxAnimation(this, boxLayer));
		}

		private void destroyCancelLayer()
		{
			// Returns early when no button exists, so showCancelLayer and shutdown can call it
			// unconditionally.
			if (this.cancelLayer == null)
			{
				return;
			}
			this.cancelLayer.setVisible(false);
			this.cancelLayer.destroy();
			this.cancelLayer = null;
		}

		/// <summary>
		/// Puts the item in the world where the touch ended, and hides its box until the cancel
		/// button takes it back; only the last placed item can be taken back. Placing an item
		/// always (re)creates the cancel button first, and enables the drapes.
		/// </summary>
		private void addItemToWorld(playn.core.Json.Object item, float x, float y, ImageLayer box)
		{
			GameInventory.ShowCancelLayer(this);
			// This overwrites placed and placedBox, so an earlier placed item stays in the world
			// and its box stays hidden.
			this.placed = this.view.world.placeItem(item, x, y);
			this.placedBox = box;
			box.setVisible(false);
			this.view.itemsUsed++;
			// Items whose type is "_gadget" are placed without the sound.
			if (!"_gadget".Equals(item.getString("type")))
			{
				SoundUtils.playSound(CoreRes.resources.getImmutableSound("sounds/item_in_world"), 1f);
			}
			GameUIDrapes gameUIDrapes = Global.gameUIDrapes;
			if (gameUIDrapes != null)
			{
				gameUIDrapes.setEnabled(true);
			}
		}

		private void showCancelLayer()
		{
			this.destroyCancelLayer();
			ImageLayer cancelLayer = PlayN.graphics().createImageLayer(CoreRes.resources.getImage("world/boxes/cancel"));
			cancelLayer.setSize(this.cancelSize, this.cancelSize);
			// At y = -cancelSize inside the group, the button sits just above the strip, at the
			// same left margin as the box cells.
			cancelLayer.setTranslation(this.margin, -1f * this.cancelSize);
			cancelLayer.addListener(new CancelListener(this));
			this.cancelLayer = cancelLayer;
			// Before create or after shutdown, the button is built but not added to any layer.
			if (this.groupLayer != null)
			{
				this.groupLayer.add(cancelLayer);
			}
		}

		public GameInventory(GameData gameData)
		{
			// Sizes scale with the screen width: at a width of 1000, a box is 190, padding is 5,
			// margin is 24 and the cancel button is 228.
			this.boxSize = Global.width * 0.19f;
			this.padding = Global.width * 0.005f;
			this.margin = this.padding + this.boxSize * 0.1f;
			this.cancelSize = this.boxSize * 1.2f;
			this.gameData = gameData;
		}

		public virtual void create(GroupLayer mainLayer)
		{
			GroupLayer groupLayer = PlayN.graphics().createGroupLayer();
			this.groupLayer = groupLayer;
			// Clamped to at least 1 because addBox divides and takes the remainder by this value.
			int boxes = (int)this.gameData.getExtras().getNumber("boxes");
			if (boxes < 1)
			{
				boxes = 1;
			}
			playn.core.Json.Array inventory = this.gameData.getInventory();
			int count = inventory.length();
			for (int i = 0; i < count; i++)
			{
				playn.core.Json.Object item = inventory.getObject(i);
				this.boxLayer = PlayN.graphics().createImageLayer(CoreRes.resources.getImage("world/boxes/" + item.getString("type")));
				this.addBox(i, item, groupLayer, boxes);
			}
			int maxSize = this.gameData.getLevel().getMaxInventorySize();
			// Lock boxes fill the slots from the item count up to the level's maximum; none are
			// added when the inventory already has that many items.
			for (int i = count; i < maxSize; i++)
			{
				this.boxLayer = PlayN.graphics().createImageLayer(CoreRes.resources.getImage("world/boxes/lock"));
				this.addBox(i, null, groupLayer, boxes);
			}
			// Lifts the strip so that one box height plus the margin sits above the bottom edge.
			groupLayer.setTranslation(0f, Global.height - this.boxSize - this.margin);
			mainLayer.add(groupLayer);
			// The arrow pointing at the strip appears only on the level given by slots_reveal_lvl
			// in the extras.
			if (this.gameData.getCurrentLevelNum() == (int)this.gameData.getExtras().getNumber("slots_reveal_lvl"))
			{
				GameUI gameUI = Global.gameUI;
				if (gameUI != null)
				{
					gameUI.pointArrow("above", this.groupLayer);
				}
			}
		}

		public virtual void shutdown()
		{
			// Both steps null their fields, so shutdown can run more than once.
			this.destroyCancelLayer();
			if (this.groupLayer != null)
			{
				this.groupLayer.destroy();
				this.groupLayer = null;
			}
		}

		/// <summary>
		/// Shared between create and addBox. InventoryBoxAnimation reads it while its ease runs,
		/// and by then create may have replaced it with a later box.
		/// </summary>
		protected internal ImageLayer boxLayer;

		private float boxSize;

		private float padding;

		private float margin;

		private float cancelSize;

		private GameData gameData;

		private GroupLayer groupLayer;

		private ImageLayer cancelLayer;

		/// <summary>
		/// The game screen, whose world takes the placed items.
		/// </summary>
		internal GameView view;

		/// <summary>
		/// placed is the last item put into the world and placedBox is the box it came from. Both
		/// are null when nothing can be taken back. view is not set by the constructor and must be
		/// assigned before any box tap, because addItemToWorld uses its world.
		/// </summary>
		private entities.DynamicBlock placed;

		private ImageLayer placedBox;

		private sealed class BoxListener : Pointer.Adapter
		{
			private readonly GameInventory inventory;

			private readonly playn.core.Json.Object item;

			private readonly ImageLayer box;

			internal BoxListener(GameInventory inventory, playn.core.Json.Object item, ImageLayer box)
			{
				this.inventory = inventory;
				this.item = item;
				this.box = box;
			}

			/// <summary>
			/// The item goes where the touch ends: on the box for a tap, at the drop point for a
			/// drag out of the box.
			/// </summary>
			public override void onPointerEnd(Pointer.Event @event)
			{
				GameInventory.PlaceBoxItem(this.inventory, this.item, @event.x(), @event.y(), this.box);
			}
		}

		/// <summary>
		/// Undo tap: takes the item back, removes the cancel button and disables the drapes again.
		/// </summary>
		private sealed class CancelListener : Pointer.Adapter
		{
			private readonly GameInventory inventory;

			internal CancelListener(GameInventory inventory)
			{
				this.inventory = inventory;
			}

			public override void onPointerEnd(Pointer.Event @event)
			{
				GameInventory.TakeBackItem(this.inventory);
				// The item is taken back before the drapes are disabled, the reverse of
				// addItemToWorld, which enables them after placing.
				GameUIDrapes gameUIDrapes = Global.gameUIDrapes;
				if (gameUIDrapes != null)
				{
					gameUIDrapes.setEnabled(false);
				}
			}
		}
	}
}
