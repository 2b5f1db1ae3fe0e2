using System;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// Behaviour when a pool is asked for more objects than it allows.
/// </summary>
[System.Serializable]
public enum PoolExceededMode
{
	Ignore = 0,
	// gracefully ignores pre-seeding or spawning more than the alloted amount
	StopSpawning = 1,
	// stops spawning objects beyond the allowed amount
	ReUse = 2		// recycles the least recently spawned object
}

/// <summary>
/// Progress state of a level group.
/// </summary>
public enum SMGroupStatus
{
	New = 0,
	// Level hasn't been visited before
	Open = 1,
	// Level can be visited but hasn't been visited yet
	Visited = 2,
	// Level has been visited but not completed
	Done// Level has been completed
}

/// <summary>
/// Source of the workflow configuration: the list of levels, groups and screens, and what to load
/// after a group or after the last level.
/// </summary>
public interface SMIConfigurationAdapter
{
	#region Properties
	string Name
	{
		get;
	}
	
	string[] Levels
	{
		get;
	}
	
	string[] Groups
	{
		get;
	}
	
	string[] Screens
	{
		get;
	}
	
	string FirstScreen
	{
		get;
	}
	
	string FirstScreenAfterLastLevel
	{
		get;
	}
	
	SMWorkflowActionType ActionAfterGroup
	{
		get;
	}
	
	string FirstScreenAfterGroup
	{
		get;
	}
	#endregion
	
	#region Methods
	string[] GetLevelsInGroup(string groupId);
	string GetGroupOfLevel(string levelId);
	bool LevelExists(string levelId);
	bool GroupExists(string groupId);
	#endregion
}

/// <summary>
/// Saved level and group progress.
/// </summary>
public interface SMILevelProgress
{
	#region Indexer
	[System.Obsolete("Replaced by SetLevelStatus and GetLevelStatus with Scene Manager 1.4.0")]
	SMLevelStatus this [string levelId]{ get; set; }
	#endregion
	
	#region Properties
	string LastLevelId{ get; set; }

	string CurrentLevelId{ get; set; }
	
	bool HasPlayed{ get; }
	#endregion
	
	#region Methods
	void ResetLastLevel();
	SMGroupStatus GetGroupStatus(string groupId);
	void SetGroupStatus(string groupId, SMGroupStatus groupStatus);
	SMLevelStatus GetLevelStatus(string levelId);
	void SetLevelStatus(string levelId, SMLevelStatus levelStatus);
	#endregion
}

/// <summary>
/// Progress state of a single level.
/// </summary>
public enum SMLevelStatus
{
	New = 0,
	// Level hasn't been visited before
	Open = 1,
	// Level can be visited but hasn't been visited yet
	Visited = 2,
	// Level has been visited but not completed
	Done// Level has been completed
}

public enum SMTransitionState
{
	In,
	Out,
	Hold,
	Prefetch
}

public enum SMWorkflowActionType
{
	LoadNextLevel,
	LoadScreen
}

namespace AnimationOrTween
{
	/// <summary>
	/// Direction of a tween. The sign gives the direction, and 0 switches to the opposite
	/// direction.
	/// </summary>
	public enum Direction
	{
		Reverse = -1, 
		Toggle = 0,
		Forward = 1,
	}
}

namespace AnimationOrTween
{
	/// <summary>
	/// Whether to disable the target after the tween finishes. The sign matches the Direction that
	/// triggers it.
	/// </summary>
	public enum DisableCondition
	{
		DisableAfterReverse = -1, 
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}

namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}

namespace AnimationOrTween
{
	/// <summary>
	/// UI events that can start a tween. The True and False variants fire only on that state.
	/// </summary>
	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
