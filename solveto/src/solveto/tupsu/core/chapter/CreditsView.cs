/*
 * Plays the ending sequence over a full-width background with three stacked images, of which only
 * the first starts opaque. init builds the layers and registers a callback on the background
 * image. It then queues waits and actions on the tupsu flow, and the actions swap image alphas and
 * start eases. On a successful load, resourcesLoaded starts the fade-in and queues the transition
 * out; on failure the callback does nothing, so neither happens. The nested classes exist to carry
 * the view reference into these callbacks.
 */
using System;
using pythagoras.f;
using playn.core;

namespace solveto.tupsu.core.chapter {

	public class CreditsView : View {

		private Tupsu tupsu;

		private float screenWidth;
		private float screenHeight;

		private playn.core.GroupLayer mainLayer;
		private ImageLayer endIconLayer;
		private ImageLayer end2IconLayer;  
		private ImageLayer creditsIconLayer;

		public CreditsView (Tupsu tupsu) : base() {

			this.tupsu = tupsu;
			
		}

		/// <summary>
		/// Once the background is in, the screen fades in, and the way back to the chapter screen
		/// is queued behind the credits' last wait.
		/// </summary>
		protected internal virtual void resourcesLoaded () {
			EasingUtils.ease (new CreditsResourcesEase (this), 500f);
			this.tupsu.flow ().play (this.tupsu.TransitionView.transitionTo (Tupsu.Vista.MAIN_MENU));
		}

		/// <summary>
		/// The frames in order: end_1, end_2, the credits.
		/// </summary>
		internal ImageLayer frame (int index) {
			// Any index other than 0 or 1, such as 2 or -1, yields the credits layer.
			return index == 0 ? this.endIconLayer : (index == 1 ? this.end2IconLayer : this.creditsIconLayer);
		}

		/// <summary>
		/// This swaps which of the first two images is opaque; the credits image stays at alpha 0
		/// until showCreditsFrame runs.
		/// </summary>
		protected internal virtual void showSecondFrame () {

			this.endIconLayer.setAlpha(0f);
			this.end2IconLayer.setAlpha(1f);

		}

		protected internal virtual void showCreditsFrame () {

			this.end2IconLayer.setAlpha(0f);
			this.creditsIconLayer.setAlpha(1f);
		}

		public override void init () {

			this.screenWidth = this._graphics.Fullscreen.width ();
			this.screenHeight = this._graphics.screenSize.height ();

			ImageLayer backgroundGradientLayer = PlayN.graphics ().createImageLayer (
				PlayN.assets ().getImage ("resources/error/Endings.jpg"));
			// The scale is screen width over 1024, so a 2048-wide fullscreen gives 2.0.
			backgroundGradientLayer.setScale (this._graphics.Fullscreen.width () / 1024f);

			this.layer ().add (backgroundGradientLayer);
			
			this.mainLayer = PlayN.graphics ().createGroupLayer ();
			this.layer ().add (this.mainLayer);

			// The images are added in the order frame() indexes them, and alphas 1, 0, 0 leave
			// only end_1 showing.
			Image endIcon = PlayN.assets ().getImage ("resources/error/end_1.png");
			this.endIconLayer = PlayN.graphics ().createImageLayer (endIcon);
			this.endIconLayer.setAlpha (1);
			this.mainLayer.add (this.endIconLayer);

			Image end2Icon = PlayN.assets ().getImage ("resources/error/end_2.png");
			this.end2IconLayer = PlayN.graphics ().createImageLayer (end2Icon);   
			this.end2IconLayer.setAlpha (0);
			this.mainLayer.add (this.end2IconLayer);

			Image creditsIcon = PlayN.assets ().getImage ("resources/error/credits.png");
			this.creditsIconLayer = PlayN.graphics ().createImageLayer (creditsIcon);
			this.creditsIconLayer.setAlpha (0);
			this.mainLayer.add (this.creditsIconLayer);

			// Only the background image's load gates resourcesLoaded; the three frame images are
			// not waited on.
			PlayN.assets ().getImage ("resources/error/Endings.jpg").addCallback (new ResourcesLoadedCallback (this));

			// These are queued in order: a wait, the second frame, a longer wait, the credits
			// frame, and a final wait.
			this.tupsu.flow ().play (this.tupsu.flow ().delay (5000));
			this.tupsu.flow ().play (this.tupsu.flow ().then().action (new SecondFrameAction (this)));
			this.tupsu.flow ().play (this.tupsu.flow ().delay (8000));
			this.tupsu.flow ().play (this.tupsu.flow ().then().action (new CreditsFrameAction (this)));
			this.tupsu.flow ().play (this.tupsu.flow ().delay (10000));

		}

		public override void shutdown () {

			PlayN.assets ().removePathPrefix ("resources/error");

		}

		public override void update (float delta) {

		}

		public override void paint (float alpha) {

		}

		private sealed class ResourcesLoadedCallback : java.lang.Object, playn.core.util.Callback {

			public ResourcesLoadedCallback (CreditsView outerInstance) {

				this.outerInstance = outerInstance;

			}

			public void onSuccess (object resource) {

				outerInstance.resourcesLoaded ();

			}

			/// <summary>
			/// A failed background load leaves the screen without its fade-in and queues no
			/// transition away from the credits.
			/// </summary>
			public void onFailure (java.lang.Throwable cause) {

			}

			public CreditsView outerInstance;

		}

		private sealed class SecondFrameAction : java.lang.Object, java.lang.Runnable {

			public SecondFrameAction (CreditsView outerInstance) {

				this.outerInstance = outerInstance;

			}

			/// <summary>
			/// The alphas are set first, then the fade and slide eases start together, each with
			/// duration 500.
			/// </summary>
			public void run () {

				outerInstance.showSecondFrame ();
				EasingUtils.ease (new SecondFrameFadeEase (outerInstance), 500f);
				EasingUtils.ease (new SecondFrameSlideEase (outerInstance), 500f);

			}

			public CreditsView outerInstance;

		}

		private sealed class CreditsFrameAction : java.lang.Object, java.lang.Runnable {

			public CreditsFrameAction (CreditsView outerInstance) {

				this.outerInstance = outerInstance;

			}

			public void run () {

				outerInstance.showCreditsFrame ();
				EasingUtils.ease (new CreditsFrameFadeEase (outerInstance), 500f);
				EasingUtils.ease (new CreditsFrameSlideEase (outerInstance), 500f);

			}

			public CreditsView outerInstance;

		}

	}

}
