/*
 * Same shape as GameFinishEvent_for_haftegi, under the event name GameFinish_new. It pairs the
 * event with its own leaderboard class, whose static id carries the LeaderboardId attribute.
 */
using Backtory.Core.Public;
using System;
using UnityEngine;

public class GameFinishEvent_new  : BacktoryGameEvent
{ 
[EventName]  
public static String eventName = "GameFinish_new"; 


	[FieldName("Cup")]  
	public int CupValue { get; set; } 

	[FieldName("Tajrobe")]  
	public int TajrobeinValue { get; set; } 

	[FieldName("Avator")]  
	public int AvatorinValue { get; set; } 
	public GameFinishEvent_new(int cupValue, int tajrobeinValue, int avatorinValue)
	{
		CupValue = cupValue; 
		TajrobeinValue = tajrobeinValue; 
		AvatorinValue = avatorinValue; 
	} 
} 

/// <summary>
/// Differs from TopPlayersLeaderBoard_haftegi only in the value of its static id.
/// </summary>
public class TopPlayersLeaderBoard  : BacktoryLeaderBoard
{ 
[LeaderboardId]
public static String id = "YOUR_LEADERBOARD_ID"; 
} 
