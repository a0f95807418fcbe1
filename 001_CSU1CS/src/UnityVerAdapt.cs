/*
 * Static wrapper that clears Unity's asset cache through Caching.CleanCache.
 */
using UnityEngine;

public class UnityVerAdapt{
	public static void Caching_ClearCache(){
		Caching.CleanCache();
	}
}
