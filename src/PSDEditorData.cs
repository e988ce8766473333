using UnityEngine;

/// <summary>
/// Serializable so Unity stores the public fields. The initializers are the defaults for a new
/// instance.
/// </summary>
[System.Serializable]
public class PSDEditorData : ToolsSettings
{
	/// <summary>
	/// Static, so Unity does not serialize it. Every instance shares this one asset file name.
	/// </summary>
	public static readonly string settingsAsset = "PSDSettings.asset";
	public string psdFileName = string.Empty; //name of the PSD file
	public int maxWidth = 1024; //max width and height of the atlasses
	public int maxHeight = 1024;
	public int padding = 2; //border around a part
	public bool cropLayers = true; //whether to crop each loayer in the PSD or not
	public string shaderName = "2D/Zbuf/UnlitAlpha";
	public string noAlphaShaderName = "2D/Zbuf/Unlit";
	public float meshScale = .1f;
	public bool createMeshes = true;
	public bool updatePosition = true;
	public string cameraName = string.Empty;
	public float layerZOffset = 0.2f; //depth (z) offset between layers
	public string atlasesPath = "Atlases";	//path to save created atlasses
	public string modelsPath = "Atlases/Models"; //path to save meshes
	public string newObjectHandler = string.Empty;
	public Vector3 offset = new Vector3(0f, 0f, 0f); //world offset
	public bool scaleToCamera = false;	//scale objects to uniform camera distance from the Camera.main (or the custom one specified in the cameraName)
	public bool createMeshAssets = false;
	public bool localPosition = false;
	public bool overrideTextureFormat = true;
	
	
}
