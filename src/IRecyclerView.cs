/*
 * T has no constraint, so any item UI type can be passed.
 */
using UnityEngine;

public interface IRecyclerView
{
	void UpdateItemUI<T>(T itemUI);
}
