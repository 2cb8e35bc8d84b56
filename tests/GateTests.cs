/*
 * Drives the shared scene through the same click lines a user would type and checks what each
 * click shows, opens or logs. run swaps Console.Out for a StringWriter and asserts that every
 * click reached a method. answer multiplies the two shown numbers and picks a matching or
 * non-matching button. The scene and Store are static, so the tests share state and each one
 * reopens the gate it needs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the example's one scene by clicks; kept in one class because the tests capture the console.
/// </summary>
public class GateTests
{
	static readonly ParentGatePopup sGate = Program.sObjects["ParentGatePopup"].mComponents.OfType<ParentGatePopup>().First();

	/// <summary>
	/// The order matches Answer1 to Answer4.
	/// </summary>
	static Text[] answers() => new[] { sGate.mNum3, sGate.mNum4, sGate.mNum5, sGate.mNum6 };

	static bool shown(string name) => Program.sObjects[name].transform.localScale.x > 0f;

	/// <summary>
	/// Sends the clicks and returns what they wrote to the console.
	/// </summary>
	static string run(params string[] clicks)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			foreach (string line in clicks)
			{
				Assert.True(Program.click(line), line);
			}
		}
		finally
		{
			// Restored even when a click assertion throws, so later output does not go to this
			// writer.
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>
	/// The click on a right (or wrong) answer, found as a parent would from the two numbers shown.
	/// </summary>
	static string answer(bool right)
	{
		int total = int.Parse(sGate.mNum1.text) * int.Parse(sGate.mNum2.text);
		// FindIndex takes the first hit, so a wrong answer clicks the first non-product. For
		// example, 3 x 4 with answers 10 12 7 15 gives Answer2 when right and Answer1 when wrong.
		// With no hit the index is -1, giving Answer0, which click rejects and run's assertion
		// fails.
		return "Answer" + (Array.FindIndex(answers(), t => (int.Parse(t.text) == total) == right) + 1) + " OnBtnClick";
	}

	[Fact]
	public void questionIsATimesTableWithTheProductAmongFourAnswers()
	{
		// The numbers are random, so many rounds check the 1 to 9 range and that the product is
		// among the answers.
		for (int i = 0; i < 500; i++)
		{
			run("ParentGatePopup showPopup 0");
			int x = int.Parse(sGate.mNum1.text), y = int.Parse(sGate.mNum2.text);
			Assert.InRange(x, 1, 9);
			Assert.InRange(y, 1, 9);
			Assert.Contains(x * y, answers().Select(t => int.Parse(t.text)));
			Assert.True(shown("ParentGatePopup"));
		}
	}

	[Fact]
	public void wrongAnswerAndCloseButtonHideTheGateAndRunNothing()
	{
		// A wrong answer, and a close after reopening, must both write nothing at all.
		string output = run("ParentGateButton OnButtonClick") + run(answer(false));
		Assert.False(shown("ParentGatePopup"));
		output += run("ParentGateButton OnButtonClick", "CloseButton OnCloseBtnClick");
		Assert.False(shown("ParentGatePopup"));
		Assert.Equal("", output);
	}

	[Fact]
	public void shopOpensOverTheGateAndCloses()
	{
		run("ParentGatePopup showPopup 0", "ParentCanvas OpenShopPopup");
		Assert.True(shown("ShopPopup"));
		Assert.False(shown("ParentGatePopup"));
		run("ParentCanvas CloseShopPopup");
		Assert.False(shown("ShopPopup"));
	}

	[Theory]
	[InlineData("ParentGateButton OnButtonClick", "Open URL https://example.com/parents")]
	[InlineData("ParentGatePopup showPopup 2", "Open URL https://example.com/store/promoted-app")]
	[InlineData("ParentGateButton OnWVButtonClick", "Opened Webview(Clone)")]
	public void rightAnswerHidesTheGateAndOpensWhatItGuards(string click, string opened)
	{
		// The first click sets the target, and the right answer must then print exactly that
		// target's line.
		string output = run(click) + run(answer(true));
		Assert.False(shown("ParentGatePopup"));
		Assert.Equal(opened, output.Trim());
	}

	[Fact]
	public void buyAndRestoreGoThroughTheGateToTheStore()
	{
		// Index 1 is colors_pack in the ids the example sets.
		run("ParentCanvas OpenShopPopup", "ParentGatePopup setCurProduct 1", "ParentCanvas OnPurchaseButtonClick");
		Assert.False(shown("ShopPopup"));
		Assert.Contains("colors_pack was not bought: unpaid", run(answer(true)));
		Assert.Contains("Nothing restored", run("ParentCanvas OnRestoreButtonClick") + run(answer(true)));

		// sPaid is static, so finally resets it and other tests still see unpaid purchases; the
		// earlier restore was empty because nothing had been paid.
		Store.sPaid = true;
		try
		{
			Assert.Contains("Bought animals_pack", run("ParentGatePopup setCurProduct 0", "ParentCanvas OnPurchaseButtonClick") + run(answer(true)));
		}
		finally
		{
			Store.sPaid = false;
		}
		Assert.Contains("Restored animals_pack", run("ParentCanvas OnRestoreButtonClick") + run(answer(true)));
	}
}
