/*
 * Holds only an inspector reference to a thief transform.
 */
using UnityEngine;

public class tHIEF : MonoBehaviour {

	public Transform thief;
}
