/*
 * Picks an integer outcome and stores it in Total_script.amalkardEnemy, where the file's own
 * comments mark 3 as goal and 1 and 2 as the two other outcomes. The choice is made once in Start
 * from values shared on total_script: aval_karbar, khusheSub_result, randFisnish_karbar, and how
 * tedadGoal_karbar compares with tedadGoal_ES. Some cases fix the outcome and others roll
 * Random.Range, whose integer upper bound is exclusive. When playWithEnemy is set,
 * set_difficulty_shootESI on a pe_es component is called after whichever branch was taken.
 */
using UnityEngine;
using UnityEngine.UI;

public class result_khushe : MonoBehaviour {
    total_script Total_script;

    /// <summary>
    /// Scratch values for the two rolls: shans_goalzadan decides whether 3 is set, then
    /// nahve_goalNazadan picks 1 or 2. Each is assigned before every read, so the starting value of
    /// 1 is never used.
    /// </summary>
    int shans_goalzadan = 1;
    int nahve_goalNazadan = 1;

    void Start()
    {
        // The total_script values used below are read only here, so they must already be set when
        // this component starts.
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        
        // When playWithEnemy is false nothing runs: amalkardEnemy keeps its earlier value and
        // set_difficulty_shootESI is not called.
        if (Total_script.playWithEnemy) { //zarbe penaldi
            // Top-level split: aval_karbar true uses the first tree and false uses the second.
            // Inside each, khusheSub_result equal to 1 selects its own table keyed by
            // randFisnish_karbar.
            if (Total_script.aval_karbar)    // zarbe aval  
            {
                // In this table, for any randFisnish_karbar of 1 or more, a tedadGoal_karbar
                // greater than tedadGoal_ES always ends in 3 without a roll. A randFisnish_karbar
                // of 0 or below matches no case.
                if (Total_script.khusheSub_result == 1) {
                   
                        if (Total_script.randFisnish_karbar == 1) {
                                // Example: with randFisnish_karbar 1 and goals 3 against 2,
                                // amalkardEnemy becomes 3 with no roll; at 2 against 2 or 1
                                // against 2, the roll below decides.
                                if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                                    Total_script.amalkardEnemy =3;  // goal

                            }
                                else {
                                    // Range(1, 3) returns 1 or 2, so shans_goalzadan == 1 sets 3
                                    // half the time; the other half goes to a second even roll,
                                    // giving 25% each for 1 and 2.
                                    shans_goalzadan = Random.Range(1, 3);
                                    if (shans_goalzadan == 1) {
                                        Total_script.amalkardEnemy =3;  // goal
                                    }
                                    else {
                                        // Every failed first roll in the file is followed by this
                                        // same roll: Range(1, 3) gives 1 or 2 at equal odds, and
                                        // that value is written straight into amalkardEnemy.
                                        nahve_goalNazadan = Random.Range(1, 3);//if minues dominatescript hit u
                                        if (nahve_goalNazadan == 1) {
                                            Total_script.amalkardEnemy =1;  //minues
                                    }
                                        else {
                                            Total_script.amalkardEnemy =2;  // Dominte Hit  goalpost
                                    }


                                    }
                                }

                        }
                        else if (Total_script.randFisnish_karbar == 2) {
                            // randFisnish_karbar 2 with tedadGoal_karbar behind: Range(1, 4) gives
                            // 1, 2 or 3, and only 2 sets 3, a one-in-three chance.
                            if (Total_script.tedadGoal_karbar < Total_script.tedadGoal_ES) {
                                shans_goalzadan = Random.Range(1, 4);
                                if (shans_goalzadan == 2) {
                                    Total_script.amalkardEnemy =3;  // goal
                                }
                                else {
                                    nahve_goalNazadan = Random.Range(1, 3); //if minues dominatescript hit u
                                    if (nahve_goalNazadan == 1) {
                                        Total_script.amalkardEnemy =1;  //minues
                                    }
                                    else {
                                        Total_script.amalkardEnemy =2;   //Dominte Hit  goalpost
                                    }
                                }
                            }
                            else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES) {
                                // Tie at randFisnish_karbar 2: Range(1, 3) == 2 makes 3 a 50%
                                // outcome, and 1 and 2 get 25% each.
                                shans_goalzadan = Random.Range(1, 3);
                                if (shans_goalzadan == 2) {
                                    Total_script.amalkardEnemy =3;  // goal
                                }
                                else {
                                    nahve_goalNazadan = Random.Range(1, 3);//if minues dominatescript hit u
                                    if (nahve_goalNazadan == 1) {
                                        Total_script.amalkardEnemy =1;  //minues
                                    }
                                    else {
                                        Total_script.amalkardEnemy =2;  // Dominte Hit  goalpost
                                    }


                                }
                            }
                            else if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                                Total_script.amalkardEnemy =3;  // goal
                            }
                        }
                        else if (Total_script.randFisnish_karbar == 3) {
                            // At randFisnish_karbar 3, being behind gets a 50% roll, higher than
                            // the one-in-three used at 2 for the same score state.
                            if (Total_script.tedadGoal_karbar < Total_script.tedadGoal_ES) {
                                shans_goalzadan = Random.Range(1, 3);
                                if (shans_goalzadan == 2) {
                                    Total_script.amalkardEnemy =3;  // goal
                                }
                                else {
                                    nahve_goalNazadan = Random.Range(1, 3); //if minues dominatescript hit u
                                    if (nahve_goalNazadan == 1) {
                                        Total_script.amalkardEnemy =1;  //minues
                                    }
                                    else {
                                        Total_script.amalkardEnemy =2;   //Dominte Hit  goalpost
                                    }
                                }
                            }
                            else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES) {
                                // Tie at randFisnish_karbar 3: Range(1, 4) gives 1 to 3, and
                                // shans_goalzadan >= 2 sets 3 two times in three.
                                shans_goalzadan = Random.Range(1, 4);
                                if (shans_goalzadan >= 2) {
                                    Total_script.amalkardEnemy =3;  // goal
                                }
                                else {
                                    nahve_goalNazadan = Random.Range(1, 3);//if minues dominatescript hit u
                                    if (nahve_goalNazadan == 1) {
                                        Total_script.amalkardEnemy =1;  //minues
                                    }
                                    else {
                                        Total_script.amalkardEnemy =2;  // Dominte Hit  goalpost
                                    }


                                }
                            }
                            else if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                                Total_script.amalkardEnemy =3;  // goal
                            }
                        }
                        else if (Total_script.randFisnish_karbar == 4) {
                            // randFisnish_karbar 4 and 5 handle only leading and tied scores. With
                            // tedadGoal_karbar behind, no branch matches and amalkardEnemy is left
                            // as it was.
                            if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                                Total_script.amalkardEnemy =3;  // goal
                            }
                            else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES) {
                                // Range(1, 11) gives 1 to 10, so shans_goalzadan <= 4 is a 40%
                                // chance of 3; the other 60% splits into 30% for 1 and 30% for 2.
                                shans_goalzadan = Random.Range(1, 11);
                                if (shans_goalzadan <= 4) {
                                    Total_script.amalkardEnemy =3;  // goal
                                }
                                else {
                                    nahve_goalNazadan = Random.Range(1, 3);//if minues dominatescript hit u
                                    if (nahve_goalNazadan == 1) {
                                        Total_script.amalkardEnemy =1;  //minues
                                    }
                                    else {
                                        Total_script.amalkardEnemy =2;  // Dominte Hit  goalpost
                                    }
                                }
                            }
                        }
                        else if (Total_script.randFisnish_karbar == 5) {
                            if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                                Total_script.amalkardEnemy =3;  // goal
                            }
                            else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES) {
                                // Tie at randFisnish_karbar 5: values 1 to 7 of 10 set 3, a 70%
                                // chance, leaving 15% each for 1 and 2.
                                shans_goalzadan = Random.Range(1, 11);
                                if (shans_goalzadan <= 7) {
                                    Total_script.amalkardEnemy =3;  // goal
                                }
                                else {
                                    nahve_goalNazadan = Random.Range(1, 3);//if minues dominatescript hit u
                                    if (nahve_goalNazadan == 1) {
                                        Total_script.amalkardEnemy =1;  //minues
                                    }
                                    else {
                                        Total_script.amalkardEnemy =2;  // Dominte Hit  goalpost
                                    }
                                }
                            }
                        }
                        else if (Total_script.randFisnish_karbar >= 6) {
                            // Any randFisnish_karbar of 6 or more gives 3 whatever the score.
                            Total_script.amalkardEnemy =3;  // goal
                        }
                    

                }
                else if (Total_script.randFisnish_karbar == 1) {
                    // aval_karbar true with khusheSub_result not 1, randFisnish_karbar 1: a lead
                    // gives a one-in-three chance of 3, since only a roll of 2 out of 1 to 3
                    // counts. A tie or deficit goes to the else and never gives 3, only 1 or 2 at
                    // even odds.
                    if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                        shans_goalzadan = Random.Range(1, 4);
                        if (shans_goalzadan == 2) {
                            Total_script.amalkardEnemy =3;  // goal
                        }
                        else {
                            nahve_goalNazadan = Random.Range(1, 3);
                            if (nahve_goalNazadan == 1) {
                                Total_script.amalkardEnemy =1;  //minues
                            }
                            else {
                                Total_script.amalkardEnemy =2;   // hit ostoon
                            }
                        }
                    }
                    else {
                        nahve_goalNazadan = Random.Range(1, 3);
                        if (nahve_goalNazadan == 1) {
                            Total_script.amalkardEnemy =1;  //minues
                        }
                        else {
                            Total_script.amalkardEnemy =2;   // hit ostoon
                        }
                    }

                }
                else if (Total_script.randFisnish_karbar == 2) {
                    // randFisnish_karbar 2 tests exact margins. A lead of exactly 2 gives 3, a
                    // lead of exactly 1 gives 50%, and a tie or deficit gives only 1 or 2. A lead
                    // of 3 or more matches no branch and leaves amalkardEnemy unchanged. Example:
                    // 4 against 2 equals tedadGoal_ES + 2, so 3 is set.
                    if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES + 2) {
                        Total_script.amalkardEnemy =3;  // goal
                    }
                    else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES + 1) {
                        shans_goalzadan = Random.Range(1, 3);
                        if (shans_goalzadan == 2)
                            Total_script.amalkardEnemy =3;  // goal
                        else {
                            nahve_goalNazadan = Random.Range(1, 3);
                            if (nahve_goalNazadan == 1) {
                                Total_script.amalkardEnemy =1;
                            }
                            else {
                                Total_script.amalkardEnemy =2;
                            }
                        }
                    }
                    else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES) {
                        nahve_goalNazadan = Random.Range(1, 3);
                        if (nahve_goalNazadan == 1) {
                            Total_script.amalkardEnemy =1;
                        }
                        else {
                            Total_script.amalkardEnemy =2;
                        }

                    }
                    else if (Total_script.tedadGoal_karbar < Total_script.tedadGoal_ES) {
                        nahve_goalNazadan = Random.Range(1, 3);
                        if (nahve_goalNazadan == 1) {
                            Total_script.amalkardEnemy =1;
                        }
                        else {
                            Total_script.amalkardEnemy =2;
                        }

                    }
                }
                else if (Total_script.randFisnish_karbar == 3) {
                    // randFisnish_karbar 3: being behind never gives 3. A tie gives 3 only when
                    // Range(1, 11) returns exactly 7, a 10% chance, and a lead gives 3 on 1 to 4,
                    // which is 40%.
                    if (Total_script.tedadGoal_karbar < Total_script.tedadGoal_ES) {
                        nahve_goalNazadan = Random.Range(1, 3);
                        if (nahve_goalNazadan == 1) {
                            Total_script.amalkardEnemy =1;
                        }
                        else {
                            Total_script.amalkardEnemy =2;
                        }

                    }
                    else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES) {
                        shans_goalzadan = Random.Range(1, 11);
                        if (shans_goalzadan == 7) {
                            Total_script.amalkardEnemy =3;  // goal
                        }
                        else {
                            nahve_goalNazadan = Random.Range(1, 3);
                            if (nahve_goalNazadan == 1) {
                                Total_script.amalkardEnemy =1;
                            }
                            else {
                                Total_script.amalkardEnemy =2;
                            }

                        }
                    }
                    else if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                        shans_goalzadan = Random.Range(1, 11);
                        if (shans_goalzadan <= 4) {
                            Total_script.amalkardEnemy =3;  // goal
                        }
                        else {
                            nahve_goalNazadan = Random.Range(1, 3);
                            if (nahve_goalNazadan == 1) {
                                Total_script.amalkardEnemy =1;
                            }
                            else {
                                Total_script.amalkardEnemy =2;
                            }

                        }
                    }
                }
                else if (Total_script.randFisnish_karbar == 4) {
                    // randFisnish_karbar 4: a lead gives 3 on 1 to 6 of 10 (60%), a tie never
                    // gives 3, and a deficit matches no branch.
                    if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                        shans_goalzadan = Random.Range(1, 11);
                        if (shans_goalzadan <= 6) {
                            Total_script.amalkardEnemy =3;  // goal
                        }
                        else {
                            nahve_goalNazadan = Random.Range(1, 3);
                            if (nahve_goalNazadan == 1) {
                                Total_script.amalkardEnemy =1;
                            }
                            else {
                                Total_script.amalkardEnemy =2;
                            }

                        }
                    }
                    else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES) {
                        nahve_goalNazadan = Random.Range(1, 3);
                        if (nahve_goalNazadan == 1) {
                            Total_script.amalkardEnemy =1;
                        }
                        else {
                            Total_script.amalkardEnemy =2;
                        }
                    }
                }
                else if (Total_script.randFisnish_karbar == 5) {
                    // randFisnish_karbar 5 has the same shape as 4 with a lower lead chance of 1
                    // to 3 of 10 (30%). A tie gives only 1 or 2, and a deficit leaves the value
                    // unchanged.
                    if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                        shans_goalzadan = Random.Range(1, 11);
                        if (shans_goalzadan <= 3) {
                            Total_script.amalkardEnemy =3;  // goal
                        }
                        else {
                            nahve_goalNazadan = Random.Range(1, 3);
                            if (nahve_goalNazadan == 1) {
                                Total_script.amalkardEnemy =1;
                            }
                            else {
                                Total_script.amalkardEnemy =2;
                            }

                        }
                    }
                    else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES) {
                        nahve_goalNazadan = Random.Range(1, 3);
                        if (nahve_goalNazadan == 1) {
                            Total_script.amalkardEnemy =1;
                        }
                        else {
                            Total_script.amalkardEnemy =2;
                        }
                    }
                }
                else if (Total_script.randFisnish_karbar >= 6) {
                    // 6 or more gives 3 here, as in the other tables; 0 and below set nothing.
                    Total_script.amalkardEnemy =3;  // goal
                }
            }
            else if( Total_script.khusheSub_result == 1) {
                   
                    // aval_karbar false with khusheSub_result 1: this is the only table with a
                    // case for randFisnish_karbar 0. That case sets 3 on 1 to 7 of 10 (70%)
                    // without looking at the score.
                    if (Total_script.randFisnish_karbar == 0) {
                        shans_goalzadan = Random.Range(1, 11);
                        if (shans_goalzadan <= 7) {
                            Total_script.amalkardEnemy =3;  // goal
                        }
                        else {
                            nahve_goalNazadan = Random.Range(1, 3);
                            if (nahve_goalNazadan == 1) {
                                Total_script.amalkardEnemy =1;
                            }
                            else {
                                Total_script.amalkardEnemy =2;
                            }

                        }
                    }
                    else if (Total_script.randFisnish_karbar == 1) {
                        // randFisnish_karbar 1: being behind or tied both give a one-in-three
                        // chance (a roll of 2 from 1 to 3), and a lead gives 3 outright.
                        if (Total_script.tedadGoal_karbar < Total_script.tedadGoal_ES) {
                            shans_goalzadan = Random.Range(1, 4);
                            if (shans_goalzadan == 2) {
                                Total_script.amalkardEnemy =3;  // goal
                            }
                            else {
                                nahve_goalNazadan = Random.Range(1, 3);
                                if (nahve_goalNazadan == 1) {
                                    Total_script.amalkardEnemy =1;
                                }
                                else {
                                    Total_script.amalkardEnemy =2;
                                }

                            }
                        }
                        else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES) {
                            shans_goalzadan = Random.Range(1, 4);
                            if (shans_goalzadan == 2) {
                                Total_script.amalkardEnemy =3;  // goal
                            }
                            else {
                                nahve_goalNazadan = Random.Range(1, 3);
                                if (nahve_goalNazadan == 1) {
                                    Total_script.amalkardEnemy =1;
                                }
                                else {
                                    Total_script.amalkardEnemy =2;
                                }

                            }
                        }
                        else if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                            Total_script.amalkardEnemy =3;  //goloooooooooooooooo 
                        }
                    }
                    else if (Total_script.randFisnish_karbar == 2) {
                        // Order matters: the exact tedadGoal_ES + 2 and + 1 margins are tested
                        // before the general greater-than branch. A lead of 2 therefore gives 3
                        // only 20% of the time (1 to 2 of 10) and a lead of 1 only 40% (1 to 4). A
                        // tie or a lead of 3 or more always gives 3, and being behind matches no
                        // branch.
                        if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES + 2) {
                            shans_goalzadan = Random.Range(1, 11);
                            if (shans_goalzadan <= 2) {
                                Total_script.amalkardEnemy =3;  // goal
                            }
                            else {
                                nahve_goalNazadan = Random.Range(1, 3);
                                if (nahve_goalNazadan == 1) {
                                    Total_script.amalkardEnemy =1;
                                }
                                else {
                                    Total_script.amalkardEnemy =2;
                                }

                            }
                        }
                        else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES + 1) {
                            shans_goalzadan = Random.Range(1, 11);
                            if (shans_goalzadan <= 4) {
                                Total_script.amalkardEnemy =3;  // goal
                            }
                            else {
                                nahve_goalNazadan = Random.Range(1, 3);
                                if (nahve_goalNazadan == 1) {
                                    Total_script.amalkardEnemy =1;
                                }
                                else {
                                    Total_script.amalkardEnemy =2;
                                }

                            }
                        }
                        else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES) {
                            Total_script.amalkardEnemy =3;  // goal
                        }
                        else if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                            Total_script.amalkardEnemy =3;  // goal
                        }
                    }
                    else if (Total_script.randFisnish_karbar >= 3) {
                        // Any randFisnish_karbar from 3 up gives 3; negative values match nothing
                        // in this table.
                        Total_script.amalkardEnemy =3;  // goal
                    }
                

            }
            else if (Total_script.randFisnish_karbar == 1) {
               
                    // aval_karbar false with khusheSub_result not 1, randFisnish_karbar 1: there
                    // is no score comparison, just a one-in-three chance of 3.
                    shans_goalzadan = Random.Range(1, 4);
                    if (shans_goalzadan == 2) {
                        Total_script.amalkardEnemy =3;  // goal
                    }
                    else {
                        nahve_goalNazadan = Random.Range(1, 3);
                        if (nahve_goalNazadan == 1) {
                            Total_script.amalkardEnemy =1;
                        }
                        else {
                            Total_script.amalkardEnemy =2;
                        }

                    }
                

            }
            else if (Total_script.randFisnish_karbar == 2) {
                // randFisnish_karbar 2: being behind never gives 3, and a tie gives 3 one time in
                // three. A lead gives 3 when Range(1, 11) returns 6 to 10, five values of ten, so
                // 50%.
                if (Total_script.tedadGoal_karbar < Total_script.tedadGoal_ES) {
                    nahve_goalNazadan = Random.Range(1, 3);
                    if (nahve_goalNazadan == 1) {
                        Total_script.amalkardEnemy =1;
                    }
                    else {
                        Total_script.amalkardEnemy =2;
                    }
                }
                else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES) {
                    shans_goalzadan = Random.Range(1, 4);
                    if (shans_goalzadan == 2) {
                        Total_script.amalkardEnemy =3;  // goal
                    }
                    else {
                        nahve_goalNazadan = Random.Range(1, 3);
                        if (nahve_goalNazadan == 1) {
                            Total_script.amalkardEnemy =1;
                        }
                        else {
                            Total_script.amalkardEnemy =2;
                        }
                    }
                }
                else if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                    shans_goalzadan = Random.Range(1, 11);
                    if (shans_goalzadan >= 6) {
                        Total_script.amalkardEnemy =3;  // goal
                    }
                    else {
                        nahve_goalNazadan = Random.Range(1, 3);
                        if (nahve_goalNazadan == 1) {
                            Total_script.amalkardEnemy =1;
                        }
                        else {
                            Total_script.amalkardEnemy =2;
                        }
                    }
                }
                
            }
            else if (Total_script.randFisnish_karbar == 3) {
                // randFisnish_karbar 3: being behind or tied gives only 1 or 2, while a lead gives
                // 3 on 1 to 5 of 10, which is 50%.
                if (Total_script.tedadGoal_karbar < Total_script.tedadGoal_ES) {
                    nahve_goalNazadan = Random.Range(1, 3);
                    if (nahve_goalNazadan == 1) {
                        Total_script.amalkardEnemy =1;
                    }
                    else {
                        Total_script.amalkardEnemy =2;
                    }
                }
                else if (Total_script.tedadGoal_karbar == Total_script.tedadGoal_ES) {
                    nahve_goalNazadan = Random.Range(1, 3);
                    if (nahve_goalNazadan == 1) {
                        Total_script.amalkardEnemy =1;
                    }
                    else {
                        Total_script.amalkardEnemy =2;
                    }
                }
                else if (Total_script.tedadGoal_karbar > Total_script.tedadGoal_ES) {
                    shans_goalzadan = Random.Range(1, 11);
                    if (shans_goalzadan <= 5) {
                        Total_script.amalkardEnemy =3;  // goal
                    }
                    else {
                        nahve_goalNazadan = Random.Range(1, 3);
                        if (nahve_goalNazadan == 1) {
                            Total_script.amalkardEnemy =1;
                        }
                        else {
                            Total_script.amalkardEnemy =2;
                        }
                    }
                }
            }
            else if (Total_script.randFisnish_karbar == 4) {
                    // randFisnish_karbar 4 and 5 never give 3 in this table; whatever the score,
                    // the outcome is 1 or 2 at even odds.
                    nahve_goalNazadan = Random.Range(1, 3);
                    if (nahve_goalNazadan == 1) {
                        Total_script.amalkardEnemy =1;
                    }
                    else {
                        Total_script.amalkardEnemy =2;
                    }
               
            }
            else if (Total_script.randFisnish_karbar == 5) {
                    nahve_goalNazadan = Random.Range(1, 3);
                    if (nahve_goalNazadan == 1) {
                        Total_script.amalkardEnemy =1;
                    }
                    else {
                        Total_script.amalkardEnemy =2;
                    }
                
            }
            else if (Total_script.randFisnish_karbar >= 6) {
                // 6 or more gives 3; a randFisnish_karbar of 0 or below sets nothing in this
                // table.
                Total_script.amalkardEnemy =3;  // goal
            }
            // Runs after whichever branch was taken, including branches that leave amalkardEnemy
            // unchanged. A pe_es component must sit on the same GameObject, or GetComponent
            // returns null and the call throws.
            GetComponent<pe_es>().set_difficulty_shootESI();
            
        }
    }
}
