/*
 * Contract for a path that rebuilds on request, with a flag for a full rebuild.
 */
using UnityEngine;

public interface Ferr2D_IPath
{
	void Build(bool aFullRebuild);
}
