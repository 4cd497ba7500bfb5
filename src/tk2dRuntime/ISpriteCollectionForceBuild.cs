using UnityEngine;

namespace tk2dRuntime
{
	public interface ISpriteCollectionForceBuild
	{
		/// <summary>
		/// Check if the <see cref="tk2dSpriteCollectionData"/> is in use.
		/// </summary>
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);

		/// <summary>
		/// Called to rebuild whatever depends on a sprite collection, for which
		/// UsesSpriteCollection returns true.
		/// </summary>
		void ForceBuild();
	}
}
