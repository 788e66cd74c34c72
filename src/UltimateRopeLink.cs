/*
 * Component with a single public flag, ExtensibleKinematic, and no behavior of its own.
 */
using UnityEngine;

public class UltimateRopeLink : MonoBehaviour
{
	public bool ExtensibleKinematic;
}
