/*
 * Declares how game assets are fetched by folder path and asset name: audio clips, atlas
 * GameObjects for each content kind, and textures for hero cards, VN backgrounds, effects,
 * characters and in-game backgrounds.
 */
using UnityEngine;

/// <summary>
/// Game resources by folder path and name: audio clips, atlas objects and textures.
/// </summary>
public interface IResourceManager
{
	void Init();
	/// <summary>
	/// Takes a bundle URL, a maximum bundle size and the JStruct bundle info code data.
	/// </summary>
	void InitResourceInfo(string bundleUrl, long bundleMaxSize, JStruct.BundleInfoCodeData bundleInfoCodeData);
	void UnloadUnusedAssets();

	AudioClip  GetAudioClip(string path, string name);

	/// <summary>
	/// Atlases come back as GameObjects, with one getter for each content kind, so a caller picks
	/// the atlas by kind as well as by path and name.
	/// </summary>
	GameObject GetHeroProfileAtlas(string path, string name);
	GameObject GetArmUnitProfileAtlas(string path, string name);
	GameObject GetTechProfileAtlas(string path, string name);
	GameObject GetShopItemProfileAtlas(string path, string name);
	GameObject GetQuestNBoardProfileAtlas(string path, string name);
	GameObject GetGuildBuildingProfileAtlas(string path, string name);
	GameObject GetEventProfileAtlas(string path, string name);
	GameObject GetItemProfileAtlas(string path, string name);
	GameObject GetHeroSkillIconAtlas(string path, string name);
	GameObject GetGuildMarkAtlas(string path, string name);

	Texture    GetHeroCardTexture(string path, string name);
	Texture    GetVNBGTexture(string path, string name);
	Texture    GetVNEffectTexture(string path, string name);
	Texture    GetVNCharacterTexture(string path, string name);
	Texture    GetInGameBGTexture(string path, string name);
}
