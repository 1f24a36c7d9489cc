/*
 * Plays short UI sounds and counts result numbers up on the end-of-game screen. Each sound adds a
 * temporary AudioSource to this object, routed to the output mixer group, and destroys it after
 * the clip's length. ejaze_soundPlay gates sound starts and clip_number picks the clip; every
 * coroutine here shares both. result_game_sound_and_effect runs the full sequence: an optional
 * chest reward, three 20-step count-ups fed from total_script, then btn_Handeler.ruzname_show. The
 * animate* coroutines each run one count-up from a given start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class ui_sound : MonoBehaviour{
    public sandoogh sandoogh_in_ui_sound;
    public total_script total_in_ui_sound;
    public btn_Handeler btn_handler_in_ui_sound;

    public AudioClip[] clips;
    public AudioClip[] clip_morabi;
    public AudioMixerGroup output;

    /// <summary>
    /// This is set just before starting sound_play or sound_play_morabi, which read it before their
    /// first yield, so the value in place at the start call is the clip that plays.
    /// </summary>
    public int clip_number = 0;

    // Use this for initialization
    void Start(){
    }

    public bool ejaze_soundPlay = true;
    //play all sound
    public IEnumerator sound_play(){
        // Started with StartCoroutine, this runs up to its yield at once, so the clip plays and
        // the gate reopens in the same frame it was closed.
        AudioSource audio=gameObject.AddComponent<AudioSource>();
        audio.clip = clips[clip_number];
        audio.volume=0.4f;
        audio.outputAudioMixerGroup = output;
        audio.Play();
        Destroy(audio,clips[clip_number].length);
        ejaze_soundPlay = true;
        yield return null;
    }

    /// <summary>
    /// Works like sound_play but takes its clip from clip_morabi and plays at the AudioSource's
    /// default volume.
    /// </summary>
    public IEnumerator sound_play_morabi(){
        AudioSource audio=gameObject.AddComponent<AudioSource>();
        audio.clip = clip_morabi[clip_number];
        audio.outputAudioMixerGroup = output;
        audio.Play();
        Destroy(audio,clip_morabi[clip_number].length);
        ejaze_soundPlay = true;
        yield return null;
    }

    public void ejra_result_game_sound_and_effect(){
        StartCoroutine("result_game_sound_and_effect");
        btn_daryaft_coin_va_tajrobe.gameObject.SetActive(false);
    }

    public Text txt_cup_result_game;
    public Text txt_coin_result_game;
    public Text txt_tajrobe_result_game;

    public Button btn_daryaft_coin_va_tajrobe;
    public Button btn_daryaft_sandoogh;
    public Button btn_ok_panel_end_game;

    public IEnumerator result_game_sound_and_effect(){

        // When the chest was won, waits half a second of scaled time and triggers its reward
        // before any counting starts.
        if(sandoogh_in_ui_sound.bordi==true){
            yield return new WaitForSeconds(0.5f);
            sandoogh_in_ui_sound.etaye_Win_sandoogh();
        }

       int cup = 0;

        // First count-up: coiin_result_game is written into txt_cup_result_game. Example: 50 gives
        // part 2.5, so the steps show 2, 5, 7, 10 and so on, ending at exactly 50. A value of 0 or
        // less skips the loop and leaves the text as it was.
        long value = total_in_ui_sound.coiin_result_game;
        float part = value / 20f;

       
        if (value > 0)
        {
            for (int i = 0; i < 20; i++)
            {
                // Because sound_play reopens the gate before its first yield, this check passes on
                // every step, so each of the 20 steps starts a new clip.
                if (ejaze_soundPlay == true)
                {
                    clip_number = 11;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }
                int cup2 = ((int)((i + 1) * part));
                txt_cup_result_game.text = (cup + cup2).ToString();

                yield return new WaitForSecondsRealtime(0.1f);
            }

        }

        // The pauses between sections use scaled time while the steps use real time, so with
        // Time.timeScale at 0 the steps still advance but these pauses don't end.
        yield return new WaitForSeconds(0.5f);

        long coin = 0;

        // Second count-up: geem_result_game goes into txt_coin_result_game, and sandoogh's coin
        // text scales for the length of the loop.
        long value2 = total_in_ui_sound.geem_result_game;
        float part2 = value2 / 20f;
        if (value2 > 0)
        {
            sandoogh_in_ui_sound.txt_coin_result_game.GetComponent<motion_zaraban_ui>().ejzeScale = true;
            for (int i = 0; i < 20; i++)
            {
                if (ejaze_soundPlay == true)
                {
                    clip_number = 10;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }
                int coin2 = ((int)((i + 1) * part2));
                txt_coin_result_game.text = (coin + coin2).ToString();

                yield return new WaitForSecondsRealtime(0.1f);
                
            }
            sandoogh_in_ui_sound.txt_coin_result_game.GetComponent<motion_zaraban_ui>().ejzeScale = false;
        }

        yield return new WaitForSeconds(0.5f);

        int tajrobe = 0;

        // Third count-up: tajrobe_result_game goes into txt_tajrobe_result_game, again with
        // sandoogh's matching text scaling during the loop.
        long value3 = total_in_ui_sound.tajrobe_result_game;
        float part3 = value3 / 20f;
        if (value3 > 0)
        {
            sandoogh_in_ui_sound.txt_tajrobe_result_game.GetComponent<motion_zaraban_ui>().ejzeScale = true;
            for (int i = 0; i < 20; i++)
            {
                if (ejaze_soundPlay == true)
                {
                    clip_number = 12;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }
                int tajrobe2 = ((int)((i + 1) * part3));
                txt_tajrobe_result_game.text = (tajrobe + tajrobe2).ToString();


                yield return new WaitForSecondsRealtime(0.1f);
            }
            sandoogh_in_ui_sound.txt_tajrobe_result_game.GetComponent<motion_zaraban_ui>().ejzeScale = false;
        }

        yield return new WaitForSecondsRealtime(0.2f);
        btn_handler_in_ui_sound.ruzname_show();

    }

    //////////////CUP///////////////

    public IEnumerator animateCup_end_game_Text(long cup, long value){
        // Counts txt_cup_result_game from cup to cup + value in 20 steps 0.3 s apart, about 6 s.
        // Unlike the loops above, at most one sound starts, and it starts before the loop.
        float part = value / 20f;

        if(ejaze_soundPlay==true){
            clip_number=11;
            ejaze_soundPlay=false;
            StartCoroutine("sound_play");
        }

        sandoogh_in_ui_sound.txt_tedad_jayeze_cup.GetComponent<motion_zaraban_ui>().ejzeScale = true;
        for (int i = 0; i < 20; i++)
        {
            int cup2 = ((int)((i + 1) * part));
            txt_cup_result_game.text = (cup + cup2).ToString();

            yield return new WaitForSecondsRealtime(0.3f);
        }
        sandoogh_in_ui_sound.txt_tedad_jayeze_cup.GetComponent<motion_zaraban_ui>().ejzeScale = false;


    }
    //////////////COIN///////////////
    public IEnumerator animateCoin_end_game_Text(long coin, long value){
        // Coin version: 20 steps 0.2 s apart, about 4 s.
        float part = value / 20f;

        if(ejaze_soundPlay==true){
            clip_number=10;
            ejaze_soundPlay=false;
            StartCoroutine("sound_play");
        }
        sandoogh_in_ui_sound.txt_coin_result_game.GetComponent<motion_zaraban_ui>().ejzeScale = true;
        for (int i = 0; i < 20; i++)//4s
        {
            int coin2 = ((int)((i + 1) * part));
            txt_coin_result_game.text = (coin + coin2).ToString();


            yield return new WaitForSecondsRealtime(0.2f);

        }
        sandoogh_in_ui_sound.txt_coin_result_game.GetComponent<motion_zaraban_ui>().ejzeScale = false;

    }
    //////////////TAJROBE//////////////
    public IEnumerator animateTajrobe_end_game_Text(long tajrobe, long value){
        // Experience version, writing into txt_tajrobe_result_game: 20 steps 0.4 s apart, about 8
        // s.
        float part = value / 20f;

        if(ejaze_soundPlay==true){
            clip_number=12;
            ejaze_soundPlay=false;
            StartCoroutine("sound_play");
        }

        sandoogh_in_ui_sound.txt_tajrobe_result_game.GetComponent<motion_zaraban_ui>().ejzeScale = true;
        for (int i = 0; i < 20; i++)
        {
            int tajrobe2 = ((int)((i + 1) * part));
            txt_tajrobe_result_game.text = (tajrobe + tajrobe2).ToString();


            yield return new WaitForSecondsRealtime(0.4f);
        }
        sandoogh_in_ui_sound.txt_tajrobe_result_game.GetComponent<motion_zaraban_ui>().ejzeScale = false;

    }
    
    public IEnumerator animateCoin_jayeze_Text(long coin, long value){
        // Counts coins up at 0.1 s per step, about 2 s, without turning on any text scaling.
        float part = value / 20f;

        if(ejaze_soundPlay==true){
            clip_number=10;
            ejaze_soundPlay=false;
            StartCoroutine("sound_play");
        }

        for (int i = 0; i < 20; i++)
        {
            int coin2 = ((int)((i + 1) * part));
            txt_coin_result_game.text = (coin + coin2).ToString();

            yield return new WaitForSecondsRealtime(0.1f);
        }
    }
}
