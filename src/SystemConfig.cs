/*
 * A lazily created single instance that exposes read-only settings: debug mode, which is false,
 * and a level limit of 5.
 */
using LitJson;
using UnityEngine;

public class SystemConfig
{
	private static SystemConfig myinstance;

	private bool modeDebug;

	private int maxLevels = 5;
	
	public SystemConfig()
	{
	}
	public static SystemConfig getInstance(){
		if (myinstance == null) {
						myinstance = new SystemConfig ();
				}
				return myinstance;
	}


	public bool ModeDebug {get { return modeDebug; }}

	public int MaxLevels {get { return maxLevels; }}
}
