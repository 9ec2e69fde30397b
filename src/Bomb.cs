/*
 * A bomb that explodes once when a non-trigger collider tagged Player enters its trigger.
 * Exploding shows the effect object, hides the item visuals, locks the rigidbody in Y and reports
 * the hit to CarParkGameRule. Init resets all of this so the bomb can be reused. Both sounds are
 * registered with SoundSetting at start.
 */
using UnityEngine;

public class Bomb : MonoBehaviour
{
    public Rigidbody bombRigidBody;

    [SerializeField]
    private bool hasExplosion;
    public GameObject effect;
    public GameObject ItemRoot;

    public AudioSource borningSound;
    public AudioSource explosionSound;

    void Start()
    {
        SoundSetting.AdditionSoundAudio(borningSound, true);
        SoundSetting.AdditionSoundAudio(explosionSound, true);
    }
    /// <summary>
    /// Toggle whether or not to freeze the RigidYPosition.
    /// </summary>
    /// <param name="freeze">If set to <c>true</c> freeze.</param>
    public void ToggleFreezeYPosition(bool freeze)
    {
        // X, Z and all rotation are always frozen; only Y is optional, so the bomb can move at
        // most vertically.
        RigidbodyConstraints constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;

        if (freeze)
        {
            constraints = constraints | RigidbodyConstraints.FreezePositionY;
        }

        bombRigidBody.constraints = constraints;
    }

    [ContextMenu("Init")]
    public void Init()
    {
        this.hasExplosion = false;
        if (this.effect != null)
        {
            this.effect.SetActive(false);
        }
        if (this.ItemRoot != null)
        {
            this.ItemRoot.SetActive(true);
        }
        this.ToggleFreezeYPosition(true);
    }

    /// <summary>
    /// 触发爆炸
    /// </summary>
    /// <param name="other"></param>
    private void OnTriggerEnter(Collider other)
    {
        // Trigger colliders are ignored, and hasExplosion blocks a second explosion until Init
        // clears it.
        if (other.isTrigger) return;
        if (this.hasExplosion) return;
        if (other.gameObject.tag == "Player")
        {
            this.OnBombExplosions();
        }

    }

    [ContextMenu("OnBombExplosions")]
    public void OnBombExplosions()
    {
        ToggleFreezeYPosition(true);

        this.hasExplosion = true;
        if (this.effect != null)
        {
            this.effect.SetActive(true);
        }
        if (this.ItemRoot != null)
        {
            this.ItemRoot.SetActive(false);
        }

        // When the rule singleton is absent, the visuals still play but no damage is reported.
        if (CarParkGameRule.single != null)
        {
            CarParkGameRule.single.ExplosionsHurtVehicle();
        }
    }
}
