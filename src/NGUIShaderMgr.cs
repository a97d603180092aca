/*
 * Resolves a shader from its name. In play mode, known NGUI shader names are remapped to asset
 * paths and loaded through AssetBundleManager, falling back to Shader.Find. Outside play mode, the
 * name is used directly, either as a path or for Find.
 */
using UnityEngine;
using System.Collections.Generic;
using Waste;

public static class NGUIShaderMgr
{
	/// <summary>
	/// Keys are shader names in the form Shader.Find takes; values are asset paths under
	/// "gl-shader/" passed to AssetBundleManager.Load.
	/// </summary>
	public static readonly Dictionary<string, string> mShader2Path = new Dictionary<string,string>()
	{
		{"Hidden/Unlit/GrayShader 1", "gl-shader/NGUI/GrayShader 1"},
		{"Hidden/Unlit/GrayShader 2", "gl-shader/NGUI/GrayShader 2"},
		{"Hidden/Unlit/GrayShader 3", "gl-shader/NGUI/GrayShader 3"},
		{"Unlit/GrayShader", "gl-shader/NGUI/GrayShader"},
		{"Hidden/Unlit/Premultiplied Colored (TextureClip)", "gl-shader/NGUI/Unlit - Premultiplied Colored (TextureClip)"},
		{"Hidden/Unlit/Premultiplied Colored 1", "gl-shader/NGUI/Unlit - Premultiplied Colored 1"},
		{"Hidden/Unlit/Premultiplied Colored 2", "gl-shader/NGUI/Unlit - Premultiplied Colored 2"},
		{"Hidden/Unlit/Premultiplied Colored 3", "gl-shader/NGUI/Unlit - Premultiplied Colored 3"},
		{"Unlit/Premultiplied Colored", "gl-shader/NGUI/Unlit - Premultiplied Colored"},
		{"Hidden/Unlit/Text (TextureClip)", "gl-shader/NGUI/Unlit - Text (TextureClip)"},
		{"Hidden/Unlit/Text 1", "gl-shader/NGUI/Unlit - Text 1"},
		{"Hidden/Unlit/Text 2", "gl-shader/NGUI/Unlit - Text 2"},
		{"Hidden/Unlit/Text 3", "gl-shader/NGUI/Unlit - Text 3"},
		{"Unlit/Text", "gl-shader/NGUI/Unlit - Text"},
		{"Unlit/Transparent Colored (Packed) (TextureClip)", "gl-shader/NGUI/Unlit - Transparent Colored (Packed) (TextureClip)"},
		{"Hidden/Unlit/Transparent Colored (TextureClip)", "gl-shader/NGUI/Unlit - Transparent Colored (TextureClip)"},
		{"Hidden/Unlit/Transparent Colored 1", "gl-shader/NGUI/Unlit - Transparent Colored 1"},
		{"Hidden/Unlit/Transparent Colored 2", "gl-shader/NGUI/Unlit - Transparent Colored 2"},
		{"Hidden/Unlit/Transparent Colored 3", "gl-shader/NGUI/Unlit - Transparent Colored 3"},
		{"Unlit/Transparent Colored", "gl-shader/NGUI/Unlit - Transparent Colored"},
		{"Hidden/Unlit/Transparent Masked 1", "gl-shader/NGUI/Unlit - Transparent Masked 1"},
		{"Hidden/Unlit/Transparent Masked 2", "gl-shader/NGUI/Unlit - Transparent Masked 2"},
		{"Hidden/Unlit/Transparent Masked 3", "gl-shader/NGUI/Unlit - Transparent Masked 3"},
		{"Unlit/Transparent Masked", "gl-shader/NGUI/Unlit - Transparent Masked"},
		{"Hidden/Unlit/Transparent Packed 1", "gl-shader/NGUI/Unlit - Transparent Packed 1"},
		{"Hidden/Unlit/Transparent Packed 2", "gl-shader/NGUI/Unlit - Transparent Packed 2"},
		{"Hidden/Unlit/Transparent Packed 3", "gl-shader/NGUI/Unlit - Transparent Packed 3"},
		{"Unlit/Transparent Packed", "gl-shader/NGUI/Unlit - Transparent Packed"},
		{"Unlit/EffectFlowLight", "gl-shader/NGUI/EffectFlowLight"},
	};
		
	public static Shader Load (string name, bool fullPath = false)
	{
		// In edit mode there is no remapping: fullPath alone picks bundle loading of the given
		// name over Shader.Find.
		if (!Application.isPlaying)
		{
			if (fullPath)
			{
				return AssetBundleManager.Load<Shader>(name);
			}
			else
				return Shader.Find(name);
		}
		
		bool _fullPath = fullPath;
		string _name = name;
		string mappedPath;
		// The table is used only for a plain name that is not already a "gl-shader/" path and has
		// an entry, e.g. "Unlit/Text" becomes "gl-shader/NGUI/Unlit - Text" with _fullPath set.
		if (!fullPath && !name.StartsWith("gl-shader/") && mShader2Path.TryGetValue(name, out mappedPath))
		{
			_name = mappedPath;
			_fullPath = true;
		}
		if(_fullPath)
		{
			Shader sh = AssetBundleManager.Load<Shader>(_name);
			// A path given by the caller returns the bundle result even when null, while a
			// remapped name that fails to load falls through.
			if (sh != null || fullPath)
			{
				return sh;
			}
		}
		// The fallback passes the original name, not the mapped path, because Shader.Find looks
		// shaders up by name.
		return Shader.Find(name);
	}
}
