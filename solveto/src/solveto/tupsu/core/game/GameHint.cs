using System;
using System.Collections.Generic;
using System.Linq;
namespace solveto.tupsu.core.game {
    using java.lang;
    using java.util;
    using org.jbox2d.common;
    using playn.core;
    using playn.core.util;
    using solveto.tupsu.core.game.entities;

    /// <summary>
    /// used for initializing the necessary images' position and size and visibility.<br></br>
    /// There is a sprite sheet for the hints! <br></br>
    /// A json for the position and life of the hints! ("hint_place": per hint its tile x and y,
    /// the radius it shows within and the life, the y below which the player hides it)
    /// </summary>
    public class GameHint {
        /// <summary>
        /// An integer representing the current animting sprite
        /// </summary>
        protected internal int currentId;

        /// <summary>
        /// Whether the hint images have been loaded
        /// </summary>
        private bool hintsLoaded;

        /// <summary>
        /// List of the images - gathered from the main.json!
        /// </summary>
        internal List imageList;

        /// <summary>
        /// x offset
        /// </summary>
        internal float xOffset;

        /// <summary>
        /// y offset
        /// </summary>
        internal float yOffset;

        /// <summary>
        /// Transition between two images
        /// </summary>
        private bool transition;

        /// <summary>
        /// the player entity
        /// </summary>
        internal Player playerEntity;

        /// <summary>
        /// Main Layer
        /// </summary>
        private GroupLayer mainLayer;

        /// <summary>
        /// We read the json containg the hints and store the offsets of the main layer!
        /// </summary>
        /// <param name="viewWorld">the view over the main layer</param>
        /// <param name="hintFile">the "main.json"</param>
        /// <param name="playerEntity">the player</param>
        /// <param name="mainLayer">the main layer</param>
        public GameHint(ViewWorld viewWorld, string hintFile, Player playerEntity, GroupLayer mainLayer) {
            // xOffset is one tile width. It widens the show radius in update and shifts the hint
            // in HideEasing.
            this.xOffset = viewWorld.levelData().level().tileSize().width();
            this.yOffset = viewWorld.levelData().level().tileSize().height() - 24f; // HARD CODED!
            this.playerEntity = playerEntity;
            this.mainLayer = mainLayer;
            // we load the json config describing the images
            PlayN.assets().getText(hintFile, new HintLoadCallback(this));
        }

        /// <summary>
        /// Update method for updating the sprites alpha and changing the resource if one is out of it's showing life
        /// </summary>
        /// <param name="delta">delta time</param>
        public virtual void update(float delta) {
            // Does nothing until the json and all hint images have loaded, and again after
            // shutdown clears playerEntity. A failed load keeps it idle.
            if (playerEntity == null || !hintsLoaded) {
                return;
            }

            // currentId > 0 means a hint is showing, and that hint is at index currentId - 1.
            if (currentId > 0 && transition == false) {
                ((Hint)imageList.get(currentId - 1)).setAlpha(0.7f);

                // Hides once the player's layer y exceeds the hint's life by more than 20. With
                // the default life this does not happen.
                if (((Hint)imageList.get(currentId - 1)).life + 20f < playerEntity.layer().ty()) {
                    hide();
                }
            }
            else if (currentId < imageList.size() && (imageList.get(currentId) != null)
                     && transition == false && ((Hint)imageList.get(currentId)).pos != null &&
                     (((Hint)imageList.get(currentId)).radius + xOffset >=
                      Vec2.dist(playerEntity.layer().transform().tx(),
                                playerEntity.layer().transform().ty(),
                                playerEntity.level().tileToPixelPos(((Hint)imageList.get(currentId)).pos).x(),
                                playerEntity.level().tileToPixelPos(((Hint)imageList.get(currentId)).pos).y()))) {
                // Shown once the player's layer is within radius + xOffset pixels of the
                // hint's tile position, e.g. 100 + 32 = 132. transition is set at once so the next
                // update does not start it again; the show easing clears it.
                showbyId(currentId);
                transition = true;
            }
        }

        /// <summary>
        /// When we clear up the level we can call this method to reset and clear all the variables.
        /// </summary>
        public virtual void shutdown() {
            // Destroys every hint layer before dropping the list. A second call finds imageList
            // null and only resets the fields.
            if (imageList != null) {
                for (Iterator it = imageList.iterator(); it.hasNext(); ) {
                    Hint hint = (Hint)it.next();
                    if (hint.imageLayer != null) {
                        hint.imageLayer.destroy();
                    }
                }
            }

            this.currentId = 0;
            this.imageList = null;
            this.playerEntity = null;
            this.mainLayer = null;
        }

        /// <summary>
        /// loadImageAssets method for loading the images into the List variable
        /// </summary>
        /// <param name="resObj">resource json</param>
        /// <param name="assetWatcher">assetwatcher</param>
        private void loadImageAssets(Json.Object resObj, AssetWatcher assetWatcher) {
            // Null entries in the "hint" array are skipped, so a list index can differ from the
            // entry's position in the json.
            this.imageList = new ArrayList();

            Json.Array hints = resObj.getArray("hint");
            Json.Array places = resObj.getArray("hint_place");
            for (int i = 0; i < hints.length(); i++) {
                string file = hints.getString(i);

                if (file != null) {
                    Hint hint = new Hint(this, null);
                    // A hint without its place never shows.
                    Json.Object place = places != null ? places.getObject(i) : null;
                    if (place != null) {
                        hint.pos = new Vec2((float)place.getNumber("x"), (float)place.getNumber("y"));
                        hint.radius = (float)place.getNumber("radius");
                        if (place.containsKey("life")) {
                            Hint.SetLife(hint, (float)place.getNumber("life"));
                        }
                    }
                    // File names are taken relative to the level's folder.
                    Image image = PlayN.assets().getImage(playerEntity.level().folder + file);
                    Hint.SetHintImage(hint, image);
                    // Every image is added to the watcher before watcher.start() is called.
                    assetWatcher.add(image);
                    imageList.add(hint);
                }
            }
        }

        /// <summary>
        /// It parses the hint json and loads its images; once they are ready loaded() is called
        /// </summary>
        /// <param name="resource">the main.json of the level's directory</param>
        private void hintTextLoaded(string resource) {
            // After shutdown the hints are not loaded.
            if (playerEntity == null) {
                return;
            }
            // loading the images described by the json configuration
            AssetWatcher watcher = new AssetWatcher(new LevelLoadListener(this));
            loadImageAssets(PlayN.json().parse(resource), watcher);
            watcher.start();
        }

        /// <summary>
        /// Initializes the layers of the hints after we have loaded up the <b>json</b> and the images.
        /// </summary>
        private void loaded() {
            if (playerEntity == null) {
                return;
            }
            for (Iterator it = imageList.iterator(); it.hasNext(); ) {
                ((Hint)it.next()).initLayer();
            }

            // Set only after every layer exists, since update reads imageList and its layers.
            hintsLoaded = true;
        }

        /// <summary>
        /// Starts the transition that moves the current hint away; HideEasing ends it
        /// </summary>
        private void hide() {
            transition = true;
            EasingUtils.ease(new HideEasing(this), 1333f);
        }

        /// <summary>
        /// Starts the animations that show the given hint.
        /// </summary>
        /// <param name="id">A hint sprite image id - as it is appears in the main.json</param>
        private void showbyId(int id) {
            currentId = id + 1;
            // Both easings start together with the same duration.
            EasingUtils.ease(new ShowHintFadeInEasing(this, id), 600f);
            EasingUtils.ease(new ShowHintUnfoldEasing(this, id), 600f);
        }

        /// <summary>
        /// Static hooks let the separate callback and easing classes reach private members.
        /// ImagesLoaded finishes loading through loaded().
        /// </summary>
        internal static void HintTextLoaded(GameHint gh, string text) {
            gh.hintTextLoaded(text);
        }

        internal static void ImagesLoaded(GameHint gh) {
            gh.loaded();
        }

        internal static void SetTransition(GameHint gh, bool b)
        {
            gh.transition = b;
        }

        internal sealed class Hint
        {
            internal GameHint owner;

            internal Vec2 pos;

            internal float life;

            internal ImageLayer imageLayer;

            private Image hintImage;

            internal float radius;

            public void setAlpha(float a)
            {
                if (imageLayer != null)
                    imageLayer.setAlpha(a);

            }

            public void setVisible(bool visible)
            {
                if (imageLayer == null)
                    return;

                imageLayer.setVisible(visible);
            }

            internal static void SetHintAlpha(Hint hint, float alpha)
            {
                hint.setAlpha(alpha);
            }

            /// <summary>
            /// The second argument is ignored; this only delegates to the private constructor.
            /// </summary>
            internal Hint(GameHint gh, Hint hint)
                : this(gh)
            {
            }

            internal static void SetHintImage(Hint hint, Image image)
            {
                hint.hintImage = image;
            }

            internal static void SetLife(Hint hint, float life)
            {
                hint.life = life;
            }

            public void initLayer()
            {
                imageLayer = PlayN.graphics().createImageLayer(hintImage);
                // Moves the image by half of what its size exceeds 68 x 62.5, so a 100 x 100 image
                // moves by (16, 18.75) from its group, which stands at the hint's place in the level.
                imageLayer.setTranslation((hintImage.width() - 68f) / 2.0f, (hintImage.height() - 62.5f) / 2);
                // 1.570796 is a quarter turn, and rotate() below adds 5.576 radians on top of it.
                imageLayer.setRotation((1.570796f));
                // A zero y scale collapses the image vertically.
                imageLayer.setScale(1.0f, 0f);
                imageLayer.setSize(30f, 30f);
                imageLayer.transform().rotate((5.576f));
                // The image starts fully transparent; the show easings fade and unfold it.
                imageLayer.setAlpha(0.0f);
                GroupLayer grouplayer = PlayN.graphics().createGroupLayer();
                grouplayer.setOrigin(0f, 0f);
                if (pos != null) {
                    pythagoras.f.IPoint place = owner.playerEntity.level().tileToPixelPos(pos);
                    grouplayer.setTranslation(place.x(), place.y());
                }
                grouplayer.add(imageLayer);
                owner.mainLayer.add(grouplayer);
            }

            public void update(float delta)
            {
                pos = new Vec2(imageLayer.transform().tx(), imageLayer.transform().ty());
            }

            private Hint(GameHint gh)
            {
                owner = gh;
                // A life this large keeps the hide test in update from firing until SetLife sets
                // a smaller value.
                life = int.MaxValue;
            }
        }
    }

    internal sealed class HintLoadCallback : Callback
    {
        internal GameHint hintOwner;

        /// <summary>
        /// Passes the loaded json text on for parsing.
        /// </summary>
        public void onSuccess(string resource)
        {
            GameHint.HintTextLoaded(hintOwner, resource);
        }

        internal HintLoadCallback(GameHint gh)
        {
            hintOwner = gh;
        }

        public void onFailure(System.Exception cause)
        {
            // Only logs the failure. hintsLoaded stays false, so update keeps returning early.
            PlayN.log().info(cause.Message, cause);
        }

        /// <summary>
        /// Untyped callback path that casts the result to string.
        /// </summary>
        public void onSuccess(object obj)
        {
            onSuccess((string)obj);
        }
    }

    internal sealed class LevelLoadListener : AssetWatcher.Listener
    {
        internal GameHint hintOwner;

        internal LevelLoadListener(GameHint gh)
        {
            hintOwner = gh;
        }

        public override void done()
        {
            GameHint.ImagesLoaded(hintOwner);
        }

        public override void error(System.Exception e)
        {
            PlayN.log().error(e.Message, e);
        }
    }

    internal sealed class HideEasing : EasingUtils.EasingFunction
    {
        internal GameHint hintOwner;

        internal HideEasing(GameHint gh)
        {
            hintOwner = gh;
        }

        /// <summary>
        /// The hint is gone: it leaves the list, so the next hint takes its index.
        /// </summary>
        public void function()
        {
            GameHint.Hint hint = (GameHint.Hint)hintOwner.imageList.remove(hintOwner.currentId - 1);
            hint.imageLayer.destroy();
            hintOwner.currentId--;
            GameHint.SetTransition(hintOwner, false);
        }

        public void update(float ease)
        {
            GameHint.Hint hint = (GameHint.Hint)hintOwner.imageList.get(hintOwner.currentId - 1);
            float pixelY = hintOwner.playerEntity.level().tileToPixelPos(hint.pos).y();
            // Distance from the player to the point (800, hint pixel y - 200). A distance of 300
            // gives an offset of (200, 12) before dx and dy are added.
            float distance = Vec2.dist(hintOwner.playerEntity.layer().transform().tx(), hintOwner.playerEntity.layer().transform().ty(), 800f,
                                       pixelY - 200);
            // dx and dy place the hint relative to the player's layer translation.
            float dx = hintOwner.xOffset - hintOwner.playerEntity.layer().transform().tx();
            float dy = hintOwner.yOffset - hintOwner.playerEntity.layer().transform().ty();
            hint.imageLayer.transform().setTranslation(distance / 1.5f + dx, distance / 25f + dy);
        }
    }

    internal sealed class ShowHintFadeInEasing : EasingUtils.EasingFunction
    {
        internal GameHint hintOwner;

        private int hintIndex;

        internal ShowHintFadeInEasing(GameHint gh, int i)
        {
            hintOwner = gh;
            hintIndex = i;
        }

        public void function()
        {
            // The hint is shown: clears transition.
            GameHint.SetTransition(hintOwner, false);
        }

        public void update(float ease)
        {
            GameHint.Hint hint = (GameHint.Hint)hintOwner.imageList.get(hintIndex);
            // Alpha follows the ease value directly.
            if (hint != null)
                GameHint.Hint.SetHintAlpha(hint, ease);
        }
    }

    internal sealed class ShowHintUnfoldEasing : EasingUtils.EasingFunction
    {
        internal GameHint hintOwner;

        private int hintIndex;

        internal ShowHintUnfoldEasing(GameHint gh, int i)
        {
            hintOwner = gh;
            hintIndex = i;
        }

        public void function()
        {
        }

        /// <summary>
        /// This easing unfolds the hint: its y scale follows the ease.
        /// </summary>
        public void update(float ease)
        {
            ((GameHint.Hint)hintOwner.imageList.get(hintIndex)).imageLayer.setScale(1f, ease);
        }
    }
}
