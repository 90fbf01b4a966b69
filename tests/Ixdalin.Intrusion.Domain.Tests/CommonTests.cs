/*
 * Unit tests that pin the argument checks and stored values of OperationResult, PanelCapabilities
 * and StateChangedEvent. Each fact builds valid instances first and then makes one invalid call
 * per checked argument.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Ixdalin.Intrusion.Domain.Common;
using Xunit;

namespace Ixdalin.Intrusion.Domain.Tests
{
    public class CommonTests
    {
        [Fact]
        public void OperationResult_SucceedsOrFailsByCode()
        {
            var success = OperationResult.SuccessResult;
            Assert.True(success.Success);
            Assert.Equal(200, success.ErrorCode);

            var exception = new InvalidOperationException();
            // The failure result keeps the status code as its integer value, 404 here, and holds
            // the very exception instance passed in.
            var failure = OperationResult.FailureResult(HttpStatusCode.NotFound, exception);
            Assert.False(failure.Success);
            Assert.Equal(404, failure.ErrorCode);
            Assert.Same(exception, failure.Exception);

            var message = OperationResult.FailureResult(HttpStatusCode.BadRequest, "bad");
            Assert.False(message.Success);
            Assert.Equal("bad", message.Exception.Message);

            // Found is status 302, a redirect rather than an error, and is expected to be refused
            // as a failure code.
            Assert.Throws<ArgumentOutOfRangeException>(() => OperationResult.FailureResult(HttpStatusCode.Found, "moved"));
        }

        [Fact]
        public void PanelCapabilities_RejectsEmptyNameAndMaximumsUnderOne()
        {
            // Arguments run name, maxUsers, maxAreas, maxAuthorizationLevels, maxUserGroups, so
            // the last value, 4, is what MaxUserGroups returns.
            Assert.Equal(4, new PanelCapabilities("Model", 1, 2, 3, 4).MaxUserGroups);
            Assert.Throws<ArgumentNullException>(() => new PanelCapabilities("", 1, 1, 1, 1));
            Assert.Equal("maxUsers", Assert.Throws<ArgumentOutOfRangeException>(() => new PanelCapabilities("Model", 0, 1, 1, 1)).ParamName);
            Assert.Equal("maxAreas", Assert.Throws<ArgumentOutOfRangeException>(() => new PanelCapabilities("Model", 1, 0, 1, 1)).ParamName);
            Assert.Equal("maxAuthorizationLevels", Assert.Throws<ArgumentOutOfRangeException>(() => new PanelCapabilities("Model", 1, 1, 0, 1)).ParamName);
            // Using -1 here shows that negatives are refused as well as zero, with the parameter
            // name reported.
            Assert.Equal("maxUserGroups", Assert.Throws<ArgumentOutOfRangeException>(() => new PanelCapabilities("Model", 1, 1, 1, -1)).ParamName);
        }

        [Fact]
        public void StateChangedEvent_RejectsMissingStatesAndIds()
        {
            var states = new Dictionary<string, string> { ["AlarmsOn"] = "true" };
            Assert.Same(states, new StateChangedEvent("source", "division", states).States);

            // Assert.Throws matches the exact type, so a null or empty states map must raise
            // ArgumentException itself, not ArgumentNullException.
            Assert.Throws<ArgumentException>(() => new StateChangedEvent("source", "division", null));
            Assert.Throws<ArgumentException>(() => new StateChangedEvent("source", "division", new Dictionary<string, string>()));
            Assert.Equal("sourceId", Assert.Throws<ArgumentNullException>(() => new StateChangedEvent(null, "division", states)).ParamName);
            Assert.Equal("sourceDivisionId", Assert.Throws<ArgumentNullException>(() => new StateChangedEvent("source", null, states)).ParamName);
        }
    }
}
