using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pulses the alpha of the Image on its object while enabled.
/// </summary>
public class TweenPulseLight : MonoBehaviour
{

	const float speed = 4f;

	// Update is called once per frame
	void Update ()
	{

		Image image = GetComponent<Image> ();

		Color color = image.color;
		color.a = 0.5f + 0.5f * (float)System.Math.Sin (Time.time * speed);
		image.color = color;
	}
}
