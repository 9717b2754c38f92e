/*
 * Runs the stub portal in memory and checks that one FAQ page shows its question and its file's
 * link.
 */
using Microsoft.AspNetCore.Mvc.Testing;

[TestClass]
public class LibraryFAQsDetailTests
{
	[TestMethod]
	public async Task PageShowsTheQuestionWithItsFiles()
	{
		using var factory = new WebApplicationFactory<PortalController>();
		var page = await factory.CreateClient().GetStringAsync("/?id=3d5e9b10-0000-4000-8000-000000000010");
		StringAssert.Contains(page, "How long can I keep a book?");
		StringAssert.Contains(page, "http://localhost/files/a0b1c2d3-0000-4000-8000-000000000011/loans.pdf");
		// GetStringAsync throws on a non-success status, so this request only checks that the page
		// answers successfully.
		await factory.CreateClient().GetStringAsync("/?id=" + Guid.Empty);
	}
}
