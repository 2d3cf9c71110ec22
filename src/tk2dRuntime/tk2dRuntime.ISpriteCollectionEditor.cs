/*
 * Declares a contract to report whether a given sprite collection is used and to force a build.
 */
using UnityEngine;

#pragma warning disable 0162
#pragma warning disable 0219

namespace tk2dRuntime
{
	public interface ISpriteCollectionForceBuild
	{
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		void ForceBuild();
	}
}
