/*
 * Implements IResourceManager by loading each requested asset with Resources.Load, joining the
 * path and name strings directly. Init clears the URL and size, and InitResourceInfo stores the
 * values the server sends. Atlas getters return the loaded prefab GameObject, while textures and
 * audio clips are loaded by type. A missing asset, or one of another type, comes back as null.
 * UnloadUnusedAssets passes straight to Unity, which frees assets that are no longer referenced.
 */
using UnityEngine;

/// <summary>
/// Resource manager of the downloadable bundles. The bundles are not rebuilt, so every resource
/// is loaded from Resources under its bundle path; the server's bundle info is kept.
/// </summary>
public class BundleResManager : MonoBehaviour, IResourceManager
{
	private string m_BundleUrl     = string.Empty;
	private long   m_BundleMaxSize = 0;
	private JStruct.BundleInfoCodeData m_BundleInfoCodeData;

	public void Init()
	{
		// Init resets the URL and size but leaves m_BundleInfoCodeData as it was.
		m_BundleUrl     = string.Empty;
		m_BundleMaxSize = 0;
	}

	/// <summary>
	/// Overwrites all three fields, replacing any earlier bundle info.
	/// </summary>
	public void InitResourceInfo(string bundleUrl, long bundleMaxSize, JStruct.BundleInfoCodeData bundleInfoCodeData)
	{
		m_BundleUrl          = bundleUrl;
		m_BundleMaxSize      = bundleMaxSize;
		m_BundleInfoCodeData = bundleInfoCodeData;
	}

	public void UnloadUnusedAssets()
	{
		Resources.UnloadUnusedAssets();
	}

	public AudioClip GetAudioClip(string path, string name)
	{
		// path is joined to name with no separator added, so it must end in one. For example,
		// "Prefabs/Effect/Battle/" + "DeadEffect" loads Prefabs/Effect/Battle/DeadEffect.
		return Resources.Load(path + name, typeof(AudioClip)) as AudioClip;
	}

	#region Atlas
	/// <summary>
	/// All atlas getters share LoadObject, so the kind of atlas matters only through the path the
	/// caller passes.
	/// </summary>
	public GameObject GetHeroProfileAtlas(string path, string name)         { return LoadObject(path, name); }
	public GameObject GetArmUnitProfileAtlas(string path, string name)      { return LoadObject(path, name); }
	public GameObject GetTechProfileAtlas(string path, string name)         { return LoadObject(path, name); }
	public GameObject GetShopItemProfileAtlas(string path, string name)     { return LoadObject(path, name); }
	public GameObject GetQuestNBoardProfileAtlas(string path, string name)  { return LoadObject(path, name); }
	public GameObject GetGuildBuildingProfileAtlas(string path, string name){ return LoadObject(path, name); }
	public GameObject GetEventProfileAtlas(string path, string name)        { return LoadObject(path, name); }
	public GameObject GetItemProfileAtlas(string path, string name)         { return LoadObject(path, name); }
	public GameObject GetHeroSkillIconAtlas(string path, string name)       { return LoadObject(path, name); }
	public GameObject GetGuildMarkAtlas(string path, string name)           { return LoadObject(path, name); }
	#endregion

	#region Texture
	public Texture GetHeroCardTexture(string path, string name)    { return LoadTexture(path, name); }
	public Texture GetVNBGTexture(string path, string name)        { return LoadTexture(path, name); }
	public Texture GetVNEffectTexture(string path, string name)    { return LoadTexture(path, name); }
	public Texture GetVNCharacterTexture(string path, string name) { return LoadTexture(path, name); }
	public Texture GetInGameBGTexture(string path, string name)    { return LoadTexture(path, name); }
	#endregion

	private GameObject LoadObject(string path, string name)
	{
		// The asset is loaded untyped and cast with as, so one that exists but is not a GameObject
		// returns null rather than throwing.
		return Resources.Load(path + name) as GameObject;
	}

	private Texture LoadTexture(string path, string name)
	{
		// The type argument makes Resources.Load consider only Texture assets at that path.
		return Resources.Load(path + name, typeof(Texture)) as Texture;
	}
}
