using UnityEngine;

public class ShieldTex : MonoBehaviour {

	public Material tex;
	public Shader shader1;
	// Use this for initialization
	void Start () {
	
		// The shader is looked up by name at start, replacing whatever was assigned in the
		// inspector.
		shader1=Shader.Find("Talsarel/Dissolve");

	}
	
	// Update is called once per frame
	void Update () {

	}
}
