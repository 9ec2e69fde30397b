/*
 * Animates a belt by scrolling the material's main texture offset and spinning the wheel
 * transforms to match a linear speed set through FreshSpeed. The offset is captured in OnEnable
 * and written back in OnDestroy, so the material ends with the offset it had when this component
 * was enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class BeltMover : MonoBehaviour
{
    [System.Serializable]
    public class BeltWheel
    {
        public float wheelRadiu = 1;
        public List<Transform> wheels = new List<Transform>();
        public void ApplyRotationOffset(float rotationOffset)
        {
            for (int i = 0; i < this.wheels.Count; i++)
            {
                this.wheels[i].Rotate(Vector3.right * rotationOffset, Space.Self);
            }
        }

        public void ApplyLineOffset(float lineOffset)
        {
            // Converts distance to degrees as distance over circumference times 360; for example,
            // radius 1 and an offset of π gives 180 degrees.
            this.ApplyRotationOffset(lineOffset / (Mathf.PI * 2 * wheelRadiu) * 360);
        }
    }

    public float speedScale = 1;
    public Vector2 speedTOUvSpeed = Vector2.one * 0.1f;
    public float forwardMoveSpeed;

    public Vector2 oldUvOffset = new Vector2();
    public Vector2 nowUvOffset = new Vector2();
    public Vector2 nowUvSpeed = new Vector2();
    public Material beltMaterial;
    public List<BeltWheel> beltWheels = new List<BeltWheel>();

    void Start ()
    {
 
    }
	
	void Update ()
    {
        this.nowUvOffset += nowUvSpeed * Time.deltaTime;
        // Wrapping each component into [0,1) keeps the offset from growing without bound.
        this.nowUvOffset.x = Mathf.Repeat(this.nowUvOffset.x, 1);
        this.nowUvOffset.y = Mathf.Repeat(this.nowUvOffset.y, 1);
        beltMaterial.mainTextureOffset = this.nowUvOffset;

        for (int i = 0; i < this.beltWheels.Count; i++)
        {
            this.beltWheels[i].ApplyLineOffset(forwardMoveSpeed * Time.deltaTime);
        }
    }

    public void FreshSpeed(float speed)
    {
        forwardMoveSpeed = speed * speedScale;
        // The UV speed scales per axis; for example, speed 5 at speedScale 1 gives 5, and the UV
        // speed becomes (0.5, 0.5) with the default 0.1.
        this.nowUvSpeed = forwardMoveSpeed * this.speedTOUvSpeed;
    }

    public void OnEnable()
    {
        this.oldUvOffset = this.beltMaterial.mainTextureOffset;
        this.nowUvOffset = this.oldUvOffset;
    }

    public void OnDestroy()
    {
        this.beltMaterial.mainTextureOffset = this.oldUvOffset;
    }
}
