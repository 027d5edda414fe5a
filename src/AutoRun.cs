/*
 * Drives a NavMeshAgent on the same object around a fixed loop of waypoints. Start sends it to the
 * first point. Every eleventh frame, Update moves it on to the next point once it is within 30
 * units of the current one, wrapping after the last, and every frame turns it toward the current
 * point.
 */
using UnityEngine;

public class AutoRun : MonoBehaviour
{
    Vector3[] points;
    NavMeshAgent car;
    /// <summary>
    /// Count of waypoints reached; it is always read modulo the array length, so it can grow past
    /// the last array index.
    /// </summary>
    int index;
    int frameIndex;

    // Use this for initialization
    void Start()
    {
        points = new Vector3[] { new Vector3(50.1034889f, 34.6823692f, 6.95344639f), new Vector3(50.1034889f, 20.3992805f, 108.392807f), new Vector3(36.128231f, 20.3992805f, 148.129105f), new Vector3(8.39878845f, 20.3992805f, 166.821655f), new Vector3(-9.06751156f, 20.3992805f, 168.32175f), new Vector3(-61.3809128f, 11.7065296f, 168.32175f), new Vector3(-97.5315247f, 12.0804005f, 180.435898f), new Vector3(-119.558533f, 12.2918186f, 217.968216f), new Vector3(-106.073219f, 12.2918186f, 269.184082f), new Vector3(-62.6917496f, 11.9008923f, 287.678406f), new Vector3(28.1055012f, 3.6313312f, 275.320892f), new Vector3(51.1492233f, 1.44530034f, 264.997803f), new Vector3(74.0074539f, 1.44530034f, 239.73137f), new Vector3(73.2168045f, 1.44530034f, 184.144287f), new Vector3(59.6292725f, 8.69748592f, 135.180099f), new Vector3(46.9823799f, 8.91414261f, 93.276658f), new Vector3(-0.291389495f, 8.3688714f, 72.0135574f), new Vector3(-52.0650063f, 12.3550482f, 72.0135574f), new Vector3(-93.2450027f, 12.3550482f, 55.8107796f), new Vector3(-111.83065f, 12.3550482f, 14.050066f), new Vector3(-111.83065f, 25.8998909f, -38.1854553f), new Vector3(-103.883507f, 26.2240601f, -78.0940781f), new Vector3(-59.7681389f, 26.2240601f, -106.463898f), new Vector3(-9.85329056f, 34.8111801f, -104.59259f), new Vector3(20.8508091f, 34.8111801f, -96.72684f), new Vector3(47.5546036f, 34.8111801f, -60.9827003f) };
        car = gameObject.GetComponent<NavMeshAgent>();
        index = 0;
        frameIndex = 0;
        car.SetDestination(points[index]);
    }

    // Update is called once per frame
    void Update()
    {
        // frameIndex climbs from 1 to 11; the check runs at 11 and resets it, so once per 11
        // frames.
        ++frameIndex;
        if(frameIndex > 10)
        {
            // Distance is full 3D, so height differences count.
            if((transform.position - points[index % points.Length]).magnitude < 30)
            {
                ++index;
                car.SetDestination(points[index % points.Length]);
            }
            frameIndex = 0;
        }

        // The look direction includes height, so the object can tilt up or down.
        Quaternion testRotation = Quaternion.LookRotation(points[index % points.Length] - transform.position);
        // A Slerp factor of 0.5 closes half the remaining angle each frame, so a 90 degree gap
        // becomes 45, then 22.5.
        transform.rotation = Quaternion.Slerp(transform.rotation, testRotation, 0.5f);
    }
}
