/*
 * Checks the text-to-address parsing extension and UnicastAddressRange. Parsing accepts
 * zero-padded octets and returns null for anything that is not four octets in the range 0 to 255.
 * A range swaps bounds given in reverse order and counts addresses octet by octet.
 */
using System.Linq;
using System.Net;
using LorbeDor.Models;
using LorbeDor.ViewModels;
using Xunit;

namespace UIModules.Tests
{
    public class IPAddressHelperTests
    {
        [Theory]
        [InlineData("192.168.001.010", "192.168.1.10")]
        [InlineData("010.000.000.001", "10.0.0.1")]
        [InlineData("192.168.1", null)]
        [InlineData("256.1.1.1", null)]
        [InlineData("", null)]
        public void ToIPAddress_AcceptsLeadingZerosAndRejectsNonAddresses(string text, string expected)
        {
            // The null-conditional keeps the comparison working for rejected inputs, where
            // ToIPAddress returns null.
            Assert.Equal(expected, text.ToIPAddress()?.ToString());
        }

        [Fact]
        public void Range_OrdersItsBoundsAndListsEveryAddressAcrossOctets()
        {
            // The bounds are given high first; the range must still start at 10.0.0.254.
            var range = new UnicastAddressRange(IPAddress.Parse("10.0.1.1"), IPAddress.Parse("10.0.0.254"));

            Assert.Equal("10.0.0.254-10.0.1.1", range.ToString());
            // Counting carries from .255 into the next octet, giving 254, 255, then 1.0 and 1.1:
            // four addresses.
            Assert.Equal(new[] { "10.0.0.254", "10.0.0.255", "10.0.1.0", "10.0.1.1" },
                range.GetAllIPAddresses().Select(a => a.ToString()).ToArray());
        }

        [Fact]
        public void Range_ComparesOctetsNumericallyNotAsText()
        {
            // As plain text "9.0.0.1" sorts after "10.0.0.1"; the padded form keeps 9 below 10.
            var range = new UnicastAddressRange(IPAddress.Parse("9.255.255.255"), IPAddress.Parse("10.0.0.0"));

            Assert.Equal(IPAddress.Parse("9.255.255.255"), range.StartAddress);
            // The two bounds are adjacent across the octet boundary, so the range holds only those
            // two addresses.
            Assert.Equal(2, range.GetAllIPAddresses().Count());
        }
    }
}
