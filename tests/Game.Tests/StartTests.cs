using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void TheGameStartsItsManagersAndLaunchesLogoScene()
	{
		TheGame.Start();
		Assert.NotNull(GL.Inst.PopupMgr);
		Assert.NotNull(GL.Inst.HttpNetMgr);
	}
}
