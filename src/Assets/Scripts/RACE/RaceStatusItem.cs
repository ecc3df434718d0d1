/*
 * Base class for the race states. Each state holds the manager and the state to switch to next,
 * and every hook does nothing by default.
 */
using UnityEngine;

public class RaceStatusItem
{
	protected RaceManager raceManager;
    protected RaceStatus myStatus;
    public RaceStatusItem(RaceManager manager, RaceStatus value)
    {
		raceManager = manager;
        myStatus = value;
    }

    /// <summary>
    /// myStatus is the following state, not this state's own value.
    /// </summary>
    protected void MoveStatusNext()
    {
        raceManager.SwitchStatus(myStatus);
    }

	public virtual void Enter(RaceStatus previous)
    {

    }
    public virtual void Leave(RaceStatus next)
    {

    }
    public virtual void Update()
    {

    }

    public virtual void Suspend()
    {
    }

    public virtual bool IsSuspended()
    {
        return false;
    }

    public virtual void Continue()
    { 
    
    }
}
