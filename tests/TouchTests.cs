/*
 * Tests touch dragging by feeding fake touches, stepping the engine and checking where the dragged
 * object ends up. A drag only starts from a touch on the object, and it stops when the touch ends
 * or the object hits something.
 */
using System;
using UnityEngine;
using Xunit;

public class TouchDragTests : GameTest
{
	[Fact]
	public void MovesToAFirstTouchOnItsBoxOnly()
	{
		TouchDrag drag = Make<TouchDrag>();
		drag.gameObject.AddComponent<BoxCollider2D>();
		drag.transform.position = new Vector3(0, 0, 3);

		// A touch beginning at (2.5, 0), away from the box, leaves it at z 3.
		Touch(TouchPhase.Began, 2.5f, 0);
		Engine.Step(0.02f);
		Assert.Equal(new Vector3(0, 0, 3), drag.transform.position);

		// A moving touch over the box pulls it to the finger, and z drops from 3 to 0.
		Touch(TouchPhase.Moved, 0.3125f, -0.3125f);
		Engine.Step(0.02f);
		Assert.Equal(new Vector3(0.3125f, -0.3125f, 0), drag.transform.position);
	}
}

public class swipeTests : GameTest
{
	[Fact]
	public void AMovingTouchOnGmsTagSetsGmToTheFingerAndLogsTheHit()
	{
		BoxCollider box = Make<BoxCollider>("gm", "s4");
		box.gameObject.AddComponent<swipe>().gm = box.gameObject;
		Touch(TouchPhase.Moved, 0.3125f, 0.3125f, 3, 4);
		string log = Log(() => Engine.Step(0.02f));
		Assert.Equal(new Vector3(0.3125f, 0.3125f, 0), box.transform.position);
		// The log must name the hit object's tag, "s4".
		Assert.Contains("h1:s4", log);
	}
}

public class swipe2dTests : GameTest
{
	[Theory]
	[InlineData(typeof(swipe2d))]
	[InlineData(typeof(swipe2d1))]
	public void DragsGmToTheFingerFromATouchBegunOnItUntilItEndsOrCollides(Type script)
	{
		GameObject gm = Make<BoxCollider2D>("gm", "s4").gameObject;
		gm.AddComponent<Rigidbody2D>();
		// The script type is a parameter, so its public gm field is set through reflection.
		script.GetField("gm").SetValue(gm.AddComponent(script), gm);
		Make<BoxCollider2D>("wall", "wall", 2.5f);
		Touch(TouchPhase.Began, 0, 0);
		Engine.Step(0.02f);
		Touch(TouchPhase.Moved, 0.3125f, 0.3125f);
		Engine.Step(0.02f);
		Assert.Equal(new Vector3(0.3125f, 0.3125f, 0), gm.transform.position);

		// After Ended, moves are ignored. A touch begun on the wall at (2.5, 0) does not grab gm
		// either, so gm stays put.
		Touch(TouchPhase.Ended, 0.3125f, 0.3125f);
		Engine.Step(0.02f);
		Touch(TouchPhase.Moved, 0.625f, 0.625f);
		Engine.Step(0.02f);
		Touch(TouchPhase.Began, 2.5f, 0);
		Engine.Step(0.02f);
		Touch(TouchPhase.Moved, 0.625f, 0.625f);
		Engine.Step(0.02f);
		Assert.Equal(new Vector3(0.3125f, 0.3125f, 0), gm.transform.position);

		Make<BoxCollider2D>("block", "Untagged", 0, -2.5f);
		Touch(TouchPhase.Began, 0.3125f, 0.3125f);
		Engine.Step(0.02f);
		Touch(TouchPhase.Moved, 0, -1.875f);
		// Two physics frames let gm reach the block at (0, -2.5) and collide, which destroys the
		// block and ends the drag at (0, -1.875).
		Run(0.04f);
		Assert.Null(GameObject.Find("block"));
		Touch(TouchPhase.Moved, 0.625f, 0.625f);
		Engine.Step(0.02f);
		Assert.Equal(new Vector3(0, -1.875f, 0), gm.transform.position);
	}
}
