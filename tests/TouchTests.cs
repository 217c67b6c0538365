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

		Touch(TouchPhase.Began, 2.5f, 0);
		Engine.Step(0.02f);
		Assert.Equal(new Vector3(0, 0, 3), drag.transform.position);

		Touch(TouchPhase.Moved, 0.3125f, -0.3125f);
		Engine.Step(0.02f);
		Assert.Equal(new Vector3(0.3125f, -0.3125f, 0), drag.transform.position);
	}
}
