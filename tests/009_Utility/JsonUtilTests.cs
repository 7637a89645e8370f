/*
 * Checks that turning a JSON array into a table throws when a later object has a key the first
 * lacks.
 */
using System;
using Utility;
using Xunit;

namespace Tests.Util
{
    public class JsonUtilTests
    {
        [Fact]
        public void ConvertToDataTable_AKeyTheFirstObjectLacks_IsNotDroppedSilently()
        {
            Assert.ThrowsAny<Exception>(() => JsonUtil.ConvertToDataTable("[{\"bm\":\"1001\"},{\"bm\":\"1002\",\"mc\":\"苹果\"}]"));
        }
    }
}
