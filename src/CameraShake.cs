/*
 * Shakes a camera by jittering its local position around the position captured on enable, for as
 * long as a shared countdown stays above zero.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    // Transform of the camera to shake. Grabs the gameObject's transform
    // if null.
    public Transform camTransform;
    public AudioSource ShakeSound;
    
    /// <summary>
    /// Static, so calling shake on one instance starts shaking on every enabled CameraShake.
    /// </summary>
    public static float shakeDuration = 0;

    public float shakeAmount = 0.7f;

    public float decreaseFactor = 1.0f;

    Vector3 originalPos;

    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable()
    {
        originalPos = camTransform.localPosition;
    }

    public void shake()
    {
        if(ShakeSound)
        {
            ShakeSound.Play();
        }
        // With decreaseFactor 1 this gives 0.7 seconds of shake; a factor of 2 halves it.
        shakeDuration = 0.7f;
    }

    void Update()
    {
             if (shakeDuration > 0)
                {
                  camTransform.localPosition = originalPos + (Vector3)Random.insideUnitCircle * shakeAmount;

                  shakeDuration -= Time.deltaTime * decreaseFactor;
                }
             else
                   {
                   // Clamped to zero, with the position restored each idle frame, so the camera
                   // settles exactly at originalPos.
                   shakeDuration = 0f;
                  camTransform.localPosition = originalPos;
                  }
    }
}
