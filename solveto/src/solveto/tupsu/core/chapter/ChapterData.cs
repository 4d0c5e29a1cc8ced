/*
 * Builds the progress record for a run of chapters, with one entry per chapter that says whether
 * it is finished and whether it is still locked.
 */
using solveto.tupsu.core;
using solveto.tupsu.core.chapter;
using IKVM.Attributes;
using java.lang;
using java.util;
using playn.core.json;
using System;
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core.chapter
{
	public class ChapterData : java.lang.Object
	{
		[SourceFile("ChapterData.java")]
		[InnerClass(null, Modifiers.Public)]
		public class ChapterInfo : java.lang.Object
		{
			public bool finished;

			public bool locked;

			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal ChapterData Owner;

			[LineNumberTable(new byte[] { 159, 139, 162, 112, 104 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ChapterInfo(ChapterData cd)
			{
			}
		}

		/// <summary>
		/// The entries are ChapterInfo objects, and because this is a linked list, reaching chapter
		/// i by index walks i nodes.
		/// </summary>
		[Signature("Ljava/util/List<Lsolveto/tupsu/core/chapter/ChapterData$ChapterInfo;>;")]
		public List chapters;

		[LineNumberTable(new byte[] { 159, 137, 130, 9, 173, 104, 104, 127, 2, 132, 110, 127, 28, 227, 69, 101, 191, 6, 133, 200, 238, 42, 236, 88 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChapterData(int chaptersCount)
		{
			// Appended in order, so chapter i sits at position i; only the first starts open.
			chapters = new LinkedList();
			// A count of zero or less leaves the list empty; for a count of 3 the locked flags
			// come out false, true, true, and none is finished.
			for (int i = 0; i < chaptersCount; i++)
			{
				ChapterInfo chapterInfo = new ChapterInfo(this);
				chapterInfo.locked = i > 0;
				chapterInfo.finished = false;
				chapters.add(chapterInfo);
			}
		}
	}
}
