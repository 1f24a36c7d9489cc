/*
 * Plays one random clip from clips through the output mixer group when space is pressed. Further
 * presses are ignored until that clip has finished.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Audio;

public class mixSound : MonoBehaviour
{
    private
        bool ejaze = true;

    public
        AudioClip[] clips;

    public
        AudioMixerGroup output;

    // Update is called once per frame
    private
    void Update()
    {
        if (Input.GetKeyDown("space") && ejaze)
        {
            ejaze = false;
            StartCoroutine("playsound");
        }

    }

    private IEnumerator playsound()
    {
        // With int bounds, Random.Range excludes the upper bound, so any index of clips can be
        // picked. clips needs at least one entry.
        int randomClip = Random.Range(0, clips.Length);

        // A new AudioSource is added for each play and removed after the clip's length, which is
        // the same wait that reopens ejaze.
        AudioSource audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.clip = clips[randomClip];
        audioSource.outputAudioMixerGroup = output;
        audioSource.Play();

        Destroy(audioSource, clips[randomClip].length);

        print("clips[randomClip].length" + clips[randomClip].length);

        yield return new WaitForSeconds(clips[randomClip].length);

        ejaze = true;
    }
}
