using System.Collections.Generic;
using org.jbox2d.callbacks;
using org.jbox2d.collision;
using org.jbox2d.common;
using org.jbox2d.dynamics;
using org.jbox2d.dynamics.contacts;
using playn.core;
using solveto.tupsu.core.game.entities;
using solveto.tupsu.core.image;

namespace solveto.tupsu.core.game
{
    /// <summary>
    /// The world of a played level: the level's entities in a JBox2D world stepped each frame,
    /// the player, and a camera that follows the player within the level.
    /// </summary>
    public class GameWorld : ViewWorld, ContactListener
    {
        protected internal LevelDocument level;
        protected internal Player player;
        protected internal StartPortal portal;
        protected internal bool ended;
        /// <summary>How the ended level ended; the view reads it in endEvent.</summary>
        protected internal bool won;
        /// <summary>The player has hatched and is the user's to move.</summary>
        protected internal bool underWay;
        protected internal GameView view;
        private Vec2 hatchPos;
        private readonly HashSet<PhysicsEntity.HasContactListener> listeners = new HashSet<PhysicsEntity.HasContactListener>();

        public GameWorld()
        {
        }

        /// <summary>
        /// Makes the entities of the level's objects by their type (unknown types are skipped), with
        /// the camera on the portal; the start follows half a second later.
        /// </summary>
        public virtual void load(LevelDocument doc, GameView view)
        {
            this.view = view;
            this.level = doc;
            RenderState.reset();
            this.layer().add(doc.layer);
            doc.world().setContactListener(this);
            this.worldRect = new Rectangle(0, 0, doc.width(), doc.height());
            this.cameraRect = new Rectangle(0, 0, PhysWorld.width, PhysWorld.height);
            doc.layer.add(PlayN.graphics().createImmediateLayer(new EntityPainter(this)));
            Json.Array objects = doc.objects();
            for (int i = 0; objects != null && i < objects.length(); i++)
            {
                Atom a = this.make(objects.getObject(i));
                if (a != null)
                    doc.entityList().add(a);
            }
            if (this.portal != null)
                this.lookAt(this.portal.x, this.portal.y);
            TimerUtils.instance.addTimeoutFunc(0.5f, new StartLevelTimer(this));
        }

        /// <summary>
        /// The entity of an object by its type, in the level; null for an unknown type. Besides the
        /// blocks' TYPE tags: "box" (a plain box, as inventory items are), "EGG" (the egg shell the
        /// player hatches from), and the sprites "PORTAL", "SHADOW" and "CLICK" (with "image", "w", "h").
        /// </summary>
        internal Atom make(Json.Object o)
        {
            string t = o.getString("type");
            Entity e = t == StaticBlock.TYPE ? new StaticBlock() : t == RoundedBlock.TYPE ? new RoundedBlock()
                : t == HostileBlock.TYPE ? new HostileBlock() : t == ImpulseBlock.TYPE ? new ImpulseBlock()
                : t == ActivatorBlock.TYPE ? new LevelActivatorBlock { View = this.view }
                : t == CollectBlock.TYPE ? new LevelCollectBlock { View = this.view }
                : t == FinishBlock.TYPE ? new LevelFinishBlock { View = this.view }
                : t == SpecialBlock.TYPE ? new LevelSpecialBlock { View = this.view }
                : t == Blob.TYPE ? new Blob() : t == "box" ? new DynamicBlock()
                : t == "EGG" ? (Entity)new LevelEggShell { World = this } : null;
            if (e != null)
            {
                if (e is PhysicsEntity.HasContactListener)
                    this.registerToContactListener((PhysicsEntity.HasContactListener)e);
                e.initEntityLayer(this, o);
                if (this.player != null)
                    this.givePlayer(e);
                return e;
            }
            if (t != "PORTAL" && t != "SHADOW" && t != "CLICK")
                return null;
            Image img = PlayN.assets().getImage(o.getString("image"));
            float w = (float)o.getNumber("w"), h = (float)o.getNumber("h");
            Atom a = t == "PORTAL" ? this.portal = new StartPortal(this, img, w, h)
                : t == "SHADOW" ? new ShadowEntity(this, img) : (Atom)new ClickEntity(this, img, w, h);
            a.setPos((float)o.getNumber("x"), (float)o.getNumber("y"));
            a.layer.setOrigin(img.width() / 2, img.height() / 2).setTranslation(a.x, a.y);
            this.level.entityLayer(EntityLayers.BACK_LAYER).add(a.layer);
            return a;
        }

        private void givePlayer(Atom a)
        {
            if (a is HostileBlock) ((HostileBlock)a).setPlayer(this.player);
            if (a is ActivatorBlock) ((ActivatorBlock)a).setPlayer(this.player);
            if (a is Blob) ((Blob)a).setPlayer(this.player);
            if (a is ImpulseBlock) ((ImpulseBlock)a).setPlayer(this.player);
        }

        /// <summary>Puts an inventory item in the level at a point of the screen.</summary>
        public DynamicBlock placeItem(Json.Object item, float screenX, float screenY)
        {
            if (this.level == null)
                return null;
            Vec2 at = this.toLevel(screenX, screenY);
            item.put("x", at.x).put("y", at.y).put("visible", true);
            DynamicBlock b = (DynamicBlock)this.make(item);
            this.level.entityList().add(b);
            return b;
        }

        public void removeItem(DynamicBlock placed)
        {
            this.removeEntity(placed);
        }

        /// <summary>Takes an entity, its body and its layer out of the level; false if it was not in it.</summary>
        internal bool removeEntity(Atom a)
        {
            if (this.level == null || !this.level.entityList().remove(a))
                return false;
            if (a is PhysicsEntity)
                this.level.world().destroyBody(((PhysicsEntity)a).getPBody());
            a.shutdown();
            return true;
        }

        /// <summary>Centres the camera on a point of the level, within the level.</summary>
        internal void lookAt(float x, float y)
        {
            this.cameraRect.followLimited(new Rectangle(x, y, 0, 0), this.worldRect);
            this.level.setCamera(this.cameraRect);
            for (int i = 0; i < this.level.entityList().size(); i++)
                ((Atom)this.level.entityList().get(i)).cullEntity(this.cameraRect);
        }

        /// <summary>The start: the portal opens (then the player drops into the egg).</summary>
        internal void startLevel()
        {
            if (this.level != null)
                EasingUtils.ease(new LevelStartEasing(this, 0, 1), 500);
        }

        internal void dropPlayer()
        {
            if (this.level == null || this.player != null)
                return;
            LevelPlayer p = new LevelPlayer();
            p.World = this;
            p.create(this, this.portal != null ? this.portal.x : this.worldRect.w / 2, this.portal != null ? this.portal.y : 0);
            p.setRopes(this.view.tupsu.Levels.userRopesCount);
            p.layer().setAlpha(0.5f);
            this.player = p;
            this.level.entityList().add(p);
            for (int i = 0; i < this.level.entityList().size(); i++)
                this.givePlayer((Atom)this.level.entityList().get(i));
        }

        /// <summary>The player broke the egg at pos (physics units): show it.</summary>
        internal void hatch(Vec2 pos)
        {
            if (this.hatchPos != null)
                return;
            this.hatchPos = pos;
            TimerUtils.instance.addTimeoutFunc(0.3f, new ShowTupsuTimer(this));
        }

        internal void showPlayer()
        {
            if (this.level == null)
                return;
            EasingUtils.ease(new PopUpTupsuEasing(this, false), 400);
            EasingUtils.ease(new HidePortalEasing(this), 400);
            Vec2 from = new Vec2(this.cameraRect.x1 + this.cameraRect.w / 2, this.cameraRect.y1 + this.cameraRect.h / 2);
            EasingUtils.ease(new InitCameraEasing(this, from, this.hatchPos.mul(PhysWorld.pxInPhysUnit)), 800);
        }

        internal void levelUnderWay()
        {
            if (this.level == null || this.ended)
                return;
            this.underWay = true;
            this.view.playerReady(this.player);
        }

        /// <summary>Bodies at rest wake up, so that they feel the new gravity.</summary>
        internal void gravityReversed()
        {
            for (Body b = this.level.world().getBodyList(); b != null; b = b.getNext())
                b.setAwake(true);
        }

        /// <summary>An activator flips the level's gravity for the player who pressed it.</summary>
        internal void activatorEvent()
        {
            if (this.underWay)
                this.player.reverseGravityByPlayer();
        }

        /// <summary>A special block of type "rope" gives the player one more rope.</summary>
        internal void specialEvent(string type)
        {
            if (this.player != null && type == "rope")
                this.player.setRopes(this.player.ropesLeft() + 1);
        }

        /// <summary>The level is won or lost; it ends after the LevelEndTimer.</summary>
        internal void endLevel(bool win)
        {
            if (this.level == null || this.ended)
                return;
            this.ended = true;
            this.underWay = false;
            RenderState.alive = win;
            if (this.player != null)
                this.player.dropRope();
            TimerUtils.instance.addTimeoutFunc(1f, new LevelEndTimer(this, win));
        }

        /// <summary>A tap reverses gravity; a drag from the player throws a rope to the drag's end.</summary>
        internal void touch(float x1, float y1, float x2, float y2)
        {
            if (!this.underWay || this.view.paused)
                return;
            if ((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1) < 100)
            {
                this.player.reverseGravityByPlayer();
                return;
            }
            Vec2 p = this.player.getPBody().getPosition().mul(PhysWorld.pxInPhysUnit), from = this.toLevel(x1, y1), to = this.toLevel(x2, y2);
            if (from.sub(p).length() <= 48)
                this.player.throwRope(to.x, to.y);
        }

        /// <summary>A point of the screen in the level, through the world's layer and the camera.</summary>
        private Vec2 toLevel(float x, float y)
        {
            Layer w = this.layer();
            return new Vec2((x - w.tx()) / w.scaleX() - this.level.layer.tx(), (y - w.ty()) / w.scaleY() - this.level.layer.ty());
        }

        public override void shutdown()
        {
            this.level = null;
        }

        public override LevelDocument levelData()
        {
            return this.level;
        }

        public virtual Player getPlayer()
        {
            return this.player;
        }

        public virtual void registerToContactListener(PhysicsEntity.HasContactListener entity)
        {
            this.listeners.Add(entity);
        }

        /// <summary>The level is over; GameView hears of it through its handler.</summary>
        public virtual void endEvent()
        {
        }

        public override void update(float delta)
        {
            if (this.level == null)
                return;
            this.level.world().step(delta / 1000f, 8, 3);
            for (int i = 0; i < this.level.entityList().size(); i++)
            {
                Atom a = (Atom)this.level.entityList().get(i);
                if (a is DynamicBlock)
                    ((DynamicBlock)a).updateLayer();
                a.update(delta);
            }
            if (!this.underWay)
                return;
            Vec2 p = this.player.getPBody().getPosition().mul(PhysWorld.pxInPhysUnit);
            this.lookAt(p.x, p.y);
            // Out of the level (by 64 pixels) is lost.
            if (p.x < this.worldRect.x1 - 64 || p.x > this.worldRect.x2 + 64 || p.y < this.worldRect.y1 - 64 || p.y > this.worldRect.y2 + 64)
                this.player.finishEvent(false);
        }

        /// <summary>Paints the visible entities; a dynamic or special block paints from the top left of its body's box.</summary>
        internal void paintEntities(Surface s)
        {
            for (int i = 0; this.level != null && i < this.level.entityList().size(); i++)
            {
                Atom a = (Atom)this.level.entityList().get(i);
                PhysicsEntity d = a is DynamicBlock || a is SpecialBlock ? (PhysicsEntity)a : null;
                if (!a.visible)
                    continue;
                s.saveTx();
                if (d != null && d.getPBody() != null)
                    s.translate(d.getPBody().getPosition().x * PhysWorld.pxInPhysUnit - a.ow / 2, d.getPBody().getPosition().y * PhysWorld.pxInPhysUnit - a.oh / 2);
                a.paint(s, 1);
                s.restoreTx();
            }
        }

        private sealed class EntityPainter : java.lang.Object, ImmediateLayer.Renderer
        {
            private readonly GameWorld world;

            internal EntityPainter(GameWorld world)
            {
                this.world = world;
            }

            public void render(Surface surface)
            {
                this.world.paintEntities(surface);
            }
        }

        /// <summary>The game screen's touches, handed to the world when they end.</summary>
        internal sealed class Controls : Pointer.Adapter
        {
            private readonly GameWorld world;
            private float x, y;

            internal Controls(GameWorld world)
            {
                this.world = world;
            }

            public override void onPointerStart(Pointer.Event e)
            {
                this.x = e.x();
                this.y = e.y();
            }

            public override void onPointerEnd(Pointer.Event e)
            {
                this.world.touch(this.x, this.y, e.x(), e.y());
            }
        }

        public virtual void beginContact(Contact c)
        {
            object a = c.m_fixtureA.getUserData(), b = c.m_fixtureB.getUserData();
            this.tell(a, b, c);
            this.tell(b, a, c);
        }

        private void tell(object who, object other, Contact c)
        {
            PhysicsEntity.HasContactListener l = who as PhysicsEntity.HasContactListener;
            if (l != null && other is PhysicsEntity && this.listeners.Contains(l))
                l.contact((PhysicsEntity)other, c);
        }

        public virtual void endContact(Contact c)
        {
        }

        /// <summary>Bodies whose contact is closed no longer touch.</summary>
        public virtual void preSolve(Contact c, Manifold oldManifold)
        {
            Body a = c.m_fixtureA.getBody(), b = c.m_fixtureB.getBody();
            foreach (Body[] pair in this.level.closures)
                if ((pair[0] == a && pair[1] == b) || (pair[0] == b && pair[1] == a))
                    c.setEnabled(false);
        }

        public virtual void postSolve(Contact c, ContactImpulse impulse)
        {
        }
    }
}
