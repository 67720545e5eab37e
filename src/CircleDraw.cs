/*
 * Draws a circle of radius 0.5 around the object with a LineRenderer. The renderer is added on
 * Awake, and every vertex is recomputed each frame so the circle follows the object's position in
 * the XY plane.
 */
using UnityEngine;

public class CircleDraw : MonoBehaviour {

	int size;
	LineRenderer lineRenderer;
	float theta_scale = 0.01f;             
	float radius = 0.5f;
    
	void Awake(){
        // 2π / 0.01 is about 628.3, which is truncated to 628 and then raised to 629 so that the
        // last vertex reaches past 2π.
        float sizeValue = (2.0f * Mathf.PI) / theta_scale;    
		size=(int)sizeValue;
        size++;

        lineRenderer = gameObject.AddComponent<LineRenderer>();                                          
		lineRenderer.material = new Material (Shader.Find("Particles/Additive"));
		lineRenderer.SetWidth(0.02f,0.02f);                                                   
		lineRenderer.SetVertexCount(size);      
	}

	void Update () {
		float theta = 0f;
		for(int i = 0; i < size ; i++){ 
			// Each vertex advances 0.01 radians, so the 629 vertices close the circle once.
			theta += theta_scale; 
			float x = radius * Mathf.Cos(theta); 
			float y = radius * Mathf.Sin(theta);     
			x += gameObject.transform.position.x;
			y += gameObject.transform.position.y;
			Vector3 pos = new Vector3(x,y,gameObject.transform.position.z);                     
			lineRenderer.SetPosition(i,pos);                            //依次将顶点绘制到曲线上
		}
	}
}
