/*
 * Tests XmlParser and request construction directly, without a server. The parser must accept any
 * root element name and an XML declaration, and map errorCode and errorMessage to IsError and
 * ErrorMessage. It must replace control characters with '*' and return null, not throw, on non-XML
 * or unclosed input.
 */
using System;
using user.Analysis.Common.Util;
using user.Analysis.SDK.Request;
using user.Analysis.SDK.Response;
using Xunit;

namespace user.Analysis.Tests
{
    /// <summary>
    /// 每个回复都依赖的规则: XML解析和请求地址
    /// </summary>
    public class ParserTests
    {
        [Fact]
        public void Parse_TakesRootNameFromReply()
        {
            XmlParser<UserLoginResponse> parser = new XmlParser<UserLoginResponse>();

            UserLoginResponse ok = parser.Parse("<?xml version=\"1.0\"?><response><errorCode>0</errorCode><LoginId>5</LoginId></response>");
            // The root here is reply, not response, and it still parses.
            UserLoginResponse error = parser.Parse("<reply><errorCode>1</errorCode><errorMessage>密码错误</errorMessage></reply>");

            Assert.Equal(5, ok.LoginId);
            Assert.False(ok.IsError);
            Assert.True(error.IsError);
            Assert.Equal("密码错误", error.ErrorMessage);
        }

        [Fact]
        public void Parse_ReplacesControlCharacters()
        {
            UserLoginResponse response = new XmlParser<UserLoginResponse>().Parse("<response><errorMessage>a\u0001b</errorMessage></response>");

            Assert.Equal("a*b", response.ErrorMessage);
        }

        [Fact]
        public void Parse_ReturnsNullForNoElementOrBrokenXml()
        {
            XmlParser<UserLoginResponse> parser = new XmlParser<UserLoginResponse>();

            Assert.Null(parser.Parse("not xml"));
            // An unclosed root counts as broken XML, so this also gives null.
            Assert.Null(parser.Parse("<response><LoginId>x</LoginId>"));
        }

        [Fact]
        public void GetResponse_EmptyDomainThrows()
        {
            // An empty string, not only null, raises ArgumentNullException, and only once
            // GetResponse runs.
            Assert.Throws<ArgumentNullException>(() => new UserLoginRequest("").GetResponse());
        }
    }
}
