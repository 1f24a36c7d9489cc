/*
 * Defines a Backtory game event named GameFinish_haftegi that carries three integer fields, tagged
 * Cup, Tajrobe and Avator. It also defines a leaderboard class whose static id is marked with the
 * LeaderboardId attribute.
 */
using Backtory.Core.Public;
using System;
using UnityEngine;

public class GameFinishEvent_for_haftegi  : BacktoryGameEvent
{
	[EventName]  
	public static String eventName = "GameFinish_haftegi"; 


	[FieldName("Cup")]  
	public int CupValue { get; set; } 

	[FieldName("Tajrobe")]  
	public int TajrobeinValue { get; set; } 

	[FieldName("Avator")]  
	public int AvatorinValue { get; set; } 
	/// <summary>
	/// Sets all three fields at once and stores the values as given, with no range checks.
	/// </summary>
	public GameFinishEvent_for_haftegi(int cupValue, int tajrobeinValue, int avatorinValue)
	{
		CupValue = cupValue; 
		TajrobeinValue = tajrobeinValue; 
		AvatorinValue = avatorinValue; 
	} 
} 

public class TopPlayersLeaderBoard_haftegi  : BacktoryLeaderBoard
{ 
[LeaderboardId]
public static String id = "YOUR_WEEKLY_LEADERBOARD_ID"; 
} 
