/*
 * Builds the level list for one chapter: one LevelInfo per level, each locked, with a score of 0
 * and tagged with the chapter and its index. The remaining LevelInfo fields keep their default
 * values, false and 0.
 */
using System;
using System.Runtime.CompilerServices;
using playn.core;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.util;

namespace solveto.tupsu.core.chapter {
    public class LevelData : java.lang.Object {
        [Signature("Ljava/util/List<Lsolveto/tupsu/core/chapter/LevelData$LevelInfo;>;")]
        public List levels;
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 136, 162, 9, 173, 104, 104, 127, 13, 135, 110, 127, 7, 127, 2, 127, 2, 127, 2, 127, 33, 227, 69, 104, 136, 101, 255, 6, 72, 238, 36, 236, 94})]
        public LevelData(int chapter, int levelsPerChapter) {
            // A linked list keeps insertion order, so a level's position in the list equals its
            // level number.
            levels = new LinkedList();
            // Levels are numbered from 0. A levelsPerChapter of 0 or less leaves the list empty.
            // For example, 5 gives levels 0 to 4.
            for (int i = 0; i < levelsPerChapter; i++) {
                LevelInfo levelInfo = new LevelInfo(this);
                levelInfo.chapter = chapter;
                levelInfo.level = i;
                levelInfo.locked = true;
                levelInfo.score = 0;
                levels.add(levelInfo);
            }
        }
        /// <summary>
        /// Per-level progress record; score, stars and the flags are plain public fields that any
        /// code holding it may change.
        /// </summary>
        public class LevelInfo : java.lang.Object {
            public int score;
            public bool itemCollected;
            public bool containsItem;
            public bool finished;
            public int stars;
            public int chapter;
            public int level;
            public bool locked;
            /// <summary>
            /// Back reference to the LevelData that built this record, set by the constructor.
            /// </summary>
            [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
            internal LevelData Owner;
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[]{159, 139, 130, 112, 104, 104, 104, 104, 104, 104, 104})]
            public LevelInfo(LevelData ld) {
                Owner = ld;
            }
        }
    }
}
