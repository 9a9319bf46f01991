/*
 * Spins this object every frame about one of its local axes, starting with Z. rotateSpeed is in
 * degrees per frame, so the speed depends on frame rate: 0.3 at 60 fps is 18 degrees per second.
 */
using UnityEngine;


public class RotateObj : MonoBehaviour {

    Vector3 rotateAxis;
    Vector3[] axes;
    Vector3 rotateAxisY;

    public float rotateSpeed = 0.3f;
    bool bRotate   = true;

	// Use this for initialization
	void Start () {
        rotateAxisY.x = 0;
        rotateAxisY.y = 1;
        rotateAxisY.z = 0;

        Vector3 xAxis;
        xAxis.x = 1;
        xAxis.y = 0;
        xAxis.z = 0;
        Vector3 zAxis;
        zAxis.x = 0;
        zAxis.y = 0;
        zAxis.z = 1;

        axes = new Vector3[3];
        axes[0] = xAxis;
        axes[1] = rotateAxisY;
        axes[2] = zAxis;

        rotateAxis = axes[2];

	}
	
	// Update is called once per frame
	void Update ()
    {
        if (bRotate)
        {
            transform.Rotate(rotateAxis, rotateSpeed);
        }
	}

    void ChooseAxis()
    {
        // The integer Random.Range excludes its upper bound, so this picks index 0 or 1, which is
        // the X or Y axis.
        int index = Random.Range(0, 2);
        rotateAxis = axes[index];
    }

    void OnTriggerEnter(Collider col)
    {
        
    }
}
