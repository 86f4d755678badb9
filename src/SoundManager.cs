/*
 * Loads audio clips into AudioSource components under one parent object and keeps two name-keyed
 * dictionaries, one for global sounds and one for the current scene's sounds. Init must run first
 * because it creates the parent object and both dictionaries. MakeGlobalSoundList and
 * MakeSceneSoundList rebuild their group by destroying the old child object, clearing its
 * dictionary, unloading unused assets and adding one AudioSource per clip found. Play and stop
 * calls look a source up by clip name, turning enum values into names through the current scene
 * type. Playback is gated by the clip-name prefix and the BGM/EFM config flags, which
 * UpdateSoundState reapplies to every source.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Threading;

[AddComponentMenu("Project/Global/Managers/SoundManager")]
public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// The {0} slot takes a folder name: "GlobalSound" gives "AudioClips/GlobalSound/", and scene
    /// sounds use the scene type name, such as "AudioClips/LogoScene/".
    /// </summary>
    private const string SOUND_RES_PATH = "AudioClips/{0}/";

    private const string SOUND_PARENT_OBJNAME = "Sounds";
    private const string GLOBAL_SOUND_OBJNAME = "GlobalSound";

    /// <summary>
    /// The name prefix is the only thing that classes a clip as background music or effect; a clip
    /// with neither prefix fails CanPlaySound and is never played.
    /// </summary>
    private const string BGMSOUND_PRE_STRING = "BGM_";
    private const string EFMSOUND_PRE_STRING = "EFM_";

    #region Members
    private GameObject m_SoundParentObj = null;    // 전체 사운드를 포함하는 오브젝트.
    private GameObject m_GlobalSound = null;
    private GameObject m_SceneSound = null;

    /// <summary>
    /// Keys are clip names, and lookups use enum member names, so a clip is reachable only if its
    /// asset name equals the enum member's ToString text.
    /// </summary>
    private Dictionary<string, AudioSource> m_GlobalSoundList = null;
    private Dictionary<string, AudioSource> m_SceneSoundList  = null;
    #endregion // Members

    #region Propertys
    /// <summary>
    /// Marks the scene whose sounds are loaded, and chooses which enum GetSoundTypeString uses to
    /// turn a boxed value into a clip name.
    /// </summary>
    private GLEnum.SceneType m_CurrSceneType = GLEnum.SceneType.None;
    #endregion // Propertys


    /// <summary>
    /// Must be called before every other method, since the Make and Play methods use the parent
    /// object and dictionaries created here; resetting the scene type to None lets the next
    /// MakeSceneSoundList for a real scene run instead of returning early.
    /// </summary>
    public void Init()
    {
        m_SoundParentObj = new GameObject(SOUND_PARENT_OBJNAME);

        m_GlobalSound = null;
        m_SceneSound = null;
        m_GlobalSoundList = new Dictionary<string, AudioSource>();
        m_SceneSoundList = new Dictionary<string, AudioSource>();
        m_CurrSceneType = GLEnum.SceneType.None;
    }

    public void MakeGlobalSoundList()
    {
        // Destroying the old object removes all of its AudioSources, and the dictionary is cleared
        // next so it keeps no entries for them.
        if (m_GlobalSound != null)
        {
            GameObject.Destroy(m_GlobalSound);
            m_GlobalSound = null;
        }
        m_GlobalSoundList.Clear();

        GL.Inst.ResourceMgr.UnloadUnusedAssets(); // 공용 사운드 리소스 만을 로드하기에 언로드 해준다.

        // 공용 사운드 오브젝트 생성.
        m_GlobalSound = new GameObject(GLOBAL_SOUND_OBJNAME);
        m_GlobalSound.transform.parent = m_SoundParentObj.transform;

        // The enum's Count member is the loop bound, so members 0 to Count-1 are each tried as a
        // clip name; a missing clip is skipped, and playing it later only logs a warning.
        int cntEnumType = (int)GLEnum.GlobalSound.Count;
        
        AudioSource addAudio = null;
        AudioClip audioClip = null;
        for (int i = 0; i < cntEnumType; ++i)
        {   
            audioClip = GL.Inst.ResourceMgr.GetAudioClip(string.Format(SOUND_RES_PATH, GLOBAL_SOUND_OBJNAME),((GLEnum.GlobalSound)i).ToString());
            if (audioClip != null)
            {
                // AudioSource생성.
                addAudio = m_GlobalSound.AddComponent<AudioSource>();
                addAudio.playOnAwake = false;
                addAudio.loop = false;
                // The dictionary key is taken from clip.name, not the enum text, so a clip asset
                // with a different name is stored but never found by PlayGlobalSound.
                addAudio.clip = audioClip;
                
                // 리스트에 추가.
                m_GlobalSoundList.Add(addAudio.clip.name, addAudio);
            }
        }
    }

    public void MakeSceneSoundList(GLEnum.SceneType currSceneType)
    {
        // 이전 신과 같은 신 타입이고 비주얼 노벨 신은 아니면 생성하지 않는다.
        if (m_CurrSceneType == currSceneType && currSceneType != GLEnum.SceneType.VisualNovelScene)
            return;
        
        if (m_SceneSound != null)
        {
            GameObject.Destroy(m_SceneSound);
            m_SceneSound = null;
        }
        m_SceneSoundList.Clear();

        GL.Inst.ResourceMgr.UnloadUnusedAssets(); // 신 사운드 리소스 만을 로드하기에 언로드 해준다.
        // The scene type is stored before loading, so if the visual novel data below is null the
        // method returns with an empty scene object, and a repeat call for another scene type
        // still rebuilds.
        m_CurrSceneType = currSceneType;

        // 사운드 오브젝트 생성.
        m_SceneSound = new GameObject(m_CurrSceneType.ToString());
        m_SceneSound.transform.parent = m_SoundParentObj.transform;

        switch (m_CurrSceneType)
        {
            // Logo and Login sounds load from bundled Resources (isLocal true); other scenes go
            // through the resource manager. Scene types with no case, such as None, leave an empty
            // scene object.
            case GLEnum.SceneType.LogoScene:
                int cntLogoSceneSoundEnumType = (int)GLEnum.LogoSceneSound.Count;
                for (int i = 0; i < cntLogoSceneSoundEnumType; ++i)
                    AddAudioClip(m_CurrSceneType, ((GLEnum.LogoSceneSound)i).ToString(), true);

                break;
            case GLEnum.SceneType.LoginScene:
                int cntLoginSceneSoundEnumType = (int)GLEnum.LoginSceneSound.Count;
                for (int i = 0; i < cntLoginSceneSoundEnumType; ++i)
                    AddAudioClip(m_CurrSceneType, ((GLEnum.LoginSceneSound)i).ToString(), true);

                break;
            case GLEnum.SceneType.TerritoryScene:
                int cntTerritorySceneSoundEnumType = (int)GLEnum.TerritorySceneSound.Count;
                for (int i = 0; i < cntTerritorySceneSoundEnumType; ++i)
                    AddAudioClip(m_CurrSceneType, ((GLEnum.TerritorySceneSound)i).ToString(), false);

                break;
            case GLEnum.SceneType.VisualNovelScene:
                // Visual novel clip names come from the current story data instead of an enum,
                // which is why this scene type is reloaded on every call.
                VisualNovelData visualNovelData = DM.Inst.VNDataMgr.CurrVisualNovelData;

                if (visualNovelData == null)
                    return;

                List<string> soundList = visualNovelData.GetSoundList();
                foreach (string soundName in soundList)
                    AddAudioClip(m_CurrSceneType, soundName, false);

                break;

            case GLEnum.SceneType.ShrineScene:
                int shrineEnumType = (int)GLEnum.ShrineSceneSound.Count;
                for (int i = 0; i < shrineEnumType; ++i)
                    AddAudioClip(m_CurrSceneType, ((GLEnum.ShrineSceneSound)i).ToString(), false);

                break;
            case GLEnum.SceneType.BattleScene:
                int cntBattleSceneSoundEnumType = (int)GLEnum.BattleSceneSound.Count;
                for (int i = 0; i < cntBattleSceneSoundEnumType; ++i)
                    AddAudioClip(m_CurrSceneType, ((GLEnum.BattleSceneSound)i).ToString(), false);

                break;
        }
    }

    public void PlayGlobalSound(GLEnum.SoundPlayType type, GLEnum.GlobalSound globalSoundType)
    {
        // 사운드 오브젝트나 사운드 인덱스가 유효한지 검사.
        if (m_GlobalSound == null || globalSoundType == GLEnum.GlobalSound.None)
            return;
        
        AudioSource audioSrc = null;
        if(!m_GlobalSoundList.TryGetValue(globalSoundType.ToString(), out audioSrc))
        {
            GL.Inst.DebugLogWarning("SoundManager::PlaySound -> AudioSource is null: " + globalSoundType);
            return;
        }

        PlaySound(type, audioSrc);
    }

    /// <summary>
    /// Random.Range with ints excludes its upper bound, so the +1 makes To inclusive: From=3, To=5
    /// picks 3, 4 or 5.
    /// </summary>
    public void PlayGlobalSound(GLEnum.SoundPlayType type, GLEnum.GlobalSound globalSoundTypeFrom, GLEnum.GlobalSound globalSoundTypeTo)
    {
        int valueFrom = (int) globalSoundTypeFrom;
        int valueTo = (int) globalSoundTypeTo;

        PlayGlobalSound(type, (GLEnum.GlobalSound)Random.Range(valueFrom, valueTo + 1));
    }

    /// <summary>
    /// A value of -1 means no sound. Any other value is read as a member of the current scene's
    /// sound enum by GetSoundTypeString.
    /// </summary>
    public void PlaySceneSound(GLEnum.SoundPlayType type, object sceneSoundType)
    {
        if ((int)sceneSoundType == -1)
            return;

        PlaySceneSound(type, GetSoundTypeString(sceneSoundType));
    }

    public void PlaySceneSound(GLEnum.SoundPlayType type, object sceneSoundTypeFrom, object sceneSoundTypeTo)
    {
        int valueFrom = (int) sceneSoundTypeFrom;
        int valueTo = (int) sceneSoundTypeTo;

        // The random int is boxed and then read as the current scene's enum, so From and To must
        // belong to that scene's sound enum.
        PlaySceneSound(type, (object)Random.Range(valueFrom, valueTo + 1));
    }

    /// <summary>
    /// Looks a sound up directly by clip name; visual novel sounds, loaded from data names, are
    /// reached through this overload.
    /// </summary>
    public void PlaySceneSound(GLEnum.SoundPlayType type, string sceneSoundName)
    {
        // 사운드 오브젝트나 사운드 인덱스가 유효한지 검사.
        if (m_SceneSound == null)
            return;

        AudioSource audioSrc = null;
        if(!m_SceneSoundList.TryGetValue(sceneSoundName, out audioSrc))
        {
            GL.Inst.DebugLogWarning("SoundManager::PlaySound -> AudioSource is null: " + sceneSoundName);
            return;
        }

        PlaySound(type, audioSrc);
    }

    public void StopGlobalSound(GLEnum.GlobalSound globalSoundType)
    {
        if (m_GlobalSound == null)
            return;

        AudioSource audioSrc = null;
        if (!m_GlobalSoundList.TryGetValue(globalSoundType.ToString(), out audioSrc))
        {
            GL.Inst.DebugLogWarning("SoundManager::StopSound -> AudioSource is null: " + globalSoundType);
            return;
        }

        // Clearing loop after stopping keeps UpdateSoundState from restarting the sound, since it
        // only restarts looping sources that are not playing.
        audioSrc.Stop();
        audioSrc.loop = false;
    }

    public void StopSceneSound(object sceneSoundType)
    {
        StopSceneSound(GetSoundTypeString(sceneSoundType));
    }

    public void StopSceneSound(string sceneSoundName)
    {
        // 사운드 오브젝트가 유효한지 검사.
        if (m_SceneSound == null)
            return;

        AudioSource audioSrc = null;
        if(!m_SceneSoundList.TryGetValue(sceneSoundName, out audioSrc))
        {
            GL.Inst.DebugLogWarning("SoundManager::StopSound -> AudioSource is null: " + sceneSoundName);
            return;
        }

        audioSrc.Stop();
        audioSrc.loop = false;
    }

    /// <summary>
    /// Turning a flag on restarts only sources that were started with Loop and are not playing;
    /// one-shot sounds are not replayed. Turning a flag off stops the matching sources but keeps
    /// their loop flag, so they restart from the beginning when the flag comes back on.
    /// </summary>
    public void UpdateSoundState()
    {
        if (DM.Inst.ConfigData.BGMOn)
        {
            foreach (AudioSource audioSrc in m_GlobalSoundList.Values)
            {
                if (IsBGM(audioSrc) && audioSrc.loop && !audioSrc.isPlaying)
                    audioSrc.Play();
            }
            foreach (AudioSource audioSrc in m_SceneSoundList.Values)
            {
                if (IsBGM(audioSrc) && audioSrc.loop && !audioSrc.isPlaying)
                    audioSrc.Play();
            }
        }
        else
        {
            foreach (AudioSource audioSrc in m_GlobalSoundList.Values)
            {
                if (IsBGM(audioSrc))
                    audioSrc.Stop();
            }
            foreach (AudioSource audioSrc in m_SceneSoundList.Values)
            {
                if (IsBGM(audioSrc))
                    audioSrc.Stop();
            }
        }

        if (DM.Inst.ConfigData.EFMOn)
        {
            foreach (AudioSource audioSrc in m_GlobalSoundList.Values)
            {
                if (IsEFM(audioSrc) && audioSrc.loop && !audioSrc.isPlaying)
                    audioSrc.Play();
            }
            foreach (AudioSource audioSrc in m_SceneSoundList.Values)
            {
                if (IsEFM(audioSrc) && audioSrc.loop && !audioSrc.isPlaying)
                    audioSrc.Play();
            }
        }
        else
        {
            foreach (AudioSource audioSrc in m_GlobalSoundList.Values)
            {
                if (IsEFM(audioSrc))
                    audioSrc.Stop();
            }
            foreach (AudioSource audioSrc in m_SceneSoundList.Values)
            {
                if (IsEFM(audioSrc))
                    audioSrc.Stop();
            }
        }
    }
    #region Member Function
    /// <summary>
    /// With isLocal true, LogoScene and "X" load Resources path "AudioClips/LogoScene/X". Otherwise
    /// the folder and name go to the resource manager separately. A second clip with a name already
    /// in the dictionary makes Dictionary.Add throw.
    /// </summary>
    private void AddAudioClip(GLEnum.SceneType sceneType, string soundName, bool isLocal)
    {
        AudioClip audioClip = null;

        // 기본은 다운로드 리소스로 로딩한다.
        if (isLocal)
        {
            audioClip = Resources.Load(string.Format(SOUND_RES_PATH, sceneType.ToString()) + soundName, typeof(AudioClip)) as AudioClip;
        }
        else
        {
            audioClip = GL.Inst.ResourceMgr.GetAudioClip(string.Format(SOUND_RES_PATH, sceneType.ToString()), soundName);
        }

        if (audioClip != null)
        {
            // AudioSource생성.
            AudioSource addAudio = m_SceneSound.AddComponent<AudioSource>();
            addAudio.playOnAwake = false;
            addAudio.loop = false;
            addAudio.clip = audioClip;
            
            // 리스트에 추가.
            m_SceneSoundList.Add(addAudio.clip.name, addAudio);
        }
    }

    /// <summary>
    /// Returns an empty string for scene types with no case, so the lookup fails and logs a
    /// warning. A value outside the enum's defined members gives its number as text, which also
    /// misses.
    /// </summary>
    private string GetSoundTypeString(object sceneSoundType)
    {
        string typeString = string.Empty;

        switch (m_CurrSceneType)
        {
            case GLEnum.SceneType.LogoScene:
                typeString = ((GLEnum.LogoSceneSound)sceneSoundType).ToString();
                break;
            case GLEnum.SceneType.LoginScene:
                typeString = ((GLEnum.LoginSceneSound)sceneSoundType).ToString();
                break;
            case GLEnum.SceneType.TerritoryScene:
                typeString = ((GLEnum.TerritorySceneSound)sceneSoundType).ToString();
                break;
            case GLEnum.SceneType.VisualNovelScene:
                typeString = ((GLEnum.VisualNovelSceneSound)sceneSoundType).ToString();
                break;
            case GLEnum.SceneType.ShrineScene:
		typeString = ((GLEnum.ShrineSceneSound)sceneSoundType).ToString();
		break;
            case GLEnum.SceneType.BattleScene:
                typeString = ((GLEnum.BattleSceneSound)sceneSoundType).ToString();
                break;
        }

        return typeString;
    }

    /// <summary>
    /// In Loop mode, loop is set even when playback is blocked, so UpdateSoundState starts the
    /// sound once its config flag is turned on.
    /// </summary>
    private void PlaySound(GLEnum.SoundPlayType type, AudioSource audioSrc)
    {
        switch (type)
        {
            case GLEnum.SoundPlayType.OneShot:
                if (CanPlaySound(audioSrc))
                    audioSrc.PlayOneShot(audioSrc.clip);
                break;
            case GLEnum.SoundPlayType.Loop:
                audioSrc.loop = true;
                if (CanPlaySound(audioSrc))
                    audioSrc.Play();

                break;
        }
    }

    /// <summary>
    /// Background music is refused while already playing so a repeated Loop request does not
    /// restart it. Effects are allowed while playing, so one-shot effects overlap and a looping
    /// effect's Play restarts it.
    /// </summary>
    private bool CanPlaySound(AudioSource audioSrc)
    {
        if (IsBGM(audioSrc) && DM.Inst.ConfigData.BGMOn && !audioSrc.isPlaying)
            return true;
        else if (IsEFM(audioSrc) && DM.Inst.ConfigData.EFMOn)
            return true;

        return false;
    }

    private bool IsBGM(AudioSource audioSrc)
    {
        return audioSrc.clip != null && audioSrc.clip.name.StartsWith(BGMSOUND_PRE_STRING);
    }

    private bool IsEFM(AudioSource audioSrc)
    {
        return audioSrc.clip != null && audioSrc.clip.name.StartsWith(EFMSOUND_PRE_STRING);
    }
    #endregion // Member Function

    #region for Debug
    private void MakeCurrentSceneSoundListDebug()
    {
        string sAssPath = System.Reflection.Assembly.GetAssembly(this.GetType()).Location;
        sAssPath = sAssPath.Substring(0, sAssPath.LastIndexOf("\\"));
        sAssPath = sAssPath.Substring(0, sAssPath.LastIndexOf("\\") + 1);
        sAssPath += "Audio\\";
        sAssPath = "file:\\\\" + sAssPath;
        sAssPath = sAssPath.Replace('\\', '/');

        switch (m_CurrSceneType)
        {
            case GLEnum.SceneType.LogoScene:
                int cntLogoSceneSoundEnumType = (int)GLEnum.LogoSceneSound.Count;
                for (int i = 0; i < cntLogoSceneSoundEnumType; ++i)
                    LoadAudioClip(sAssPath, ((GLEnum.LogoSceneSound)i).ToString());

                break;
            case GLEnum.SceneType.LoginScene:
                int cntLoginSceneSoundEnumType = (int)GLEnum.LoginSceneSound.Count;
                for (int i = 0; i < cntLoginSceneSoundEnumType; ++i)
                    LoadAudioClip(sAssPath, ((GLEnum.LoginSceneSound)i).ToString());

                break;
            case GLEnum.SceneType.TerritoryScene:
                int cntTerritorySceneSoundEnumType = (int)GLEnum.TerritorySceneSound.Count;
                for (int i = 0; i < cntTerritorySceneSoundEnumType; ++i)
                    LoadAudioClip(sAssPath, ((GLEnum.TerritorySceneSound)i).ToString());

                break;
            case GLEnum.SceneType.VisualNovelScene:
                int cntVisualNovelSceneSoundEnumType = (int)GLEnum.VisualNovelSceneSound.Count;
                for (int i = 0; i < cntVisualNovelSceneSoundEnumType; ++i)
                    LoadAudioClip(sAssPath, ((GLEnum.VisualNovelSceneSound)i).ToString());

                break;
            case GLEnum.SceneType.ShrineScene:
                int shrineEnumType = (int)GLEnum.ShrineSceneSound.Count;
                for (int i = 0; i < shrineEnumType; ++i)
                    LoadAudioClip(sAssPath, ((GLEnum.ShrineSceneSound)i).ToString());

                break;
        }
    }

    /// <summary>
    /// Blocks the calling thread, polling every 10 ms until the .wav download finishes. The clip is
    /// renamed to the requested name so its dictionary key matches the enum lookup. loop is left at
    /// its default.
    /// </summary>
    private void LoadAudioClip(string path, string name)
    {
        WWW www = new WWW(path + name + ".wav");
        while (!www.isDone)
        {
            Thread.Sleep(10);
        }

        AudioClip clip = www.GetAudioClip(false, false, AudioType.WAV);
        clip.name = name;

        // AudioSource생성.
        AudioSource addAudio = m_SceneSound.AddComponent<AudioSource>();
        addAudio.playOnAwake = false;
        addAudio.clip = clip;
        
        // 리스트에 추가.
        m_SceneSoundList.Add(clip.name, addAudio);
    }
    #endregion // for Debug
}
