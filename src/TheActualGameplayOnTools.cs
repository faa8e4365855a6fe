using UnityEngine;

/// <summary>
/// The tool gameplay that MovementOfTools keeps a field for; nothing calls a member of it yet.
/// </summary>
public class TheActualGameplayOnTools : MonoBehaviour {
}
