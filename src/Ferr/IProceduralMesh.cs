/*
 * Contract for objects that expose a mesh and filter and can rebuild, fully or partly.
 */
using UnityEngine;

namespace Ferr
{
	public interface IProceduralMesh
	{
		Mesh MeshData	{ get; }
		MeshFilter MeshFilter { get; }
		void Build(bool aFullBuild);
	}
}
