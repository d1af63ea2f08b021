using UnityEngine;

using System.Security.Cryptography;

/// <summary>
/// A plain class holding a private GameControl field, with an empty constructor.
/// </summary>
public class PlayerDataController
{
	private GameControl gamecontrol;

	public PlayerDataController()
	{

	}
}
