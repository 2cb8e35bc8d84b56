// Stand-in for the app store's billing, which can't run here. It takes no payment: a purchase answers
// unpaid unless a test's own call sets sPaid, and restore hands back what was bought.
using System.Collections.Generic;

public static class Store
{
	public static bool sPaid;

	static readonly List<string> sBought = new List<string>();

	public static bool buy(string productId)
	{
		if (sPaid)
		{
			sBought.Add(productId);
		}
		return sPaid;
	}

	public static List<string> restore() => new List<string>(sBought);
}
