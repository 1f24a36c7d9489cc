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


        int try_counter=1;


        int step_loadPrimaryData;
        bool load_ok;
        bool net_check;

        // Use this for initialization
        void Start()
        {
            print("k");
            sandoogh_in_loadPrimaryData.getTime_date_ok_state = 0;
            sandoogh_in_loadPrimaryData.Read_sandoogh_state = 0;
            option_in_loadPrimaryData.Read_game_state = 0;
            
                sandoogh_in_loadPrimaryData.getTime_date_from_server();
                sandoogh_in_loadPrimaryData.Read_sandooghha();
                option_in_loadPrimaryData.Read_Game_Properties();
                option_in_loadPrimaryData.Read_Option();
            

        }

        public void connect_to_server_load_data()
        {
           
                try_counter++;
                Panel_net_check.SetActive(false);
            
                   if (sandoogh_in_loadPrimaryData.getTime_date_ok_state == 2 && sandoogh_in_loadPrimaryData.Read_sandoogh_state == 1 && option_in_loadPrimaryData.Read_game_state == 1)
                   {
                        if (try_counter< 3) 
                        {
                              sandoogh_in_loadPrimaryData.getTime_date_from_server();
                        }
                        else
                        {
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

                   load_ok = false;
                   net_check = false;
           
        }

        

    }

}
