using UnityEngine;

/// <summary>
/// My shaders.
/// </summary>
public class MyShaders:MonoBehaviour
{
	/// <summary>
	/// Holds shader references assigned in the Inspector; this component does nothing else with
	/// them.
	/// </summary>
	public Shader[] shaders;
}
