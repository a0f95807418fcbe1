/*
 * Unity component type whose constructors and finalizer are empty, so it adds no behavior to
 * MonoBehaviour.
 */
using System.Collections;
using UnityEngine;

public class WELLANOMonoBehaviour : MonoBehaviour {
	private ICollection[] mSubClassColletions;
	private string mTypeName;

	static WELLANOMonoBehaviour() {
	}

	protected WELLANOMonoBehaviour() {
	}

	~WELLANOMonoBehaviour() {
	}
}
