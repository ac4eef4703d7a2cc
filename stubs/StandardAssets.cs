// Stand-ins for Unity's Standard Assets first-person controller: empty components,
// the levels only switch them on and off.
using UnityEngine;

public class FPSInputController : MonoBehaviour { }

public class CharacterMotor : MonoBehaviour { }
