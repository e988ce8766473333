/*
 * Declares callbacks that receive PSD editor settings as layers, objects and a camera are created,
 * plus a settings save.
 */
using UnityEngine;


public interface IObjectCreatedHandler
{
	/// <summary>
	/// The bool result reports back to the caller, but its meaning is set by the calling code.
	/// </summary>
	bool OnLayerCreated(PSDEditorData settings, PSDImage psd, LayerInfo layer);

	bool OnObjectCreated(PSDEditorData settings, GameObject createdObject);

	void OnCameraCreated(PSDEditorData settings, GameObject camera);

	void SaveSettings();
}
