using playn.core;
using playn.core.util;

namespace solveto.tupsu.core.game
{
    /// <summary>
    /// The data of a played level from its main.json: the extras, the inventory and the level's
    /// stars; the user's choice at the start comes back through select.
    /// </summary>
    public class GameData : java.lang.Object
    {
        internal Json.Object main;
        internal int levelNum;
        internal Level level = new Level();
        internal Layer hudTable;

        public GameData()
        {
        }

        /// <summary>
        /// Reads the level's main.json (its extras, inventory and maxInventory), then tells done;
        /// a file that cannot be read or parsed goes to done's failure.
        /// </summary>
        public virtual void load(string path, int levelNum, Callback done)
        {
            this.levelNum = levelNum;
            PlayN.assets().getText(path).onSuccess((Json.Object m) =>
            {
                this.main = m;
                this.level.maxInventorySize = m.getInt("maxInventory");
                done.onSuccess(null);
            }).onFailure(e => done.onFailure(e));
        }

        /// <summary>What the user chose at the level's start.</summary>
        public enum UserSelect
        {
            PLAY,
            SKIP
        }

        public virtual void select(GameData.UserSelect value)
        {
        }

        public virtual Json.Object getExtras()
        {
            return this.main.getObject("extras");
        }

        public virtual Json.Array getInventory()
        {
            return this.main.getArray("inventory");
        }

        public virtual Level getLevel()
        {
            return this.level;
        }

        public virtual int getCurrentLevelNum()
        {
            return this.levelNum;
        }

        public virtual Layer getHUDTable()
        {
            return this.hudTable;
        }

        /// <summary>The level's stars: those won in this play and the most ever won.</summary>
        public sealed class Level
        {
            internal int maxInventorySize;
            internal int stars;
            internal int maxStars;

            public int getMaxInventorySize()
            {
                return this.maxInventorySize;
            }

            public int getStars(int play)
            {
                return this.stars;
            }

            public int getMaxStars()
            {
                return this.maxStars;
            }
        }
    }
}
