/*
 * Checks how ConnectionTokenResolver reads a login answer of fields split by '|': Resolve returns
 * true on failure, GetErrorMessage gives the reason, and a readable answer fills the code, the
 * token and the result.
 */
using System.IO;
using System.Text;
using Xunit;

namespace BraroLio.Tests
{
	public class ConnectionTokenResolverTests
	{
		private static ConnectionTokenResolver Resolve(string response, bool failed)
		{
			ConnectionTokenResolver resolver = new ConnectionTokenResolver();
			// Checks the failure flag here, so every case tests it.
			Assert.Equal(failed, resolver.Resolve(new MemoryStream(Encoding.UTF8.GetBytes(response))));
			return resolver;
		}

		[Theory]
		[InlineData("", "No data response")]
		[InlineData("0|time|token", "Cannot resolve connection token")]
		[InlineData("x|time|token|result", "Can't resolve the connection token id")]
		public void AnAnswerThatCannotBeReadIsAFailure(string response, string reason)
		{
			Assert.StartsWith(reason, Resolve(response, true).GetErrorMessage());
		}

		[Fact]
		public void AnAnswerGivesTheCodeTheTokenAndTheResult()
		{
			// The padded code and token come back trimmed, and the fifth field leaves Result as
			// the fourth.
			ConnectionTokenResolver resolver = Resolve(" 2 |time| token |Refused|more", false);
			Assert.Equal(2, resolver.TokenPassFailCode);
			Assert.Equal("token", resolver.TokenString);
			Assert.Equal("Refused", resolver.Result);
		}
	}
}
