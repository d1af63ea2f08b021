/*
 * Checks that the user's progress survives a save and an engine reset, and that a missing,
 * truncated or partial save leaves the defaults in place. It also checks the arithmetic of the
 * tween components and the MiniJson string extensions directly, without loading a scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DataTests : GameTest
{
	[Fact]
	public void ProgressSavedIsRestoredAtTheNextStart()
	{
		Scenes.Start(Scenes.First);
		User.setName("Ana");
		User.setScore(1200);
		User.setBestScore(3000);
		User.setCoints(42);
		User.setWeapon2Unlock(true);
		User.setLevelUnlock(4);
		GameControl.getInstance().SaveData();
		// Every value asserted below was set before this reset, so each one has to come back from
		// the saved data.
		Engine.Reset();
		Scenes.Start(Scenes.First);
		// Weapon 1 is never unlocked above, so false here shows that a flag left unset keeps its
		// default.
		Assert.Equal(new object[] { "Ana", 1200, 3000, 42, false, true, 4 }, new object[] { User.getName(), User.getScore(), User.getBestScore(),
			User.getCoints(), User.getWeapon1Unlock(), User.getWeapon2Unlock(), User.getLevelUnlock() });
	}

	/// <summary>
	/// Covers no save, JSON cut off mid-value, and valid JSON holding only Score: the level always
	/// stays 1 and the name empty, and only the third case changes the score, to 25.
	/// </summary>
	[Theory]
	[InlineData(null)]
	[InlineData("{\"Score\":")]
	[InlineData("{\"Score\":25}")]
	public void NoBrokenOrPartialSaveKeepsTheDefaults(string save)
	{
		if (save != null) Save(save);
		Scenes.Start(Scenes.First);
		Assert.Equal(1, User.getLevelUnlock());
		Assert.Equal("", User.getName());
		Assert.Equal(save == "{\"Score\":25}" ? 25 : 0, User.getScore());
	}

	[Fact]
	public void TweensEvaluateAndOffset()
	{
		var go = new GameObject("tweens");
		// Halfway from (0,0) to (10,20) gives (5,10), and offset adds component by component:
		// (1,2)+(2,3)=(3,5).
		Assert.Equal(new Vector2(5, 10), go.AddComponent<dfTweenVector2>().evaluate(new Vector2(0, 0), new Vector2(10, 20), 0.5f));
		Assert.Equal(new Vector2(3, 5), go.GetComponent<dfTweenVector2>().offset(new Vector2(1, 2), new Vector2(2, 3)));
		Assert.Equal(new Vector3(2, 4, 6), go.AddComponent<dfTweenVector3>().evaluate(Vector3.zero, new Vector3(4, 8, 12), 0.5f));
		Assert.Equal(new Vector4(1, 2, 3, 4), go.AddComponent<dfTweenVector4>().offset(new Vector4(1, 1, 1, 1), new Vector4(0, 1, 2, 3)));
		// A quarter of the way from 0 to 4 gives 1 in every component.
		Assert.Equal(new Vector4(1, 1, 1, 1), go.GetComponent<dfTweenVector4>().evaluate(new Vector4(0, 0, 0, 0), new Vector4(4, 4, 4, 4), 0.25f));
		var rotation = go.AddComponent<dfTweenRotation>();
		// The midpoint of 350° and 10° is 0°, the identity rotation, whose w is ±1, which means
		// the short 20° arc was taken. Abs is used because q and -q stand for the same rotation.
		Quaternion half = rotation.evaluate(Quaternion.Euler(0, 0, 350), Quaternion.Euler(0, 0, 10), 0.5f);
		Assert.Equal(1f, System.Math.Abs(half.w), 3);
		Vector3 both = rotation.offset(Quaternion.Euler(0, 0, 30), Quaternion.Euler(0, 0, 60)).eulerAngles;
		Assert.Equal(90f, both.z, 3);
		// 300° toward 200° at t=0.3 gives 300 - 0.3·100 = 270°.
		Assert.Equal(270f, rotation.evaluate(Quaternion.Euler(0, 0, 300), Quaternion.Euler(0, 0, 200), 0.3f).eulerAngles.z, 2);
	}

	[Fact]
	public void MiniJsonExtensionsEncodeAndDecode()
	{
		var table = new Hashtable { { "name", "Ana" }, { "score", 5 } };
		Hashtable back = table.toJson().hashtableFromJson();
		Assert.Equal("Ana", back["name"]);
		// Numbers decode as double, so the integer 5 comes back as 5.0.
		Assert.Equal(5.0, back["score"]);
		Assert.Equal("{\"a\":\"b\"}", new Dictionary<string, string> { { "a", "b" } }.toJson());
		Assert.Equal(new ArrayList { 1.0, "x", true }, "[1,\"x\",true]".arrayListFromJson());
		// JSON of the wrong top-level kind gives null, just as text that isn't JSON does.
		Assert.Null("[1,2]".hashtableFromJson());
		Assert.Null("{\"a\":1}".arrayListFromJson());
		Assert.Null("not json".hashtableFromJson());
	}
}
