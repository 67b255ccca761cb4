// Title-scene jobs J1-J9, from the program's start.
using UnityEngine;
using Xunit;

namespace Tests
{
	public class TitleTests
	{
		[Fact]
		public void J1_VersionCheckShowsTitleAndNotice()
		{
			using (Harness game = new Harness())
			{
				string shown = game.Do("wait 4", "show");
				Assert.Contains("Button_SignUp(Clone)", shown);
				Assert.Contains("Welcome to the island!", shown);
			}
		}
	}
}
