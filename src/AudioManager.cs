/*
 * Plays and caches audio through one BGM source, a pool of SE sources and three separate voice
 * pools, each pool paired with its own name-to-clip dictionary. Start must run before any other
 * method, because it creates the sources, lists and dictionaries they all use. Each Play call
 * loads a missing clip from Resources on first use and caches it. It then reuses the first idle
 * AudioSource in its pool, or adds a new component until the pool cap is reached. Volumes are read
 * from DataManager.Instance on every play as 0–100 values divided by 100.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class AudioManager : SingletonMonoBehaviour<AudioManager>
{
    // AudioSourceを格納する配列を作成(SEだけは複数流したいので)
    private AudioSource bgmSource;
    /// <summary>
    /// SE pool cap. When all 20 SE sources are busy, PlaySE returns without playing and without
    /// logging.
    /// </summary>
    public int MaxSE = 20;
    /// <summary>
    /// Each voice pool is capped separately, so the three pools together can hold up to 30 sources.
    /// </summary>
    public int MaxVOICE = 10;
    private List<AudioSource> seSources;
    /// <summary>
    /// The voice pools are kept apart so that stopping one category, such as enemy voices, leaves
    /// the other two playing.
    /// </summary>
    private List<AudioSource> voiceSources1;
    private List<AudioSource> voiceSources2;
    private List<AudioSource> voiceSources3;

    // 音声ファイルの用途、名前、ファイルを紐づける
    private Dictionary<string, AudioClip> bgmDict;
    private Dictionary<string, AudioClip> seDict;
    /// <summary>
    /// All three voice dictionaries load from the same "Sounds/Voice/" folder but cache separately,
    /// so a name used by two categories is loaded once into each.
    /// </summary>
    private Dictionary<string, AudioClip> voiceDict1;
    private Dictionary<string, AudioClip> voiceDict2;
    private Dictionary<string, AudioClip> voiceDict3;

    public void Start()
    {
        // All() is true on an empty result as well, so a listener is added both when no
        // AudioListener is found and when every one found is disabled.
        if(FindObjectsOfType(typeof(AudioListener)).All(o => !((AudioListener)o).enabled))
        {
            gameObject.AddComponent<AudioListener>();
        }

        // The single BGM source is never pooled; every BGM call reuses it.
        bgmSource = gameObject.AddComponent<AudioSource>();
        seSources = new List<AudioSource>();
        voiceSources1 = new List<AudioSource>();
        voiceSources2 = new List<AudioSource>();
        voiceSources3 = new List<AudioSource>();

        bgmDict = new Dictionary<string, AudioClip>();
        seDict = new Dictionary<string, AudioClip>();
        voiceDict1 = new Dictionary<string, AudioClip>();
        voiceDict2 = new Dictionary<string, AudioClip>();
        voiceDict3 = new Dictionary<string, AudioClip>();

        // Runs last because any entries it registers go into the dictionaries created above.
        AudioDataInit();
    }

    /// <summary>
    /// 音声ファイルとの紐づけを行う
    /// </summary>
    private void AudioDataInit()
    {

        /*************************************
        以下に音声ファイルと名称の紐づけを記入
        *************************************/
    }

    //1シーンごとまたは、Databaseの特定のタイミングでクリアするようにしてる
    public void AudioSourceClear()
    {
        // The pooled AudioSource components are removed with the lists; later plays add new ones.
        foreach (AudioSource s in seSources.Concat(voiceSources1).Concat(voiceSources2).Concat(voiceSources3)) Destroy(s);
        seSources.Clear();
        voiceSources1.Clear();
        voiceSources2.Clear();
        voiceSources3.Clear();

        // Clearing the caches means the next play of any name calls Resources.Load again.
        bgmDict.Clear();
        seDict.Clear();
        voiceDict1.Clear();
        voiceDict2.Clear();
        voiceDict3.Clear();
    }


    /*************************************
    以下でスクリプトからSEやBGMの再生が行える
    *************************************/

    /********************************************/
    #region SE
    /********************************************/
    public void PlaySE(string seName, bool blOneShot = false)
    {
        // If Resources.Load finds nothing, the cast yields null and that null is cached, so the
        // load is not retried until AudioSourceClear.
        if (!seDict.ContainsKey(seName)) AudioResourceAdd(ref seDict, seName, "Sounds/Se/" + seName);
        // A source counts as free only when isPlaying is false, so a paused or finished source is
        // reused.
        var source = seSources.FirstOrDefault(s => !s.isPlaying);

        if (source == null)
        {
            if (seSources.Count >= MaxSE) return;
            source = gameObject.AddComponent<AudioSource>();
            seSources.Add(source);
        }

        source.clip = seDict[seName];
        source.volume = DataManager.Instance.volumeSe / 100f;

        // In one-shot mode the reused source is stopped, then the clip is played through
        // PlayOneShot.
        if (blOneShot)
        {
            source.Stop();
            source.PlayOneShot(source.clip);
        }
        else
        {
            source.Play();
        }
    }

    public void StopSE()
    {
        // Stops every SE source but keeps them in the pool for reuse.
        seSources.ForEach(s => { s.Stop(); });
    }
    #endregion

    /********************************************/
    #region VoiceEnemy
    /********************************************/
    public void PlayVoiceEnemy(string voiceName, bool blOneShot)
    {
        // Enemy voices go to pool 1. Unlike PlayVoicePlayer, blOneShot has no default here.
        PlayVOICE1(voiceName, blOneShot);
    }

    public void StopVoiceEnemy()
    {
        voiceSources1.ForEach(s => { s.Stop(); });
    }

    public void PlayVOICE1(string voiceName, bool blOneShot)
    {
        // Same load-pick-play pattern as PlaySE, but using voice pool 1 and its own cache.
        if (!voiceDict1.ContainsKey(voiceName)) AudioResourceAdd(ref voiceDict1, voiceName, "Sounds/Voice/" + voiceName);
        var source = voiceSources1.FirstOrDefault(s => !s.isPlaying);

        if (source == null)
        {
            if (voiceSources1.Count < MaxVOICE)
            {
                source = gameObject.AddComponent<AudioSource>();
                voiceSources1.Add(source);
            }
            else
            {
                // When all MaxVOICE sources in this pool are busy, the request is logged and
                // dropped.
                Debug.LogError("VOICE AudioSource is full");
                return;
            }
        }

        source.clip = voiceDict1[voiceName];
        // All three voice pools share volumeVoice; for example, a setting of 80 gives a volume of
        // 0.8.
        source.volume = DataManager.Instance.volumeVoice / 100f;

        if (blOneShot)
        {
            source.Stop();
            source.PlayOneShot(source.clip);
        }
        else
        {
            source.Play();
        }
    }

    public void StopVOICE1()
    {
        voiceSources1.ForEach(s => { s.Stop(); });
    }
    #endregion

    /********************************************/
    #region VoicePlayer
    /********************************************/
    public void PlayVoicePlayer(string voiceName, bool blOneShot = false)
    {
        // Player voices go to pool 2.
        PlayVOICE2(voiceName, blOneShot);
    }

    public void StopVoicePlayer()
    {
        voiceSources2.ForEach(s => { s.Stop(); });
    }

    public void PlayVOICE2(string voiceName, bool blOneShot)
    {
        if (!voiceDict2.ContainsKey(voiceName)) AudioResourceAdd(ref voiceDict2, voiceName, "Sounds/Voice/" + voiceName);
        var source = voiceSources2.FirstOrDefault(s => !s.isPlaying);

        if (source == null)
        {
            if (voiceSources2.Count < MaxVOICE)
            {
                source = gameObject.AddComponent<AudioSource>();
                voiceSources2.Add(source);
            }
            else
            {
                Debug.LogError("VOICE AudioSource is full");
                return;
            }
        }

        source.clip = voiceDict2[voiceName];
        source.volume = DataManager.Instance.volumeVoice / 100f;

        if (blOneShot)
        {
            source.Stop();
            source.PlayOneShot(source.clip);
        }
        else
        {
            source.Play();
        }
    }

    public void StopVOICE2()
    {
        voiceSources2.ForEach(s => { s.Stop(); });
    }
    #endregion

    /********************************************/
    #region VoiceOther
    /********************************************/
    public void PlayVoiceOther(string voiceName, bool blOneShot)
    {
        // Voices for other speakers go to pool 3.
        PlayVOICE3(voiceName, blOneShot);
    }

    public void StopVoiceOther()
    {
        voiceSources3.ForEach(s => { s.Stop(); });
    }

    public void PlayVOICE3(string voiceName, bool blOneShot)
    {
        if (!voiceDict3.ContainsKey(voiceName)) AudioResourceAdd(ref voiceDict3, voiceName, "Sounds/Voice/" + voiceName);
        var source = voiceSources3.FirstOrDefault(s => !s.isPlaying);

        if (source == null)
        {
            if (voiceSources3.Count < MaxVOICE)
            {
                source = gameObject.AddComponent<AudioSource>();
                voiceSources3.Add(source);
            }
            else
            {
                Debug.LogError("VOICE AudioSource is full");
                return;
            }
        }

        source.clip = voiceDict3[voiceName];
        source.volume = DataManager.Instance.volumeVoice / 100f;

        if (blOneShot)
        {
            source.Stop();
            source.PlayOneShot(source.clip);
        }
        else
        {
            source.Play();
        }
    }

    public void StopVOICE3()
    {
        voiceSources3.ForEach(s => { s.Stop(); });
    }
    #endregion

    /********************************************/
    #region BGM
    /********************************************/
    public void PlayBGM(string bgmName, bool continuePlay)
    {
        // Cancels a running fade so it cannot keep lowering the volume set below. The name matches
        // the string used in StopBGMfade.
        AudioManager.Instance.StopCoroutine("StopBGMfadeExec");

        // Only this track name takes volumeBgmGame; every other track uses volumeBgmNormal.
        if (bgmName == "rock-loop1-2-game")
        {
            bgmSource.volume = DataManager.Instance.volumeBgmGame / 100f;
        }
        else
        {
            bgmSource.volume = DataManager.Instance.volumeBgmNormal / 100f;
        }
        if (!bgmDict.ContainsKey(bgmName)) AudioResourceAdd(ref bgmDict, bgmName, "Sounds/Bgm/" + bgmName);
        // When the same clip is already looping, it keeps playing without a restart. The volume
        // above has still been updated.
        if (continuePlay && bgmSource.clip == bgmDict[bgmName] && bgmSource.isPlaying) return;
        bgmSource.Stop();
        bgmSource.clip = bgmDict[bgmName];
        // With continuePlay false, the track plays once and stops.
        bgmSource.loop = continuePlay;
        bgmSource.Play();
    }

    /// <summary>
    /// BGM数フレーム徐々に落としていき無音
    /// </summary>
    public void StopBGMfade(float downVolumePerFlame)
    {
        // Started by name so that PlayBGM can stop it by the same name.
        StartCoroutine("StopBGMfadeExec", downVolumePerFlame);
    }

    private IEnumerator StopBGMfadeExec(float downVolumePerFlame)
    {
        // Lowers the volume once per frame. For example, 0.5 with a step of 0.1 reaches 0 after 5
        // frames, then the source is stopped. A positive step is needed for the volume to reach 0.
        while (bgmSource.volume > 0)
        {
            bgmSource.volume -= downVolumePerFlame;
            yield return 0;
        }

        bgmSource.Stop();
    }

    public void StopBGM()
    {
        bgmSource.Stop();
    }
    #endregion

    /// <summary>
    /// 音声ファイルを取得する
    /// </summary>
    /// <param name="Dict"></param>
    /// <param name="resourceName"></param>
    /// <param name="resourcePath"></param>
    private void AudioResourceAdd(ref Dictionary<string, AudioClip> Dict, string resourceName, string resourcePath)
    {
        OtherManager.Instance.resourceLoadCheck(resourcePath);
        // Dictionary.Add throws on a duplicate key, so every caller checks ContainsKey first.
        Dict.Add(resourceName, Resources.Load(resourcePath) as AudioClip);
    }
}
