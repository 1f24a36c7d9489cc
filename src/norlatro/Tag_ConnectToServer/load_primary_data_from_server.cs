/*
 * Starts the first server reads on the loading scene, then either moves on or offers a retry.
 * Start zeroes the three state fields and triggers the reads; Update treats a state of 1 as done
 * and 2 as failed. connect_to_server_load_data, run from the net check panel, re-triggers the
 * failed reads and clears the latches so Update watches again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using norlatro.Tag_ConnectToServer;


namespace norlatro.Tag_ConnectToServer
{
    public class load_primary_data_from_server : MonoBehaviour
    {
        public sandoogh sandoogh_in_loadPrimaryData;
        public OptionGen option_in_loadPrimaryData;
        public btn_Handeler btnHandler_in_loadPrimaryData;
        public GameObject panel_load_data_from_server;
        public GameObject Panel_net_check;


        /// <summary>
        /// Counts every retry press, whatever failed, starting from 1.
        /// </summary>
        int try_counter=1;


        int step_loadPrimaryData;
        /// <summary>
        /// Latches, so Update acts once per success or failure round instead of every frame.
        /// </summary>
        bool load_ok;
        bool net_check;

        // Use this for initialization
        void Start()
        {
            print("k");
            // The states are zeroed before the reads start, so a 1 or 2 left from an earlier run
            // cannot satisfy Update before the new reads answer.
            sandoogh_in_loadPrimaryData.getTime_date_ok_state = 0;
            sandoogh_in_loadPrimaryData.Read_sandoogh_state = 0;
            option_in_loadPrimaryData.Read_game_state = 0;
            
                sandoogh_in_loadPrimaryData.getTime_date_from_server();
                sandoogh_in_loadPrimaryData.Read_sandooghha();
                option_in_loadPrimaryData.Read_Game_Properties();
                // Read_Option has no state field checked here, so loading does not wait for it.
                option_in_loadPrimaryData.Read_Option();
            

        }

        // When all three reads are in on the loading scene, a player with a profile goes on to the menu and a first-time player
        // picks a team; a failed read opens the net check, whose button retries.
        void Update()
        {
            if (!load_ok && SceneManager.GetActiveScene().buildIndex == 0 && sandoogh_in_loadPrimaryData.getTime_date_ok_state == 1 && sandoogh_in_loadPrimaryData.Read_sandoogh_state == 1 && option_in_loadPrimaryData.Read_game_state == 1)
            {
                load_ok = true;
                panel_load_data_from_server.SetActive(false);
                if (PlayerPrefs.GetString("Guest") == "ha")
                    btnHandler_in_loadPrimaryData.LoadingBarScript_in_btn_Handeler.StartCoroutine(btnHandler_in_loadPrimaryData.LoadingBarScript_in_btn_Handeler.LoadNewScene("main_menu"));
                else
                    btnHandler_in_loadPrimaryData.Panel_Select_Team.SetActive(true);
            }
            else if (!net_check && (sandoogh_in_loadPrimaryData.getTime_date_ok_state == 2 || sandoogh_in_loadPrimaryData.Read_sandoogh_state == 2 || option_in_loadPrimaryData.Read_game_state == 2))
            {
                // A second read failing in the same round does not reopen the panel.
                net_check = true;
                Panel_net_check.SetActive(true);
            }
        }

        public void connect_to_server_load_data()
        {
           
                // A first press makes the counter 2, so a lone time failure is retried. The next
                // press makes it 3, and the time read is then given up.
                try_counter++;
                Panel_net_check.SetActive(false);
            
                   // The chain matches exact combinations of 1s and 2s. If any state is still 0,
                   // no branch matches: nothing is re-run, the latches clear, and Update reopens
                   // the panel on the next frame while a failure remains at 2.
                   if (sandoogh_in_loadPrimaryData.getTime_date_ok_state == 2 && sandoogh_in_loadPrimaryData.Read_sandoogh_state == 1 && option_in_loadPrimaryData.Read_game_state == 1)
                   {
                        if (try_counter< 3) 
                        {
                              sandoogh_in_loadPrimaryData.getTime_date_from_server();
                        }
                        else
                        {
                            // Giving up marks the time read as done and sets OptionGen.timeServer
                            // to the local clock's millisecond part (0 to 999), so Update can move
                            // on.
                            sandoogh_in_loadPrimaryData.getTime_date_ok_state = 1;
                            OptionGen.timeServer = System.DateTime.Now.Millisecond.ToString();
                        }
                   }
                   else if (sandoogh_in_loadPrimaryData.getTime_date_ok_state == 1 && sandoogh_in_loadPrimaryData.Read_sandoogh_state == 2 && option_in_loadPrimaryData.Read_game_state == 1)
                   {
                       sandoogh_in_loadPrimaryData.Read_sandooghha();
                   }
                   else if (sandoogh_in_loadPrimaryData.getTime_date_ok_state == 1 && sandoogh_in_loadPrimaryData.Read_sandoogh_state == 1 && option_in_loadPrimaryData.Read_game_state == 2)
                   {
                       option_in_loadPrimaryData.Read_Game_Properties();
                   }
                   else if (sandoogh_in_loadPrimaryData.getTime_date_ok_state == 2 && sandoogh_in_loadPrimaryData.Read_sandoogh_state == 2 && option_in_loadPrimaryData.Read_game_state == 1)
                   {
                       // When the time read fails together with another read, it is re-run without
                       // consulting try_counter.
                       sandoogh_in_loadPrimaryData.getTime_date_from_server();
                       sandoogh_in_loadPrimaryData.Read_sandooghha();
                   }
                   else if (sandoogh_in_loadPrimaryData.getTime_date_ok_state == 1 && sandoogh_in_loadPrimaryData.Read_sandoogh_state == 2 && option_in_loadPrimaryData.Read_game_state == 2)
                   {

                       sandoogh_in_loadPrimaryData.Read_sandooghha();
                       option_in_loadPrimaryData.Read_Game_Properties();
                   }

                   else if (sandoogh_in_loadPrimaryData.getTime_date_ok_state == 2 && sandoogh_in_loadPrimaryData.Read_sandoogh_state == 1 && option_in_loadPrimaryData.Read_game_state == 2)
                   {
                       sandoogh_in_loadPrimaryData.getTime_date_from_server();
                       sandoogh_in_loadPrimaryData.Read_sandooghha();
                       option_in_loadPrimaryData.Read_Game_Properties();
                   }
                   else if (sandoogh_in_loadPrimaryData.getTime_date_ok_state == 2 && sandoogh_in_loadPrimaryData.Read_sandoogh_state == 2 && option_in_loadPrimaryData.Read_game_state == 2)
                   {
                       sandoogh_in_loadPrimaryData.getTime_date_from_server();
                       sandoogh_in_loadPrimaryData.Read_sandooghha();
                       option_in_loadPrimaryData.Read_Game_Properties();
                   }

                   // Clearing both latches lets Update act on the re-run reads, including
                   // reopening the panel on a new failure.
                   load_ok = false;
                   net_check = false;
           
        }

        

    }

}
