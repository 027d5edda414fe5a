/*
 * Keeps a moving object near the world origin. In LateUpdate, once its horizontal distance from
 * the origin passes threshold, each root Transform not on layer 14 and each legacy particle is
 * shifted back by that offset, and worldRecenterTime records when this happened.
 */
using UnityEngine;

public class WorldRecenter:MonoBehaviour {
    private Object[] objects;
    [HideInInspector] public float worldRecenterTime;
    public float threshold = 700.0f;
    public bool refreshTerrain = true;
    void LateUpdate() {
        Vector3 objectPos = gameObject.transform.position;
        // Height is dropped so only horizontal distance counts. At (600, 50, 500) the offset is
        // (600, 0, 500), with a magnitude of about 781, which is over 700, so every root moves by
        // (-600, 0, -500).
        objectPos.y = 0;
        if(objectPos.magnitude > threshold) {
            worldRecenterTime = Time.time;
            objects = FindObjectsOfType(typeof(Transform));
            foreach(Object o in objects) {
                Transform t = (Transform)o;
                if(t.parent == null && t.gameObject.layer != 14) {
                    t.position -= objectPos;
                }
            }
            objects = FindObjectsOfType(typeof(ParticleEmitter));
            foreach(Object o in objects) {
                ParticleEmitter pe = (ParticleEmitter)o;
                Particle[] part = pe.particles;
                for(int i = 0; i < part.Length; i++) {
                    part[i].position -= objectPos;
                }
                pe.particles = part;
            }
            if(refreshTerrain && Terrain.activeTerrain) { 
                TerrainData terrainData = Terrain.activeTerrain.terrainData;
                float[,] heights = terrainData.GetHeights(0, 0, 0, 0);
                terrainData.SetHeights(0, 0, heights);
            }
        }
    }
}
