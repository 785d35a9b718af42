using UnityEngine;

/// <summary>
/// Simple script that makes the transform constantly look at the specified target.
/// </summary>

[AddComponentMenu("NGUI/Examples/Look At Target")]
public class LookAtTarget : MonoBehaviour
{
	public Transform player;
	
	void Start()
	{
		if (!player || !player.gameObject.activeSelf || !player.transform.root.gameObject.activeSelf) 
		{
			player = GameObject.FindWithTag("Player")?.transform;
		}
	}
	
	void Update ()
	{
		// Rechecked every frame, so a destroyed player, or one deactivated directly or through its
		// root, is replaced.
		if (!player || !player.gameObject.activeSelf || !player.transform.root.gameObject.activeSelf) 
		{
			player = GameObject.FindWithTag("Player")?.transform;
		}
		transform.LookAt(player);
	}
}
