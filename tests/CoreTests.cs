using System.Collections.Generic;
using org.jbox2d.callbacks;
using org.jbox2d.collision;
using org.jbox2d.collision.shapes;
using org.jbox2d.common;
using org.jbox2d.dynamics;
using org.jbox2d.dynamics.contacts;
using solveto.tupsu.core;
using Xunit;

namespace solveto.tests
{
    public class CoreTests
    {
        private sealed class Recorder : EasingUtils.EasingFunction, TimerUtils.TimerFunction
        {
            internal readonly List<float> values = new List<float>();
            internal int ends;
            public void update(float f) => values.Add(f);
            public void function() => ends++;
        }

        [Fact]
        public void EachCurveRunsFromZeroToOneAndEndsOnceAfterItsDelay()
        {
            var curves = new[] { EasingUtils.EasingCurve.LINEAR, EasingUtils.EasingCurve.OUT_BOUNCE, EasingUtils.EasingCurve.IN,
                EasingUtils.EasingCurve.OUT, EasingUtils.EasingCurve.IN_OUT, EasingUtils.EasingCurve.MY_BOUNCE, EasingUtils.EasingCurve.IN_ELASTIC };
            var middle = new Dictionary<EasingUtils.EasingCurve, float>();
            foreach (var curve in curves)
            {
                new EasingUtils().clear();
                var r = new Recorder();
                EasingUtils.easeOnce(curve, null, 2f, r);
                EasingUtils.updateAll(0.1f);
                EasingUtils.updateAll(0.9f);
                EasingUtils.updateAll(1.1f);
                EasingUtils.updateAll(1f);
                Assert.InRange(r.values[0], -0.2f, 0.2f);
                middle[curve] = r.values[1];
                Assert.Equal(new[] { 1f }, r.values.GetRange(2, r.values.Count - 2));
                Assert.Equal(1, r.ends);
            }
            Assert.Equal(0.5f, middle[EasingUtils.EasingCurve.LINEAR], 2);
            Assert.True(middle[EasingUtils.EasingCurve.IN] < 0.5f);
            Assert.True(middle[EasingUtils.EasingCurve.OUT] > 0.5f);
            Assert.Equal(0.5f, middle[EasingUtils.EasingCurve.IN_OUT], 2);

            var delayed = new Recorder();
            new EasingUtils().addTimeoutFunc(1f, 1f, EasingUtils.EasingCurve.LINEAR, delayed);
            EasingUtils.updateAll(0.5f);
            Assert.Empty(delayed.values);
            EasingUtils.updateAll(1f);
            Assert.Equal(0.5f, delayed.values[0], 2);
            EasingUtils.updateAll(1f);
            Assert.Equal(1, delayed.ends);
        }

        private sealed class Contacts : ContactListener
        {
            internal readonly List<string> events = new List<string>();
            internal readonly List<int> oldPoints = new List<int>();
            public void beginContact(Contact c) => events.Add("begin " + pair(c));
            public void endContact(Contact c) => events.Add("end " + pair(c));
            public void postSolve(Contact c, ContactImpulse impulse) { }

            private static string pair(Contact c)
            {
                var names = new List<string> { (string)c.m_fixtureA.getUserData(), (string)c.m_fixtureB.getUserData() };
                names.Sort();
                return string.Concat(names);
            }

            /// <summary>The first solve of the box on the ground is skipped.</summary>
            public void preSolve(Contact c, Manifold oldManifold)
            {
                oldPoints.Add(oldManifold.pointCount);
                if (oldPoints.Count == 1)
                    c.setEnabled(false);
            }
        }

        private static Body box(World world, BodyType type, float x, float y, float hx, float hy, string name, bool sensor)
        {
            BodyDef def = new BodyDef();
            def.type = type;
            def.position.set(x, y);
            Body b = world.createBody(def);
            PolygonShape shape = new PolygonShape();
            shape.setAsBox(hx, hy);
            FixtureDef fd = new FixtureDef();
            fd.shape = shape;
            fd.density = 1;
            fd.isSensor = sensor;
            fd.userData = name;
            b.createFixture(fd);
            return b;
        }

        [Fact]
        public void ABoxFallsThroughASensorOnceAndComesToRestOnTheGround()
        {
            World world = new World(new Vec2(0, 10));
            var contacts = new Contacts();
            world.setContactListener(contacts);
            box(world, BodyType.STATIC, 0, 10, 10, 0.5f, "G", false);
            box(world, BodyType.STATIC, 0, 5, 2, 0.5f, "S", true);
            Body falling = box(world, BodyType.DYNAMIC, 0, 3, 0.5f, 0.5f, "B", false);
            for (int i = 0; i < 180; i++)
                world.step(1 / 60f, 8, 3);
            Assert.Equal(new[] { "begin BS", "end BS", "begin BG" }, contacts.events);
            Assert.Equal(0, contacts.oldPoints[0]);
            Assert.True(contacts.oldPoints[1] > 0);
            Assert.InRange(falling.getPosition().y, 8.9f, 9.1f);
        }

        [Fact]
        public void TimeoutsFireOnceWhenTheirSecondsHavePassed()
        {
            TimerUtils.instance.clear();
            var first = new Recorder();
            var second = new Recorder();
            TimerUtils.instance.addTimeoutFunc(1f, first);
            TimerUtils.instance.addTimeoutFunc(1f, second);
            TimerUtils.updateAll(0.9f);
            Assert.Equal(0, first.ends);
            TimerUtils.updateAll(0.2f);
            TimerUtils.updateAll(5f);
            Assert.Equal(1, first.ends);
            Assert.Equal(1, second.ends);
        }

        [Fact]
        public void CameraFollowsWithinTheWorldAndClips()
        {
            var world = new Rectangle(0, 0, 2000, 1000);
            var camera = new Rectangle(0, 0, 400, 300);
            camera.follow(new Rectangle(990, 490, 20, 20), world);
            Assert.Equal(800f, camera.x1);
            Assert.Equal(350f, camera.y1);
            camera.followLimited(new Rectangle(-50, -50, 20, 20), world);
            Assert.Equal((0f, 0f, 400f, 300f), (camera.x1, camera.y1, camera.x2, camera.y2));
            camera.followLimited(new Rectangle(1990, 990, 20, 20), world);
            Assert.Equal((1600f, 700f, 2000f, 1000f), (camera.x1, camera.y1, camera.x2, camera.y2));
            camera.clip(1700, 0, 1900, 800);
            Assert.Equal((1700f, 700f, 200f, 100f), (camera.x1, camera.y1, camera.w, camera.h));
        }
    }
}
