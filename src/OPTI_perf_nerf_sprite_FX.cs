/*
 * MonoBehaviour whose only method, Start, has an empty body, so it adds no behaviour of its own.
 */
using UnityEngine;

public class OPTI_perf_nerf_sprite_FX : MonoBehaviour {

	void Start () {
	
	}
	

}
