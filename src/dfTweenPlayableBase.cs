using UnityEngine;

/// <summary>
/// This is the most abstract base class which encapuslates all Tweens, whether
/// part of DaikonForge or Animation groups.
/// </summary>
public abstract class dfTweenPlayableBase : MonoBehaviour
{
	#region Public properties
	
	/// <summary>
	/// This property must be overridden to return the name of the tween being played
	/// </summary>
	public abstract string TweenName { get; set; }

	/// <summary>
	/// This property must be overridden to return true if the Tween is currently playing
	/// </summary>
	public abstract bool IsPlaying { get; }

	#endregion

	#region Abstract methods
	
	/// <summary>
	/// This method must be overridden to begin playing the tween
	/// </summary>
	public abstract void Play();
	
	/// <summary>
	/// This method must be overridden to halt a tween in progress
	/// </summary>
	public abstract void Stop();
	
	/// <summary>
	/// This method must be overridden to reset all values for the Tween to their
	/// initial values
	/// </summary>
	public abstract void Reset();

	#endregion

	#region Public methods

	/// <summary>
	/// These set the MonoBehaviour enabled flag, so Unity stops or resumes this component's
	/// per-frame callbacks.
	/// </summary>
	public void Enable()
	{
		this.enabled = true;
	}

	public void Disable()
	{
		this.enabled = false;
	}

	/// <summary>
	/// The tween name goes first so several tweens on one object can be told apart; a null
	/// TweenName adds nothing before the separator.
	/// </summary>
	public override string ToString()
	{
		return this.TweenName + " - " + base.ToString();
	}

	#endregion
}
