/*
 * Plays one random clip from clips through the output mixer group, at most once per component,
 * after another script sets ejaze_soundPlay. The shared total_script.ejazePlaySound acts as a
 * lock. sound_play clears it and restores it after the clip length, so instances that share the
 * Total object do not overlap. No sound starts while barkhord_player_enemy reports that the main
 * player is touching an enemy. Start opens the lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using DG.Tweening;

public class emtiazat : MonoBehaviour
{
    private total_script Total_script;
    private barkhord_player_enemy Barkhord_player_enemy;

    public AudioClip[] clips;
    public AudioMixerGroup output;
    public int tedad_drible;
    public bool ejaze_soundPlay;
    bool ejazeOnePlay = true;
    // Use this for initialization
    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        Barkhord_player_enemy = GameObject.FindGameObjectWithTag("boxcolider_barkhord").GetComponent<barkhord_player_enemy>();

        Total_script.ejazePlaySound = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Total_script.ejazePlaySound == true && ejaze_soundPlay == true && ejazeOnePlay == true
            && Barkhord_player_enemy.barkhord_mainPlayer_with_enemy == false)
        {
            ejaze_soundPlay = false;
            ejazeOnePlay = false;
            StartCoroutine("sound_play");
        }
    }

    IEnumerator sound_play()
    {
        Total_script.ejazePlaySound = false;
        if (UnityEngine.Random.Range(0, 4) < 12)
        {
            // Random.Range with ints excludes the upper bound, so any index of clips can be
            // picked; clips must hold at least one entry.
            int clip = UnityEngine.Random.Range(0, clips.Length);
            // A new AudioSource is added for each play and is removed once the clip length has
            // passed.
            AudioSource newSource = this.gameObject.AddComponent<AudioSource>();
            newSource.clip = clips[clip];
            newSource.outputAudioMixerGroup = output;
            newSource.Play();
            Destroy(newSource, clips[clip].length);
            yield return new WaitForSeconds(clips[clip].length);
            Total_script.ejazePlaySound = true;
        }
        else
        {
            Total_script.ejazePlaySound = true;
        }

        yield return null;
    }
}
