/*
 * Scrolls the texture coordinates of a set of meshes so that, every ten seconds, each mesh slides
 * one quarter of its texture further along V. Start launches an endless coroutine that spawns a
 * short stepped animation, and each step calls MoveUV on every listed renderer.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class LoadStadionAdvertise : MonoBehaviour {

	public List<Renderer> materialsToSetup;
   void Start () {
		StartCoroutine(Animate());
	}
   	
   	
   	IEnumerator Animate()
    {
    	while (true) {
	       yield return new WaitForSeconds(10);
	       StartCoroutine(NextAdvertise());
       }
    }
    
    IEnumerator NextAdvertise()
    {
    	float animationTime = 1.0f;
		float stepTime = 0.05f;
		
		for(float i = 0.0f; i < animationTime; i += stepTime){
		   yield return new WaitForSeconds(stepTime);
		   // Each step adds 0.25 / (1.0 / 0.05) = 0.0125 to every V coordinate, so twenty steps
		   // add up to the full 0.25 shift.
		   MoveUV(0.25f / (animationTime/stepTime));
   		}
    }
    
    public void MoveUV(float increase)
	{
		foreach(Renderer Material in materialsToSetup){
		MeshFilter filter = Material.GetComponent<MeshFilter>();
        Mesh mesh = filter.mesh; 
        Vector2[] uvs = new Vector2[mesh.uv.Length];
        
        Debug.Log(mesh.uv.Length);
        
        for (int i = 0; i < mesh.uv.Length; i++) {
            uvs[i] = mesh.uv[i] + new Vector2(0 , increase);
        }
		
        mesh.uv = uvs;
        }
	}

}
