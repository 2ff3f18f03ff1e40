/*
 * Checks that a BusCommunicationException keeps both the message and the inner exception it is
 * built with after being thrown and caught.
 */
using System;
using Xunit;

namespace torneTec.Veos.Components.BusCommunication.Tests
{
    public class BusCommunicationExceptionTests
    {
        [Fact]
        public void ReportsErrorWithMessageAndInnerException()
        {
            var inner = new InvalidOperationException("bus down");

            // The cast binds the lambda to the Action overload of ThrowsAny.
            var caught = Assert.ThrowsAny<Exception>((Action)(() => throw new BusCommunicationException("connect failed", inner)));

            Assert.Equal("connect failed", caught.Message);
            Assert.Same(inner, caught.InnerException);
        }
    }
}
