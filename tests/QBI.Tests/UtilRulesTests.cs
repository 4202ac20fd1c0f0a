using System;
using Xunit;

namespace TalmeVel.Tests
{
    public class UtilRulesTests
    {
        [Fact]
        public void CrackException_lists_every_inner_message_and_the_innermost_trace()
        {
            Exception inner;
            try { throw new InvalidOperationException("deepest"); }
            catch (Exception ex) { inner = ex; }
            var outer = new Exception("outer", new Exception("middle", inner));

            string s = util.CrackException(outer);

            Assert.StartsWith("Exception outer", s);
            Assert.True(s.IndexOf("Inner Exception: middle") < s.IndexOf("Inner Exception: deepest"));
            Assert.Contains(inner.StackTrace, s);
        }
    }
}
