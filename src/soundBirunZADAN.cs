/*
 * When spawned with halate_marhaleii unset, plays one random clip through the output mixer group.
 * total_script.ejazePlaySound acts as a shared lock: it is cleared while a clip plays and set
 * again when the clip ends, so other instances spawned meanwhile stay silent.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Audio;

public class soundBirunZADAN : MonoBehaviour
{
    private total_script Total_script;

    bool ejaze_soundPlay = true;

    public
        AudioClip[] clips;

    public
        AudioMixerGroup output;

    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag ("Total").GetComponent<total_script>();

        if (Total_script.ejazePlaySound && ejaze_soundPlay && !Total_script.halate_marhaleii)
        {
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
    }

    private IEnumerator sound_play()
    {
        Total_script.ejazePlaySound = false;

        // Picks 0 to 3, rerolling until the value differs from the one stored by the previous
        // play, and then stores the new value.
        int n_randomSound = Random.Range(0, 4);

        while (n_randomSound == Total_script.n_SoundBirunZadan)
        {
            n_randomSound = Random.Range(0, 4);
        }
        Total_script.n_SoundBirunZadan = n_randomSound;

        if (n_randomSound < 12)
        {
            // The clip is picked separately from n_randomSound. Its AudioSource is removed after
            // the clip's length, which is also when the lock is released.
            int randomClip = Random.Range(0, clips.Length);

            AudioSource audioSource = gameObject.AddComponent<AudioSource>();
            audioSource.clip = clips[randomClip];
            audioSource.outputAudioMixerGroup = output;
            audioSource.Play();

            Destroy(audioSource, clips[randomClip].length);

            yield return new WaitForSeconds(clips[randomClip].length);
            Total_script.ejazePlaySound = true;
        }else
        {
            Total_script.ejazePlaySound = true;
        }

        yield return null;
    }
}
